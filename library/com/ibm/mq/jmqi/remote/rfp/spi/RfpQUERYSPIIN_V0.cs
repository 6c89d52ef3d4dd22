/*
 * Version 0 layout of the query input structure, made by RfpQUERYSPIIN.getInstance only for
 * targetVersion 0. It reports a fixed size of 8 bytes and a length of -1 regardless of
 * initialRead. Its static constructor first makes RfpQUERYSPIIN's static constructor run, so the
 * eyecatcher tables exist.
 */
using System;

namespace com.ibm.mq.jmqi
{
	namespace remote.rfp.spi
	{
		internal sealed class RfpQUERYSPIIN_V0 : RfpQUERYSPIIN
		{
			public static void EnsureQuerySpiInV0Initialised()
			{
			}

			public override int getLength(bool initialRead)
			{
				bool isInitialRead = initialRead;

				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN_V0", "getLength(boolean)", new object[] {Convert.ToBoolean(isInitialRead)});
				}
				// The result is -1 for either value of initialRead; the flag appears only in the
				// trace.
				int length = -1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN_V0", "getLength(boolean)", Convert.ToInt32(length));
				}
				return length;
			}

			public override int getStructSize()
			{
				int result = 8;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN_V0", "getStructSize()", "getter", Convert.ToInt32(result));
				}
				return result;
			}

			/// <summary>
			/// Passes spiVersion 0 to the base.
			/// </summary>
			internal RfpQUERYSPIIN_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0)
			{
			}

			static RfpQUERYSPIIN_V0()
			{
				RfpQUERYSPIIN.EnsureQuerySpiInInitialised();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIIN_V0", "static", "SCCS id", sccsid);
				}
			}
		}
	}
}
