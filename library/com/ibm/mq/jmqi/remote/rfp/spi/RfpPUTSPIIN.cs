/*
 * Defines the versioned layout of the input struct of an SPI put verb, and caches one instance per
 * remote session. getInstance builds a V1 or V2 layout on first use and later only repoints it at
 * a new buffer and offset. Subclasses supply the field setters and the message offset. Unlike the
 * open reply, no block sizes are passed in, and this class has no checkID.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;


	// Depends on which level of SPI this is, we need a different layout

	public abstract class RfpPUTSPIIN : RfpVERBSTRUCT
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpPUTSPIIN.java";


		/// <summary>
		/// Written by initEyecatcher; the ASCII and EBCDIC forms below are not read anywhere in
		/// this class.
		/// </summary>
		private static byte[] rfpVB_ID_PUT_IN = new byte[] {(byte)'S', (byte)'P', (byte)'P', (byte)'I'};
		private static byte[] rfpVB_ID_PUT_IN_ASCII = new byte[] {(byte)'S', (byte)'P', (byte)'P', (byte)'I'};
		private static byte[] rfpVB_ID_PUT_IN_EBCDIC = new byte[] {0xE2, 0xD7, 0xD7, 0xC9};


		public static RfpPUTSPIIN getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn) { Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion)}); }
			// Cached under the key (2, 1); an existing instance is reused whatever targetVersion
			// is passed now.
			RfpPUTSPIIN ret = (RfpPUTSPIIN)remoteSession.getSpiStruct(2, 1);
			if (ret == null)
			{
				// Version 1 selects V1; any other value selects V2.
				switch (targetVersion)
				{
				case 1:
					ret = new RfpPUTSPIIN_V1(env, buffer, offset);
					break;
				default:
					ret = new RfpPUTSPIIN_V2(env, buffer, offset);
					break;
				}
				remoteSession.putSpiStruct(2, 1, ret);
			}
			else
			{
				// Only the buffer and offset are refreshed, since this verb's getInstance takes no
				// sizes.
				ret.setRfpBuffer(buffer);
				ret.setRfpOffset(offset);
			}
			if (Trace.isOn) { Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", ret); }
			return ret;
		}


		public abstract void setOptions(int value, bool flag);

		public abstract void setMessageLength(int value, bool flag);

		public abstract void setMsgIdReservation(int value, bool flag);

		public abstract int getMsgOffset();


		public virtual void initEyecatcher()
		{
			base.initEyecatcher(rfpVB_ID_PUT_IN);
		}


		public RfpPUTSPIIN(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}


		/// <summary>
		/// Empty; calling it only makes this class's static constructor run first.
		/// </summary>
		public static void InitPutSpiIn()
		{
		}

		static RfpPUTSPIIN()
		{
			// Makes the base class's static setup happen before this type is used.
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (Trace.isOn) { Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpPUTSPIIN", "static", "SCCS id", sccsid); }
		}
	}
}
