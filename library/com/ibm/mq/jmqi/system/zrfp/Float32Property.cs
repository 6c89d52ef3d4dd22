using System;

using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	/// <summary>
	/// Holds one property whose value is a 32-bit IEEE float. It is constructed with type code 7,
	/// and read checks the first byte against TYPE.
	/// </summary>
	public sealed class Float32Property : zrfPROP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpFloat32.java";

		///
		/// <summary>
		/// Header information. 
		/// </summary>
		private const int SIZEOF_SUPPORT = 4; //zrfPROP.sizeOf

		///
		/// <summary>
		/// Byte length of the property value. 
		/// </summary>
		private const int SIZEOF_VALUE = 4;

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
		private float value;

		///
		/// <summary>
		/// Forces static initialization of this class. 
		/// </summary>
		//
		public static void InitStaticFloat32()
		{
		}

		///
		/// <param name="env"> JmqiEnvironment </param>
		/// <param name="dc">  JmqiDC </param>
		//
		internal Float32Property(JmqiEnvironment env, JmqiDC dc) : base(env, dc, 7, 15)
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
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFloat32", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[] {bytes, Convert.ToInt32(read), Convert.ToBoolean(swap_rev), cp, tls});
			}
			int offset = read;

			int[] toGetType = Utils.readU8U24(bytes, offset, swap_rev);
			int propType = toGetType[0];
			if (propType != TYPE)
			{
				JmqiException notp = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFloat32", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", notp);
				}
				throw notp;
			}
			this.flags = toGetType[1];
			offset = offset + SIZEOF_SUPPORT; //sizeOf


			// This skips the word that write always sets to 1. The float bits are in the next
			// word.
			offset = offset + SIZEOF_VALUE;

			int @base = dc.readI32(bytes, offset, swap_rev);
			// The bits are reinterpreted rather than converted numerically, so each bit pattern is
			// kept as read.
			this.value = BitConverter.ToSingle(BitConverter.GetBytes(@base), 0);
			offset = offset + SIZEOF_VALUE;

			int nameLength = dc.readU16(bytes, offset, swap_rev);
			offset = offset + SIZEOF_NAMELENGTH;

			offset++; //0x16

			this.name = dc.readField(bytes, offset, nameLength, cp, tls);
			offset = offset + nameLength;

			// Unlike byte arrays, no copy-options byte is added to the size. The value and name
			// lengths are part of FIXED_LENGTH plus nameLength, and this must match write.
			int unpadded = FIXED_LENGTH + nameLength;
			int padding = dc.getPaddingLength(unpadded);

			offset = offset + padding;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFloat32", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(offset));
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
		internal float getValue()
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
		internal void setNameValue(string name, float value)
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
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFloat32", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[] {bytes, Convert.ToInt32(write), Convert.ToBoolean(swap_rev), cp, tls});
			}
			int offset = write;

			Utils.writeU8U24(TYPE, flags, bytes, offset, swap_rev);
			offset = offset + SIZEOF_SUPPORT; //sizeOf

			dc.writeI32(1, bytes, offset, swap_rev);
			offset = offset + SIZEOF_VALUE;
			// Every NaN is written as the single pattern 0x7fc00000, so NaN payload bits are not
			// preserved across a round trip.
			int encoding = float.IsNaN(value) ? 0x7fc00000 : BitConverter.ToInt32(BitConverter.GetBytes(value), 0);
			dc.writeI32(encoding, bytes, offset, swap_rev);

			offset = offset + SIZEOF_VALUE;

			byte[] bName = dc.getStrBytes(name, cp);
			int nameLength = bName.Length;
			dc.writeU16(nameLength, bytes, offset, swap_rev);
			offset = offset + SIZEOF_NAMELENGTH;

			// There is no trailing terminator byte here, unlike the byte-array property. Padding
			// follows the name directly.
			Utils.writeU8(0x16, bytes, offset, swap_rev);
			offset++;

			Array.Copy(bName, 0, bytes, offset, nameLength);
			offset = offset + nameLength;

			int paddedSize = FIXED_LENGTH + nameLength;
			int padding = dc.getPaddingLength(paddedSize);

			for (int i = 0; i < padding; i++)
			{
				bytes[offset + i] = 0x00;
			}
			offset = offset + padding;

			// propLen counts the name plus the 4 value bytes. For example, a 5-byte name gives 9.
			propLen = nameLength + SIZEOF_VALUE;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpFloat32", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(offset));
			}
			return offset;
		}

		static Float32Property()
		{
			zrfPROP.InitZrfProp();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpFloat32", "static", "SCCS id", sccsid1);
			}
		}
	}

}
