using System;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Abstract view of the subscribe request; the setters write into the shared buffer, so the
	/// instance must be rebased to the right buffer before use.
	/// </summary>
	public abstract class RfpSUBSCRIBESPIIN:RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; //$NON-NLS-1$

    	public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpSUBSCRIBESPIIN.java"; //$NON-NLS-1$

	    private static byte[] rfpVB_ID_SUBSCRIBE_IN;
	    
	    private static byte[] rfpVB_ID_SUBSCRIBE_IN_ASCII;
	    
	    private static byte[] rfpVB_ID_SUBSCRIBE_IN_EBCDIC;
		
		//  ---------------------------------------------------------------------------
	    // Conditional Support for SUBSCRIBE Input Verb (QProperties present, but no IQualifier)
		
	    //<hl>Conditional (V2.1.1) <RFP_SUBSCRIBE_IN_v1> Support</hl>

	    /// <summary> Set the value HSub.
		/// </summary>
		public abstract void  setHSub(int value, bool fromBase);
                
	    /// <summary> Return the value SpiSDOffset.
		/// </summary>
		/// <returns> the value.
		/// </returns>
		public abstract int getSpiSdOffset();
                

	    /// <summary> Set the value lpiSDSize.
		/// </summary>
		public abstract void  setlpiSdSize(int value);
                
	    /// <summary> Return the value MqsdOffset.
		/// </summary>
		/// <returns> the value.
		/// </returns>
		public abstract int getMqsdOffset();
                

		/// <summary> Set the value mqSDSize   .
		/// </summary>
		public abstract void  setmqSdSize(int value);
        
		/// <summary> Get instance of RfpSUBSCRIBESPIIN to match supplied version.
		/// </summary>
		public static RfpSUBSCRIBESPIIN getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
		    if (Trace.isOn)
            {
		        Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)"
		                , new Object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion) });
            }
			// Cached per session under the key pair (7, 1), distinct from the inout structure's
			// (7, 0), so both can exist for one session.
			RfpSUBSCRIBESPIIN instance = (RfpSUBSCRIBESPIIN) remoteSession.getSpiStruct(7, 1);
			
			if (instance == null)
			{
				// All version values, including unknown ones, map to the version 1 layout.
				switch (targetVersion)
				{
					case 1: 
					default:
						instance = new RfpSUBSCRIBESPIIN_V1(env, buffer, offset);
						break;
				}
				// This cast relies on version 1 being the only class created above.
				remoteSession.putSpiStruct(7, 1, (RfpSUBSCRIBESPIIN_V1) instance);
			}
			else
			{
				// The cached instance must be pointed at the current buffer and position before
				// any setter runs, or writes land in the previous message.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}
			if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
            }
			
			return instance;
		}

        /// <summary> Initialise the instance eyecatcher.
        /// 
        /// </summary>
        public virtual void  initEyecatcher()
        {
            // Stamps the ASCII marker; checking code elsewhere may also see the EBCDIC form.
            base.initEyecatcher(rfpVB_ID_SUBSCRIBE_IN);
        }

        protected
        internal RfpSUBSCRIBESPIIN(JmqiEnvironment env
        	, byte[] buffer
            , int offset
            , int spiVersion):base(env, buffer, offset, spiVersion)
		{}
		
		static RfpSUBSCRIBESPIIN()
		{
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIIN", "static", "SCCS id", sccsid); //$NON-NLS-1$ //$NON-NLS-2$
            }
            
            // The plain and ASCII markers must stay byte-identical.
            rfpVB_ID_SUBSCRIBE_IN = new byte[] { 0x53, 0x50, 0x42, 0x49 };
            rfpVB_ID_SUBSCRIBE_IN_ASCII = new byte[] { 0x53, 0x50, 0x42, 0x49 };
            rfpVB_ID_SUBSCRIBE_IN_EBCDIC = new byte[] { 0xE2, 0xD7, 0xC2, 0xC9 };
        }
	}
}
