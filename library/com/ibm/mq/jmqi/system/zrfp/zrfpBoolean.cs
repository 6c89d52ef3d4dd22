/*
 * Reads and writes one Boolean property record. The record is a type/flags word, a 4-byte length
 * count, a 4-byte value, a 2-byte name length, one copy-options byte, the encoded name and then
 * padding. read fills flags, value and name from a buffer. write emits the same layout from the
 * fields set by setNameValue. Both return the position just past the padding, where the next
 * record starts.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	public sealed class zrfpBoolean:zrfPROP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpBoolean.java";
		private const int SIZEOF_SUPPORT = 4;
		private const int SIZEOF_VALUE = 4;
		private const int SIZEOF_NAMELENGTH = 2;
		private const int SIZEOF_COPYOPTIONS = 1;
		private string name;
		private bool value;

		public static void InitZrfpBoolean()
		{
		}
		
		/// <summary>
		/// Type code 1, which Utils.getTypeObject maps to TYPE_BOOLEAN. The fixed length of 15 is
		/// the 4 + 4 + 4 + 2 + 1 bytes that come before the name.
		/// </summary>
		internal zrfpBoolean(JmqiEnvironment env, JmqiDC dc):base(env, dc, 1, 15)
		{
		}
		
		[IKVM.Attributes.Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		internal override int read(byte[] buffer, int pos, bool swap, JmqiCodepage codepage, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpBoolean", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, java.lang.Integer.valueOf(pos), java.lang.Boolean.valueOf(swap), codepage, tls});
			}
			
			int localPos = pos;
			int[] type = Utils.readU8U24(buffer, localPos, swap);
			// Any other type byte fails with MQCC_FAILED and reason 2473 before any field is
			// changed.
			if (type[0] != TYPE)
			{
				
				JmqiException e = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpBoolean", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", e);
				}
				throw e;
			}
			else
			{
				
				flags = type[1];
				localPos += 4;
				
				// Skip the lengths
				localPos += 4;
				
				// Any nonzero 32-bit value reads as true.
				this.value = dc.readI32(buffer, localPos, swap) == 0?false:true;
				localPos += 4;
				
				int nameLength = dc.readU16(buffer, localPos, swap);
				localPos += 2;
				
				// Skip copy options
				localPos += 1;
				
				name = dc.readField(buffer, localPos, nameLength, codepage, tls);
				localPos += nameLength;
				
				// Padding depends on the whole record size and is skipped unchecked; for example,
				// a 5-byte name gives 15 + 5 = 20 before padding.
				int realLength = FIXED_LENGTH + nameLength;
				int paddingBytes = dc.getPaddingLength(realLength);
				localPos += paddingBytes;
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpBoolean", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(localPos));
			}
			return localPos;
		}
		
		internal string getName()
		{
			return this.name;
		}
		
		internal bool getValue()
		{
			return this.value;
		}
		
		internal void  setNameValue(string param, bool val)
		{
			this.name = param;
			this.value = val;
		}
		
		[IKVM.Attributes.Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		internal override int write(byte[] buffer, int pos, bool swap, JmqiCodepage codepage, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpBoolean", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, java.lang.Integer.valueOf(pos), java.lang.Boolean.valueOf(swap), codepage, tls});
			}
			
			int localPos = pos;
			// Only the low 24 bits of flags fit in the word.
			Utils.writeU8U24(TYPE, flags, buffer, localPos, swap);
			localPos += 4;
			
			// Write out the number of lengths
			dc.writeI32(1, buffer, localPos, swap);
			localPos += 4;
			int value_Renamed = this.value?1:0;
			dc.writeI32(value_Renamed, buffer, localPos, swap);
			localPos += 4;
			// The name is encoded first, so the length field counts bytes in the target codepage,
			// not characters.
			byte[] cmqstr = dc.getStrBytes(name, codepage);
			int strLen = cmqstr.Length;
			dc.writeU16(strLen, buffer, localPos, swap);
			localPos += 2;
			
			// Copy options
			Utils.writeU8(22, buffer, localPos, swap);
			localPos += 1;
			// The buffer must hold 15 + strLen + padding bytes from pos; otherwise the method
			// throws partway, with earlier bytes already written.
			Array.Copy(cmqstr, 0, buffer, localPos, strLen);
			localPos += strLen;
			int realLength = FIXED_LENGTH + strLen;
			int paddingBytes = dc.getPaddingLength(realLength);
			// Padding bytes are zeroed explicitly, since the buffer may hold earlier data.
			for (int i = 0; i < paddingBytes; i++)
			{
				buffer[localPos + i] = 0;
			}
			localPos += paddingBytes;
			// Counts only the name bytes plus the 4-byte value, not the whole record; a 5-byte
			// name gives 9.
			propLen = strLen + SIZEOF_VALUE;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpBoolean", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(localPos));
			}
			return localPos;
		}
		
		/// <summary>
		/// Calling InitZrfProp first makes the base class's static constructor run; then sccsid1 is
		/// traced when tracing is on.
		/// </summary>
		static zrfpBoolean()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpBoolean", "static", "SCCS id", sccsid1);
			}
		}
	}
}
