/*
 * Defines a checked exception for resource failures that can carry a second, linked exception. The
 * linked exception is null after every constructor and is set only through setLinkedException.
 * That setter also tries to record it as the standard Java cause, so chained stack traces can show
 * it. getLinkedException returns whatever the setter last stored, even when the cause could not be
 * updated.
 */
using System;
using System.Runtime.Serialization;
using IKVM.Attributes;
using System.Runtime.CompilerServices;
namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	[Serializable]
	public class MQResourceException : java.lang.Exception
	{
		public MQResourceException(string msg) : base(msg)
		{
			this.linkedException = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "<init>(String)", new object[]
				{
					msg
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "<init>(String)");
			}
		}
		public virtual java.lang.Exception getLinkedException()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "getLinkedException()", "getter", this.linkedException);
			}
			return this.linkedException;
		}
		public MQResourceException()
		{
			this.linkedException = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "<init>()");
			}
		}
		/// <summary>
		/// The superclass message is built before this body runs by joining the two parts with a
		/// double colon: msg "A" and reason "B" give "A::B", and a null part is appended as the
		/// text null.
		/// </summary>
		public MQResourceException(string msg, string reason) : base(new java.lang.StringBuilder().append(msg).append("::").append(reason).toString())
		{
			this.linkedException = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "<init>(String,String)", new object[]
				{
					msg,
					reason
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "<init>(String,String)");
			}
		}
		public virtual void setLinkedException(java.lang.Exception linkedException)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "setLinkedException(Exception)", "setter", linkedException);
			}
			// The field is assigned before initCause so the getter reflects the newest value even
			// if initCause then fails.
			this.linkedException = linkedException;
			try
			{
				// Java allows the cause to be set only once, and a second call throws
				// IllegalStateException, which is swallowed here. The reported cause therefore
				// stays the first linked exception while the field moves on to the newest one.
				java.lang.Throwable.instancehelper_initCause(this, linkedException);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}
		static MQResourceException()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQResourceException", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQResourceException.java");
			}
		}
		/// <summary>
		/// Deserialization constructor for .NET serialization; it only passes the data to the base
		/// type and sets no field itself.
		/// </summary>
		[HideFromJava]
		protected MQResourceException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQResourceException.java";
		private const long serialVersionUID = 4815162342L;
		/// <summary>
		/// Null unless setLinkedException has been called; it is read back by getLinkedException.
		/// </summary>
		private java.lang.Exception linkedException;
	}
}
