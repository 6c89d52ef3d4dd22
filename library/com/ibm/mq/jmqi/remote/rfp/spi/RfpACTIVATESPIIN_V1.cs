/*
 * Writes the fields of version 1 of the activate input structure straight into a byte buffer held
 * by the base class, at fixed distances from the structure's start offset. Each setter adds its
 * field constant to offset and encodes the value there. Options go in as a 32-bit integer, the
 * queue and queue manager names as 48-byte fields converted through the given codepage, and the
 * message id as 24 raw bytes. The fields sit end to end, so the setters can be called in any order
 * without overlapping.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.remote.rfp.spi
{
	/// <summary>
	/// Version 1 of the activate SPI input structure.
	/// 
	/// </summary>

	sealed class RfpACTIVATESPIIN_V1:RfpACTIVATESPIIN
	{
		const int SIZEOF_OPTIONS = 4;
		const int SIZEOF_QNAME = 48;
		const int SIZEOF_QMGRNAME = 48;

		/// <summary>
		/// Layout from the structure start: options at 12 to 15, queue name at 16 to 63, queue
		/// manager name at 64 to 111, message id at 112 to 135; each offset equals the previous
		/// offset plus that field's size.
		/// </summary>
		const int OPTIONS_OFFSET = 12;
		const int QNAME_OFFSET = 16;
		const int QMGRNAME_OFFSET = 64;
		const int MSGID_OFFSET = 112;

		static RfpACTIVATESPIIN_V1()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// Constructor for V1
		/// </summary>
        protected internal RfpACTIVATESPIIN_V1(JmqiEnvironment env, byte[] buffer,
                                  int offset)
            : base(env, buffer, offset, 1)
		{
    		if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "<init>(JmqiEnvironment,byte [ ],int)", new object[] { env, buffer, java.lang.Integer.valueOf(offset) });

   			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "<init>(JmqiEnvironment,byte [ ],int)");
		}

		public override void  setOptions(int inOptions, bool inIsRequired)
		{
			// The flag is turned into 1 or 0 and back with != 0, so writeI32 and the trace both
			// receive the caller's inIsRequired unchanged.
			int newisRequired = (inIsRequired) ? 0x01 : 0x00;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setOptions(int,boolean)", new object[] { java.lang.Integer.valueOf(inOptions), java.lang.Boolean.valueOf(newisRequired != 0) });
			
			Int32Codec.writeI32(inOptions, getRfpBuffer(), offset + OPTIONS_OFFSET, newisRequired != 0);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setOptions(int,boolean)");
		}
		
		/// <summary>
		/// Over-ride from RFPACTIVATESPIIN
		/// </summary>
		public override void setQMgrName(string inQMgrName, JmqiCodepage inSourceCodePage, JmqiTls inTls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setQMgrName(String,JmqiCodepage,JmqiTls)", new object[] { inQMgrName, inSourceCodePage, inTls });
			
			Int32Codec.writeMQField(inQMgrName, getRfpBuffer(), offset + QMGRNAME_OFFSET, SIZEOF_QMGRNAME, inSourceCodePage, inTls);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setQMgrName(String,JmqiCodepage,JmqiTls)");
		}
		
		/// <summary>
		/// Over-ride from RFPACTIVATESPIIN
		/// </summary>
		public override void  setQName(string inQName, JmqiCodepage inSourceCodePage, JmqiTls inTls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setQName(String,JmqiCodepage,JmqiTls)", new object[] { inQName, inSourceCodePage, inTls });
			
			Int32Codec.writeMQField(inQName, getRfpBuffer(), offset + QNAME_OFFSET, SIZEOF_QNAME, inSourceCodePage, inTls);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setQName(String,JmqiCodepage,JmqiTls)");
		}
		
		/// <summary>
		/// Over-ride from RFPACTIVATESPIIN
		/// </summary>
		public override void setMsgId(byte[] inMsgId)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "setMsgId(byte [ ])", "setter", inMsgId);
			// Exactly 24 bytes are copied: a shorter inMsgId makes Array.Copy throw
			// ArgumentException, a null one throws ArgumentNullException, and bytes past the 24th
			// in a longer one are ignored.
			Array.Copy(inMsgId, 0, getRfpBuffer(), offset + MSGID_OFFSET, 24);
		}
		
		#region RfpVERBSTRUCT methods
		
		/// <summary>
		/// Over-ride from RfpSPIIN.
		/// </summary>
		public override int getStructSize()
		{
			// 136 is MSGID_OFFSET 112 plus the 24-byte message id, which is the end of the last
			// field.
			const int structSize = 136;
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpACTIVATESPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(structSize));
			return structSize;
		}
		
		#endregion
	}// end of class RfpACTIVATESPIIN_V1
}
