/*
 * Maps the reply layout of an SPI open verb onto a shared byte buffer, and caches one layout
 * object per remote session. getInstance picks the V1 or V2 layout by target version on first use,
 * and later repoints the cached object at a new buffer, offset and pair of block sizes. Subclasses
 * turn those sizes into field offsets measured from the buffer start. checkID accepts the
 * four-byte identifier in either of two encodings, and initEyecatcher writes it.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;


	// Depends on which level of SPI this is, we need a different layout

	public abstract class RfpOPENSPIOUT : RfpVERBSTRUCT
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpOPENSPIOUT.java";


		/// <summary>
		/// Written by initEyecatcher; its bytes equal the ASCII form below, so a struct marked this
		/// way passes checkID.
		/// </summary>
		private static byte[] rfpVB_ID_OPEN_OUT = new byte[] {(byte)'S', (byte)'P', (byte)'O', (byte)'O'};
		private static byte[] rfpVB_ID_OPEN_OUT_ASCII = new byte[] {(byte)'S', (byte)'P', (byte)'O', (byte)'O'};
		private static byte[] rfpVB_ID_OPEN_OUT_EBCDIC = new byte[] {0xE2, 0xD7, 0xD6, 0xD6};


		public static RfpOPENSPIOUT getInstance(JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion, int optionsSize, int odSize)
		{
			if (Trace.isOn) { Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", new object[] {env, remoteSession, buffer, Convert.ToInt32(offset), Convert.ToInt32(targetVersion), Convert.ToInt32(optionsSize), Convert.ToInt32(odSize)}); }
			// Cached under the key (12, 2); an existing instance is reused whatever targetVersion
			// is passed now, so the first call fixes the layout.
			RfpOPENSPIOUT ret = (RfpOPENSPIOUT)remoteSession.getSpiStruct(12, 2);
			if (ret == null)
			{
				// Version 1 gets the V1 layout; any other value, including 0 or a negative one,
				// gets V2.
				switch (targetVersion)
				{
				case 1:
					ret = new RfpOPENSPIOUT_V1(env, buffer, offset, optionsSize, odSize);
					break;
				default:
					ret = new RfpOPENSPIOUT_V2(env, buffer, offset, optionsSize, odSize);
					break;
				}
				// The cast holds in both branches because V2 derives from V1.
				remoteSession.putSpiStruct(12, 2, (RfpOPENSPIOUT_V1)ret);
			}
			else
			{
				ret.setRfpBuffer(buffer);
				ret.setRfpOffset(offset);
				// setOptionsSize must run before setOdSize, since setOdSize adds odSize to the
				// odOffset that setOptionsSize has just recomputed.
				ret.setOptionsSize(optionsSize);
				ret.setOdSize(odSize);
			}
			if (Trace.isOn) { Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", ret); }
			return ret;
		}


		public virtual bool checkID()
		{
			if (Trace.isOn) { Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT", "checkID()"); }

			// True when the four bytes at offset match either the ASCII or the EBCDIC identifier;
			// offset plus 3 must lie inside the buffer or indexing throws.
			bool ret = !(((buffer[this.offset] != rfpVB_ID_OPEN_OUT_ASCII[0]) || (buffer[this.offset + 1] != rfpVB_ID_OPEN_OUT_ASCII[1]) || (buffer[this.offset + 2] != rfpVB_ID_OPEN_OUT_ASCII[2]) || (buffer[this.offset + 3] != rfpVB_ID_OPEN_OUT_ASCII[3])) && ((buffer[this.offset] != rfpVB_ID_OPEN_OUT_EBCDIC[0]) || (buffer[this.offset + 1] != rfpVB_ID_OPEN_OUT_EBCDIC[1]) || (buffer[this.offset + 2] != rfpVB_ID_OPEN_OUT_EBCDIC[2]) || (buffer[this.offset + 3] != rfpVB_ID_OPEN_OUT_EBCDIC[3])));

			if (Trace.isOn) { Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT", "checkID()", Convert.ToBoolean(ret)); }
			return ret;
		}


		protected internal RfpOPENSPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion)
		{
		}


		public virtual void initEyecatcher()
		{
			base.initEyecatcher(rfpVB_ID_OPEN_OUT);
		}


		public abstract int getOptionsOffset();
		public abstract int getPolicyErrorQueueOffset();
		public abstract int getPolicyDataOffsetOffset();
		public abstract int getPolicyDataLengthOffset();
		public abstract int getOdOffset();


		protected internal abstract void setOptionsSize(int optionsSize);

		protected internal abstract void setOdSize(int odSize);

		/// <summary>
		/// Empty; calling it only makes this class's static constructor run first.
		/// </summary>
		public static void InitOpenSpiOut()
		{
		}

		static RfpOPENSPIOUT()
		{
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (Trace.isOn) { Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpOPENSPIOUT", "static", "SCCS id", sccsid); }
		}
	}
}
