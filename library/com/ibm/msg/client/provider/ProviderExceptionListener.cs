/*
 * Declares the callback that ProviderConnection takes through setExceptionListener: a single
 * onException method that receives a JMSException plus a bool.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using j4n;

namespace com.ibm.msg.client.provider
{
		[JavaInterface("com.ibm.msg.client.provider.ProviderExceptionListener")]
		public interface ProviderExceptionListener
		{
				public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
				public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderExceptionListener.java";
				
				/// <summary>
				/// Mirror of the two constants above; both copies keep identical text.
				/// </summary>
				public static class __Fields
				{
						public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
						public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderExceptionListener.java";
				}
				
				/// <summary>
				/// The Java declaration lists no throws clause, so implementations are not declared
				/// to raise checked exceptions back to the code that reports the error. The bool
				/// travels alongside the exception in the same call.
				/// </summary>
				[JavaDeclaration("public void onException(javax.jms.JMSException jmse, boolean b)")]
				void  onException(javax.jms.JMSException jmse, bool b);
		}
}
