/*
 * Declares the factory that opens a ProviderConnection from a JmsPropertyContext of settings. The
 * factory is itself a JmsPropertyContext, and creation may throw JMSException per the Java
 * declaration.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderConnectionFactory", new System.String[]{"com.ibm.msg.client.jms.JmsPropertyContext"})]
		public interface ProviderConnectionFactory:com.ibm.msg.client.jms.JmsPropertyContext
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				
				// Unlike most neighbouring interfaces, this one carries only the notice constant,
				// and the nested class mirrors just that one.
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				}
				
				// The returned connection supplies createSession and the start, stop and close
				// calls.
				[JavaDeclaration("public ProviderConnection createProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext jpc) throws javax.jms.JMSException")]
				ProviderConnection createProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext jpc);
		}
}
