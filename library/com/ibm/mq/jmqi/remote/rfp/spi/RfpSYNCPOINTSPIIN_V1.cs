/*
 * Writes the options and action integers of a version 1 syncpoint request into the bound buffer,
 * at fixed positions after the structure's offset. Options go at offset + 12 and action at offset
 * + 16, four bytes each, which is why getStructSize reports 20. The boolean given to each setter
 * goes unchanged to Int32Codec.writeI32. The static constructor calls
 * RfpSYNCPOINTSPIIN.InitializeType before tracing so the parent's statics exist first.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	[SourceFile("RfpSYNCPOINTSPIIN.java"), Modifiers(Modifiers.Super)]
	internal sealed class RfpSYNCPOINTSPIIN_V1 : RfpSYNCPOINTSPIIN
	{
		/// <summary>
		/// setOptions writes at the literal 12 rather than this constant, so the two must stay
		/// equal.
		/// </summary>
		private const int OPTIONS_OFFSET = 12;

		private const int ACTION_OFFSET = 16;

		[LineNumberTable(new byte[]
		{
			109,
			108
		})]
		public RfpSYNCPOINTSPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			100,
			66,
			103,
			191,
			9,
			188,
			103,
			178
		})]
		public override void setOptions(int options, bool set)
		{
			int set2 = set ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN_V1", "setOptions(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(options),
					java.lang.Boolean.valueOf(set2 != 0)
				});
			}
			// With offset 100, options fill bytes 112 to 115; the buffer must reach at least
			// offset + 20 for both setters to fit.
			Int32Codec.writeI32(options, this.buffer, this.offset + 12, set2 != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN_V1", "setOptions(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159,
			96,
			98,
			103,
			191,
			9,
			188,
			103,
			178
		})]
		public override void setAction(int action, bool set)
		{
			int set2 = set ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN_V1", "setAction(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(action),
					java.lang.Boolean.valueOf(set2 != 0)
				});
			}
			// Action directly follows options: with offset 100 it fills bytes 116 to 119, the last
			// of the 20 bytes this class reports.
			Int32Codec.writeI32(action, this.buffer, this.offset + 16, set2 != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN_V1", "setAction(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			87,
			99,
			103,
			187
		})]
		public override int getStructSize()
		{
			// Ends where the action field ends: 16 + 4 = 20.
			int num = 20;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[LineNumberTable(new byte[]
		{
			159,
			108,
			69,
			103,
			187
		})]
		static RfpSYNCPOINTSPIIN_V1()
		{
			// Runs before the trace call so the parent's statics, including sccsid users, are set
			// first.
			RfpSYNCPOINTSPIIN.InitializeType();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSYNCPOINTSPIIN_V1", "static", "SCCS id", RfpSYNCPOINTSPIIN.sccsid);
			}
		}

		public static void EnsureStaticInitialized()
		{
		}
	}
}
