/*
 * Extends ProviderSession with the two members that XA work needs. isXASessionActive reports a
 * boolean state, and getXAResource returns a javax.transaction.xa.XAResource, the standard
 * interface through which a transaction manager drives two-phase commit on this session.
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
	
	public interface ProviderXASession : ProviderSession
	{
		
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderXASession.java";
		
		/// <summary>
		/// Unlike getXAResource, this method has no Throws attribute, so Java callers see it as not
		/// throwing JMSException.
		/// </summary>
		bool isXASessionActive();
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		javax.transaction.xa.XAResource getXAResource();

		/// <summary>
		/// These are copies of the constants above, hidden from Java. Keep both copies in step.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		new static class __Fields
		{
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderXASession.java";
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
