/*
 * Joins JmsXASession with javax.jms.XAQueueSession into one type that adds nothing but two string
 * constants. An implementation must therefore supply the members of both parents.
 */
namespace com.ibm.msg.client.jms
{
	using IKVM.Attributes;

	/// <summary>
	/// The Implements attribute repeats the base list, naming each parent by its Java type name.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsXASession", "javax.jms.XAQueueSession" })]
	public interface JmsXAQueueSession
		: JmsXASession, global::javax.jms.XAQueueSession
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXAQueueSession.java";

		// Duplicates both constants with identical text in a class that HideFromJava hides from
		// Java code. Editing one copy does not change the other.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsXAQueueSession.java";
		}
	}
}
