/*
 * Version-1 layout of the reserve in/out structure; it only passes spiVersion 1 to the base and
 * keeps the 12-byte size.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	sealed class RfpRESERVESPIINOUT_V1 : RfpRESERVESPIINOUT
	{
		static RfpRESERVESPIINOUT_V1()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT_V1", "static", "SCCS id", sccsid);
			}
		}

		protected internal RfpRESERVESPIINOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
		{
		}
	}
}
