using System;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Version 1 of the activate SPI output structure.
	/// 
	/// </summary>
	
	sealed class RfpACTIVATESPIOUT_V1:RfpACTIVATESPIOUT
	{
		static RfpACTIVATESPIOUT_V1()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT_V1", "static", "SCCS id", sccsid);
		}

        /// <summary>
		/// Constructor for V1
		/// </summary>
        protected internal RfpACTIVATESPIOUT_V1(JmqiEnvironment env, byte[] buffer,
                                  int offset)
            : base(env, buffer, offset, 1)
		{
		}
	}
}
