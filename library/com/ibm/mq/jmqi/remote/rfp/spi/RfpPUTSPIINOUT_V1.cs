/*
 * Tracks the layout of a version-1 combined put structure whose message descriptor starts 12 bytes
 * in and whose put-message options follow it, so the options offset and the total size depend on
 * sizes given at construction or set later. The offsets handed to callers are absolute buffer
 * positions, the instance-relative value plus offset.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	sealed class RfpPUTSPIINOUT_V1 : RfpPUTSPIINOUT
	{
		private const int MSG_DESC_OFFSET = 12;
		private int structSize;
		private int putMsgOptsOffset;
		protected internal RfpPUTSPIINOUT_V1(JmqiEnvironment env, byte[] buffer, int offset, int msgDescSize, int putMsgOptsSize) : base(env, buffer, offset, 1)
		{
			structSize = 0;
			putMsgOptsOffset = 0;
			// Example: msgDescSize 100 gives putMsgOptsOffset 112, and putMsgOptsSize 50 then
			// gives structSize 162.
			putMsgOptsOffset = 12 + msgDescSize;
			structSize = putMsgOptsOffset + putMsgOptsSize;
		}
		public override int getStructSize()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT_V1", "getStructSize()","getter",structSize);
			return structSize;
		}
		public override int getMsgDescOffset()
		{
			int retval = offset + 12;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT_V1", "getMsgDescOffset()","getter",retval);
			return retval;
		}
		public override int getPutMsgOptsOffset()
		{
			int retval = offset + putMsgOptsOffset;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT_V1", "getPutMsgOptsOffset()","getter",retval);
			return retval;
		}
		protected internal override void setMsgDescSize(int msgDescSize)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT_V1", "setMsgDescSize(int)","setter",msgDescSize);
			// Only moves the options offset; structSize keeps its old value until
			// setPutMsgOptsSize runs, so call this one first.
			putMsgOptsOffset = 12 + msgDescSize;
		}
		protected internal override void setPutMsgOptsSize(int putMsgOptsSize)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT_V1", "setPutMsgOptsSize(int)","setter",putMsgOptsSize);
			structSize = putMsgOptsOffset + putMsgOptsSize;
		}
		static RfpPUTSPIINOUT_V1()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIINOUT_V1", "static", "SCCS id", sccsid);
		}
	}
}
