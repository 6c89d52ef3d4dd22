/*
 * Extends ProviderConnection with one creation method, createXASession, which takes a
 * JmsPropertyContext and returns a ProviderXASession. In this namespace the XA types form a chain:
 * ProviderXAConnectionFactory creates ProviderXAConnection, which creates ProviderXASession, and
 * each step passes a JmsPropertyContext. Failure is declared as javax.jms.JMSException through the
 * IKVM Throws attribute.
 */
#define ENABLE_TRACE
#define TRACE_LEVEL_ENTRY
#define TRACE_LEVEL_EVENT
#define TRACE_LEVEL_INFO
#define TRACE_LEVEL_DATA
#define TRACE_LEVEL_ERROR
#define TRACE_LEVEL_ASSERT

namespace com.ibm.msg.client.provider
{
	using System;
	
	using JmsPropertyContext = com.ibm.msg.client.jms.JmsPropertyContext;
	
	public interface ProviderXAConnection : ProviderConnection
	{
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderXAConnection.java";
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		ProviderXASession createXASession(JmsPropertyContext jpc);
	
		/// <summary>
		/// This holds copies of the same two constants, hidden from Java. Any change to one copy
		/// must be made to the other as well.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		new static class __Fields
		{
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderXAConnection.java";
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
