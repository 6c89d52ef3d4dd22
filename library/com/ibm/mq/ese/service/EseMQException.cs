/*
 * Defines an exception that extends AMBIException and adds an integer reason code. Every public
 * constructor first sets the reason to CMQC.MQRC_NONE. Two of them then overwrite it, one with a
 * reason passed in and one with the reason read from a JmqiException. Callers read or change the
 * code later through getReason and setReason.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using com.ibm.mq.ese.core;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.ese.service
{
	[Serializable]
	public class EseMQException : AMBIException
	{
		/// <summary>
		/// This method has no body, but calling it forces the static constructor to run. The
		/// subclass's static constructor calls it before it traces anything.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureTypeInitialized()
		{
		}

		[LineNumberTable(new byte[]
		{
			15, 234, 56, 231, 73
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public EseMQException(string messageid, HashMap inserts) : base(messageid, inserts)
		{
			// The reason stays MQRC_NONE until setReason is called.
			this.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
		}

		public virtual void setReason(int reason)
		{
			this.reason = reason;
		}

		public virtual int getReason()
		{
			return this.reason;
		}

		/// <summary>
		/// AMBIException is initialized first, and then the sccsid is written to the trace only
		/// while tracing is enabled.
		/// </summary>
		static EseMQException()
		{
			AMBIException.EnsureLoaded();
			// The double negation reduces to Trace.isOn.
			if (!(!Trace.isOn))
			{
				Trace.data("com.ibm.mq.ese.service.EseMQException", "static", "SCCS id", sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/EseMQException.java";

		private const long serialVersionUID = 1L;

		/// <summary>
		/// Holds the code that getReason returns, and each public constructor assigns it.
		/// </summary>
		private int reason;

		[LineNumberTable(new byte[]
		{
			19, 235, 52, 231, 77
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;Ljava/lang/Throwable;)V")]
		public EseMQException(string messageid, HashMap inserts, System.Exception cause) : base(messageid, inserts, cause)
		{
			this.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
		}

		[LineNumberTable(new byte[]
		{
			24, 233, 47, 231, 82,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EseMQException(java.lang.Exception e, int reason) : base(e)
		{
			this.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
			// This overwrites the MQRC_NONE default with the caller's value, so new
			// EseMQException(e, 7).getReason() returns 7.
			this.reason = reason;
		}

		[LineNumberTable(new byte[]
		{
			11, 239, 60, 231, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/lang/String;Ljava/util/HashMap<Ljava/lang/String;+Ljava/lang/Object;>;)V")]
		public EseMQException(string msg, string messageid, string explanation, string useraction, HashMap inserts) : base(msg, messageid, explanation, useraction, inserts)
		{
			this.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
		}

		[LineNumberTable(new byte[]
		{
			35, 233, 36, 231, 93,
			108
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EseMQException(global::com.ibm.mq.jmqi.JmqiException root) : base(root)
		{
			this.reason = com.ibm.mq.constants.CMQC.MQRC_NONE;
			// Copies the JMQI reason so that callers see the same code as the wrapped exception.
			this.reason = root.getReason();
		}

		/// <summary>
		/// Serialization constructor that hands info and context to the base and does not assign a
		/// reason itself.
		/// </summary>
		[HideFromJava]
		protected EseMQException(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
	}
}
