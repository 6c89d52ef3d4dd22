using System;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.system;
using java.nio;
using java.nio.charset;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// Utility methods for data conversion, mostly between datatypes used in Java and datatypes used in the underlying platform.
	/// </summary>
	public class JmqiDC : JmqiObject
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/JmqiDC.java";
		/// <summary>
		/// How much bigger can a buffer get due to conversion?
		/// </summary>
		private const int maxBuffExpansionCoeff = 4;
		public const int SIZE_OF_INT32 = 4;
		internal static byte[] nullByteArray;

		static JmqiDC()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.internal.JmqiDC", "static", "SCCS id", sccsid);
			// The shared empty array is handed back for every null string in getStrBytes, so
			// callers must not rely on it being a fresh array.
			nullByteArray = new byte[0];
		}
		
		public JmqiDC(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "<init>(JmqiEnvironment)", new object[]{env});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "<init>(JmqiEnvironment)");
		}

		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual ByteBuffer convertBuffer(ByteBuffer srcBuff, JmqiCodepage cpSrc, JmqiCodepage cpDst)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBuffer(ByteBuffer,JmqiCodepage,JmqiCodepage)", new Object[] { srcBuff, cpSrc, cpDst});
			
			// Buffers are sized at four times the input so one decode and one encode pass can each
			// finish in a single call. For example, 100 input bytes reserve 400 chars and 400
			// bytes.
			int expandedParams = srcBuff.limit() * maxBuffExpansionCoeff;
			CharBuffer cb = CharBuffer.allocate(expandedParams);
			ByteBuffer outputBuffer = ByteBuffer.allocate(expandedParams);
			
			CharsetDecoder decoder = cpSrc.charset.newDecoder();
			CharsetEncoder encoder = cpDst.charset.newEncoder();
			
			// With endOfInput true, any leftover partial sequence counts as malformed input
			// instead of waiting for more data.
			CoderResult cr = decoder.decode(srcBuff, cb, true);
			if (cr.isError())
			{
				try
				{
					cr.throwException();
				}
				catch (System.Exception xx)
				{
					java.lang.Exception x = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(xx, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				    if (x == null)
				    {
				        throw;
				    }
                    if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBuffer(ByteBuffer,JmqiCodepage,JmqiCodepage)", x, 1);
					JmqiException ex_0 = new JmqiException(env, JmqiException.AMQ6051, new String[]{cpSrc.ToString(), cpDst.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBuffer(ByteBuffer,JmqiCodepage,JmqiCodepage)", ex_0, 1);
					throw ex_0;
				}
			}
			
			// Flips the char buffer so the encoder reads only the chars just decoded.
			cb.limit(cb.position());
			cb.position(0);
			
			cr = encoder.encode(cb, outputBuffer, true);
			if (cr.isError())
			{
				try
				{
					cr.throwException();
				}
				catch (System.Exception xx)
				{
					java.lang.Exception x = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(xx, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				    if (x == null)
				    {
				        throw;
				    }
                    if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBuffer(ByteBuffer,JmqiCodepage,JmqiCodepage)", x, 2);
					JmqiException ex_1 = new JmqiException(env, JmqiException.AMQ6051, new String[]{cpSrc.ToString(), cpDst.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBuffer(ByteBuffer,JmqiCodepage,JmqiCodepage)", ex_1, 2);
					throw ex_1;
				}
			}
			
			// Flips the output so the caller reads from 0 up to the end of the encoded bytes.
			outputBuffer.limit(outputBuffer.position());
			outputBuffer.position(0);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBuffer(ByteBuffer,JmqiCodepage,JmqiCodepage)", outputBuffer);
			return outputBuffer;
		}
		
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int readString(byte[] src, int srcPos, int fsize, CharBuffer targ, JmqiCodepage cp, JmqiTls tls)
		{
			if (fsize == 0)
				return 0;
			
			char[] caArr = targ.array();
			int lSrcPos = srcPos;
			int separator = targ.position();
			int targOffset = separator;
			
			// The UTF-8 case uses the converter in this class and returns source bytes consumed.
			// The target limit is set from tls.caPos, and the position stays at the starting
			// offset.
			if (cp.ccsid == 1208)
			{
				// use handcrafted converter to avoid creation of a lot of Java Strings
				lSrcPos = convUtf8Utf16(src, lSrcPos, caArr, targOffset, fsize, tls);
				targ.limit(tls.caPos);
				return lSrcPos - srcPos;
			}
			else if (cp.isAscii)
			{
				int ascii = 0;
				int end = srcPos + fsize;
				int caArrLength1 = caArr.Length - 1;
				while ((lSrcPos < end) && (targOffset <= caArrLength1))
				{
					// The sbyte cast makes any byte at or above 0x80 negative, and that ends the
					// ASCII fast path.
					int c = (sbyte) src[lSrcPos];
					if (c < 0)
					{
						ascii = 1;
						break;
					}
					else
					{
						caArr[targOffset++] = (char) c;
						lSrcPos++;
					}
				}
				// When a non-ASCII byte is hit, execution falls through to the charset decoder.
				// The decoder starts at lSrcPos and the target offset reached so far, so chars
				// already copied are kept.
				if (ascii == 0)
				{
					targ.limit(targOffset);
					return lSrcPos - srcPos;
				}
			}
			// One decoder is cached per thread. It is reused only while its charset is the very
			// same object as cp.charset; otherwise a new decoder replaces it.
			if (tls.cachedDecoder == null || !object.ReferenceEquals(tls.cachedDecoder.charset(), cp.charset))
			{
				tls.cachedDecoder = cp.charset.newDecoder();
			}
			CharsetDecoder decoder = tls.cachedDecoder;
			// Opens the whole capacity so the decoder can write past the fast-path limit.
			targ.limit(targ.capacity());
			targ.position(targOffset);
			ByteBuffer bb = ByteBuffer.wrap(src, lSrcPos, fsize - (lSrcPos - srcPos));
			decoder.decode(bb, targ, true);
			targ.limit(targ.position());
			// Restores the caller's starting position, so targ spans exactly the chars read for
			// this field.
			targ.position(separator);
			// Returns source bytes consumed, counted from srcPos.
			return bb.position() - srcPos;
		}
		
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int writeString(String src, byte[] targ, int targOffset, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			int targOffsetPrime = targOffset;
			
			// Null or empty input writes nothing and returns 0, even when fsize is positive. No
			// padding is written.
			if ((src == null) || (src.Length == 0))
				return 0;
			
			int scp, end;
			if (cp.ccsid == 1208)
			{
				scp = convUtf16Utf8(java.lang.CharSequence.Cast(src), 0, targ, targOffsetPrime, fsize);
			}
			else if (cp.isAscii)
			{
				// A negative fsize means the field has no width, so output is bounded only by the
				// source length and the end of targ.
				end = System.Math.Min(src.Length + targOffset, targ.Length);
				if (fsize >= 0)
					end = System.Math.Min(end, fsize + targOffset);
                
				int i = 0;
				int srcOffset = targOffset;
				while (targOffset < end)
				{
					int c = src[i++];
					// The mask 0xFF80 matches any char above 0x7F. Such chars need a real codepage
					// conversion.
					if ((c & 0xFF80) != 0)
					{
						break;
					}
					targ[targOffset] = (byte) c;
					targOffset++;
				}
				scp = targOffset - srcOffset;
				
				// Stopping early means a non-ASCII char was found. The field is then rewritten
				// from its start through the charset, so partial ASCII bytes are overwritten.
				if (targOffset < end)
				{
					targOffset = targOffsetPrime;
					scp = writeStringDC(src, targ, targOffset, fsize, cp);
				}
			}
			else
			{
				scp = writeStringDC(src, targ, targOffset, fsize, cp);
			}
			
			// A result below 1 covers both a truncation signal from the converters and an empty
			// result, and either one becomes an exception here.
			if (scp < 1)
			{
				JmqiException ex1 = new JmqiException(env, JmqiException.AMQ6052, new String[] {"1200 (UCS2)", cp.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeString(String,byte[],int,int,JmqiCodepage,JmqiTls", ex1);
				throw ex1;
			}
			
			if (Trace.isOn)
			{
				// Traced bytes are copied out so the trace shows the exact encoding written.
				byte[] tempArray = new byte[scp];
				for (int i1 = 0; i1 < scp; i1++)
				{
					tempArray[i1] = targ[targOffsetPrime + i1];
				}
				Trace.data(this, "writeString(String,byte[],int,int,JmqiCodepage,JmqiTls", "src:" + src + ", targ:" + JmqiTools.arrayToHexString(tempArray));
			}
			return scp;
		}

		/// <summary> Write a field in the MQ style, without obscuring the value in trace.
		/// </summary>
		/// <param name="src">Source string
		/// </param>
		/// <param name="targ">Target byte array
		/// </param>
		/// <param name="targOffset">Offset in target array
		/// </param>
		/// <param name="fsize">     Length in bytes of source string in target
		/// </param>
		/// <param name="cp">        Codepage
		/// </param>
		/// <param name="tls">       Thread local storage
		/// </param>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void  writeMQField(System.String src, byte[] targ, int targOffset, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			// Delegates with obscure false, so the field value appears in trace.
			writeMQField(src, false, targ, targOffset, fsize, cp, tls);
		}
		
		/// <summary> Write a 32 bit signed to a buffer.
		/// 
		/// </summary>
		/// <param name="data">Data to write
		/// </param>
		/// <param name="buffer">Buffer to write to
		/// </param>
		/// <param name="pos">   Position at which to write
		/// </param>
		/// <param name="swap">  true if endianness needs to be swapped
		/// </param>
		public virtual void  writeI32(int data, byte[] buffer, int pos, bool swap)
		{
			int iSwap = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeI32(int, byte[],int,boolean)", new Object[]{data, buffer, pos, java.lang.Boolean.valueOf(iSwap != 0)});
			if (iSwap != 0)
			{
				// With swap the least significant byte goes first. For example, 258 is written as
				// 02 01 00 00, and without swap as 00 00 01 02.
				buffer[pos + 0] = (byte) ((data >> 0) & 0xFF);
				buffer[pos + 1] = (byte) ((data >> 8) & 0xFF);
				buffer[pos + 2] = (byte) ((data >> 16) & 0xFF);
				buffer[pos + 3] = (byte) ((data >> 24) & 0xFF);
			}
			else
			{
				buffer[pos + 3] = (byte) ((data >> 0) & 0xFF);
				buffer[pos + 2] = (byte) ((data >> 8) & 0xFF);
				buffer[pos + 1] = (byte) ((data >> 16) & 0xFF);
				buffer[pos + 0] = (byte) ((data >> 24) & 0xFF);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeI32(int, byte[],int,boolean)");
		}
		
		/// <summary> Write a field to a buffer, defaulting to not obscuring passwords.
		/// 
		/// </summary>
		/// <param name="src">Source string
		/// </param>
		/// <param name="targ">Target byte array
		/// </param>
		/// <param name="targPos">Position in target array for start of field
		/// </param>
		/// <param name="fsize">Length in bytes of source string in target
		/// </param>
		/// <param name="cp">    Codepage
		/// </param>
		/// <param name="tls">   Thread local storage
		/// </param>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void writeField(String src, byte[] targ, int targPos, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeField(String,byte [ ],int,int,JmqiCodepage,JmqiTls)", new Object[]{src, targ, targPos, fsize, cp, tls});
            
			// Delegates with srcIsPasswd false.
			writeField(src, targ, targPos, fsize, cp, tls, false);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeField(String,byte [ ],int,int,JmqiCodepage,JmqiTls)");
		}
		
		
		/// <summary> Write a field to a buffer.
		/// 
		/// </summary>
		/// <param name="src">Source string
		/// </param>
		/// <param name="targ">Target byte array
		/// </param>
		/// <param name="targPosP">Position in target array for start of field
		/// </param>
		/// <param name="fsize">Length in bytes of source string in target
		/// </param>
		/// <param name="cp">    Codepage
		/// </param>
		/// <param name="tls">   Thread local storage
		/// </param>
		/// <param name="srcIsPasswd">    Should the value be obscured for trace (ie treat as a password)
		/// </param>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void  writeField(System.String src, byte[] targ, int targPosP, int fsize, JmqiCodepage cp, JmqiTls tls, bool srcIsPasswd)
		{
			int iSrcIsPasswd = srcIsPasswd ? 1 : 0;
			
			int targPos = targPosP;
			if (src == null)
			{
				// A null string yields a field made entirely of the codepage's space byte.
				int end = targPos + fsize;
				while (targPos < end)
				{
					targ[targPos] = cp.spaceByte;
					targPos++;
				}
			}
			else
			{
				if (cp.ccsid == 1208)
				{
					// Unlike writeString, the result is ignored here, so a field too narrow for
					// the UTF-8 text leaves the partial bytes in place without raising an error.
					convUtf16Utf8(java.lang.CharSequence.Cast(src), 0, targ, targPosP, fsize, (iSrcIsPasswd != 0));
				}
				else if (cp.isAscii)
				{
					int srcOffset = 0;
					int end1 = fsize + targPos;
					// Only the first fsize chars are looked at. Since ASCII is one byte per char,
					// this is also the byte limit.
					int max = Math.Min(src.Length, fsize) + targPos;
                    
					while (targPos < max)
					{
						int c = src[srcOffset++];
						if ((c & 0xFF80) != 0)
						{
							break;
						}
						targ[targPos] = (byte)c;
						targPos++;
					}
					if (targPos < max)
					{
						// Restarts at targPosP, not targPos, so the charset conversion replaces
						// the ASCII bytes already copied and pads the field itself.
						writeFieldDC(src, 0, targ, targPosP, fsize, cp, tls);
					}
					else
					{
						while (targPos < end1)
						{
							targ[targPos] = cp.spaceByte;
							targPos++;
						}
					}
				}
				else
				{
					writeFieldDC(src, 0, targ, targPos, fsize, cp, tls);
				}
			}
		}

		/// <summary> Clear the memory for a field by writing zero bytes.
		/// 
		/// </summary>
		/// <param name="buffer">The byte buffer to write into
		/// </param>
		/// <param name="pos">The position in the buffer where we are to write
		/// </param>
		/// <param name="size">The number of bytes we are to write
		/// </param>
		public virtual void  clear(byte[] buffer, int pos, int size)
		{
			int until = pos + size;
			for (int lPos = pos; lPos < until; lPos++)
			{
				buffer[lPos] = 0;
			}
		}

		/// <summary> Read a string from a buffer.
		/// 
		/// </summary>
		/// <param name="src"> The buffer to read from.
		/// </param>
		/// <param name="srcPos"> The position in the buffer from which to start reading.
		/// </param>
		/// <param name="fsize"> The length in bytes reperesenting the string value in the buffer.
		/// </param>
		/// <param name="cp">     Codepage
		/// </param>
		/// <param name="tls">   Per thread storage (including char conversion buffer)
		/// </param>
		/// <returns>     A string containing the value from the buffer.
		/// </returns>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual System.String  readMQField(byte[] src, int srcPos, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readMQField(byte[],int,int,JmqiCodepage,JmqiTls)", new Object[]{src, srcPos, fsize, cp, tls});
			System.String r;
			// A zero-width field reads as null, not as an empty string.
			if (fsize == 0)
			{
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readMQField(byte[],int,int,JmqiCodepage,JmqiTls)", null, 1);
				return null;
			}
			
			if (cp.isAscii)
			{
				// Each byte is widened through sbyte, so bytes at or above 0x80 become chars
				// 0xFF80..0xFFFF. For example, 0xE9 becomes 0xFFE9. Only bytes below 0x80 map to
				// themselves.
				int lPos = srcPos;
				int end = srcPos + fsize;
				int count = 0;
				
				// The per-thread char array only grows, and it is reused between calls to avoid
				// allocating one per field.
				if (tls.charArray.Length < fsize)
				{
					tls.charArray = new char[fsize];
				}
				while (lPos < end)
				{
					tls.charArray[count++] = (char) (sbyte) src[lPos++];
				}
				r = new String(tls.charArray, 0, count);
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readMQField(byte[],int,int,JmqiCodepage,JmqiTls)", r, 2);
				return r;
			}
			try
			{
				r = java.lang.String.newhelper(src, srcPos, fsize, cp.charsetId);
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readMQField(byte[],int,int,JmqiCodepage,JmqiTls)", r, 3);
				return r;
			}
			catch (java.io.UnsupportedEncodingException x)
			{
			    JmqiException ex = new JmqiException(env, JmqiException.AMQ6047, new String[]{cp.ToString(), "1200 (UCS2)"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readMQField(byte[],int,int,JmqiCodepage,JmqiTls)", ex, 1);
				throw ex;
			}
		}

		/// <summary> Read a 32 bit signed integer from a buffer.
		/// 
		/// </summary>
		/// <param name="buffer">Buffer to read from
		/// </param>
		/// <param name="pos">   Position at which to read
		/// </param>
		/// <param name="swap">  true if endianess needs to be swapped
		/// </param>
		/// <returns>  32 bit value
		/// </returns>
		public virtual int readI32(byte[] buffer, int pos, bool swap)
		{
			int iSwap = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readI32(byte[],int,boolean)", new Object[]{buffer, pos, java.lang.Boolean.valueOf(iSwap != 0)});
			int lData;
			if (iSwap == 0)
			{
				// Without swap the bytes are big-endian. C# bytes are unsigned, so no sign bits
				// leak into higher bytes. For example, 00 00 01 02 gives 258, and FF FF FF FE
				// gives -2 through the final int.
				lData = (buffer[pos] << 24) | (buffer[pos + 1] << 16) | (buffer[pos + 2] << 8) | buffer[pos + 3];
			}
			else
			{
				lData = (buffer[pos + 3] << 24) | (buffer[pos + 2] << 16) | (buffer[pos + 1] << 8) | buffer[pos];
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readI32(byte[],int,boolean)", lData);
			
			return lData;
		}
		
		/// <summary> Read a field from a buffer.
		/// 
		/// </summary>
		/// <param name="src">Buffer used in read
		/// </param>
		/// <param name="srcPos">Position in buffer of start of field
		/// </param>
		/// <param name="fsize"> Length in bytes of string in this MQ protocol field
		/// </param>
		/// <param name="cp">     Codepage
		/// </param>
		/// <param name="tls">   Per thread storage (including char conversion buffer)
		/// </param>
		/// <returns>    String containing result of reading from the field.
		/// </returns>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual System.String readField(byte[] src, int srcPos, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			
			if (fsize == 0)
				return null;
			
			if (cp.ccsid == 1208)
			{
				// One UTF-8 byte yields at most one char, so fsize chars are always enough room.
				if (tls.charArray.Length < fsize)
				{
					tls.charArray = new char[fsize];
				}
				convUtf8Utf16(src, srcPos, tls.charArray, 0, fsize, tls);
				// Ends at tls.caPos, which convUtf8Utf16 left at the end of the decoded chars.
				return new String(tls.charArray, 0, tls.caPos);
			}
			else if (cp.isAscii)
			{
				int lPos = srcPos;
				int end = srcPos + fsize;
				int count = 0;
				if (tls.charArray.Length < fsize)
				{
					tls.charArray = new char[fsize];
				}
				while (lPos < end)
				{
					int temp = (sbyte) src[lPos];
					// On the first non-ASCII byte, the whole field is decoded again from srcPos
					// through the charset. The chars already collected are discarded.
					if (temp < 0)
					{
						try
						{
							return java.lang.String.newhelper(src, srcPos, fsize, cp.charsetId);
						}
						catch (java.io.UnsupportedEncodingException x)
						{
							JmqiException exa = new JmqiException(env, JmqiException.AMQ6047, new String[]{cp.ToString(), "1200 (UCS2)"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readField(byte[],int,int,JmqiCodepage,JmqiTls)", exa, 1);
							throw exa;
						}
					}
					tls.charArray[count++] = (char) temp;
					lPos++;
				}
				return new String(tls.charArray, 0, count);
			}
			try
			{
				return java.lang.String.newhelper(src, srcPos, fsize, cp.charsetId);
			}
			catch (java.io.UnsupportedEncodingException x)
			{
				JmqiException ex = new JmqiException(env, JmqiException.AMQ6047, new String[]{cp.ToString(), "1200 (UCS2)"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readField(byte[],int,int,JmqiCodepage,JmqiTls)", ex, 2);
				throw ex;
			}
		}

		/// <summary> Read an unsigned 16 bit integer from a buffer.
		/// 
		/// </summary>
		/// <param name="buffer">Buffer to read from
		/// </param>
		/// <param name="pos">   Position at which to read
		/// </param>
		/// <param name="swap">  true if endianness needs to be swapped
		/// </param>
		/// <returns> 16bit value
		/// </returns>
		public virtual int readU16(byte[] buffer, int pos, bool swap)
		{
			int iSwap = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readU16(byte[],int,boolean)", new Object[]{buffer, pos, java.lang.Boolean.valueOf(iSwap != 0)});
			int lData;
			if (iSwap == 0)
			{
				// For example, 01 02 reads as 258 without swap and 513 with it. The result is
				// always 0..65535.
				lData = ((buffer[pos] << 8) + buffer[pos + 1]);
			}
			else
			{
				lData = ((buffer[pos + 1] << 8) + buffer[pos]);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readU16(byte[],int,boolean)", lData);
			
			return lData;
		}

		/// <summary> Write an unsigned 16 bit integer to a buffer.
		/// 
		/// </summary>
		/// <param name="data">Data to write
		/// </param>
		/// <param name="buffer">Buffer to write to
		/// </param>
		/// <param name="pos">   Position at which to write
		/// </param>
		/// <param name="swap">  true if endianness needs to be swapped
		/// </param>
		public virtual void  writeU16(int data, byte[] buffer, int pos, bool swap)
		{
			int iSwap = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeU16(int, byte[],int,boolean)", new Object[]{data, buffer, pos, java.lang.Boolean.valueOf(iSwap != 0)});
			if (iSwap != 0)
			{
				// Only the low 16 bits of data are stored, so 65536 + 5 is written the same as 5.
				buffer[pos + 0] = (byte) ((data >> 0) & 0xFF);
				buffer[pos + 1] = (byte) ((data >> 8) & 0xFF);
			}
			else
			{
				buffer[pos + 1] = (byte) ((data >> 0) & 0xFF);
				buffer[pos + 0] = (byte) ((data >> 8) & 0xFF);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeU16(int, byte[],int,boolean)");
		}

		/// <summary> Get the bytes representing a string in a particular codepage. This might
		/// be a static method if JmqiDC was a static class.<p>
		/// 
		/// If the string is null, then an empty byte array will be returned.
		/// 
		/// </summary>
		/// <param name="str">The string to get the bytes from
		/// </param>
		/// <param name="cp">  The codepage to use
		/// </param>
		/// <returns>  A byte array containing bytes for the string.
		/// </returns>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual byte[] getStrBytes(String str, JmqiCodepage cp)
		{
			try
			{
				// A null string gives the shared empty array rather than an exception.
				return (str != null) ? java.lang.String.instancehelper_getBytes(str, cp.charsetId) : nullByteArray;
			}
			catch (java.io.UnsupportedEncodingException x)
			{
			    JmqiException ex = new JmqiException(env, JmqiException.AMQ6047, new String[]{"UCS2 (Unicode)", cp.ccsid + "(" + cp.charsetId + ")"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "getStrBytes(String,JmqiCodepage)", ex);
				throw ex;
			}
		}

		/// <summary> Write a field to a buffer, termiminate it with a null.
		/// See the generic form for more details.
		/// 
		/// </summary>
		/// <param name="src">Source string
		/// </param>
		/// <param name="targ">Target byte array
		/// </param>
		/// <param name="targPos">Position in target array for start of field
		/// </param>
		/// <param name="fsize">Length in bytes of source string in target
		/// </param>
		/// <param name="cp">    Codepage
		/// </param>
		/// <param name="tls">  Thread local storage
		/// </param>
		/// <returns> length of actual data written to array.
		/// </returns>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int writeNullTerminatedField(String src, byte[] targ, int targPos, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			// One byte is held back for the terminator. With fsize -1 this passes -2, which the
			// writers treat as an unbounded field.
			int rc = writeString(src, targ, targPos, fsize - 1, cp, tls);
			// The terminator lands right after the rc bytes written, so targ needs room for rc + 1
			// bytes from targPos.
			targ[targPos + rc] = 0;
			
			if (Trace.isOn)
			{
				byte[] tempArray = new byte[rc];
				for (int i = 0; i < rc; i++)
				{
					tempArray[i] = targ[targPos + i];
				}
				Trace.data(this, "writeNullTerminatedField()", "src:" + src + ", targ:" + JmqiTools.arrayToHexString(tempArray));
			}
			return rc;
		}
		

		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int writeNullTerminatedField(String src, byte[] targ, int targPos, JmqiCodepage cp, JmqiTls tls)
		{
			// Passes fsize -1, which makes the underlying write unbounded apart from the end of
			// targ.
			return writeNullTerminatedField(src, targ, targPos, -1, cp, tls);
		}

		/// <summary> Read a field which is expected to be null terminated from a buffer.
		/// The difference with this method is that if null terminated, we will only read
		/// until we see a '\u0000' - otherwise we behave just like everywhere else.
		/// 
		/// </summary>
		/// <param name="src">Buffer used in read
		/// </param>
		/// <param name="srcPos">Position in buffer of start of field
		/// </param>
		/// <param name="fsize"> Length in bytes of string in this MQ protocol field
		/// </param>
		/// <param name="cp">     Codepage
		/// </param>
		/// <param name="tls">   Thread local storage (Eg char conversion area)
		/// </param>
		/// <returns>    String containing result of reading from the field.
		/// </returns>
		[IKVM.Attributes.ThrowsAttribute(new string[]
                                                                                                {
                                                                                                    "com.ibm.mq.jmqi.JmqiException"
                                                                                                })]
		public virtual System.String readNullTerminatedField(byte[] src, int srcPos, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			
			int realsize = fsize;
			// Stops at the first zero byte. With no zero byte, the whole fsize is read. Bytes
			// after the terminator are never decoded.
			for (int count = 0; count < fsize; count++)
			{
				if (src[srcPos + count] == 0)
				{
					realsize = count;
					break;
				}
			}
			
			return readField(src, srcPos, realsize, cp, tls);
		}

		/// <summary> Convert a UTF-16 character sequence to UTF-8 in the target array.
		/// </summary>
		public virtual int convUtf16Utf8(java.lang.CharSequence src, int srcOffset, byte[] targ, int targOffset, int fsize)
		{
            object o = src.ToObject();
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int)", new Object[] { o, srcOffset, targ, targOffset, fsize});
            // Delegates with masking off, so the source text is traced as is.
            int result = convUtf16Utf8(src,
                 srcOffset, targ, targOffset, fsize, false);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int)", result);
			return result;
		}
		
		/// <summary> Round a length up to the next multiple of 4.
		/// </summary>
		public virtual int getAlignedLength(int byteArrayLength)
		{
			// Rounds up to a multiple of 4. For example, 5 gives 8, 8 stays 8, and 0 stays 0.
			return (byteArrayLength + 3) & ~3;
		}
		
		/// <summary> Number of bytes needed to pad a length to the next multiple of 4.
		/// </summary>
		public virtual int getPaddingLength(int byteArrayLength)
		{
			// The padding is the gap to the next multiple of 4. For example, 5 needs 3, 8 needs 0,
			// and 6 needs 2.
			return (0 - byteArrayLength) & (0 + 4 - 1);
		}
		
		/// <summary> Write a 64 bit long to a buffer.
		/// 
		/// </summary>
		/// <param name="data">Data to write
		/// </param>
		/// <param name="buffer">Buffer to write to
		/// </param>
		/// <param name="pos">   Position at which to write
		/// </param>
		/// <param name="swap">  true if endianess needs to be swapped.
		/// </param>
		public virtual void  writeI64(long data, byte[] buffer, int pos, bool swap)
		{
			int iSwap = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeI32(int, byte[],int,boolean)", new Object[]{ data, buffer, pos, java.lang.Boolean.valueOf(iSwap != 0)});
			if (iSwap != 0)
			{
				// Same byte order as writeI32, over eight bytes. Without swap, 1 becomes 00 00 00
				// 00 00 00 00 01.
				buffer[pos + 0] = (byte) ((data >> 0) & 0xFF);
				buffer[pos + 1] = (byte) ((data >> 8) & 0xFF);
				buffer[pos + 2] = (byte) ((data >> 16) & 0xFF);
				buffer[pos + 3] = (byte) ((data >> 24) & 0xFF);
				buffer[pos + 4] = (byte) ((data >> 32) & 0xFF);
				buffer[pos + 5] = (byte) ((data >> 40) & 0xFF);
				buffer[pos + 6] = (byte) ((data >> 48) & 0xFF);
				buffer[pos + 7] = (byte) ((data >> 56) & 0xFF);
			}
			else
			{
				buffer[pos + 7] = (byte) ((data >> 0) & 0xFF);
				buffer[pos + 6] = (byte) ((data >> 8) & 0xFF);
				buffer[pos + 5] = (byte) ((data >> 16) & 0xFF);
				buffer[pos + 4] = (byte) ((data >> 24) & 0xFF);
				buffer[pos + 3] = (byte) ((data >> 32) & 0xFF);
				buffer[pos + 2] = (byte) ((data >> 40) & 0xFF);
				buffer[pos + 1] = (byte) ((data >> 48) & 0xFF);
				buffer[pos + 0] = (byte) ((data >> 56) & 0xFF);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "writeI64(int, byte[],int,boolean)");
		}

		/// <summary> Convert bytes from one codepage to another, filling the rest of the
		/// target area with the destination codepage's space.
		/// 
		/// </summary>
		/// <param name="src">Source buffer
		/// </param>
		/// <param name="srcPos">Offset within source buffer
		/// </param>
		/// <param name="cp1">   Source codepage
		/// </param>
		/// <param name="targ">Target buffer
		/// </param>
		/// <param name="targPos">Offset within target buffer
		/// </param>
		/// <param name="cp2">     Destination codepage
		/// </param>
		/// <param name="bytes">   Bytes to convert
		/// </param>
		/// <param name="tls">   Per-thread storage
		/// </param>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void  convertBytes(byte[] src, int srcPos, JmqiCodepage cp1, byte[] targ, int targPos, JmqiCodepage cp2, int bytes, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBytes(byte [ ],int,JmqiCodepage,byte [ ],int,JmqiCodepage,int,JmqiTls)", new Object[]{src, srcPos, cp1, targ, targPos, cp2, bytes, tls});
			
			// The target view is capped at the same byte count as the source, so the converted
			// text can never spill beyond the original field.
			CharBuffer cb = CharBuffer.allocate(bytes);
			ByteBuffer srcBuff = ByteBuffer.wrap(src, srcPos, bytes);
			ByteBuffer targBuff = ByteBuffer.wrap(targ, targPos, bytes);
			
			CharsetDecoder decoder = cp1.charset.newDecoder();
			CharsetEncoder encoder = cp2.charset.newEncoder();
			
			CoderResult cr = decoder.decode(srcBuff, cb, true);
			if (cr.isError())
			{
				try
				{
					cr.throwException();
				}
				catch (System.Exception xx)
				{
					java.lang.Exception x = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(xx, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				    if (x == null)
				    {
				        throw;
				    }
                    if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBytes(byte [ ],int,JmqiCodepage,byte [ ],int,JmqiCodepage,int,JmqiTls)", x, 1);
					JmqiException ex_0 = new JmqiException(env, JmqiException.AMQ6051, new String[]{cp1.ToString(), cp2.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBytes(byte [ ],int,JmqiCodepage,byte [ ],int,JmqiCodepage,int,JmqiTls)", ex_0, 1);
					throw ex_0;
				}
			}
			
			cb.limit(cb.position());
			cb.position(0);
			
			cr = encoder.encode(cb, targBuff, true);
			if (cr.isError())
			{
				try
				{
					cr.throwException();
				}
				catch (System.Exception xx)
				{
					java.lang.Exception x = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(xx, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				    if (x == null)
				    {
				        throw;
				    }
                    if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBytes(byte [ ],int,JmqiCodepage,byte [ ],int,JmqiCodepage,int,JmqiTls)", x, 2);
					JmqiException ex_1 = new JmqiException(env, JmqiException.AMQ6051, new String[]{cp1.ToString(), cp2.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, x);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBytes(byte [ ],int,JmqiCodepage,byte [ ],int,JmqiCodepage,int,JmqiTls)", ex_1, 2);
					throw ex_1;
				}
			}
			
			// Fills whatever the encoder left unused with the destination codepage's space,
			// keeping the field fixed width.
			while (targBuff.position() != targBuff.limit())
				targBuff.put(cp2.spaceByte);
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convertBytes(byte [ ],int,JmqiCodepage,byte [ ],int,JmqiCodepage,int,JmqiTls)");
		}
		
		/// <summary> Read a 64 bit signed integer from a buffer.
		/// 
		/// </summary>
		/// <param name="buffer">Buffer to read from
		/// </param>
		/// <param name="pos">   Position at which to read
		/// </param>
		/// <param name="swap">  true if endianess needs to be swapped
		/// </param>
		/// <returns> 64 bit value
		/// </returns>
		public virtual long readI64(byte[] buffer, int pos, bool swap)
		{
			int iSwap = swap ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readI64(byte[],int,boolean)", new Object[]{buffer, pos, java.lang.Boolean.valueOf(iSwap != 0)});
			
			long lData;
			if (iSwap == 0)
			{
				// Each byte is widened to long before shifting, so bytes at offset 4 and beyond do
				// not wrap within 32 bits.
				lData = (((long) (int) buffer[pos]) << 56) | (((long) buffer[pos + 1]) << 48) | (((long) buffer[pos + 2]) << 40) | (((long) buffer[pos + 3]) << 32) | (((long) buffer[pos + 4]) << 24) | (((long) buffer[pos + 5]) << 16) | (((long) buffer[pos + 6]) << 8) | buffer[pos + 7];
			}
			else
			{
				lData = (((long) buffer[pos + 7]) << 56) | (((long) buffer[pos + 6]) << 48) | (((long) buffer[pos + 5]) << 40) | (((long) buffer[pos + 4]) << 32) | (((long) buffer[pos + 3]) << 24) | (((long) buffer[pos + 2]) << 16) | (((long) buffer[pos + 1]) << 8) | buffer[pos];
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "readI64(byte[],int,boolean)", lData);
			
			return lData;
		}
		
		/// <summary> Convert a UTF-16 character sequence to a UTF-8 encoding, since java.lang.String.getBytes(UTF8) does not suffice for MQ.
		///  If fsize &gt;= 0 the rest of the field is filled with spaces and fsize is returned, otherwise the
		///  number of bytes written is returned. When the target has too little room, a value computed from
		///  the room available is returned instead.
		/// </summary>
		private int convUtf16Utf8(java.lang.CharSequence src, int srcOffset, byte[] targ, int targOffset, int fsize, bool morePasswordLiteMasking)
		{
            // Encodes each UTF-16 code unit on its own into one, two or three UTF-8 bytes, so a
            // surrogate pair becomes two three-byte sequences. With fsize >= 0 the output is
            // bounded to targOffset + fsize; otherwise it is bounded by the end of targ.
            object o = src.ToObject();
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int,boolean)", new Object[]{morePasswordLiteMasking ? "********" : o, srcOffset, targ, targOffset, fsize, java.lang.Boolean.valueOf(morePasswordLiteMasking)});
			
			int result;
			int lsrcOffset = srcOffset;
			int lcaPos = targOffset;
			int basePos = lcaPos;
			int lcaLength = targ.Length;
			if (fsize >= 0)
				lcaLength = basePos + fsize;
            int up = src.length();
			for (int i = lsrcOffset; i < up; )
			{
				int ic = src.charAt(i++);
				// Splits the char into its high byte c1 and low byte c2. The branch is picked from
				// these: c1 == 0 with c2 below 0x80 gives one byte, c1 below 8 gives two bytes,
				// and anything else gives three.
				int c1 = ic >> 8 & 0xFF;
				int c2 = ic & 0xFF;
				// If it is 'ascii' there is no need to do an encoding mapping
				if (((c2 & 0x80) == 0) && (c1 == 0))
				{
					if (lcaPos >= lcaLength)
					{
						// Running out of room returns a value computed from the field width, not a
						// byte count. For a field 5 bytes wide this gives -4. writeString treats
						// any result below 1 as a conversion error.
						result = (0 - ((lcaLength - basePos) - 1));
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int,boolean)", result, 1);
						return result;
					}
					targ[lcaPos++] = (byte) c2;
				}
				else if ((c1 & 0xF8) == 0)
				{
					if ((lcaPos + 2) > lcaLength)
					{
						result = (0 - ((lcaLength - basePos) - 2));
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int,boolean)", result, 2);
						return result;
					}
					// Two-byte form for U+0080..U+07FF. For example, U+00E9 (c1 0x00, c2 0xE9)
					// becomes 0xC3 0xA9.
					targ[lcaPos++] = (byte) ((c1 << 2) | ((c2 >> 6) & 3) | 0xC0);
					targ[lcaPos++] = (byte) ((c2 & 0x3F) | 0x80);
				}
				else
				{
					if ((lcaPos + 3) > lcaLength)
					{
						result = (0 - ((lcaLength - basePos) - 3));
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int,boolean)", result, 3);
						return result;
					}
					// Three-byte form. For example, U+20AC (c1 0x20, c2 0xAC) becomes 0xE2 0x82
					// 0xAC.
					targ[lcaPos++] = (byte) ((c1 >> 4) | 0xE0);
					targ[lcaPos++] = (byte) ((c1 << 2) & 0x3C | ((c2 >> 6) & 3) | 0x80);
					targ[lcaPos++] = (byte) ((c2 & 0x3F) | 0x80);
				}
			}
			result = lcaPos - basePos;
			if (fsize >= 0)
			{
				while (lcaPos < lcaLength)
				{
					// This path is only reached for the UTF-8 codepage, so padding uses the ASCII
					// space byte rather than cp.spaceByte.
					targ[lcaPos++] = (byte) ' ';
				}
				// In fixed-width mode the whole field counts as written, so callers receive fsize
				// no matter how much was real data.
				result = fsize;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf16Utf8(CharSequence,int,byte [ ],int,int,boolean)", result, 4);
			return result;
		}
		
		private void  ucs2ConversionErrorFFST(System.String cat, int line, byte[] array, int srcOffset, int srcPos, int targOffset, int fsize)
		{
			
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "ucs2ConversionErrorFFST(int,int,byte [ ],int,int,int,int)", new Object[]{cat, line, array, srcOffset, srcPos, targOffset, fsize});
			
			// Captures at most ten bytes on each side of the failing position, clipped to the
			// start of the array and the end of the field, for the FFST record.
			int start = Math.Max(srcPos - 10, 0);
			int end = Math.Min(srcPos + 10, srcOffset + fsize);
			
			// Clamping to zero keeps the dump array valid when the failing position is already
			// past the field's end.
			int arrayLength = Math.Max(end - start, 0);
			byte[] y = new byte[arrayLength];
			
			for (int i = 0; i < arrayLength; i++)
			{
				y[i] = array[start + i];
			}
			
			java.util.HashMap h = new java.util.HashMap();
			h.put("rc", java.lang.Integer.valueOf(2341));
			h.put("srcOffset:", java.lang.Integer.valueOf(srcOffset));
			h.put("targOffset:", java.lang.Integer.valueOf(targOffset));
			h.put("fsize:", java.lang.Integer.valueOf(fsize));
			h.put("srcPos:", java.lang.Integer.valueOf(srcPos));
			h.put("array", JmqiTools.arrayToHexString(y));
			
			Trace.ffst(this, cat, java.lang.Integer.toString(line), h, null);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "ucs2ConversionErrorFFST(int,int,byte [ ],int,int,int,int)");
		}
		
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		private void  writeFieldDC(System.String src, int srcOffset, byte[] targ, int targPos, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			int i = targPos;
			int end = i + fsize;
			byte[] b;
			try
			{
				// Output is cut at fsize bytes. The cut can fall inside a multi-byte sequence of
				// the target charset, and the rest of the field is filled with cp.spaceByte.
				b = java.lang.String.instancehelper_getBytes(src, cp.charsetId);
				int max = Math.Min(fsize, b.Length) + i;
				int j = 0;
				while (i < max)
				{
					targ[i] = b[j++];
					i++;
				}
			}
			catch (java.io.UnsupportedEncodingException)
			{
				// The original exception is not passed on, so only the codepage names reach the
				// error.
				throw new JmqiException(env, JmqiException.AMQ6047, new String[]{"1200 (UCS2)", cp.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, null);
			}
			while (i < end)
			{
				targ[i] = cp.spaceByte;
				i++;
			}
		}

		/// <summary> Write a field in the MQ style (fill remainder with codepage space).
		/// 
		/// </summary>
		/// <param name="src">Source string
		/// </param>
		/// <param name="targ">Target byte array
		/// </param>
		/// <param name="targOffset">Offset in target array
		/// </param>
		/// <param name="fsize">     Length in bytes of source string in target
		/// </param>
		/// <param name="cp">        Codepage
		/// </param>
		/// <param name="tls">       Thread local storage
		/// </param>
		/// <param name="obscure">   Should the value be obscured for trace (ie treat as a password)
		/// </param>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual void  writeMQField(System.String src, bool obscure, byte[] targ, int targOffset, int fsize, JmqiCodepage cp, JmqiTls tls)
		{
			int iobscure = obscure ? 1 : 0;
			int targPos = targOffset;
			if (src == null)
			{
                // A null string yields a field made entirely of the codepage's space byte.
                int end = targPos + fsize;
				while (targPos < end)
				{
					targ[targPos] = cp.spaceByte;
					targPos++;
				}
			}
			else
			{
				if (cp.isAscii)
				{
					int srcOffset = 0;
					int end1 = fsize + targPos;
					int max = Math.Min(src.Length, fsize) + targPos;
					while (targPos < max)
					{
						// The ASCII path writes the low 8 bits of each char with no range check.
						// For example, U+00E9 becomes 0xE9 and U+20AC becomes 0xAC.
						targ[targPos] = (byte) src[srcOffset++];
						targPos++;
					}
					while (targPos < end1)
					{
						targ[targPos] = cp.spaceByte;
						targPos++;
					}
				}
				else
				{
					writeFieldDC(src, 0, targ, targPos, fsize, cp, tls);
				}
			}
			// The trace dumps the whole field, including padding, unless obscure is set. Passwords
			// written with obscure true never reach the trace.
			if (Trace.isOn && fsize > 0 && iobscure == 0)
			{
				byte[] tempArray = new byte[fsize];
                int srcOffset = 0;
                for (int i = 0; i < fsize; i++)
				{
					tempArray[srcOffset++] = targ[targOffset + i];
				}
				Trace.data(this, "writeMQField(String,boolean,byte[],int,int,JmqiCodepage,JmqiTls)", "src:" + src + ", targ:" + JmqiTools.arrayToHexString(tempArray));
			}
		}
		
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		private int writeStringDC(System.String src, byte[] targ, int targOffset, int fsize, JmqiCodepage cp)
		{
			
			int targPos = targOffset;
			try
			{
				byte[] b = java.lang.String.instancehelper_getBytes(src, cp.charsetId);
				int len = targ.Length - targOffset;
				// A positive fsize caps the copy, and zero or a negative value leaves only the
				// room left in the array as a cap. Padding runs only for fsize >= 0 and stops at
				// the end of targ.
				if (fsize > 0)
					len = Math.Min(len, fsize);
                
				int max = Math.Min(len, b.Length) + targPos;
				int j = 0;
				while (targPos < max)
				{
					targ[targPos] = b[j++];
					targPos++;
				}
				if (fsize >= 0)
				{
					int padEnd = Math.Min(targOffset + fsize, targ.Length);
					while (targPos < padEnd)
					{
						targ[targPos++] = cp.spaceByte;
					}
				}
				if (max - targOffset < b.Length)
				{
					// When this branch is taken the result is zero or negative, which writeString
					// reports as a conversion exception.
					return targOffset - targPos;
				}
				else
				{
					return targPos - targOffset;
				}
			}
			catch (java.io.UnsupportedEncodingException)
			{
				throw new JmqiException(env, JmqiException.AMQ6047, new String[]{"1200 (UCS2)", cp.ToString()}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2330, null);
			}
		}
		
		/// <summary> Convert a UTF-8 byte sequence to UTF-16 characters. Conversion stops when the
		/// target is full; malformed input raises an FFST and an exception.
		/// </summary>
		[IKVM.Attributes.ThrowsAttribute(new string[] { "com.ibm.mq.jmqi.JmqiException" })]
		public virtual int convUtf8Utf16(byte[] src, int srcOffset, char[] targ, int targOffset, int fsize, JmqiTls tls)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", new Object[]{src, srcOffset, targ, targOffset, fsize, tls});
			
			int si = srcOffset;
			int lend = srcOffset + fsize;
			tls.caPos = targOffset;
			int caArrayLength1 = targ.Length - 1;
			
			while (si < lend)
			{
				// Stops quietly when the target char array is full. The returned si then marks how
				// far the source was consumed, which can be short of srcOffset + fsize.
				if (tls.caPos > caArrayLength1)
					break;
				// src is a C# byte, so c1 is always 0..255 and never negative. This makes the mask
				// tests below exact.
				int c1 = src[si++];
				int ic = 0;
				if ((c1 & 0x80) == 0)
				{
					ic = (char) c1;
				}
				else if ((c1 & 0xE0) == 0xC0)
				{
					// A two-byte lead byte at the very end of the field has no continuation byte.
					// This raises an FFST and a JmqiException instead of reading past the field.
					if (si >= lend)
					{
						ucs2ConversionErrorFFST("convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", 1, src, srcOffset, si, targOffset, fsize);
						JmqiException ex_1 = new JmqiException(env, JmqiException.AMQ6051, new String[]{"1208 (UTF8)", "1200 (UCS2)"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2341, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", ex_1, 1);
						throw ex_1;
					}
					int c2 = src[si++];
					// For example, 0xC3 0xA9 decodes to 0x00E9. The top three bits come from c1
					// bits 2..4, and the low byte is c1's low two bits followed by c2's low six
					// bits.
					ic = (char) (((c1 >> 2 & 0x07) << 8) | ((c1 << 6 & 0xFF) | (c2 & 0x3F)));
				}
				else if ((c1 & 0xF0) == 0xE0)
				{
					// A three-byte sequence needs two more bytes inside the field, so it fails if
					// fewer than two remain.
					if (si >= (lend - 1))
					{
						ucs2ConversionErrorFFST("convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", 2, src, srcOffset, si, targOffset, fsize);
						JmqiException ex_2 = new JmqiException(env, JmqiException.AMQ6051, new String[]{"1208 (UTF8)", "1200 (UCS2)"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2341, null);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", ex_2, 2);
						throw ex_2;
					}
					int c2 = src[si++];
					int c3 = src[si++];
					// For example, 0xE2 0x82 0xAC decodes to 0x20AC.
					ic = (char) (((c1 << 4 & 0xFF) | ((c2 >> 2 & 0x0F))) << 8 | ((c2 << 6 & 0xFF) | (c3 & 0x3F)));
				}
				else
				{
					// Every other lead byte takes this path, including four-byte leads and a
					// continuation byte seen where a lead byte is expected.
					ucs2ConversionErrorFFST("convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", 3, src, srcOffset, si, targOffset, fsize);
					JmqiException ex_3 = new JmqiException(env, JmqiException.AMQ6051, new String[]{"1208 (UTF8)", "1200 (UCS2)"}, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2341, null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", ex_3, 3);
					throw ex_3;
				}
				// tls.caPos is left one past the last char written. readString and readField use
				// it as the end of the decoded text.
				targ[tls.caPos++] = (char) ic;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.internal.JmqiDC", "convUtf8Utf16(byte [ ],int,char [ ],int,int,JmqiTls)", si);
			return si;
		}
		
		/// <summary> rounds up the length of the given string to next largest integer divisable by the specified align boundary.  
		/// For example if boundary is 10, a string with length 1..10 returns 10, a string with length 11..20 returns 20 etc  
		/// </summary>
		public virtual int getAlignedStringSize(String @string, int boundary)
		{
			if (null == @string || boundary <= 0)
				return 0;
			// The mask rounds to a power of two. With boundary 8, a length of 5 gives 8 and a
			// length of 9 gives 16. A null string or a boundary of 0 or less returns 0.
			int mask = (boundary - 1);
			return ((@string.Length + mask) & (~mask));
		}

		public virtual byte[] getTemporaryArray(byte[] array, String @string)
		{
			byte[] tmpArray = array;
			// Three bytes per char is the most the UTF-8 converter here writes for one char unit,
			// so this size holds any encoding it produces.
			int byteArraySize = @string.Length * 3;
			if (array.Length < byteArraySize)
			{
				tmpArray = new byte[byteArraySize];
			}
			return tmpArray;
		}

	}
}
