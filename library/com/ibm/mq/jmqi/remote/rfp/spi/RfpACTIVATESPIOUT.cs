/*
 * Base for the activate output structure, with a factory that keeps one instance per remote
 * session. getInstance looks up the session's structure stored under MQMD_ACTIVATE_SPI and
 * OUTBOUND. On a miss it builds a version chosen by targetVersion and stores it; on a hit it only
 * repoints the cached object at the new buffer and offset. So the first call on a session fixes
 * the version: a first call with 0 caches V0, and a later call with 1 still gets that V0.
 */
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Output structure of the activate SPI call.
	/// </summary>
	
	public abstract class RfpACTIVATESPIOUT:RfpVERBSTRUCT
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpACTIVATESPIOUT.java";

		internal static byte[] rfpVB_ID_ACTIVATE_OUT = new byte[]{ 0x53, 0x50, 0x41, 0x4f };
		
		internal static byte[] rfpVB_ID_ACTIVATE_OUT_ASCII = new byte[]{ 0x53, 0x50, 0x41, 0x4f };
		internal static byte[] rfpVB_ID_ACTIVATE_OUT_EBCDIC = new byte[]{ 0xe2, 0xd7, 0xc1, 0xd6 };

		static RfpACTIVATESPIOUT()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT", "static", "SCCS id", sccsid);
		}

		public static RfpACTIVATESPIOUT getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
            if (Trace.isOn)
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion) });
			RfpACTIVATESPIOUT instance = (RfpACTIVATESPIOUT) remoteSession.getSpiStruct(
                RfpApiKeyedSpiStructs.MQMD_ACTIVATE_SPI, ApiDirection.OUTBOUND);
			if (instance == null)
			{
				switch (targetVersion)
				{
					case 0:
						instance = new RfpACTIVATESPIOUT_V0(env, buffer, offset);
						break;
					
					// Any targetVersion other than 0, such as 1, 2 or -1, gets V1.
					case 1: 
					default:
						instance = new RfpACTIVATESPIOUT_V1(env, buffer, offset);
						break;
				}
				remoteSession.putSpiStruct(RfpApiKeyedSpiStructs.MQMD_ACTIVATE_SPI, ApiDirection.OUTBOUND, instance);
			}
			else
			{
				// The cached instance keeps its version; targetVersion and env are not consulted
				// on this path.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}
			if (Trace.isOn)
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
			return instance;
		}
		#region RfpVERBSTRUCT methods
		
		/// <summary>
		/// Returns the size of this structure.
		/// </summary>
		public override int getStructSize()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
			// 12 bytes here; V0 overrides this with 8, while V1 keeps 12.
			return 12;
		}

	    protected internal RfpACTIVATESPIOUT(JmqiEnvironment env, byte[] buffer,
	                            int offset, int spiVersion)
            : base(env, buffer, offset, spiVersion)
        {
        }

		public virtual void initEyecatcher()
		{
			// Writes this structure's eyecatcher bytes through the base class's initEyecatcher.
			base.initEyecatcher(RfpACTIVATESPIOUT.rfpVB_ID_ACTIVATE_OUT);
        }
		#endregion
	}
}
