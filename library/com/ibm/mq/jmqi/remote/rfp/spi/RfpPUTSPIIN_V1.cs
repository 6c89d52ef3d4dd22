/*
 * Writes the fields of a version-1 input put structure into the shared buffer at fixed positions
 * from offset: options at 12 and message length at 16, in a 20-byte header after which the message
 * data starts. The bool given to each setter reaches Int32Codec.writeI32 unchanged.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	sealed class RfpPUTSPIIN_V1 : RfpPUTSPIIN
	{
		private const int OPTIONS_OFFSET = 12;
		private const int MSG_LENGTH_OFFSET = 16;
		protected internal RfpPUTSPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}
		public override int getStructSize()
		{
			// Fixed size that getMsgOffset relies on, so with offset 40 the message begins at 60.
			int retval = 20;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "getStructSize()","getter",retval);
			return retval;
		}
		public override void setMessageLength(int messageLength, bool my)
		{
			int mys = my ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "setMessageLength(int,boolean)",messageLength,mys != 0);
			// The flag is turned into 0 or 1 and back again, so the codec receives the caller's
			// own value.
			Int32Codec.writeI32(messageLength, getRfpBuffer(), offset + 16, mys != 0);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "setMessageLength(int,boolean)");
		}
		public override void setOptions(int options, bool my)
		{
			int mys = my ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "setOptions(int,boolean)",options,mys != 0);
			Int32Codec.writeI32(options, getRfpBuffer(), offset + 12, mys != 0);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "setOptions(int,boolean)");
		}
		public override void setMsgIdReservation(int msgIdReservation, bool my)
		{
			// The value is only traced; nothing is written to the buffer in this version.
			int mys = my ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "setMsgIdReservation(int,boolean)",msgIdReservation,mys != 0);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "setMsgIdReservation(int,boolean)");
		}
		public override int getMsgOffset()
		{
			// Sum of position and header size, for example 0 + 20 = 20.
			int retval = offset + getStructSize();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "getMsgOffset()","getter",retval);
			return retval;
		}
		static RfpPUTSPIIN_V1()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V1", "static", "SCCS id", sccsid);
		}
	}
}
