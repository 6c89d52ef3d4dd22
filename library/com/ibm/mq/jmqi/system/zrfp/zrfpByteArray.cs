using System;

using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	/// <summary>
	/// Holds one property whose value is an opaque byte array. It is constructed with type code 2,
	/// and read rejects any record whose leading type byte differs from TYPE.
	/// </summary>
	public sealed class zrfpByteArray : zrfPROP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpByteArray.java";

		///
		/// <summary>
		/// Header information. 
		/// </summary>
		private const int SIZEOF_SUPPORT = 4; //zrfPROP.sizeOf

		///
		/// <summary>
		/// Byte length of the property value length. 
		/// </summary>
		private const int SIZEOF_VALUELENGTH = 4;

		///
		/// <summary>
		/// Byte length of the property name. 
		/// </summary>
		private const int SIZEOF_NAMELENGTH = 2;

		///
		/// <summary>
		/// Option to determine manner in which a property is handled following its forwarding. 
		/// </summary>
		private const int SIZEOF_COPYOPTIONS = 1;

		///
		/// <summary>
		/// Property name. 
		/// </summary>
		private string name;

		///
		/// <summary>
		/// The property value. 
		/// </summary>
		private byte[] value;

		///
		/// <summary>
		/// Forces static initialization of this class. 
		/// </summary>
		//
		public static void InitStaticByteArray()
		{
		}

		///
		/// <param name="env"> JmqiEnvironment </param>
		/// <param name="dc">  JmqiDC </param>
		//
		internal zrfpByteArray(JmqiEnvironment env, JmqiDC dc) : base(env, dc, 2, 15)
		{
		}


		///
		/// <summary>
		/// Read (unmarshal) this property. 
		/// <p>
		/// 
		/// </summary>
		/// <param name="bytes"> The buffer containing the structure. </param>
		/// <param name="read">  The offset into the buffer of the start of this structure. </param>
		/// <param name="swap">  </param>
		/// <exception cref="JmqiException"> </exception>
		//
		internal override int read(byte[] bytes, int read, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool swap_rev = swap;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[] {bytes, Convert.ToInt32(read), Convert.ToBoolean(swap_rev), cp, tls});
			}
			int offset = read;

			// The first four bytes hold the type in the high byte and 24 bits of flags. Together
			// they make the SIZEOF_SUPPORT word that is skipped below.
			int[] toGetType = Utils.readU8U24(bytes, offset, swap_rev);
			int propType = toGetType[0];
			if (propType != TYPE)
			{
				JmqiException notp = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", notp);
				}
				throw notp;
			}
			this.flags = toGetType[1];
			offset = offset + SIZEOF_SUPPORT; //sizeOf

			// This skips the four-byte word that write always sets to 1. The value length is the
			// word after it.
			offset = offset + SIZEOF_VALUELENGTH;
			int valueLength = dc.readI32(bytes, offset, swap_rev);
			offset = offset + SIZEOF_VALUELENGTH;

			int nameLength = dc.readU16(bytes, offset, swap_rev);
			offset = offset + SIZEOF_NAMELENGTH;

			// This skips the one copy-options byte that write always sets to 0x16. The name starts
			// right after it.
			offset++; //0x16

			this.name = dc.readField(bytes, offset, nameLength, cp, tls);
			offset = offset + nameLength;


			// A negative or oversized length is rejected before the array is allocated, so a
			// corrupt length throws error 2473 instead of allocating a huge array or reading past
			// the buffer. For example, 10 bytes left and a length of 12 means rejection.
			if (valueLength < 0 || valueLength > bytes.Length - offset)
			{
				JmqiException badlen = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", badlen);
				}
				throw badlen;
			}

			value = new byte[valueLength];
			Array.Copy(bytes, offset, value, 0, valueLength);
			offset = offset + valueLength;

			// This skips the zero terminator byte that write places after the value.
			offset++; //0x00

			// This must match the size formula in write, or the reader and writer disagree on
			// padding and the next property's offset drifts.
			int unpadded = FIXED_LENGTH + nameLength + valueLength + SIZEOF_COPYOPTIONS;
			int padding = dc.getPaddingLength(unpadded);

			offset = offset + padding;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(offset));
			}
			return offset;
		}


		///
		/// <summary>
		/// Inspect the name. 
		/// </summary>
		/// <returns> The property name. </returns>
		//
		internal string getName()
		{
			return name;
		}

		///
		/// <summary>
		/// Inspect the value. 
		/// </summary>
		/// <returns> The property value. </returns>
		//
		internal byte[] getValue()
		{
			return value;
		}


		///
		/// <summary>
		/// Set the name/value for this property. 
		/// </summary>
		/// <param name="name">  Property name. </param>
		/// <param name="value"> Property value. </param>
		//
		internal void setNameValue(string name, byte[] value)
		{
			this.name = name;
			this.value = value;
		}


		///
		/// <summary>
		/// Write (marshal) this property. 
		/// <p>
		/// 
		/// </summary>
		/// <param name="bytes"> The buffer to write the structure into. </param>
		/// <param name="write"> The offset into the buffer of the start of this structure. </param>
		/// <param name="swap">  </param>
		/// <exception cref="JmqiException"> </exception>
		//
		internal override int write(byte[] bytes, int write, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool swap_rev = swap;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[] {bytes, Convert.ToInt32(write), Convert.ToBoolean(swap_rev), cp, tls});
			}
			int offset = write;

			// Field order and sizes here must mirror read exactly. The caller must supply a buffer
			// large enough for the header, name, value, terminator and padding, because no bounds
			// are checked.
			Utils.writeU8U24(TYPE, flags, bytes, offset, swap_rev);
			offset = offset + SIZEOF_SUPPORT; //sizeOf

			dc.writeI32(1, bytes, offset, swap_rev);
			offset = offset + SIZEOF_VALUELENGTH;
			// A null value throws here, so setNameValue must be called with a non-null array
			// before write.
			int valueLength = value.Length;
			dc.writeI32(valueLength, bytes, offset, swap_rev);

			offset = offset + SIZEOF_VALUELENGTH;

			byte[] bName = dc.getStrBytes(name, cp);
			int nameLength = bName.Length;
			dc.writeU16(nameLength, bytes, offset, swap_rev);
			offset = offset + SIZEOF_NAMELENGTH;

			Utils.writeU8(0x16, bytes, offset, swap_rev);
			offset++;

			Array.Copy(bName, 0, bytes, offset, nameLength);
			offset = offset + nameLength;

			Array.Copy(value, 0, bytes, offset, valueLength);
			offset = offset + valueLength;

			bytes[offset] = 0x00;
			offset++;

			// For example, a 4-byte name and 3-byte value give FIXED_LENGTH + 8 before padding.
			int paddedSize = FIXED_LENGTH + nameLength + valueLength + SIZEOF_COPYOPTIONS;
			int padding = dc.getPaddingLength(paddedSize);

			for (int i = 0; i < padding; i++)
			{
				bytes[offset + i] = 0x00;
			}
			offset = offset + padding;

			// propLen counts only the name and value bytes, not the header, terminator or padding.
			propLen = nameLength + valueLength;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(offset));
			}
			return offset;
		}

		static zrfpByteArray()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpByteArray", "static", "SCCS id", sccsid1);
			}
		}
	}

}
