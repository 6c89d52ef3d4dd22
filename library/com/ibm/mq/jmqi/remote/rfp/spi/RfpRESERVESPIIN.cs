/*
 * Abstract request structure for a reserve call, written into a caller's byte buffer at an offset.
 * getInstance keeps one instance per session under the key (6, 1). It creates a version-1
 * structure the first time, and on later calls points the cached one at the new buffer and offset.
 * Callers should fetch it again for each buffer rather than hold on to it. The tag setters are
 * implemented by the version-1 subclass.
 */
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	public abstract class RfpRESERVESPIIN : RfpVERBSTRUCT
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpRESERVESPIIN.java";

		private static byte[] rfpVB_ID_RESERVE_IN;

		private static byte[] rfpVB_ID_RESERVE_IN_ASCII;

		private static byte[] rfpVB_ID_RESERVE_IN_EBCDIC;

		static RfpRESERVESPIIN()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN", "static", "SCCS id", sccsid);
			}
			rfpVB_ID_RESERVE_IN = (new byte[] { 83, 80, 82, 73 });
			rfpVB_ID_RESERVE_IN_ASCII = (new byte[] { 83, 80, 82, 73 });
			rfpVB_ID_RESERVE_IN_EBCDIC = (new byte[] { 226, 215, 217, 201 });
		}

		public static RfpRESERVESPIIN getInstance(JmqiEnvironment env, RemoteSession session, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[]{env, session, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion)});
			}
			RfpRESERVESPIIN instance = (RfpRESERVESPIIN)session.getSpiStruct(6, 1);
			if (instance == null)
			{
				instance = new RfpRESERVESPIIN_V1(env, buffer, offset);
				session.putSpiStruct(6, 1, (RfpRESERVESPIIN_V1)instance);
			}
			else
			{
				// The cached object is shared across calls on this session, so it must be
				// repointed before any field is written.
				instance.setRfpBuffer(buffer);
				instance.setRfpOffset(offset);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpRESERVESPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", instance);
			}
			return instance;
		}

		public virtual void initEyecatcher()
		{
			// Writes the identifier bytes held in rfpVB_ID_RESERVE_IN as the structure's
			// eyecatcher.
			initEyecatcher(rfpVB_ID_RESERVE_IN);
		}

		public abstract void setTagSize(int tagSize, bool swap);

		public abstract void setTagReservation(int tagReservation, bool swap);

		protected internal RfpRESERVESPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}
	}
}
