/*
 * Joins the standard javax.jms.ConnectionConsumer contract with this library's property context.
 * One object therefore acts as a connection consumer and also exposes typed property setters,
 * readable properties and Map access. It adds no methods of its own, only two text constants.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The Implements list names only the two direct parents. The other entries in the C# base list
	/// (JmsReadablePropertyContext, Serializable and Map) are the ones JmsPropertyContext already
	/// extends.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsPropertyContext",
		"javax.jms.ConnectionConsumer"
	})]
	public interface JmsConnectionConsumer : JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, javax.jms.ConnectionConsumer
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsConnectionConsumer.java";
		// These nested copies duplicate the constants above and must be changed together with
		// them.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsConnectionConsumer.java";
		}
	}
}
