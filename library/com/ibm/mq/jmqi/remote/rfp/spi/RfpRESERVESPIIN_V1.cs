/*
 * Version-1 layout of the reserve request: two 32-bit fields, tag size at byte 12 and tag
 * reservation at byte 16, come after 12 leading bytes, for 20 bytes in all. Each setter writes its
 * value straight into the shared buffer at the structure's offset, in the byte order chosen by the
 * swap flag.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	sealed class RfpRESERVESPIIN_V1 : RfpRESERVESPIIN
	{
		/// <summary>
		/// Offsets are counted from the structure's base offset. The setters below use the same
		/// numbers as literals, so a layout change must update both.
		/// </summary>
		private const int TAG_SIZE_OFFSET = 12;

		private const int TAG_RESERVATION_OFFSET = 16;

		/// <summary>
		/// The last field starts at 16 and takes 4 bytes, giving 20.
		/// </summary>
		public const int SIZE_CURRENT = 20;

		public const int SIZE_V1 = 20;

		static RfpRESERVESPIIN_V1()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN_V1", "static", "SCCS id", sccsid);
			}
		}

		protected internal RfpRESERVESPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}

		public override void setTagSize(int tagSize, bool swap)
		{
			int swapFlag = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN_V1", "setTagSize(int,boolean)", new object[]{java.lang.Integer.valueOf(tagSize), java.lang.Boolean.valueOf(swapFlag != 0)});
			}
			// Overwrites bytes offset+12 to offset+15, so the buffer must reach that far.
			Int32Codec.writeI32(tagSize, buffer, offset + 12, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN_V1", "setTagSize(int,boolean)");
			}
		}

		public override void setTagReservation(int tagReservation, bool swap)
		{
			int swapFlag = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN_V1", "setTagReservation(int,boolean)", new object[]{java.lang.Integer.valueOf(tagReservation), java.lang.Boolean.valueOf(swapFlag != 0)});
			}
			Int32Codec.writeI32(tagReservation, buffer, offset + 16, swapFlag != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN_V1", "setTagReservation(int,boolean)");
			}
		}

		public override int getStructSize()
		{
			int size = 20;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(size));
			}
			return size;
		}
	}
}
