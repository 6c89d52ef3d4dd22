/*
 * Version 0 of the activate output structure, which getInstance picks only when targetVersion is
 * 0. It shrinks the reported structure size from the base's 12 to 8 and answers getLength with -1
 * whatever inLongRequired is.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Version 0 of the activate SPI output structure.
	/// </summary>
	
	sealed class RfpACTIVATESPIOUT_V0:RfpACTIVATESPIOUT
	{
		static RfpACTIVATESPIOUT_V0()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT_V0", "static", "SCCS id", sccsid);
		}

    	/// <summary>
		/// Constructor for V0
		/// </summary>
        protected internal RfpACTIVATESPIOUT_V0(JmqiEnvironment env, byte[] buffer,
                                  int offset)
            : base(env, buffer, offset, 0)
		{
		}

		public override int getLength(bool inLongRequired)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT_V0", "getLength(boolean)", new object[] { java.lang.Boolean.valueOf(inLongRequired) });
			// The same -1 is returned for both values of inLongRequired; no field is read from the
			// buffer.
			int retVal = -1;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(retVal));
			return retVal;
		}
		
		/// <summary>
		/// Returns the size of this structure.
		/// </summary>
		public override int getStructSize()
		{
			// 8 replaces the 12 that RfpACTIVATESPIOUT and V1 report.
			int structSize = 8;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(structSize));
			return structSize;
		}
	}
}
