/*
 * Joins JmsMessageProducer with javax.jms.TopicPublisher, so a publisher is also a general
 * producer. The type declares no methods, only two string constants.
 */
namespace com.ibm.msg.client.jms
{
	using IKVM.Attributes;

	/// <summary>
	/// The Implements attribute lists the Java names of the two parents in the base list.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsMessageProducer", "javax.jms.TopicPublisher" })]
	public interface JmsTopicPublisher
		: JmsMessageProducer, global::javax.jms.TopicPublisher
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsTopicPublisher.java";

		// Holds a second copy of both constants, with the same text, in a class hidden from Java.
		// Changing one copy leaves the other unchanged.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsTopicPublisher.java";
		}
	}
}
