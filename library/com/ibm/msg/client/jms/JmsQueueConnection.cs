/*
 * Joins JmsConnection with javax.jms Connection and QueueConnection, so a queue connection is also
 * a property context with Map access. It declares no methods of its own.
 */
using javax.jms;
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The using javax.jms directive lets Connection and QueueConnection appear in the base list
	/// without a prefix.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsConnection",
		"javax.jms.QueueConnection"
	})]
	public interface JmsQueueConnection : JmsConnection, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, Connection, QueueConnection
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsQueueConnection.java";
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// HideFromJava hides this nested class from Java callers. Its constants repeat the two
		// above and must stay equal to them.
		[HideFromJava]
		public static class __Fields
		{
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsQueueConnection.java";
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
