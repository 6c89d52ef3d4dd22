/*
 * Presents a caller's byte buffer at an offset as the reply-side syncpoint verb structure and
 * keeps one such object per remote session. getInstance reads the cache under key (5, 2). On a
 * miss it picks V0 for targetVersion 0 and V1 for anything else, then stores that object; on a hit
 * it just points the stored object at the new buffer and offset. The abstract base reports 12
 * bytes and supplies the eyecatcher. V0 reports 8 bytes and a length of -1, while V1 inherits
 * everything.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpSYNCPOINTSPIOUT : RfpVERBSTRUCT
	{
		[LineNumberTable(new byte[]
		{
			159, 133, 101, 103, 249, 83, 159, 0, 159, 0
		})]
		static RfpSYNCPOINTSPIOUT()
		{
			// Base verb-structure statics must exist before this class traces and builds its
			// arrays, so this call comes first.
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT", "static", "SCCS id", RfpSYNCPOINTSPIOUT.sccsid);
			}
			// The array that initEyecatcher passes on; the _ASCII copy below has the same four
			// values.
			RfpSYNCPOINTSPIOUT.rfpVB_ID_SYNCPOINT_OUT = new byte[]
			{
				83,
				80,
				83,
				85
			};
			RfpSYNCPOINTSPIOUT.rfpVB_ID_SYNCPOINT_OUT_ASCII = new byte[]
			{
				83,
				80,
				83,
				85
			};
			RfpSYNCPOINTSPIOUT.rfpVB_ID_SYNCPOINT_OUT_EBCDIC = unchecked(new byte[]
			{
				226,
				215,
				226,
				228
			});
		}

		/// <summary>
		/// Only forwards to the base; V0 supplies version 0 and V1 supplies version 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			16,
			109
		})]
		protected internal RfpSYNCPOINTSPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}

		/// <summary>
		/// Gives back the session's single cached instance, creating it the first time and
		/// otherwise only rebinding buffer and offset. The version choice is fixed by the first
		/// call: for example, a first call with targetVersion 5 caches a V1, and a later call with
		/// 0 still returns that V1 rather than a V0. env reaches only the constructor of a new
		/// object.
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
		public static RfpSYNCPOINTSPIOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			// Tracing is checked first so no argument array is allocated when it is off.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[]
				{
					env,
					remoteSession,
					buffer,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(targetVersion)
				});
			}
			// Key (5, 2); the cast throws if that slot holds an object of another type.
			RfpSYNCPOINTSPIOUT rfpSYNCPOINTSPIOUT = (RfpSYNCPOINTSPIOUT)remoteSession.getSpiStruct(5, 2);
			if (rfpSYNCPOINTSPIOUT == null)
			{
				switch (targetVersion)
				{
				case 0:
					rfpSYNCPOINTSPIOUT = new RfpSYNCPOINTSPIOUT_V0(env, buffer, offset);
					break;
				default:
					rfpSYNCPOINTSPIOUT = new RfpSYNCPOINTSPIOUT_V1(env, buffer, offset);
					break;
				}
				// Once stored, the same object is handed to every later caller on this session,
				// each with its own buffer and offset.
				remoteSession.putSpiStruct(5, 2, rfpSYNCPOINTSPIOUT);
			}
			else
			{
				// Without this rebinding the returned object would still address the bytes from
				// the earlier call.
				rfpSYNCPOINTSPIOUT.setRfpBuffer(buffer);
				rfpSYNCPOINTSPIOUT.setRfpOffset(offset);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", rfpSYNCPOINTSPIOUT);
			}
			return rfpSYNCPOINTSPIOUT;
		}

		/// <summary>
		/// Base size of 12; V0 narrows it to 8 and V1 keeps it.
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
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
			}
			return 12;
		}

		/// <summary>
		/// Passes the static array reference to the base overload, which receives the same object
		/// on every call.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			67,
			109
		})]
		public virtual void initEyecatcher()
		{
			base.initEyecatcher(RfpSYNCPOINTSPIOUT.rfpVB_ID_SYNCPOINT_OUT);
		}

		/// <summary>
		/// Calling this empty method from a subclass static constructor is enough to make the
		/// runtime run this class's static constructor beforehand.
		/// </summary>
		public static void EnsureStaticInitialized()
		{
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] rfpVB_ID_SYNCPOINT_OUT;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] rfpVB_ID_SYNCPOINT_OUT_ASCII;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] rfpVB_ID_SYNCPOINT_OUT_EBCDIC;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpSYNCPOINTSPIOUT.java";
	}

	/// <summary>
	/// Version 0 reply layout: passes 0 to the base, reports 8 bytes and returns -1 as its length.
	/// </summary>
	[SourceFile("RfpSYNCPOINTSPIOUT.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class RfpSYNCPOINTSPIOUT_V0 : RfpSYNCPOINTSPIOUT
	{
		[LineNumberTable(new byte[]
		{
			159,
			108,
			69,
			103,
			187
		})]
		static RfpSYNCPOINTSPIOUT_V0()
		{
			// Makes sure the parent's static constructor has run before the trace below reads
			// sccsid.
			RfpSYNCPOINTSPIOUT.EnsureStaticInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT_V0", "static", "SCCS id", RfpSYNCPOINTSPIOUT.sccsid);
			}
		}

		[LineNumberTable(new byte[]
		{
			102,
			108
		})]
		protected internal RfpSYNCPOINTSPIOUT_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0)
		{
		}

		/// <summary>
		/// The result is -1 for both true and false; include_triggering is only recorded in the
		/// trace.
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
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT_V0", "getLength(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(include_triggering2 != 0)
				});
			}
			int num = -1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// 8 bytes for the version 0 layout, replacing the base value of 12.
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
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		public static void EnsureStaticInitialized4()
		{
		}
	}

	/// <summary>
	/// Version 1 reply layout: passes 1 to the base and inherits the 12-byte size and everything
	/// else.
	/// </summary>
	[SourceFile("RfpSYNCPOINTSPIOUT.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class RfpSYNCPOINTSPIOUT_V1 : RfpSYNCPOINTSPIOUT
	{
		[LineNumberTable(new byte[]
		{
			159,
			95,
			69,
			103,
			187
		})]
		static RfpSYNCPOINTSPIOUT_V1()
		{
			// Parent static setup runs before this class's trace, as in V0.
			RfpSYNCPOINTSPIOUT.EnsureStaticInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIOUT_V1", "static", "SCCS id", RfpSYNCPOINTSPIOUT.sccsid);
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			91,
			108
		})]
		protected internal RfpSYNCPOINTSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}

		public static void EnsureStaticInitialized5()
		{
		}
	}
}
