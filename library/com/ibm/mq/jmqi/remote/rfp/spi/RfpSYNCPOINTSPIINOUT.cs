/*
 * Wraps a caller's byte buffer, at a given offset, as a syncpoint verb structure in one of two
 * protocol versions, and keeps one instance per remote session. getInstance looks up the session's
 * cached structure under key (5, 0). On a miss it builds a V0 or V1 subclass from targetVersion
 * and caches it; on a hit it only rebinds the buffer and offset. The abstract class fixes a struct
 * size of 12 and supplies the eyecatcher bytes. V0 shrinks the size to 8 and reports a length of
 * -1, while V1 keeps the base behaviour.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpSYNCPOINTSPIINOUT : RfpVERBSTRUCT
	{
		[LineNumberTable(new byte[]
		{
			159, 133, 101, 103, 249, 83, 159, 0, 159, 0
		})]
		static RfpSYNCPOINTSPIINOUT()
		{
			// Runs first so the base verb-structure statics are in place before this class traces
			// and fills its own arrays.
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT", "static", "SCCS id", RfpSYNCPOINTSPIINOUT.sccsid);
			}
			// This array, not the two after it, is what initEyecatcher hands to the base class;
			// the _ASCII array holds the same four values.
			RfpSYNCPOINTSPIINOUT.rfpVB_ID_SYNCPOINT_INOUT = new byte[]
			{
				83,
				80,
				83,
				85
			};
			RfpSYNCPOINTSPIINOUT.rfpVB_ID_SYNCPOINT_INOUT_ASCII = new byte[]
			{
				83,
				80,
				83,
				85
			};
			RfpSYNCPOINTSPIINOUT.rfpVB_ID_SYNCPOINT_INOUT_EBCDIC = unchecked(new byte[]
			{
				226,
				215,
				226,
				228
			});
		}

		/// <summary>
		/// Adds nothing to the base constructor; the subclasses call it with a fixed version of 0
		/// or 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			16,
			109
		})]
		protected internal RfpSYNCPOINTSPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}

		/// <summary>
		/// Returns the session's cached structure, rebound to the new buffer and offset, and
		/// creates it only on the first call for that session. targetVersion matters only on that
		/// first call: 0 yields V0, and any other value (1, 2 or -1) yields V1. For example, a
		/// first call with version 0 caches a V0, and a later call with version 1 still returns
		/// that same V0 at the new offset. env is used only when constructing.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			31,
			103,
			223,
			21,
			142,
			99,
			211,
			105,
			162,
			137,
			105,
			130,
			103,
			199,
			103,
			176
		})]
		public static RfpSYNCPOINTSPIINOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			// The argument array and boxed integers are built only when tracing is on.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[]
				{
					env,
					remoteSession,
					buffer,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(targetVersion)
				});
			}
			// The cast throws if an object of another type was stored under the same (5, 0) pair.
			RfpSYNCPOINTSPIINOUT rfpSYNCPOINTSPIINOUT = (RfpSYNCPOINTSPIINOUT)remoteSession.getSpiStruct(5, 0);
			if (rfpSYNCPOINTSPIINOUT == null)
			{
				switch (targetVersion)
				{
				case 0:
					rfpSYNCPOINTSPIINOUT = new RfpSYNCPOINTSPIINOUT_V0(env, buffer, offset);
					break;
				default:
					rfpSYNCPOINTSPIINOUT = new RfpSYNCPOINTSPIINOUT_V1(env, buffer, offset);
					break;
				}
				// Later calls reuse this one object, so its buffer and offset change under any
				// caller still holding a reference to it.
				remoteSession.putSpiStruct(5, 0, rfpSYNCPOINTSPIINOUT);
			}
			else
			{
				// Rebinding is needed because the cached object would otherwise still point at the
				// previous call's buffer and offset.
				rfpSYNCPOINTSPIINOUT.setRfpBuffer(buffer);
				rfpSYNCPOINTSPIINOUT.setRfpOffset(offset);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", rfpSYNCPOINTSPIINOUT);
			}
			return rfpSYNCPOINTSPIINOUT;
		}

		/// <summary>
		/// 12 bytes for the base layout; V1 inherits this value, while V0 overrides it with 8.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			75,
			103,
			188
		})]
		public override int getStructSize()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
			}
			return 12;
		}

		/// <summary>
		/// Passes the shared static array reference to the base overload.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			67,
			109
		})]
		public virtual void initEyecatcher()
		{
			base.initEyecatcher(RfpSYNCPOINTSPIINOUT.rfpVB_ID_SYNCPOINT_INOUT);
		}

		/// <summary>
		/// Has no body; a call to it from a subclass static constructor still makes the runtime run
		/// this class's static constructor first.
		/// </summary>
		public static void EnsureStaticInitialized()
		{
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] rfpVB_ID_SYNCPOINT_INOUT;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] rfpVB_ID_SYNCPOINT_INOUT_ASCII;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] rfpVB_ID_SYNCPOINT_INOUT_EBCDIC;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpSYNCPOINTSPIINOUT.java";
	}

	/// <summary>
	/// Version 0 layout: passes 0 to the base, reports an 8-byte struct and returns -1 from
	/// getLength.
	/// </summary>
	[SourceFile("RfpSYNCPOINTSPIINOUT.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class RfpSYNCPOINTSPIINOUT_V0 : RfpSYNCPOINTSPIINOUT
	{
		[LineNumberTable(new byte[]
		{
			159,
			108,
			69,
			103,
			187
		})]
		static RfpSYNCPOINTSPIINOUT_V0()
		{
			// Forces the parent's static constructor, with its eyecatcher arrays, to run before
			// this class traces.
			RfpSYNCPOINTSPIINOUT.EnsureStaticInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT_V0", "static", "SCCS id", RfpSYNCPOINTSPIINOUT.sccsid);
			}
		}

		[LineNumberTable(new byte[]
		{
			102,
			108
		})]
		protected internal RfpSYNCPOINTSPIINOUT_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0)
		{
		}

		/// <summary>
		/// Returns -1 whatever include_triggering is; the flag only appears in the trace entry.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			102,
			66,
			103,
			223,
			0,
			162,
			103,
			182
		})]
		public override int getLength(bool include_triggering)
		{
			int include_triggering2 = include_triggering ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT_V0", "getLength(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(include_triggering2 != 0)
				});
			}
			int num = -1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Replaces the base size of 12 with 8 for the version 0 layout.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			127,
			98,
			103,
			187
		})]
		public override int getStructSize()
		{
			int num = 8;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		public static void EnsureStaticInitialized2()
		{
		}
	}

	/// <summary>
	/// Version 1 layout: passes 1 to the base and overrides nothing else, so it keeps the base
	/// struct size of 12.
	/// </summary>
	[SourceFile("RfpSYNCPOINTSPIINOUT.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class RfpSYNCPOINTSPIINOUT_V1 : RfpSYNCPOINTSPIINOUT
	{
		[LineNumberTable(new byte[]
		{
			159,
			95,
			69,
			103,
			187
		})]
		static RfpSYNCPOINTSPIINOUT_V1()
		{
			// Same ordering as in V0: parent statics first, then this class's trace.
			RfpSYNCPOINTSPIINOUT.EnsureStaticInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIINOUT_V1", "static", "SCCS id", RfpSYNCPOINTSPIINOUT.sccsid);
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			91,
			108
		})]
		protected internal RfpSYNCPOINTSPIINOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}

		public static void EnsureStaticInitialized3()
		{
		}
	}
}
