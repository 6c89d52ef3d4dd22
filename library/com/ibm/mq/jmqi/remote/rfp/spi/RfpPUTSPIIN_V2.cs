/*
 * Version-2 counterpart of the input put structure, with the same options and message-length
 * positions plus a message-id reservation value at 20, making the header 24 bytes. Each setter
 * writes one 32-bit value into the buffer from getRfpBuffer, relative to offset, and getMsgOffset
 * places the message data right after the header.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	sealed class RfpPUTSPIIN_V2 : RfpPUTSPIIN
	{
		private const int OPTIONS_OFFSET = 12;
		private const int MSG_LENGTH_OFFSET = 16;
		private const int MSGIDRESERVATION_OFFSET = 20;
		protected internal RfpPUTSPIIN_V2(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 2)
		{
		}
		public override int getStructSize()
		{
			// Four bytes longer than version 1, to hold the reservation field at bytes 20 to 23.
			int retval = 24;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "getStructSize()","getter",retval);
			return retval;
		}
		public override void setMessageLength(int messageLength, bool my)
		{
			int mys = my ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "setMessageLength(int,boolean)",messageLength,mys != 0);
			Int32Codec.writeI32(messageLength, getRfpBuffer(), offset + 16, mys != 0);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "setMessageLength(int,boolean)");
		}
		public override void setOptions(int options, bool my)
		{
			int mys = my ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "setOptions(int,boolean)",options,mys != 0);
			// Each write covers four bytes, so the buffer must reach at least offset + 24 before
			// all the setters can be used.
			Int32Codec.writeI32(options, getRfpBuffer(), offset + 12, mys != 0);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "setOptions(int,boolean)");
		}
		public override void setMsgIdReservation(int msgIdReservation, bool my)
		{
			int mys = my ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "setMsgIdReservation(int,boolean)",msgIdReservation,mys != 0);
			// Unlike version 1, the reservation value does reach the buffer, at offset + 20.
			Int32Codec.writeI32(msgIdReservation, getRfpBuffer(), offset + 20, mys != 0);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "setMsgIdReservation(int,boolean)");
		}
		public override int getMsgOffset()
		{
			// With offset 100 this returns 124, where the message payload is expected to start.
			int retval = offset + getStructSize();
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "getMsgOffset()","getter",retval);
			return retval;
		}
		static RfpPUTSPIIN_V2()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN_V2", "static", "SCCS id", sccsid);
		}
	}
}
