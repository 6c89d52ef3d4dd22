/*
 * Extends the V1 header layout with two more 4-byte fields, making it 28 bytes. It reads an
 * inherited value from bytes 24..27 in place of V1's constant 0. Status and message length keep
 * the V1 offsets, so only getInherited and getStructSize are overridden. getInstance picks this
 * layout for every target version other than 1.
 */
using System;
using java.lang;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	
	internal sealed class RfpGETSPIOUT_V2:RfpGETSPIOUT_V1
	{
		protected internal const int RESERVED_OFFSET = 20;
		protected internal const int INHERITED_OFFSET = 24;
		
		public static void TouchV2Statics()
		{
		}
		/// <summary>
		/// Passes spi version 2 up through the V1 four-argument constructor.
		/// </summary>
		protected internal RfpGETSPIOUT_V2(JmqiEnvironment env, byte[] buffer, int offset):base(env, buffer, offset, 2)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "<init>(JmqiEnvironment,byte [ ],int)", new System.Object[]{env, buffer, Integer.valueOf(offset)});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "<init>(JmqiEnvironment,byte [ ],int)");
			}
		}
		protected internal RfpGETSPIOUT_V2(JmqiEnvironment env, byte[] buffer, int offset, int spiVersion):base(env, buffer, offset, spiVersion)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "<init>(JmqiEnvironment,byte [ ],int,int)", new System.Object[]{env, buffer, Integer.valueOf(offset), Integer.valueOf(spiVersion)});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "<init>(JmqiEnvironment,byte [ ],int,int)");
			}
		}
		
		public override int getInherited(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "getInherited(boolean)", new System.Object[]{java.lang.Boolean.valueOf(swap)});
			}
			// The four bytes at RESERVED_OFFSET (20..23) are skipped; for example, offset 0 reads
			// buffer[24..27], so the buffer must hold offset + 28 bytes.
			int retValue = Int32Codec.readI32(buffer, offset + INHERITED_OFFSET, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "getInherited(boolean)", Integer.valueOf(retValue));
			}
			return retValue;
		}
		public override int getStructSize()
		{
			// 28 bytes, so getMsgOffset places the message data 8 bytes later than with V1.
			int getStructSize_result = 4 + 4 + 4 + 4 + 4 + 4 + 4;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "getStructSize()", "getter", Integer.valueOf(getStructSize_result));
			}
			return getStructSize_result;
		}
		static RfpGETSPIOUT_V2()
		{
			// Forces V1's static constructor, and through it RfpGETSPIOUT's, to run before this
			// one.
			RfpGETSPIOUT_V1.TouchV1Statics();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIOUT_V2", "static", "SCCS id", sccsid);
			}
		}
	}
}
