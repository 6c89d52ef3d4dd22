/*
 * Version 1 layout of the query in-out structure, chosen for every targetVersion except 0. It adds
 * no overrides, so it keeps the base's 12-byte size, and it passes spiVersion 1 to the base.
 */
namespace com.ibm.mq.jmqi
{
	namespace remote.rfp.spi
	{
		internal sealed class RfpQUERYSPIINOUT_V1 : RfpQUERYSPIINOUT
		{
			public static void EnsureQuerySpiInOutV1Initialised()
			{
			}

			internal RfpQUERYSPIINOUT_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
			{
			}

			static RfpQUERYSPIINOUT_V1()
			{
				RfpQUERYSPIINOUT.EnsureQuerySpiInOutInitialised();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT_V1", "static", "SCCS id", sccsid);
				}
			}
		}
	}
}
