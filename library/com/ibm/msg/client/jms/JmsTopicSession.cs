/*
 * Declares a topic session type that adds no methods, only two string constants. It joins
 * JmsSession with javax.jms.TopicSession, so an implementation must supply the topic session calls
 * together with the message reference and property calls from JmsSession.
 */
namespace com.ibm.msg.client.jms
{
	using IKVM.Attributes;

	/// <summary>
	/// The Implements attribute gives, by their Java names, the same two parents as the base list.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsSession", "javax.jms.TopicSession" })]
	public interface JmsTopicSession
		: JmsSession, global::javax.jms.TopicSession
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsTopicSession.java";

		// Holds a second copy of both constants, hidden from Java by HideFromJava. Changing one
		// copy leaves the other as it was.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsTopicSession.java";
		}
	}
}
