/*
 * Base for the get input structure, declaring setters for batch size, batch interval, maximum
 * message length and options that the version classes implement. getInstance caches one instance
 * per remote session under MQMD_GET_SPI and INBOUND. On a miss it creates V1 for targetVersion 1
 * and V2 for any other value. On a hit it just repoints the cached instance at the new buffer and
 * offset, so the version chosen first stays for the session.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Input structure of the get SPI call.
	/// </summary>
	
	public abstract class RfpGETSPIIN:RfpVERBSTRUCT
	{
		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void StaticInitHookGetSpiIn()
		{
		}

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpGETSPIIN.java";

		private static byte[] rfpVB_ID_GET_IN = new byte[]{ 0x53, 0x50, 0x47, 0x49 };

		private static byte[] rfpVB_ID_GET_IN_ASCII = new byte[]{ 0x53, 0x50, 0x47, 0x49 };
		private static byte[] rfpVB_ID_GET_IN_EBCDIC = new byte[]{ 0xe2, 0xd7, 0xc7, 0xc9 };

		static RfpGETSPIIN()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN", "static", "SCCS id", sccsid);
		}

		public abstract void setBatchSize(int i, bool b);

		public abstract void setBatchInterval(int i, bool b);

		public abstract void setMaxMsgLength(int i, bool b);

		public abstract void setOptions(int i, bool b);

		public static RfpGETSPIIN getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
            if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion) });
			RfpGETSPIIN instance = (RfpGETSPIIN) remoteSession.getSpiStruct(RfpApiKeyedSpiStructs.MQMD_GET_SPI, ApiDirection.INBOUND);
			if (instance == null)
			{
				switch (targetVersion)
				{
					case 1: 
						
						instance = new RfpGETSPIIN_V1(env, buffer, offset);
						break;
					
					// Unlike the activate output factory, 0 here falls to the default and yields
					// V2, as do 2 and any higher or negative value.
					case 2: 
					default:
						instance = new RfpGETSPIIN_V2(env, buffer, offset);
						break;
					}
				remoteSession.putSpiStruct(RfpApiKeyedSpiStructs.MQMD_GET_SPI, ApiDirection.INBOUND, instance);
			}
			else
			{
				// Reusing the cached object means a later call with a different targetVersion does
				// not change its version.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}
			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
			return instance;
		}

	    
		public virtual void initEyecatcher()
		{
			// Marks the buffer with the get input eyecatcher via the base class.
			base.initEyecatcher(RfpGETSPIIN.rfpVB_ID_GET_IN);
        }

	    protected internal RfpGETSPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion)
            : base(env, buffer, offset, spiVersion)
        {
        }
	}
}
