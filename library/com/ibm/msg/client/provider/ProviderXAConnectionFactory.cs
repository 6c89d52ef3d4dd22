/*
 * Extends ProviderConnectionFactory so that a factory can also produce XA-capable connections
 * through createProviderXAConnection, which takes a JmsPropertyContext. The returned
 * ProviderXAConnection is the next link in the chain, used to create ProviderXASession objects.
 * Errors are declared as javax.jms.JMSException through the IKVM Throws attribute, because C#
 * itself has no checked exceptions.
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
	
	public interface ProviderXAConnectionFactory : ProviderConnectionFactory
	{
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderXAConnectionFactory.java";
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		ProviderXAConnection createProviderXAConnection(JmsPropertyContext jpc);
	
		/// <summary>
		/// The constants are duplicated here for .NET callers and marked HideFromJava. The new
		/// modifier hides any __Fields inherited from ProviderConnectionFactory.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		new static class __Fields
		{
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderXAConnectionFactory.java";
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
