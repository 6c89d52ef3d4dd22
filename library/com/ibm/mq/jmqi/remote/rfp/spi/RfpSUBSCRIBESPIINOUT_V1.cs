/*
 * Version 1 of the SUBSCRIBE in/out structure adds no fields or overrides of its own. It only
 * passes spiVersion 1 to the base, so it uses the inherited 12-byte size, and its static
 * constructor traces the sccsid.
 */
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	internal sealed class RfpSUBSCRIBESPIINOUT_V1:RfpSUBSCRIBESPIINOUT
	{
        protected
        internal RfpSUBSCRIBESPIINOUT_V1(JmqiEnvironment env
        	, byte[] buffer     // Copy of data in RFP header        
            , int offset) : base(env, buffer, offset,1)
        {}

        // ----------------------------------------------------------------------
        //   <hl>Debug</hl>

        static RfpSUBSCRIBESPIINOUT_V1()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT_V1", "static", "SCCS id", sccsid); //$NON-NLS-1$ //$NON-NLS-2$
            }
        }
	}
}
