/*
 * Joins JmsDestination with javax.jms.Topic, so a topic can be handled either as a generic
 * destination or as a standard topic. The type declares no methods, only two constants.
 * JmsTemporaryTopic builds on it.
 */
namespace com.ibm.msg.client.jms
{
	using IKVM.Attributes;

	/// <summary>
	/// The Implements attribute lists, by Java name, the same parents as the base list.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsDestination", "javax.jms.Topic" })]
	public interface JmsTopic
		: JmsDestination, global::javax.jms.Topic
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsTopic.java";

		// Holds a second copy of both constants, hidden from Java. The two copies are independent
		// literals.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsTopic.java";
		}
	}
}
