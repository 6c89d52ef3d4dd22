/*
 * Writes a 12-byte structure into a caller's byte buffer: a verb id at byte 0, an out-structure
 * version at byte 4 and an out-structure length at byte 8. Each is a 32-bit integer written
 * through Int32Codec, with swap choosing the byte order. The constructor is private, so
 * getInstance is the only way to get an object; it keeps one per session and later only repoints
 * it at a new buffer and offset. The class has setters only and no bounds checks, so the buffer
 * must hold offset + 12 bytes.
 */
using System;
using java.lang;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	
	public class RfpINSPI:RfpStructure
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM " + 
		"5724-H72, 5655-R36, 5724-L26, 5655-L82                " + 
		"(c) Copyright IBM Corp. 1999, 2011 All Rights Reserved. " + 
		"US Government Users Restricted Rights - Use, duplication or disclosure " + 
		"restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpINSPI.java";
		/// <summary>
		/// Byte positions inside the structure, relative to offset; INSPI_SIZE is the total of the
		/// three 4-byte fields.
		/// </summary>
		private const int VERBID_OFFSET = 0;
		private const int OUTSTRUCTVERSION_OFFSET = 4;
		private const int OUTSTRUCTLENGTH_OFFSET = 8;
		private const int INSPI_SIZE = 12;
		/// <summary>
		/// Has no body; a call only makes the runtime run the static constructor below.
		/// </summary>
		public static void TouchInSpiStatics()
		{
		}
		public static RfpINSPI getInstance(JmqiEnvironment env, RemoteSession session, byte[] buffer, int offset)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int)", new System.Object[]{env, session, buffer, Integer.valueOf(offset)});
			}
			// The session slot holds at most one instance, which is created on the first call and
			// reused on later calls.
			RfpINSPI retValue = session.getInSpi();
			if (retValue == null)
			{
				retValue = new RfpINSPI(env, buffer, offset);
				session.setInSpi(retValue);
			}
			else
			{
				// Only the target buffer and offset change, so the next setter calls write into
				// the new position.
				retValue.setRfpBuffer(buffer);
				retValue.setRfpOffset(offset);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int)", retValue);
			}
			return retValue;
		}
		public virtual void  setVerbId(int verbId, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "setVerbId(int,boolean)", new System.Object[]{Integer.valueOf(verbId), java.lang.Boolean.valueOf(swap)});
			}
			// For example, offset 40 writes the verb id to buffer[40..43].
			Int32Codec.writeI32(verbId, buffer, offset + VERBID_OFFSET, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "setVerbId(int,boolean)");
			}
		}
		public virtual int getStructSize()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "getStructSize()", "getter", Integer.valueOf(INSPI_SIZE));
			}
			return INSPI_SIZE;
		}
		public virtual void  setOutStructVersion(int outStructVersion, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "setOutStructVersion(int,boolean)", new System.Object[]{Integer.valueOf(outStructVersion), java.lang.Boolean.valueOf(swap)});
			}
			// Second field: writes bytes offset + 4 to offset + 7.
			Int32Codec.writeI32(outStructVersion, buffer, offset + OUTSTRUCTVERSION_OFFSET, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "setOutStructVersion(int,boolean)");
			}
		}
		public virtual void  setOutStructLength(int outStructLength, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "setOutStructLength(int,boolean)", new System.Object[]{Integer.valueOf(outStructLength), java.lang.Boolean.valueOf(swap)});
			}
			// Last field: writes bytes offset + 8 to offset + 11, which ends exactly at
			// INSPI_SIZE.
			Int32Codec.writeI32(outStructLength, buffer, offset + OUTSTRUCTLENGTH_OFFSET, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "setOutStructLength(int,boolean)");
			}
		}
		private RfpINSPI(JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset)
		{
		}
		static RfpINSPI()
		{
			// Makes sure the RfpStructure statics are initialized before this class traces its id.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpINSPI", "static", "SCCS id", sccsid);
			}
		}
	}
}
