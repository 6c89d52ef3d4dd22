/*
 * Turns any Java exception into a JMSException. The message is either the wrapped exception's
 * message or a reason supplied by the caller. Both constructors pass the wrapped exception to the
 * overridden setLinkedException. That method stores it as the JMS linked exception and also tries
 * to make it the Throwable cause. A Throwable's cause can be set only once, so a later call
 * replaces the linked exception but leaves the first cause in place.
 */
using System;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	[Serializable]
	public class JMSWrappedException : javax.jms.JMSException
	{
		private const long serialVersionUID = -6696550624987925769L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/JMSWrappedException.java";

		static JMSWrappedException()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// The message comes from exception.getMessage(), so a wrapped exception with no message
		/// gives this one no message either.
		/// </summary>
		protected internal JMSWrappedException(java.lang.Exception exception) : base(java.lang.Throwable.instancehelper_getMessage(exception))
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException", "<init>(Exception)", new object[] { exception });
			}
			setLinkedException(exception);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException", "<init>(Exception)");
			}
		}

		/// <summary>
		/// The base call runs first, so the linked exception is always updated even when setting
		/// the cause fails.
		/// </summary>
		public override void setLinkedException(java.lang.Exception exception)
		{
			base.setLinkedException(exception);
			try
			{
				// initCause throws IllegalStateException if a cause is already set. That exception
				// is swallowed so repeated calls still succeed, keeping the first cause.
				java.lang.Throwable.instancehelper_initCause(this, exception);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}

		/// <summary>
		/// Use this constructor when the caller's reason should replace the wrapped exception's own
		/// message.
		/// </summary>
		protected internal JMSWrappedException(string reason, java.lang.Exception exception) : base(reason)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException", "<init>(String,Exception)", new object[] { reason, exception });
			}
			setLinkedException(exception);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.JMSWrappedException", "<init>(String,Exception)");
			}
		}

		/// <summary>
		/// Deserialization constructor; it restores only what the base class serialized.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected JMSWrappedException(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
