using System;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Abstract view of the reservation reply at a position in a shared receive buffer; concrete
	/// layouts are chosen per protocol version by getInstance.
	/// </summary>
	public abstract class RfpRESERVESPIOUT:RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; //$NON-NLS-1$

    	public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpRESERVESPIOUT.java"; //$NON-NLS-1$

	    private static byte[] rfpVB_ID_RESERVE_OUT;
	    
	    private static byte[] rfpVB_ID_RESERVE_OUT_ASCII;
	    
	    private static byte[] rfpVB_ID_RESERVE_OUT_EBCDIC;
	    
	    //---------------------------------------------------------------------------
		// Conditional Support for RESERVE Inquiry Verb (RESERVE verb produces output)
	    
		//  <hl>Conditional (V2.1.1) <RFP_V1_RESERVE_OUT_MQCONN> Support</hl>
		/// <summary> Return the actual reservation.</summary>
		/// <param name="fromBase">
    	/// whether the required get function for the InReserveOutStructCommon
    	/// variable overlay should be for the copy of the fields after a base reservation begins,
    	/// else false for the copy of the fields before a base reservation begins
		/// </param>
		/// <returns> the actual reservation.</returns>
		public abstract int getActualReservation(bool fromBase);
                
	    //  <hl>Conditional (V2.1.1) <RFP_V1_RESERVE_OUT_MQCONN> Support</hl>
		/// <summary> Return the offset of the tag increment in the tag base list, relative to the start of the BaseReservationTags</summary>
		/// <param name="fromBase">whether the required get function for the InReserveOutStructCommon variable overlay should be for the
        /// copy of the fields after a base reservation begins, else false for the copy of the fields before a
        /// reservation begins
        /// </param>
		/// <returns> the offset of the tag increment.</returns>
		public abstract int getTagIncrementOffset(bool fromBase);
                
		//  <hl>Conditional (V2.1.1) <RFP_V1_RESERVE_OUT_MQCONN> Support</hl>
		/// <summary> Return the offset of the base reservation tag.
		/// 
		/// </summary>
		/// <returns> the offset of the base reservation tag.</returns>
		public abstract int getBaseReservationTagOffset();
		
		/// <summary> Get instance of RfpRESERVESPIOUT to match supplied version.</summary>
		public static RfpRESERVESPIOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession session, byte[] buffer, int offset, int targetVersion)
		{
		    if (Trace.isOn)
            {
		        Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)"
		                , new Object[] { env, session, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion) });
            }
            
			// One instance is cached per session under the key pair (6, 2), so repeated replies
			// reuse it instead of allocating a new reader each time.
			RfpRESERVESPIOUT instance = (RfpRESERVESPIOUT) session.getSpiStruct(6, 2);
            
			if (instance == null)
			{
				// Every version value, including unrecognised ones, falls through to the version 1
				// layout, so an unexpected version never yields null.
				switch (targetVersion)
				{
					case 1: 
					default:
						instance = new RfpRESERVESPIOUT_V1(env, buffer, offset);
						break;
				}
				// The cast is safe here because only the version 1 class is ever constructed
				// above; adding another version would need this cast removed.
				session.putSpiStruct(6, 2, (RfpRESERVESPIOUT_V1) instance);
			}
			else
			{
				// A cached instance may still point at an earlier buffer and position, so both
				// must be rebased before any field is read.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}

            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
            }
            
			return instance;
		}
		
		/// <summary> Check whether the ID string is correct for this structure.</summary>
		/// <returns> boolean indicating whether eyecatcher exists in buffer.
		/// </returns>
		public virtual bool checkID()
		{
		    if (Trace.isOn)
            {
		        Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT", "checkID()"); 
            }
		    
		    // The marker is accepted in either character set because the peer may send text in
		    // ASCII or EBCDIC; the caller must ensure at least four bytes follow offset, or
		    // indexing throws.
		    bool b = ((buffer[offset] == rfpVB_ID_RESERVE_OUT_ASCII[0])
				&& (buffer[offset + 1] == rfpVB_ID_RESERVE_OUT_ASCII[1])
				&& (buffer[offset + 2] == rfpVB_ID_RESERVE_OUT_ASCII[2])
				&& (buffer[offset + 3] == rfpVB_ID_RESERVE_OUT_ASCII[3]))
				|| ((buffer[offset] == rfpVB_ID_RESERVE_OUT_EBCDIC[0])
				&& (buffer[offset + 1] == rfpVB_ID_RESERVE_OUT_EBCDIC[1])
				&& (buffer[offset + 2] == rfpVB_ID_RESERVE_OUT_EBCDIC[2])
				&& (buffer[offset + 3] == rfpVB_ID_RESERVE_OUT_EBCDIC[3]));

			if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT", "checkID()", java.lang.Boolean.valueOf(b)); //$NON-NLS-1$
            }

            return b;
		}

		protected
		internal RfpRESERVESPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}

        /// <summary> Initialise the instance eyecatcher.
		/// 
		/// </summary>
		public virtual void  initEyecatcher()
		{
			// Writes the ASCII form of the marker, so outgoing data always carries the ASCII
			// variant even though either form is accepted on read.
			base.initEyecatcher(rfpVB_ID_RESERVE_OUT);
		}

		
		static RfpRESERVESPIOUT()
		{

            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIOUT", "static", "SCCS id", sccsid); //$NON-NLS-1$ //$NON-NLS-2$
            }

            // The plain marker and its ASCII form hold the same bytes; keep them identical or
            // initEyecatcher would write a marker that checkID rejects.
            rfpVB_ID_RESERVE_OUT = new byte[] { 0x53, 0x50, 0x52, 0x4F };
            rfpVB_ID_RESERVE_OUT_ASCII = new byte[] { 0x53, 0x50, 0x52, 0x4F };
            rfpVB_ID_RESERVE_OUT_EBCDIC = new byte[] { 0xE2, 0xD7, 0xD9, 0xD6 };
        }
	}
}
