/*
 * Stands in as a MessageProtection that can never protect or unprotect anything: both protect and
 * unprotect ignore their arguments and throw a MessageProtectionException wrapping an
 * UnsupportedOperationException, and isValid always reports false. The static constructor only
 * writes the sccsid string to trace when tracing is on.
 */
using System;
using java.io;
using java.lang;
using java.util;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.nls;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.ese.prot
{
	public sealed class MessageProtectionNonIBMImpl : java.lang.Object, MessageProtection
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/prot/MessageProtectionNonIBMImpl.java";
		public MessageProtectionNonIBMImpl()
		{
		}
		public byte[] protect(byte[] msg, SecurityPolicy policy, EseUser userInfo)
		{
			UnsupportedOperationException e = new UnsupportedOperationException();
			throw new MessageProtectionException(e);
		}
		public MessageUnprotectInfo unprotect(byte[] protMsg, SecurityPolicy policy, EseUser userInfo)
		{
			UnsupportedOperationException e = new UnsupportedOperationException();
			throw new MessageProtectionException(e);
		}
		/// <summary>
		/// A constant false marks this implementation as unusable, matching the two operations
		/// above that always throw.
		/// </summary>
		public bool isValid()
		{
			return false;
		}
		static MessageProtectionNonIBMImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.prot.MessageProtectionNonIBMImpl", "static", "SCCS id", sccsid);
			}
		}
	}
}
