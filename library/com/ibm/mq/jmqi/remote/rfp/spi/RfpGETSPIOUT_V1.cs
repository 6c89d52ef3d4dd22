/*
 * Gives the first layout of the GET reply header: five 4-byte fields, 20 bytes in all, with the
 * get status at bytes 12..15 and the message length at 16..19, relative to the structure offset.
 * Each reader decodes a 32-bit integer through Int32Codec, with swap choosing the byte order. This
 * layout has no inherited field, so getInherited answers 0 without touching the buffer. The
 * four-argument constructor lets V2 reuse these readers under its own version number.
 */
using System;
using java.lang;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	
	internal class RfpGETSPIOUT_V1:RfpGETSPIOUT
	{
		protected internal const int GETSTATUS_OFFSET = 12;
		protected internal const int MSGLENGTH_OFFSET = 16;
		
		/// <summary>
		/// Has no body; a call only forces the runtime to run this class's static constructor
		/// first, which the V2 static constructor uses to order initialization.
		/// </summary>
		public static void TouchV1Statics()
		{
		}
		/// <summary>
		/// Records spi version 1 in the base; getInstance uses this constructor when the target
		/// version is 1.
		/// </summary>
		protected internal RfpGETSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset, 1)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "<init>(JmqiEnvironment,byte [ ],int)", new System.Object[]{env, buffer, Integer.valueOf(offset)});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "<init>(JmqiEnvironment,byte [ ],int)");
			}
		}
		protected internal RfpGETSPIOUT_V1(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "<init>(JmqiEnvironment,byte [ ],int,int)", new System.Object[]{env, buffer, Integer.valueOf(offset), Integer.valueOf(spiVersion)});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "<init>(JmqiEnvironment,byte [ ],int,int)");
			}
		}
		
		public override int getGetStatus(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getGetStatus(boolean)", new System.Object[]{java.lang.Boolean.valueOf(swap)});
			}
			// For example, with offset 8 the status comes from buffer[20..23]; the buffer must
			// reach at least offset + 16 bytes.
			int getStatus_result = Int32Codec.readI32(buffer, offset + GETSTATUS_OFFSET, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getGetStatus(boolean)", Integer.valueOf(getStatus_result));
			}
			return getStatus_result;
		}
		public override int getMsgLength(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getMsgLength(boolean)", new System.Object[]{java.lang.Boolean.valueOf(swap)});
			}
			int retValue = 0;
			// The length sits in the last V1 field, so reading it needs the full 20-byte header in
			// the buffer.
			retValue = Int32Codec.readI32(buffer, offset + MSGLENGTH_OFFSET, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getMsgLength(boolean)", Integer.valueOf(retValue));
			}
			return retValue;
		}
		public override int getInherited(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getInherited(boolean)", new System.Object[]{java.lang.Boolean.valueOf(swap)});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getInherited(boolean)", Integer.valueOf(0));
			}
			return 0;
		}
		public override int getStructSize()
		{
			// 20 bytes; getMsgOffset adds this to offset to find where the message data begins.
			int getStructSize_result = 4 + 4 + 4 + 4 + 4;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "getStructSize()", "getter", Integer.valueOf(getStructSize_result));
			}
			return getStructSize_result;
		}
		static RfpGETSPIOUT_V1()
		{
			// Triggers the base class static constructor before this one traces; the sccsid traced
			// here is the one inherited from RfpGETSPIOUT, since this class declares none.
			RfpGETSPIOUT.TouchGetOutStatics();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V1", "static", "SCCS id", sccsid);
			}
		}
	}
}
