/*
 * Version-1 output put structure; it passes version 1 to the base constructor and overrides
 * nothing, so all its behaviour comes from RfpPUTSPIOUT and that class's base.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	sealed class RfpPUTSPIOUT_V1 : RfpPUTSPIOUT
	{
		protected internal RfpPUTSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}
		static RfpPUTSPIOUT_V1()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIOUT_V1", "static", "SCCS id", sccsid);
		}
	}
}
