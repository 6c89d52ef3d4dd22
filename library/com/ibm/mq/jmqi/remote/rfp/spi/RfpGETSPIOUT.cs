/*
 * Reads the fixed header of a GET reply that sits inside a byte buffer, and gives the offset of
 * the message data that follows it. getInstance keeps one object per remote session. On first use
 * it creates a V1 or V2 subclass; after that it only repoints the cached object at a new buffer
 * and offset. The subclasses supply the field readers and the header size, while this base class
 * checks the four-byte identifier, computes the message offset and writes the eyecatcher.
 */
using System;
using java.lang;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	
	public abstract class RfpGETSPIOUT : RfpVERBSTRUCT
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM " + 
		"5724-H72, 5655-R36, 5724-L26, 5655-L82                " + 
		"(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + 
		"US Government Users Restricted Rights - Use, duplication or disclosure " + 
		"restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpGETSPIOUT.java";
		/// <summary>
		/// Identifier that initEyecatcher writes; it holds the same bytes as the ASCII table, and
		/// the two tables below are the alternatives that checkID accepts.
		/// </summary>
		private static byte[] rfpVB_ID_GET_OUT;
		private static byte[] rfpVB_ID_GET_OUT_ASCII;
		private static byte[] rfpVB_ID_GET_OUT_EBCDIC;
		/// <summary>
		/// Runs InitStaticsVerbStruct first so the base class statics exist before these tables are
		/// built; subclasses reach this constructor through TouchGetOutStatics.
		/// </summary>
		static RfpGETSPIOUT()
		{
			RfpVERBSTRUCT.InitStaticsVerbStruct();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT", "static", "SCCS id", sccsid);
			}
			rfpVB_ID_GET_OUT = new byte[]{83, 80, 71, 79};
			rfpVB_ID_GET_OUT_ASCII = new byte[]{83, 80, 71, 79};
			rfpVB_ID_GET_OUT_EBCDIC = new byte[]{ 226 & 0xff, 215 & 0xff, 199 & 0xff, 214 & 0xff };
		}
		public static void TouchGetOutStatics()
		{
		}
		public static RfpGETSPIOUT getInstance(JmqiEnvironment env, RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", new System.Object[]{env, remoteSession, buffer, Integer.valueOf(offset), Integer.valueOf(targetVersion)});
			}
			// The session caches one object under the key (3, 2), so the targetVersion of the
			// first call fixes the subclass, and later calls with another version reuse that same
			// object.
			RfpGETSPIOUT retValue = (RfpGETSPIOUT) remoteSession.getSpiStruct(3, 2);
			if (retValue == null)
			{
				// Version 1 gets the 20-byte V1 layout; 2 and every other value, including 0 or a
				// negative number, get the 28-byte V2 layout.
				switch (targetVersion)
				{
					
					case 1: 
						retValue = new RfpGETSPIOUT_V1(env, buffer, offset);
						break;
					
					case 2: 
						retValue = new RfpGETSPIOUT_V2(env, buffer, offset);
						break;
					
					default: 
						retValue = new RfpGETSPIOUT_V2(env, buffer, offset);
						break;
					
				}
				remoteSession.putSpiStruct(3, 2, retValue);
			}
			else
			{
				// Reuse path: only the buffer and offset change, so the same object reads the new
				// reply's fields from the new position without allocating.
				retValue.setRfpBuffer(buffer);
				retValue.setRfpOffset(offset);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int)", retValue);
			}
			return retValue;
		}
		public virtual bool checkID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT", "checkID()");
			}
			// Compares the four bytes at offset with the ASCII table; the buffer must hold at
			// least offset + 4 bytes or the indexing throws. The sbyte casts apply to both sides,
			// so they do not change which bytes match.
			bool checkResult = ((sbyte) buffer[offset]) == ((sbyte) rfpVB_ID_GET_OUT_ASCII[0]) && ((sbyte) buffer[offset + 1]) == ((sbyte) rfpVB_ID_GET_OUT_ASCII[1]) && ((sbyte) buffer[offset + 2]) == ((sbyte) rfpVB_ID_GET_OUT_ASCII[2]) && ((sbyte) buffer[offset + 3]) == ((sbyte) rfpVB_ID_GET_OUT_ASCII[3]);
			// The EBCDIC table is checked only when the ASCII comparison failed, so a match with
			// either table gives true.
			checkResult = checkResult || (((sbyte) buffer[offset]) == ((sbyte) rfpVB_ID_GET_OUT_EBCDIC[0]) && ((sbyte) buffer[offset + 1]) == ((sbyte) rfpVB_ID_GET_OUT_EBCDIC[1]) && ((sbyte) buffer[offset + 2]) == ((sbyte) rfpVB_ID_GET_OUT_EBCDIC[2]) && ((sbyte) buffer[offset + 3]) == ((sbyte) rfpVB_ID_GET_OUT_EBCDIC[3]));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT", "checkID()", java.lang.Boolean.valueOf(checkResult));
			}
			return checkResult;
		}
		/*
		* Returns the offset at which the GET response message data begins.
		*/
		public virtual int getMsgOffset()
		{
			// The message data starts right after the header; for example, offset 100 gives 120
			// with V1 (20 bytes) and 128 with V2 (28 bytes).
			int getMsgOffset_result = offset + getStructSize();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT", "getMsgOffset()", "getter", Integer.valueOf(getMsgOffset_result));
			}
			return getMsgOffset_result;
		}
		public abstract int getMsgLength(bool swap);
		public abstract int getGetStatus(bool swap);
		public abstract int getInherited(bool swap);
		protected internal RfpGETSPIOUT(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
		}
		/// <summary>
		/// Writes the rfpVB_ID_GET_OUT bytes through the base helper, so a header built here passes
		/// checkID's ASCII comparison.
		/// </summary>
		public virtual void initEyecatcher()
		{
			base.initEyecatcher(rfpVB_ID_GET_OUT);
		}
	}
}
