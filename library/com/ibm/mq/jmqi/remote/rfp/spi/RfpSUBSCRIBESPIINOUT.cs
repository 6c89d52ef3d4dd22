/*
 * Describes the in/out structure for the SUBSCRIBE verb, read and written in place in an RFP byte
 * buffer at a given offset. getInstance hands out one instance per remote session: the first call
 * builds a version 0 or version 1 subclass and caches it, and each later call rebinds that same
 * object to the new buffer and offset. initEyecatcher stamps the structure's four-byte identifier
 * through the base class, and getStructSize gives the default fixed size.
 */
using System;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpSUBSCRIBESPIINOUT:RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp."; //$NON-NLS-1$

    	public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpSUBSCRIBESPIINOUT.java"; //$NON-NLS-1$

	    private static byte[] rfpVB_ID_SUBSCRIBE_INOUT;
	    
	    private static byte[] rfpVB_ID_SUBSCRIBE_INOUT_ASCII;
	    
	    private static byte[] rfpVB_ID_SUBSCRIBE_INOUT_EBCDIC;
        
		/// <summary> Get instance of RfpSUBSCRIBESPIINOUT to match supplied version.
		/// 
		/// </summary>
		public static RfpSUBSCRIBESPIINOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
		    if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)"
		                , new Object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion) });
            }
            
			// The session cache key (7, 0) holds only one structure, so once it exists
			// targetVersion is ignored and whichever version was first created is reused.
			RfpSUBSCRIBESPIINOUT instance = (RfpSUBSCRIBESPIINOUT) remoteSession.getSpiStruct(7, 0);
			
			if (instance == null)
			{
				switch (targetVersion)
				{
					// Version 0 gets the subclass that reports a size of 8 bytes and a length of
					// -1.
					case 0: 
						instance = new RfpSUBSCRIBESPIINOUT_V0(env, buffer, offset);
						break;
					
					case 1: 
					// Version 1 and any other value, including negative or future versions, fall
					// through to the version 1 layout.
					default:
						instance = new RfpSUBSCRIBESPIINOUT_V1(env, buffer, offset);
						break;
				}
				remoteSession.putSpiStruct(7, 0, instance);
			}
			else
			{
				// This changes the shared cached object, so a reference kept from an earlier call
				// now sees the new buffer and offset as well.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
            }
			
			return instance;
		}

        /// <summary> Initialise the instance eyecatcher.
        /// 
        /// </summary>
        public virtual void  initEyecatcher()
        {
            base.initEyecatcher(rfpVB_ID_SUBSCRIBE_INOUT);
        }

        
		/// <summary>
		/// Version 1 inherits this 12-byte size; version 0 overrides it with 8.
		/// </summary>
		public override int getStructSize()
		{
		    if (Trace.isOn)
            {
                Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12)); //$NON-NLS-1$ //$NON-NLS-2$
            }
			return 12;
		}

        protected
        internal RfpSUBSCRIBESPIINOUT(JmqiEnvironment env
        	, byte[] buffer
            , int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{}
		
		static RfpSUBSCRIBESPIINOUT()
		{
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpSUBSCRIBESPIINOUT", "static", "SCCS id", sccsid); //$NON-NLS-1$ //$NON-NLS-2$
            }
            
            // The identifier that initEyecatcher writes is the same as the ASCII form.
            rfpVB_ID_SUBSCRIBE_INOUT = new byte[] { 0x53, 0x50, 0x42, 0x55 };
            rfpVB_ID_SUBSCRIBE_INOUT_ASCII = new byte[] { 0x53, 0x50, 0x42, 0x55 };
            rfpVB_ID_SUBSCRIBE_INOUT_EBCDIC = new byte[] { 0xE2, 0xD7, 0xC2, 0xE4 };
        }
	}
}
