/*
 * Version 1 layout of the query input structure, built by RfpQUERYSPIIN.getInstance for any
 * targetVersion other than 0. It fixes the structure size at 12 bytes, against 8 for V0, and keeps
 * the inherited length calculation.
 */
using System;

namespace com.ibm.mq.jmqi
{
	namespace remote.rfp.spi
	{
		internal sealed class RfpQUERYSPIIN_V1 : RfpQUERYSPIIN
		{
			public static void EnsureQuerySpiInV1Initialised()
			{
			}

			public override int getStructSize()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN_V1", "getStructSize()", "getter", Convert.ToInt32(12));
				}
				return 12;
			}

			internal RfpQUERYSPIIN_V1(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 1)
			{
			}

			static RfpQUERYSPIIN_V1()
			{
				// Runs RfpQUERYSPIIN's static constructor first, so the eyecatcher tables are
				// filled.
				RfpQUERYSPIIN.EnsureQuerySpiInInitialised();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN_V1", "static", "SCCS id", sccsid);
				}
			}
		}
	}
}
