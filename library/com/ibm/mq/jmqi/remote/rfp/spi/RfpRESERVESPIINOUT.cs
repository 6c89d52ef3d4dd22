/*
 * Abstract in/out structure for a reserve call, cached once per session under the key (6, 0). On
 * first use, getInstance picks the layout from targetVersion: 0 gives the 8-byte version 0, and
 * any other value gives version 1, which keeps the 12-byte size set here. Later calls reuse
 * whatever was cached and only repoint its buffer and offset. So targetVersion has no effect after
 * the first call for a session.
 */
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpRESERVESPIINOUT : RfpVERBSTRUCT
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpRESERVESPIINOUT.java";

		private static byte[] rfpVB_ID_RESERVE_INOUT;

		private static byte[] rfpVB_ID_RESERVE_INOUT_ASCII;

		private static byte[] rfpVB_ID_RESERVE_INOUT_EBCDIC;

		static RfpRESERVESPIINOUT()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT", "static", "SCCS id", sccsid);
			}
			rfpVB_ID_RESERVE_INOUT = (new byte[] { 83, 80, 82, 85 });
			rfpVB_ID_RESERVE_INOUT_ASCII = (new byte[] { 83, 80, 82, 85 });
			rfpVB_ID_RESERVE_INOUT_EBCDIC = (new byte[] { 226, 215, 217, 228 });
		}

		public static RfpRESERVESPIINOUT getInstance(JmqiEnvironment env, RemoteSession session, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[]{env, session, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion)});
			}
			RfpRESERVESPIINOUT instance = (RfpRESERVESPIINOUT)session.getSpiStruct(6, 0);
			if (instance == null)
			{
				// For example, targetVersion 2 also selects version 1, since only 0 is tested.
				if (targetVersion == 0)
				{
					instance = new RfpRESERVESPIINOUT_V0(env, buffer, offset);
				}
				else
				{
					instance = new RfpRESERVESPIINOUT_V1(env, buffer, offset);
				}
				session.putSpiStruct(6, 0, instance);
			}
			else
			{
				// Repointing is needed because the cached instance may still refer to an earlier
				// buffer and offset.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
			}
			return instance;
		}

		public override int getStructSize()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIINOUT", "getStructSize()", "getter", java.lang.Integer.valueOf(12));
			}
			// Version 1 inherits this size; version 0 overrides it with 8.
			return 12;
		}

		public virtual void initEyecatcher()
		{
			initEyecatcher(rfpVB_ID_RESERVE_INOUT);
		}

		protected internal RfpRESERVESPIINOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}
	}
}
