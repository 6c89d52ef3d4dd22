/*
 * Declares a browser object returned by ProviderConnection.createConnectionBrowser or
 * createDurableConnectionBrowser, controlled only through start, stop and close. Each of the three
 * may throw JMSException per its Java declaration.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderConnectionBrowser")]
		public interface ProviderConnectionBrowser
		{
				/// <summary>
				/// A compile-time constant, so its text is embedded in any assembly that reads it.
				/// </summary>
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConnectionBrowser.java";
				
				/// <summary>
				/// Holds copies of the two interface constants in a static class; both copies must
				/// keep identical text.
				/// </summary>
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderConnectionBrowser.java";
				}
				
				[JavaDeclaration("public void start() throws javax.jms.JMSException")]
				void  start();
				
				[JavaDeclaration("public void stop() throws javax.jms.JMSException")]
				void  stop();
				
				/// <summary>
				/// This close takes a bool argument, whereas ProviderConnection.close takes none,
				/// so the two do not share one close signature.
				/// </summary>
				[JavaDeclaration("public void close(boolean b) throws javax.jms.JMSException")]
				void  close(bool b);
		}
}
