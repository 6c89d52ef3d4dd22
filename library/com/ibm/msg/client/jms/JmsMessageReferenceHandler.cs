/*
 * Receives message references through handleMessageReference and has a separate endDeliver method.
 * Both methods return nothing and both declare JMSException, so any failure reaches the caller as
 * an exception rather than as a return value. The interface stands alone, with no property context
 * or Map behaviour.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	public interface JmsMessageReferenceHandler
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsMessageReferenceHandler.java";
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsMessageReferenceHandler.java";
		}
		/// <summary>
		/// The parameter is a JmsMessageReference. A handler can therefore ask it for its data
		/// quantity, its Message or its flattened bytes.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void handleMessageReference(JmsMessageReference jmr);
		/// <summary>
		/// Takes no arguments, so it carries no state of its own to the implementer.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void endDeliver();
	}
}
