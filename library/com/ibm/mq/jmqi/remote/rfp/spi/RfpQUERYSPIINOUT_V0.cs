/*
 * Version 0 layout of the query in-out structure, created by RfpQUERYSPIINOUT.getInstance only
 * when targetVersion is 0. It reports a fixed 8-byte size instead of the base's 12, and a length
 * of -1 whatever initialRead is. Its static constructor touches the base class so that the base's
 * static setup has run.
 */
using System;

namespace com.ibm.mq.jmqi
{
	namespace remote.rfp.spi
	{
		internal sealed class RfpQUERYSPIINOUT_V0 : RfpQUERYSPIINOUT
		{
			public static void EnsureQuerySpiInOutV0Initialised()
			{
			}

			public override int getLength(bool initialRead)
			{
				bool isInitialRead = initialRead;

				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT_V0", "getLength(boolean)", new object[] {Convert.ToBoolean(isInitialRead)});
				}
				// Both true and false for initialRead give -1; the flag is only traced.
				int length = -1;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT_V0", "getLength(boolean)", Convert.ToInt32(length));
				}
				return length;
			}

			public override int getStructSize()
			{
				int result = 8;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
				   com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT_V0", "getStructSize()", "getter", Convert.ToInt32(result));
				}
				return result;
			}

			/// <summary>
			/// Passes spiVersion 0 to the base.
			/// </summary>
			internal RfpQUERYSPIINOUT_V0(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 0)
			{
			}

			static RfpQUERYSPIINOUT_V0()
			{
				// Forces RfpQUERYSPIINOUT's static constructor, which fills the eyecatcher tables,
				// to run before this type's setup continues.
				RfpQUERYSPIINOUT.EnsureQuerySpiInOutInitialised();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpQUERYSPIINOUT_V0", "static", "SCCS id", sccsid);
				}
			}
		}
	}
}
