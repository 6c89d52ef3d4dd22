/*
 * Version-0 layout of the reserve in/out structure: it reports 8 bytes instead of 12, and its
 * getLength never reads the buffer.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	sealed class RfpRESERVESPIINOUT_V0 : RfpRESERVESPIINOUT
	{
		static RfpRESERVESPIINOUT_V0()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT_V0", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Passes spiVersion 0 to the base, matching the targetVersion 0 case in getInstance.
		/// </summary>
		protected internal RfpRESERVESPIINOUT_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0)
		{
		}

		public override int getLength(bool swap)
		{
			int swapFlag = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT_V0", "getLength(boolean)", new object[]{java.lang.Boolean.valueOf(swapFlag != 0)});
			}
			// The value is -1 for every buffer and swap setting; nothing is read.
			int length = -1;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(length));
			}
			return length;
		}

		public override int getStructSize()
		{
			// This is 4 bytes shorter than the 12 the base class reports for version 1.
			int size = 8;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(size));
			}
			return size;
		}
	}
}
