/*
 * Represents an error from the messaging layer as an exception. The message text goes to the base
 * exception. A message identifier, a reason code and a completion code are kept alongside it and
 * read back through three virtual getters. Each constructor and getter checks Trace.isOn before
 * tracing, so a disabled trace costs one flag read. The serialization constructor passes only to
 * the base and assigns none of the three fields itself, so on that path they keep their defaults
 * (0, 0 and null).
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace com.ibm.msg.client.wmq.common
{
	[global::System.Serializable]
	public class WMQException : global::java.lang.Exception
	{
		private const long serialVersionUID = -2063475301747648279;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/WMQException.java";
		/// <summary>
		/// Completion code, set only by the four-argument constructor and returned unchanged by
		/// getCompCode.
		/// </summary>
		private int compcode;
		/// <summary>
		/// Message identifier, exposed through getErrorCode rather than a getter with its own name.
		/// </summary>
		private string messageid;
		private int reason;

		[IKVM.Attributes.LineNumberTable(new byte[] { 14, 104, 103, 144, 103, 146 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WMQException()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.WMQException", "<init>()");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.WMQException", "<init>()");
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 33, 105, 103, 223, 18, 103, 103, 104, 103, 178 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public WMQException(string message, string messageid, int reason, int compcode) : 
				base(message)
		{
			// The arguments are traced before any field is set; the two ints are boxed with
			// Integer.valueOf because the trace call takes an object array.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.WMQException", "<init>(String,String,int,int)", new object[]{message, messageid, global::java.lang.Integer.valueOf(reason), global::java.lang.Integer.valueOf(compcode)});
			// Only message is passed to the base; these three values live solely in this class.
			this.messageid = messageid;
			this.reason = reason;
			this.compcode = compcode;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.WMQException", "<init>(String,String,int,int)");
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 55, 103, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCompCode()
		{
			// Each getter traces the value it is about to return, so a trace shows exactly what
			// callers received.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.WMQException", "getCompCode()", "getter", global::java.lang.Integer.valueOf(compcode));
			return compcode;
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 68, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getErrorCode()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.WMQException", "getErrorCode()", "getter", messageid);
			return messageid;
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 81, 103, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getReason()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.WMQException", "getReason()", "getter", global::java.lang.Integer.valueOf(reason));
			return reason;
		}

		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 175, 103, 187 })]
		static WMQException()
		{
			// Runs once, before the class is first used, and records the source identifier only if
			// tracing is on at that moment.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.WMQException", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// Restores base exception state for runtime serialization; the three fields are left at
		/// their defaults here.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected WMQException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
