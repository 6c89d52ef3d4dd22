/*
 * Skips over a property record with type code 11 in a byte buffer and refuses to write one. read
 * checks the type code, walks a fixed 23-byte header to get the name and value lengths,
 * bounds-checks them, and returns the offset just past the record and its padding. The name and
 * value bytes are never stored. write always throws.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system.zrfp
{

	internal sealed class zrfpUnknown : zrfPROP
	{
		public static void Placeholder()
		{
		}


		/// <summary>
		/// Class copyright
		/// </summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Source code id </summary>
		internal const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/zrfp/zrfpUnknown.java";


		/// <summary>
		/// Widths of the header fields read after the type code. Together with the unnamed 4-byte
		/// skip they give the 23-byte header that read steps over.
		/// </summary>
		private const int SIZEOF_SUPPORT = 4;
		private const int SIZEOF_TYPESTRING = 8;
		private const int SIZEOF_VALUELENGTH = 4;
		private const int SIZEOF_NAMELENGTH = 2;
		private const int SIZEOF_COPYOPTIONS = 1;

		/// <summary>
		/// Constructs the FAP version of the PROP structure. </summary>
		/// <param name="env">  The JmqiEnvironment object we should use when trace-ing. </param>
		/// <param name="dc">  The data converter to use for reading and writing. </param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal zrfpUnknown(JmqiEnvironment env, JmqiDC dc) : base(env, dc, 11, 23)
		{
		}

		/// <summary>
		/// Returns the offset of the next record; it never stores the property's contents. A failed
		/// check raises a JmqiException with reason 2473.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int read(byte[] bytes, int offset, bool inputDataIs64bit, JmqiCodepage codepageWeWant, JmqiTls tls)
		{
			bool inputDataIs64BitFlag = inputDataIs64bit;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[] {bytes, (int?)offset, (bool?)inputDataIs64BitFlag, codepageWeWant, tls});
			}
			int startOffset = offset;


			// MQPROP StrucID, Version already read
			int type = Utils.readU8U24(bytes, startOffset, inputDataIs64BitFlag)[0];
			// The type code is read at startOffset, before offset moves, so it comes from the
			// first bytes of the record.
			if (type != 11)
			{
				JmqiException jmqiEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiEx);
				}
				throw jmqiEx;
			}
			// Skip past flags and options
			offset += SIZEOF_SUPPORT;

			// An unnamed 4-byte field that is skipped without being read.
			offset += 4;

			offset += SIZEOF_TYPESTRING;
			int valueLength = dc.readI32(bytes, offset, inputDataIs64BitFlag);
			offset += SIZEOF_VALUELENGTH;
			int nameLength = dc.readU16(bytes, offset, inputDataIs64BitFlag);
			offset += SIZEOF_NAMELENGTH;
			offset += SIZEOF_COPYOPTIONS;
			// The sum is widened to long so that a huge length cannot wrap to a negative int and
			// slip past the check. A negative valueLength is rejected here, before offset is moved
			// by it. nameLength comes from an unsigned 16-bit read and cannot be negative.
			if (valueLength < 0 || (long)offset + nameLength + valueLength > bytes.Length)
			{
				JmqiException jmqiEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2473, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiEx);
				}
				throw jmqiEx;
			}
			offset += nameLength;
			offset += valueLength;

			// For example, nameLength 5 and valueLength 10 give structLength 38. The returned
			// offset is then start plus 38 plus whatever padding dc reports for 38.
			int structLength = 23 + nameLength + valueLength;
			int padding = dc.getPaddingLength(structLength);
			offset += padding;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "read(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", offset);
			}
			return offset;
		}

		/// <summary>
		/// Always throws with reason 2298, whatever the arguments, so this type can only be read,
		/// never serialized.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override int write(byte[] bytes, int offset, bool outputDataIs64bit, JmqiCodepage codepageWeWant, JmqiTls tls)
		{
			bool outputDataIs64BitFlag = outputDataIs64bit;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", new object[] {bytes, (int?)offset, (bool?)outputDataIs64BitFlag, codepageWeWant, tls});
			}
			/*
			 * Nothing should ever try to write to an unknown property so throw an exception if it does.
			 */
			JmqiException jmqiEx = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 2298, null);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "write(byte [ ],int,boolean,JmqiCodepage,JmqiTls)", jmqiEx);
			}
			throw jmqiEx;
		}

		static zrfpUnknown()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.zrfp.zrfpUnknown", "static", "SCCS id", sccsid1);
			}
		}
	}

}
