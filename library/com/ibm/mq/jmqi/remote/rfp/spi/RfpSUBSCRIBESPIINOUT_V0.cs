using System;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Version 0 layout of the subscribe inout structure, 8 bytes long and carrying no length
	/// field.
	/// </summary>
	internal sealed class RfpSUBSCRIBESPIINOUT_V0:RfpSUBSCRIBESPIINOUT
	{
        
        // ----------------------------------------------------------------------
        //	<hl>Class contructors and destructors</hl>

		//   <hr><b><c>RfpSUBSCRIBESPIINOUT_V0</c></b>

        protected
        internal RfpSUBSCRIBESPIINOUT_V0(JmqiEnvironment env
        	, byte[] buffer     // Copy of data in RFP header        
            , int offset) : base(env, buffer, offset,0)
        {}

        /// <summary> Return the total length of RfpSUBSCRIBESPIINOUT_V0.
        /// 
        /// </summary>
        /// <returns> the length.
        /// </returns>
        public override int getLength(bool fromBase)
        {
            int fromBaseI = fromBase ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT_V0", "getLength(boolean)", new Object[]{java.lang.Boolean.valueOf(fromBaseI!=0)}); //$NON-NLS-1$
            }
            
            // Always returns -1 without reading the buffer, since this layout has no length field;
            // callers must treat a negative length as absent.
            int length = - 1;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT_V0", "getLength(boolean)", java.lang.Integer.valueOf(length)); //$NON-NLS-1$
            }
            return length;
        }

        /// <summary> Return the size of RfpSUBSCRIBESPIINOUT_V0.
		/// 
		/// </summary>
		/// <returns> the size.
		/// </returns>
		public override int getStructSize()
        {
			// Smaller than the 12 bytes of the base layout used by version 1.
			int size = 8;
			if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT_V0", "getStructSize()", "getter", java.lang.Integer.valueOf(size)); //$NON-NLS-1$ //$NON-NLS-2$
            }
            return size;
        }

        // ----------------------------------------------------------------------
        //   <hl>Debug</hl>

        static RfpSUBSCRIBESPIINOUT_V0()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT_V0", "static", "SCCS id", sccsid); //$NON-NLS-1$ //$NON-NLS-2$
            }
        }
	}
}
