/*
 * Version-0 output put structure, which differs from its base only by a fixed size of 8 bytes
 * returned from getStructSize.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	sealed class RfpPUTSPIOUT_V0 : RfpPUTSPIOUT
	{
		protected internal RfpPUTSPIOUT_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0)
		{
		}
		public override int getStructSize()
		{
			// Constant, independent of the buffer contents or the offset.
			int retval = 8;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT_V0", "getStructSize()","getter",retval);
			return retval;
		}
		static RfpPUTSPIOUT_V0()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT_V0", "static", "SCCS id", sccsid);
		}
	}
}
