/*
 * Packs and unpacks fixed-size integers in byte arrays at a caller-given offset. When swap is true
 * the least significant byte goes at the lowest offset. When it is false the most significant byte
 * goes there. The class also maps numeric type codes to shared Constants objects, and it sizes a
 * parent-name record using dc's string encoding and padding. It keeps no state and does no bounds
 * checks, so the caller must supply enough bytes from pos onward.
 */
using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{
	public abstract class Utils : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/Utils.java";
		
		/// <summary>
		/// Empty; calling it makes the runtime run the static constructor if that has not run yet.
		/// </summary>
		protected internal static void InitUtils()
		{
		}
		
		/// <summary>
		/// Reads a 4-byte word: an unsigned byte at pos, then a 24-bit unsigned value from the next
		/// three bytes. Returns {byte, value}; bytes 01 00 00 05 give {1, 5} without swap and {1,
		/// 327680} with it.
		/// </summary>
		public static int[] readU8U24(byte[] buffer, int pos, bool swap)
		{
			int[] retVals = new int[2];
			int val0 = buffer[pos];
			
			int val1;

			if (swap)
			{
				val1 = ((buffer[(pos + 3)] & 0xff) << 16) | ((buffer[(pos + 2)] & 0xff) << 8) | (buffer[(pos + 1)] & 0xff);
			}
			
			else
			{
				val1 = ((buffer[(pos + 1)] & 0xff) << 16) | ((buffer[(pos + 2)] & 0xff) << 8) | (buffer[(pos + 3)] & 0xff);
			}
			
			retVals[0] = val0;
			retVals[1] = val1;
			return retVals;
		}
		
		
		/// <summary>
		/// Codes 0 to 12 and 255 map to shared Constants objects; any other code returns null,
		/// which callers must handle.
		/// </summary>
		public static java.lang.Integer getTypeObject(int type)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.zrfp.Utils", "getTypeObject(int)", new object[]{java.lang.Integer.valueOf(type)});
			}
			
			java.lang.Integer retVal;
			switch (type)
			{
				
				case 0:  {
						retVal = Constants.TYPE_STRING;
						break;
					}
				
				case 1:  {
						retVal = Constants.TYPE_BOOLEAN;
						break;
					}
				
				case 2:  {
						retVal = Constants.TYPE_BYTE_STRING;
						break;
					}
				
				case 3:  {
						retVal = Constants.TYPE_INT8;
						break;
					}
				
				case 4:  {
						retVal = Constants.TYPE_INT16;
						break;
					}
				
				case 5:  {
						retVal = Constants.TYPE_INT32;
						break;
					}
				
				case 6:  {
						retVal = Constants.TYPE_INT64;
						break;
					}
				
				case 7:  {
						retVal = Constants.TYPE_FLOAT32;
						break;
					}
				
				case 8:  {
						retVal = Constants.TYPE_FLOAT64;
						break;
					}
				
				case 9:  {
						retVal = Constants.TYPE_NULL;
						break;
					}
				
				case 10:  {
						retVal = Constants.TYPE_PARENT;
						break;
					}
				
				case 11:  {
						retVal = Constants.TYPE_UNKNOWN;
						break;
					}
				
				case 12:  {
						retVal = Constants.TYPE_LAST;
						break;
					}
				
				case 255:  {
						retVal = Constants.TYPE_MAX;
						break;
					}
				
				default:  {
					retVal = null;
					break;}
				
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.zrfp.Utils", "getTypeObject(int)", retVal);
			}
			return retVal;
		}
		
		
		[IKVM.Attributes.Throws(new string[]{"com.ibm.mq.jmqi.JmqiException"})]
		public static int computeParentStructLength(string name, JmqiCodepage writeCp, JmqiDC dc)
		{
			// For code page 1208, names of 3, 4 or 5 characters that encode to one byte per
			// character return 16.
			byte[] cmqstr = dc.getStrBytes(name, writeCp);
			int strLen = cmqstr.Length;
			if (writeCp.ccsid == 1208)
			{
				int nameLength = name.Length;
				// For utf-8 codepage 
				if ((nameLength == 3 || nameLength == 4 || nameLength == 5) && strLen == nameLength)
					return 16;
			}
			// Other names take a 10-byte header plus the encoded bytes, then dc's padding; a
			// 7-byte name gives 17 before padding.
			int headerLength = 10;
			int realLength = headerLength + strLen;
			int paddingBytes = dc.getPaddingLength(realLength);
			return realLength + paddingBytes;
		}
		
		public Utils()
		{
		}
		
		/// <summary>
		/// Only the low 8 bits are kept, so 300 is stored as 44; swap is ignored.
		/// </summary>
		public static void  writeU8(int u8, byte[] buffer, int pos, bool swap)
		{
			buffer[pos] = unchecked((byte) (u8 & 255));
		}
		
		/// <summary>
		/// Returns 0 to 255 because C# bytes are unsigned.
		/// </summary>
		public static int readU8(byte[] buffer, int pos, bool swap)
		{
			return buffer[pos];
		}
		
		/// <summary>
		/// With swap, 0x1234 is stored as 34 12; without it, as 12 34.
		/// </summary>
		public static void  writeI16(short i16, byte[] buffer, int pos, bool swap)
		{
			int val_Renamed = i16;
			if (swap)
			{
				buffer[pos] = unchecked((byte) (val_Renamed & 255));
				
				buffer[pos + 1] = unchecked((byte) ((val_Renamed >> 8) & 255));
			}
			else
			{
				buffer[pos + 1] = unchecked((byte) (val_Renamed & 255));
				
				buffer[pos] = unchecked((byte) ((val_Renamed >> 8) & 255));
			}
		}
		
		public static short readI16(byte[] buffer, int pos, bool swap)
		{
			int val_Renamed;
			if (swap)
			{
				val_Renamed = (((buffer[(pos + 1)]) << 8) | (buffer[pos]));
			}
			else
			{
				val_Renamed = (((buffer[pos]) << 8) | (buffer[(pos + 1)]));
			}
			// The cast restores the sign, so bytes FF FE read without swap give -2.
			return (short) val_Renamed;
		}
		
		/// <summary>
		/// Inverse of readU8U24; bits of u24 above the lowest 24 are dropped.
		/// </summary>
		public static void  writeU8U24(int u8, int u24, byte[] buffer, int pos, bool swap)
		{
			buffer[pos] = unchecked((byte) (u8 & 255));
			if (swap)
			{
				
				buffer[pos + 1] = unchecked((byte) (u24 & 255));
				
				buffer[pos + 2] = unchecked((byte) ((u24 >> 8) & 255));
				
				buffer[pos + 3] = unchecked((byte) ((u24 >> 16) & 255));
			}
			else
			{
				
				buffer[pos + 3] = unchecked((byte) (u24 & 255));
				
				buffer[pos + 2] = unchecked((byte) ((u24 >> 8) & 255));
				
				buffer[pos + 1] = unchecked((byte) ((u24 >> 16) & 255));
			}
		}
		
		/// <summary>
		/// Only the low 32 bits of u32 are written.
		/// </summary>
		public static void  writeU32(long u32, byte[] buffer, int pos, bool swap)
		{
			if (swap)
			{
				buffer[pos] = unchecked((byte) (u32 & 255));
				buffer[pos + 1] = unchecked((byte) ((u32 >> 8) & 255));
				buffer[pos + 2] = unchecked((byte) ((u32 >> 16) & 255));
				buffer[pos + 3] = unchecked((byte) ((u32 >> 24) & 255));
			}
			else
			{
				buffer[pos + 3] = unchecked((byte) (u32 & 255));
				buffer[pos + 2] = unchecked((byte) ((u32 >> 8) & 255));
				buffer[pos + 1] = unchecked((byte) ((u32 >> 16) & 255));
				buffer[pos] = unchecked((byte) ((u32 >> 24) & 255));
			}
		}
		
		public static long readU32(byte[] buffer, int pos, bool swap)
		{
			long val_Renamed;
			if (swap)
			{
				// The shifts run in int, so a top byte of 0x80 or more makes a negative int that
				// widens with sign bits. The mask clears those bits, so 80 00 00 00 gives
				// 2147483648.
				val_Renamed = ((((((buffer[(pos + 3)]) << 24) | (((buffer[(pos + 2)])) << 16)) | (((buffer[(pos + 1)])) << 8))) | (buffer[pos])) & 0xFFFFFFFFL;
			}
			else
			{
				val_Renamed = ((((((buffer[pos]) << 24) | (((buffer[(pos + 1)])) << 16)) | (((buffer[(pos + 2)])) << 8))) | (buffer[(pos + 3)])) & 0xFFFFFFFFL;
			}
			return val_Renamed;
		}
		
		
		static Utils()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.Utils", "static", "SCCS id", sccsid);
			}
		}
	}
}
