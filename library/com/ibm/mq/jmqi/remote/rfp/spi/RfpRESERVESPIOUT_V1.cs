using System;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Version 1 layout of the reservation reply: two 32-bit fields after a 12-byte common header,
	/// followed by the base reservation tags.
	/// </summary>
	internal sealed class RfpRESERVESPIOUT_V1:RfpRESERVESPIOUT
	{

        //---------------------------------------------------------------------------
        //   <hl>Define structure and offsets to fields</hl>

        //       --  <hr><b><c>RfpRESERVESPIOUT_V1</c></b>

        private const int ACTUAL_RESERVATION_OFFSET = 12;
        /// <summary>
        /// Each field is a 32-bit integer, so offsets advance by 4: reservation at 12, tag
        /// increment offset at 16.
        /// </summary>
        private const int TAG_INCREMENT_OFFSET_OFFSET = ACTUAL_RESERVATION_OFFSET + 4;
        /// <summary>
        /// Header plus both fields gives 12 + 4 + 4 = 20 bytes, which is where the base tag list
        /// begins.
        /// </summary>
        public const int SIZE_TO_BASE_TAG = TAG_INCREMENT_OFFSET_OFFSET + 4;

        //---------------------------------------------------------------------------

        // ----------------------------------------------------------------------
        //	<hl>Class contructors and destructors</hl>

		//   <hr><b><c>RfpRESERVESPIOUT_V1</c></b>

        protected
        internal RfpRESERVESPIOUT_V1(JmqiEnvironment env
        	, byte[] buffer     // Copy of data in RFP header        
            , int offset) : base(env, buffer, offset, 1)
        {
         }

        //---------------------------------------------------------------------------
        //   <hl>Instance methods</hl>

        //       --  <hr><b><c>RfpRESERVESPIOUT_V1</c></b>

        /// <summary> Return the size of RfpRESERVESPIOUT_V1.
        /// 
        /// </summary>
        /// <returns> the size.
        /// </returns>
        public override int getStructSize()
        {
            int size = SIZE_TO_BASE_TAG;
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(size)); //$NON-NLS-1$ //$NON-NLS-2$
            }
            return size;
        }



        //  <hl>Conditional (V2.1.1) <RFP_V1_RESERVE_OUT_MQCONN> Support</hl>
        /// <summary> Return the actual reservation.</summary>
 		/// <param name="fromBase">
    	///whether the required get function for the InReserveOutStructCommon
    	/// variable overlay should be for the copy of the fields after a base reservation begins,
    	/// else false for the copy of the fields before a base reservation begins
		/// </param>
        /// <returns> the actual reservation.</returns>
        public override int getActualReservation(bool fromBase)
        {
            int fromBaseI = fromBase ? 1 : 0;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "getActualReservation(boolean)",new Object[]{java.lang.Boolean.valueOf(fromBaseI!=0)}); //$NON-NLS-1$
            }
            // The flag passed to the codec chooses which byte order to decode with, so the same
            // bytes read differently depending on fromBase.
            int actualReservation = Int32Codec.readI32(buffer, offset + ACTUAL_RESERVATION_OFFSET, fromBaseI!=0);
            
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "getActualReservation(boolean)", java.lang.Integer.valueOf(actualReservation)); //$NON-NLS-1$
            }
            return actualReservation;
        }

        //  <hl>Conditional (V2.1.1) <RFP_V1_RESERVE_OUT_MQCONN> Support</hl>
        /// <summary> Return the offset of the tag increment in the tag base list, relative to the start of the BaseReservationTags</summary>
		/// <param name="fromBase">whether the required get function for the InReserveOutStructCommon variable overlay should be for the
        /// copy of the fields after a base reservation begins, else false for the copy of the fields before a base reservation begins
        /// </param>
        /// <returns> the offset of the tag increment.</returns>
        public override int getTagIncrementOffset(bool fromBase)
        {
            int fromBaseI = fromBase ? 1 : 0;

            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "getTagIncrementOffset(boolean)", new Object[]{java.lang.Boolean.valueOf(fromBaseI!=0)}); //$NON-NLS-1$
            }
            int incrementOffset = Int32Codec.readI32(buffer, offset + TAG_INCREMENT_OFFSET_OFFSET, fromBaseI!=0);

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "getTagIncrementOffset(boolean)", java.lang.Integer.valueOf(incrementOffset)); //$NON-NLS-1$
            }
            return incrementOffset;
        }

        //	<hl>Conditional (V2.1.1) <RFP_V1_RESERVE_OUT_MQCONN> Support</hl>
        /// <summary> Return the offset of the base reservation tag.
        /// 
        /// </summary>
        /// <returns> the offset of the base reservation tag.
        /// </returns>
        public override int getBaseReservationTagOffset()
        {
            // Returned as an absolute buffer position, not a relative one: with offset 100 the
            // tags start at 100 + 20 = 120.
            int baseReservationTagOffset = offset + getStructSize();
            if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "getBaseReservationTagOffset()", "getter", java.lang.Integer.valueOf(baseReservationTagOffset)); //$NON-NLS-1$ //$NON-NLS-2$
            }
            return baseReservationTagOffset;
        }


        // ----------------------------------------------------------------------
		//  <hl>Debug</hl>


        static RfpRESERVESPIOUT_V1()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT_V1", "static", "SCCS id", sccsid); //$NON-NLS-1$ //$NON-NLS-2$
            }
        }
	}
}
