/*
 * Declares the connection contract a messaging provider implements beneath the JMS layer. A
 * connection is itself a JmsPropertyContext and builds a ProviderSession from a second property
 * context. It accepts a ProviderExceptionListener and can be started, stopped and closed. It also
 * creates ProviderConnectionBrowser objects for a ProviderDestination, with a durable variant that
 * takes three strings and a flag, and exposes ProviderMetaData.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderConnection", new System.String[]{"com.ibm.msg.client.jms.JmsPropertyContext"})]
		public interface ProviderConnection:com.ibm.msg.client.jms.JmsPropertyContext
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConnection.java";
				
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConnection.java";
				}
				
				// Every method here declares JMSException in its Java signature, which C# does not
				// enforce, so callers need their own handlers.
				[JavaDeclaration("public void close() throws javax.jms.JMSException")]
				void  close();
				
				// Settings for the new session arrive as a JmsPropertyContext, the same property
				// interface that this connection and ProviderConnectionFactory inherit.
				[JavaDeclaration("public ProviderSession createSession(com.ibm.msg.client.jms.JmsPropertyContext jpc) throws javax.jms.JMSException")]
				ProviderSession createSession(com.ibm.msg.client.jms.JmsPropertyContext jpc);
				
				// The listener type is the one whose onException takes a JMSException and a bool.
				[JavaDeclaration("public void setExceptionListener(ProviderExceptionListener pel) throws javax.jms.JMSException")]
				void  setExceptionListener(ProviderExceptionListener pel);
				
				[JavaDeclaration("public void start() throws javax.jms.JMSException")]
				void  start();
				
				[JavaDeclaration("public void stop() throws javax.jms.JMSException")]
				void  stop();
				
				// Returns the same browser type as the durable variant below, which adds two more
				// strings and a trailing bool to this parameter list.
				[JavaDeclaration("public ProviderConnectionBrowser createConnectionBrowser(ProviderDestination pd, java.lang.String str, ProviderMessageReferenceHandler pmrh, int i)\t\r\n throws javax.jms.JMSException")]
				ProviderConnectionBrowser createConnectionBrowser(ProviderDestination pd, System.String str, ProviderMessageReferenceHandler pmrh, int i);
				
				[JavaDeclaration("public ProviderConnectionBrowser createDurableConnectionBrowser(ProviderDestination pd, java.lang.String str1, java.lang.String str2, \t\r\n java.lang.String str3, ProviderMessageReferenceHandler pmrh, int i, boolean b) throws javax.jms.JMSException")]
				ProviderConnectionBrowser createDurableConnectionBrowser(ProviderDestination pd, System.String str1, System.String str2, System.String str3, ProviderMessageReferenceHandler pmrh, int i, bool b);
				
				[JavaDeclaration("public ProviderMetaData getMetaData() throws javax.jms.JMSException")]
				ProviderMetaData getMetaData();
		}
}
