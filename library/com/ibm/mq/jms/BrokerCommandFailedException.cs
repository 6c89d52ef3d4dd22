/*
 * A JMS exception that adds an integer reason and a user id to the message and optional error
 * code; both are filled in by setters after construction and read back by getters. Each
 * constructor and accessor writes entry, exit or data records to Trace only while Trace.isOn is
 * true, and the static initialiser records the sccsid string when the class is first initialised.
 * setLinkedException also makes the linked exception the Java cause, and a protected constructor
 * restores instances through .NET serialization.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{

	/// <summary>
	/// Neither constructor takes a reason or user id, so until the setters run, getReason returns 0
	/// and getUserId returns null; neither setter checks its argument.
	/// </summary>
	[Obsolete]
	[System.Serializable]
	public class BrokerCommandFailedException : JMSException
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void dw()
		{
		}

		// The same class-init hook under the name other callers use.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void loadLinkageError()
		{
		}

		/// <summary>
		/// Java serialization compares this identifier on read, so changing it makes instances
		/// serialized with the old value fail to deserialize.
		/// </summary>
		private const long serialVersionUID = 5101131681424876584L;

		[LineNumberTable(new byte[]
		{
			159,
			180,
			103,
			187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		static BrokerCommandFailedException()
		{
			// The check runs once, at class initialisation, so the sccsid record appears only if
			// tracing was already on when the class was first used.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.BrokerCommandFailedException", "static", "SCCS id", sccsid);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/BrokerCommandFailedException.java";

		private int reason;

		private string userId;

		[LineNumberTable(new byte[]
		{
			25,
			233,
			54,
			231,
			75,
			103,
			186,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal BrokerCommandFailedException(string str) : base(str)
		{
			// Clearing userId here matches its default, so a new instance always starts with a
			// null user id.
			this.userId = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.BrokerCommandFailedException", "<init>(String)", new object[]{str});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.BrokerCommandFailedException", "<init>(String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			44,
			234,
			35,
			231,
			94,
			103,
			190,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BrokerCommandFailedException(string str, string errorCode) : base(str, errorCode)
		{
			this.userId = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.BrokerCommandFailedException", "<init>(String,String)", new object[]{str, errorCode});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.BrokerCommandFailedException", "<init>(String,String)");
			}
		}

		[LineNumberTable(new byte[]
		{
			62,
			103,
			187,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setReason(int x)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.BrokerCommandFailedException", "setReason(int)", "setter", java.lang.Integer.valueOf(x));
			}
			// The old value is overwritten with no check, and the trace record is written before
			// the assignment.
			this.reason = x;
		}

		[LineNumberTable(new byte[]
		{
			76,
			103,
			191,
			1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getReason()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.BrokerCommandFailedException", "getReason()", "getter", java.lang.Integer.valueOf(this.reason));
			}
			return this.reason;
		}

		[LineNumberTable(new byte[]
		{
			88,
			103,
			182,
			103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setUserId(string x)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.BrokerCommandFailedException", "setUserId(String)", "setter", x);
			}
			this.userId = x;
		}

		[LineNumberTable(new byte[]
		{
			100,
			103,
			187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getUserId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.BrokerCommandFailedException", "getUserId()", "getter", this.userId);
			}
			return this.userId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			112,
			135,
			211,
			2,
			161
		})]
		public override void setLinkedException(java.lang.Exception exception)
		{
			// The base class keeps the linked exception first, so getLinkedException returns it
			// even if the cause step below is refused.
			base.setLinkedException(exception);
			try
			{
				// Java allows a cause to be set only once, so a second call, or a cause already
				// set elsewhere, raises IllegalStateException; swallowing it leaves the first
				// cause in place without failing the caller.
				java.lang.Throwable.instancehelper_initCause(this, exception);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}

		/// <summary>
		/// Passes the serialization data to the base constructor unchanged.
		/// </summary>
		[HideFromJava]
		protected BrokerCommandFailedException(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
