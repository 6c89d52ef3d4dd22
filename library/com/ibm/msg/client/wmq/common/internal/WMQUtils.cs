/*
 * Converts between Java strings, byte arrays and hexadecimal text for a messaging client, and maps
 * a numeric coded character set id plus an encoding to a Java charset name. Text-to-bytes
 * conversion tries an ASCII-only fast path when the charset name is exactly "UTF-8", and otherwise
 * falls back to the Java charset encoder, which turns an unknown charset into a JMSException. The
 * hex helpers share two 16-entry digit tables, so idToString output can be read back by stringToId
 * through hexToBin. getCharacterSetString keeps a one-entry cache per thread in three ThreadLocal
 * fields that it writes together. isNPMClassHigh opens a queue, reads one integer attribute and
 * closes the queue again in a finally block.
 */
namespace com.ibm.msg.client.wmq.common.@internal
{
	/// <summary>
	/// Every method is static, and the public constructor creates an instance with no state, so
	/// callers go through the class name.
	/// </summary>
	public class WMQUtils : java.lang.Object
	{
		/// <summary>
		/// Per-thread ccsid from the last successful getCharacterSetString lookup. It holds an
		/// Integer that is unboxed, so it is read only after cachedCharset has been checked for
		/// null.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.Signature("Ljava/lang/ThreadLocal<Ljava/lang/Integer;>;")]
		private static java.lang.ThreadLocal cachedCcsid;
		
		/// <summary>
		/// Per-thread charset name from the last successful lookup. It stays null on a thread that
		/// has not completed one, and that null is the sign that the other two cache fields are
		/// unset.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.Signature("Ljava/lang/ThreadLocal<Ljava/lang/String;>;")]
		private static java.lang.ThreadLocal cachedCharset;
		
		/// <summary>
		/// Per-thread encoding paired with cachedCcsid; a cache hit needs both to match the
		/// caller's values.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		[global::IKVM.Attributes.Signature("Ljava/lang/ThreadLocal<Ljava/lang/Integer;>;")]
		private static java.lang.ThreadLocal cachedEncoding;
		
		/// <summary>
		/// Class name passed to most Trace and NLS calls here; the entry and exit traces in
		/// isNPMClassHigh use their own literal instead.
		/// </summary>
		internal const string CLASSNAME = @"com.ibm.msg.client.wmq.internal.WMQUtils";
		
		/// <summary>
		/// The static constructor traces this once when tracing is on; nothing else here reads it.
		/// </summary>
		private const string sccsid = @"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQUtils.java";
		
		internal const string copyright_notice = @"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Lowercase hex digits indexed by a nibble value from 0 to 15, used by binToHex and
		/// idToString.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private static char[] BIN2HEX;
		
		/// <summary>
		/// Uppercase counterpart read only by binToHexUpperCase. The static constructor fills both
		/// tables.
		/// </summary>
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Private)]
		private static char[] BIN2HEX_UPPERCASE;
		
		/// <summary>
		/// Encodes a string as UTF-8 only when every char is below 0x80. Such chars have the same
		/// value in UTF-8 and UTF-16, so each becomes one byte and the output is exactly as long as
		/// the input. At the first char outside that range it returns null, which tells
		/// computeBytesFromText and computeBytesFromTextUsingTls to take the slow path.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 133, 98, 162, 103, 226, 72, 135, 163, 135, 109, 108, 138, 142, 133, 162, 106, 162, 130, 133, 104, 105 })]
		public static global::java.nio.ByteBuffer convUtf16Utf8Optimistic(string src, com.ibm.msg.client.wmq.common.WMQThreadLocalStorage tls)
		{
			int srcIndex = 0;
			int dstIndex = 0;
			int srcRemaining = global::java.lang.String.instancehelper_length(src);
			// One byte per char is enough, because any char that would need more bytes ends the
			// conversion.
			byte[] dstBuffer = new byte[srcRemaining];
			int dstRemaining = srcRemaining;
			for (; srcIndex < srcRemaining; ) {
				int twoByte = global::java.lang.String.instancehelper_charAt(src, srcIndex++);
				int byte0 = (twoByte >> 8) & 0xff;
				int byte1 = twoByte & 0xff;
				// A char is accepted only when its high byte is 0 and bit 7 of its low byte is
				// clear, which means a value from 0x00 to 0x7F. For "Hi" (0x48, 0x69) both chars
				// pass and the buffer holds 48 69. 'é' (0x00E9) fails on bit 7 and 'Ā' (0x0100)
				// fails on the high byte, so both return null.
				if (((byte1 & 128) == 0) && (byte0 == 0)) {
					if (dstIndex >= dstRemaining) {
						return null;
					}
					dstBuffer[dstIndex++] = (byte)byte1;
				}
				else {
					return null;
				}
			}
			// Wrapping shares the array, so a caller's ByteBuffer.array() is this same buffer. The
			// limit equals the input length, which is also the number of bytes written once the
			// loop completes. An empty string gives a zero-length buffer.
			global::java.nio.ByteBuffer result = global::java.nio.ByteBuffer.wrap(dstBuffer);
			((global::java.nio.Buffer)result).limit(srcRemaining);
			return result;
		}
		
		/// <summary>
		/// Encodes with the named Java charset through String.getBytes. An unknown name becomes a
		/// JMSException with message key JMSCMQ1046, with the charset name under the CCSID insert
		/// and the input text under the input insert.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 104, 250, 73, 226, 57, 97, 102, 109, 109, 114, 104, 168 })]
		private static byte[] computeBytesFromTextSlowPath(string input, string cSet)
		{
			byte[] result;
			try {
				result = global::java.lang.String.instancehelper_getBytes(input, cSet);
			} catch (global::java.io.UnsupportedEncodingException ex) {
				global::java.util.HashMap tokens;
				tokens = new global::java.util.HashMap();
				tokens.put("CCSID", cSet);
				tokens.put("input", input);
				global::javax.jms.JMSException newEx;
				newEx = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1046", tokens);
                // Linking the UnsupportedEncodingException keeps the root cause reachable from the
                // JMS exception.
                newEx.setLinkedException(ex);
				throw newEx;
			}
			return result;
		}
		
		/// <summary>
		/// Returns null for null input. Only the exact, case-sensitive name "UTF-8" tries the ASCII
		/// fast path; any other name, and any text with a char above 0x7F, goes through the slow
		/// path. For ASCII text both paths give the same bytes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 86, 99, 194, 141, 168, 99, 103, 149, 233, 70 })]
		public static byte[] computeBytesFromText(string input, string cSet)
		{
			if (input == null)
				return null;
			if (global::java.lang.String.instancehelper_equals(cSet, "UTF-8")) {
				global::java.nio.ByteBuffer utf8;
				utf8 = global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.convUtf16Utf8Optimistic(input, null);
				if (utf8 != null) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "computeBytesFromText(String,String)", "Fast-path successful. Resultant ByteBuffer: ", utf8);
					// array() returns the whole backing array, which here is exactly as long as
					// the input, so no trimming is needed.
					return utf8.array();
				}
			}
			return global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.computeBytesFromTextSlowPath(input, cSet);
		}
		
		/// <summary>
		/// Decodes a slice of input with the named charset and raises JMSCMQ1046 for an unsupported
		/// charset, with the charset, the bytes and both indexes as inserts.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 193, 108, 106, 151, 98, 103, 110, 110, 115, 115, 115, 105 })]
		public static string computeTextFromBytes(byte[] input, int startIndex, int endIndex, string cSet)
		{
			try {
				int length;
				// An endIndex of -1 means the end of the array. For a 10-byte array with
				// startIndex 2, endIndex -1 gives length 8 and endIndex 7 gives length 5.
				length = (endIndex != -1 ? endIndex : input.Length) - startIndex;
				string result;
				result = global::java.lang.String.newhelper(input, startIndex, length, cSet);
				return result;
			} catch (global::java.io.UnsupportedEncodingException ex) {
				global::java.util.HashMap tokens;
				tokens = new global::java.util.HashMap();
				tokens.put("CCSID", cSet);
				tokens.put("input", input);
				tokens.put("startIndex", global::java.lang.Integer.valueOf(startIndex));
				tokens.put("endIndex", global::java.lang.Integer.valueOf(endIndex));
				global::javax.jms.JMSException newEx;
				newEx = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1046", tokens);
                newEx.setLinkedException(ex);
				throw newEx;
			}
		}
		
		/// <summary>
		/// Parses hex text from index start into bytes, two digits per byte with the high digit
		/// first; the characters before start are neither read nor checked. When nothing follows
		/// start it returns an empty array. A negative or odd remaining length, or any non-hex
		/// character, raises JMSCMQ1044 with the text from start as the insert.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 36, 169, 99, 103, 194, 114, 102, 115, 113, 199, 164, 167, 107, 119, 183, 106, 103, 116, 115, 168, 234, 52, 235, 78 })]
		public static byte[] hexToBin(string hex, int start)
		{
			int length;
			length = global::java.lang.String.instancehelper_length(hex) - start;
			if (length == 0)
				return new byte[0];
			if (length < 0 || length % 2 != 0) {
				global::java.util.HashMap tokens;
				tokens = new global::java.util.HashMap();
				tokens.put("XMSC_INSERT_HEX_STRING", global::java.lang.String.instancehelper_substring(hex, start));
				global::javax.jms.JMSException newEx;
				newEx = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1044", tokens);
				throw newEx;
			}
			// Example: "ID:0aFF" with start 3 leaves "0aFF", length 4, which gives 2 bytes.
			length /= 2;
			byte[] bin;
			bin = new byte[length];
			int i;
			i = 0;
			for (; i < length; i++) {
				int high;
				// Character.digit returns -1 for a non-hex char. Shifted left by 4 that is -16,
				// still negative, so the check below catches a bad high digit as well as a bad low
				// one. Upper and lower case digits are both accepted.
				high = global::java.lang.Character.digit(global::java.lang.String.instancehelper_charAt(hex, 2 * i + start), 16) << 4;
				int low;
				low = global::java.lang.Character.digit(global::java.lang.String.instancehelper_charAt(hex, 2 * i + start + 1), 16);
				if (high < 0 || low < 0) {
					global::java.util.HashMap tokens;
					tokens = new global::java.util.HashMap();
					tokens.put("XMSC_INSERT_HEX_STRING", global::java.lang.String.instancehelper_substring(hex, start));
					global::javax.jms.JMSException newEx;
					newEx = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1044", tokens);
					throw newEx;
				}
				// For "FF" the high part 240 plus the low part 15 is 255, stored as byte 0xFF; for
				// "0a" it is 0 + 10.
				bin[i] = (byte)(high + low);
			}
			return bin;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(50)]
		public WMQUtils() : base()
		{
		}
		
		/// <summary>
		/// Copies a slice of input into a new array, where an endIndex of -1 means the end of
		/// input. For 8 bytes with start 3 and end -1 it copies the 5 bytes at offsets 3 to 7. Null
		/// input and an empty range both return null rather than an empty array, so callers must
		/// treat null as "no bytes".
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 55, 99, 194, 236, 70, 99, 162, 103, 106 })]
		public static byte[] computeNewBytesFromBytes(byte[] input, int startIndex, int endIndex)
		{
			if (input == null)
				return null;
			int newLength;
			newLength = (endIndex != -1 ? endIndex : input.Length) - startIndex;
			if (newLength == 0)
				return null;
			byte[] newBuffer;
			newBuffer = new byte[newLength];
			// The range must lie within input with start not past the end, because Array.Copy
			// throws on a negative length or on offsets outside the array.
			global::System.Array.Copy(input, startIndex, newBuffer, 0, newLength);
			return newBuffer;
		}
		
		/// <summary>
		/// Makes the same choice of paths as computeBytesFromText but returns a ByteBuffer, and
		/// null input gives null. Without tls it calls computeBytesFromText and wraps the array.
		/// With tls it runs the fast path itself and returns that buffer, whose limit is already
		/// set, or else wraps the slow-path array.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 122, 99, 194, 99, 175, 162, 141, 168, 99, 103, 181, 226, 69, 104, 135 })]
		public static global::java.nio.ByteBuffer computeBytesFromTextUsingTls(string input, string cSet, com.ibm.msg.client.wmq.common.WMQThreadLocalStorage tls)
		{
			if (input == null)
				return null;
			if (tls == null) {
				return global::java.nio.ByteBuffer.wrap(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.computeBytesFromText(input, cSet));
			}
			global::java.nio.ByteBuffer result;
			if (global::java.lang.String.instancehelper_equals(cSet, "UTF-8")) {
				result = global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.convUtf16Utf8Optimistic(input, tls);
				if (result != null) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "computeBytesFromTextUsingTls(String,String,WMQThreadLocalStorage)", "Fast-path successful. Resultant ByteBuffer: ", result);
					return result;
				}
			}
			byte[] resultArray;
			resultArray = global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.computeBytesFromTextSlowPath(input, cSet);
			result = global::java.nio.ByteBuffer.wrap(resultArray);
			return result;
		}
		
		/// <summary>
		/// Decodes the backing array from the buffer's position up to its limit, passing the limit
		/// as the end index. For example, position 3 and limit 7 decode the 4 bytes at offsets 3 to
		/// 6. The position is not moved, and the buffer must be array-backed because array() is
		/// used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(333)]
		public static string computeTextFromByteBuffer(global::java.nio.ByteBuffer input, string cSet)
		{
			return global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.computeTextFromBytes(input.array(), input.position(), input.limit(), cSet);
		}
		
		/// <summary>
		/// Appends two lowercase hex digits for each byte of bin[start..start+length) to hex and
		/// returns the sum of the unsigned byte values. For bytes 0x0F and 0xF0 it appends "0ff0"
		/// and returns 15 + 240 = 255. A length of 0 appends nothing and returns 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 235, 130, 104, 132, 100, 168, 100, 113, 250, 55, 230, 75 })]
		public static int binToHex(byte[] bin, int start, int length, global::java.lang.StringBuffer hex)
		{
			int checksum;
			checksum = 0;
			int i;
			i = start;
			for (; i < start + length; i++) {
				int binUnsigned;
				// The signed cast turns bytes 0x80 to 0xFF into negative numbers, and adding 256
				// brings them back to 0 to 255; for example 0xF0 becomes -16 and then 240. This
				// keeps both table indexes, value / 16 and value % 16, within 0 to 15.
				binUnsigned = (sbyte)bin[i];
				if (binUnsigned < 0)
					binUnsigned += 256;
				checksum += binUnsigned;
				hex.append(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX[binUnsigned / 16]);
				hex.append(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX[binUnsigned % 16]);
			}
			return checksum;
		}
		
		/// <summary>
		/// Runs the same loop and checksum as binToHex but writes uppercase digits, so bytes 0x0F
		/// and 0xF0 give "0FF0" and a return value of 255.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 7, 130, 104, 132, 100, 168, 100, 113, 250, 55, 230, 75 })]
		public static int binToHexUpperCase(byte[] bin, int start, int length, global::java.lang.StringBuffer hex)
		{
			int checksum;
			checksum = 0;
			int i;
			i = start;
			for (; i < start + length; i++) {
				int binUnsigned;
				binUnsigned = (sbyte)bin[i];
				if (binUnsigned < 0)
					binUnsigned += 256;
				checksum += binUnsigned;
				hex.append(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX_UPPERCASE[binUnsigned / 16]);
				hex.append(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX_UPPERCASE[binUnsigned % 16]);
			}
			return checksum;
		}
		
		/// <summary>
		/// Formats an id as "ID:" followed by two lowercase hex digits per byte, so the char array
		/// is 3 + 2n long; {0x01, 0xAB} becomes "ID:01ab". Null gives null and an empty id gives
		/// "ID:".
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 87, 99, 194, 99, 107, 101, 101, 197, 102, 132, 100, 168, 113, 250, 56, 230, 75 })]
		public static string idToString(byte[] id)
		{
			if (id == null)
				return null;
			int length;
			length = id.Length;
			char[] hex;
			hex = new char[3 + 2 * length];
			hex[0] = 'I';
			hex[1] = 'D';
			hex[2] = ':';
			int i;
			i = 0;
			for (; i < length; i++) {
				int idUnsigned;
				idUnsigned = (sbyte)id[i];
				if (idUnsigned < 0)
					idUnsigned += 256;
				// Byte i fills offsets 2i+3 and 2i+4, just after the three-char prefix.
				hex[2 * i + 3] = global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX[idUnsigned / 16];
				hex[2 * i + 4] = global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX[idUnsigned % 16];
			}
			return global::java.lang.String.newhelper(hex);
		}
		
		/// <summary>
		/// Reverses idToString. It skips the first three characters without checking them and
		/// hex-decodes the rest through hexToBin, so "ID:01ab" gives {0x01, 0xAB} and "ID:" gives
		/// an empty array. Odd-length or non-hex text after the prefix raises JMSCMQ1044.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 130, 104 })]
		public static byte[] stringToId(string idString)
		{
			byte[] id;
			id = global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.hexToBin(idString, 3);
			return id;
		}
		
		/// <summary>
		/// Maps a ccsid and an encoding to a Java charset name. It reuses the result of an earlier
		/// call on the same thread when both values match. Otherwise it replaces ccsid 0 with 819,
		/// runs either the Unicode check or the codepage lookup, and updates the three cache
		/// fields. A failed lookup throws before the cache is touched, so the previous entry stays.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 161, 148, 194, 191, 33, 103, 159, 51, 240, 69, 99, 230, 110, 103, 140, 159, 1, 103, 102, 194, 110, 102, 162, 198, 106, 127, 37, 165, 137, 100, 136, 106, 127, 37, 226, 69, 103, 127, 13, 115, 232, 69, 112, 112, 139 })]
		public static string getCharacterSetString(com.ibm.mq.jmqi.JmqiEnvironment env, int ccsidP, int encoding)
		{
			int ccsid;
			ccsid = ccsidP;
			// Checking cachedCharset first guards the Integer casts, because on a thread with no
			// completed lookup all three ThreadLocals are null and unboxing them would fail. The
			// comparison uses the ccsid as passed, before the 0-to-819 replacement.
			if (com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCharset.get() != null && ((global::java.lang.Integer)com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCcsid.get()).intValue() == ccsid && ((global::java.lang.Integer)com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedEncoding.get()).intValue() == encoding) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.data(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.CLASSNAME, "getCharacterSetString(int,int)", new global::java.lang.StringBuilder().append("Mapped ").append(ccsid).append(" to ").append((string)com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCharset.get()).append(", (cached) ").toString(), null);
				}
				return (string)com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCharset.get();
			}
			if (ccsid == 0) {
				ccsid = 819;
			}
			com.ibm.mq.jmqi.@internal.Configuration conf;
			conf = env.getConfiguration();
			int mapBigEndian;
			// This setting is read on every uncached call. When it is true, ccsids in the 1200
			// family skip the Unicode branch and go to the codepage lookup.
			mapBigEndian = conf.getBoolValue(mq.jmqi.@internal.Configuration.CCSID_MAPUTF16BYTEORDERBYCCSID) ? 1 : 0;
			string charsetId;
			// ccsid % 4096 == 1200 matches 1200, 5296, 9392 and so on. With ccsid 1200, encoding
			// 546 (0x222) has low nibble 2 and maps to "UTF-16LE". Encoding 273 (0x111) has low
			// nibble 1, so the result depends on the setting checked next.
			if (ccsid % 4096 == 1200 && mapBigEndian == 0) {
				if ((encoding & 0x0f) == 2) {
					charsetId = "UTF-16LE";
				}
				else if (conf.getBoolValue(mq.jmqi.@internal.Configuration.CCSID_MAPCCSID1200TOUNICODEBIGUNMARKED)) {
					charsetId = "UnicodeBigUnmarked";
				}
				else {
					charsetId = "UTF-16";
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.data(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.CLASSNAME, "getCharacterSetString(int,int)", new global::java.lang.StringBuilder().append("Mapped ").append(ccsid).append(" to ").append(charsetId).append(", (Unicode check) ").toString(), null);
				}
			}
			else {
				com.ibm.mq.jmqi.system.JmqiCodepage codepage;
				// Any other ccsid goes through the codepage table for this environment, and a null
				// result means no mapping is known.
				codepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(env, ccsid);
				if (codepage != null) {
					charsetId = codepage.charsetId;
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						com.ibm.msg.client.commonservices.trace.Trace.data(global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.CLASSNAME, "getCharacterSetString(int,int)", new global::java.lang.StringBuilder().append("Mapped ").append(ccsid).append(" to ").append(charsetId).append(", (using JmqiCodepage) ").toString(), null);
					}
				}
				else {
					global::java.util.HashMap tokens;
					tokens = new global::java.util.HashMap();
					// The insert carries the ccsid after any 0 was replaced, so a request for 0
					// reports 819.
					tokens.put("CCSID", new global::java.lang.StringBuilder().append("ccsid:").append(global::java.lang.Integer.toString(ccsid)).toString());
					global::javax.jms.JMSException newEx;
					newEx = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1046", tokens);
					throw newEx;
				}
			}
			// All three fields are written only after a charset name was found, and they are
			// written together.
			com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCcsid.set(global::java.lang.Integer.valueOf(ccsid));
			com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedEncoding.set(global::java.lang.Integer.valueOf(encoding));
			com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCharset.set(charsetId);
			return charsetId;
		}
		
		/// <summary>
		/// Returns true when the destination's queue has the value 10 for the one integer attribute
		/// that the trace calls MQIA_NPM_CLASS. Topics return true without calling the queue
		/// manager. Null arguments, or a missing environment, connection handle or MQ interface,
		/// each report through Trace.ffst and return false. A failed open or inquiry is traced and
		/// also returns false. Once the queue is opened, the finally block closes it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 162, 22, 103, 221, 102, 102, 113, 109, 109, 118, 103, 150, 226, 69, 232, 82, 103, 150, 194, 103, 103, 167, 108, 103, 114, 110, 110, 110, 119, 103, 150, 226, 69, 104, 168, 168, 109, 109, 110, 253, 77, 226, 55, 98, 103, 177, 103, 150, 194, 104, 173, 132, 168, 177, 178, 103, 191, 39, 103, 150, 194, 201, 109, 168, 185, 181, 103, 191, 39, 103, 150, 239, 86, 103, 143, 99, 169, 175, 146, 103, 191, 29, 232, 48, 103, 143, 99, 169, 175, 146, 103, 191, 29, 227, 29, 134, 103, 191, 12, 102, 103, 150, 239, 73, 103, 143, 99, 169, 175, 146, 103, 191, 29, 232, 48, 103, 143, 99, 169, 175, 146, 103, 191, 29, 227, 42, 103, 150, 170, 103, 143, 99, 169, 175, 146, 103, 191, 29, 227, 48, 103, 143, 99, 169, 175, 146, 103, 191, 29 })]
		public static bool isNPMClassHigh(com.ibm.msg.client.wmq.common.@internal.WMQConsumerOwner owner, com.ibm.msg.client.wmq.common.@internal.WMQDestination destination)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", new object[] { owner, destination });
			// Probe XN00A003 records which argument was null.
			if (owner == null || destination == null) {
				global::java.util.HashMap incorrectInserts;
				incorrectInserts = new global::java.util.HashMap();
				incorrectInserts.put("methodName", "isNPMClassHigh(WMQSession,WMQDestination)");
				incorrectInserts.put("owner", owner);
				incorrectInserts.put("destination", destination);
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASSNAME, "isNPMClassHigh(WMQSession,WMQDestination)", "XN00A003", incorrectInserts, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(false), 1);
				return false;
			}
			if (destination.isTopic()) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(true), 2);
				return true;
			}
			com.ibm.mq.jmqi.JmqiEnvironment jmqiEnvironment;
			jmqiEnvironment = owner.getJmqiEnvironment();
			com.ibm.mq.jmqi.handles.Hconn hconn;
			hconn = owner.getHconn();
			com.ibm.mq.jmqi.JmqiMQ jmqiMQ;
			jmqiMQ = owner.getJmqiMQ();
			// Open, inquire and close all need these three values from owner. Probe XN00A004
			// records which were missing.
			if (jmqiEnvironment == null || hconn == null || jmqiMQ == null) {
				global::java.util.HashMap incorrectInserts;
				incorrectInserts = new global::java.util.HashMap();
				incorrectInserts.put("methodName", "isNPMClassHigh(WMQSession,WMQDestination)");
				incorrectInserts.put("JmqiEnvironment", jmqiEnvironment);
				incorrectInserts.put("Hconn", hconn);
				incorrectInserts.put("JmqiMQ", jmqiMQ);
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(CLASSNAME, "isNPMClassHigh(WMQSession,WMQDestination)", "XN00A004", incorrectInserts, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(false), 3);
				return false;
			}
			com.ibm.mq.jmqi.handles.Pint cc;
			// cc and rc are output holders shared by MQOPEN, MQINQ and MQCLOSE. Each call
			// overwrites them, so each result is checked right after its call.
			cc = jmqiEnvironment.newPint();
			com.ibm.mq.jmqi.handles.Pint rc;
			rc = jmqiEnvironment.newPint();
			com.ibm.mq.jmqi.MQOD od;
			od = jmqiEnvironment.newMQOD();
			try {
				// The descriptor names a queue manager only when the destination has a non-empty
				// XMSC_WMQ_QUEUE_MANAGER property. A JMSException while reading that property
				// returns false before anything is opened.
				if (destination.propertyExists("XMSC_WMQ_QUEUE_MANAGER")) {
					string queueManager;
					queueManager = destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
					if (queueManager != null && global::java.lang.String.instancehelper_length(queueManager) > 0) {
                        od.setObjectQMgrName(queueManager);
					}
				}
			} catch (javax.jms.JMSException jmse) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", jmse);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(false), 4);
				return false;
			}
            od.setObjectType(1);
            od.setObjectName(destination.getName());
			int options;
			options = (32);
			com.ibm.mq.jmqi.handles.Phobj objectHandle;
			objectHandle = jmqiEnvironment.newPhobj();
			// If the open fails there is no handle yet, so the early return here comes before the
			// try whose finally would close it.
			jmqiMQ.MQOPEN(hconn, od, options, objectHandle, cc, rc);
			if (rc.x != com.ibm.mq.constants.CMQC.MQRC_NONE || cc.x != com.ibm.mq.constants.CMQC.MQCC_OK) {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "isNPMClassHigh(WMQSession,WMQDestination)", new global::java.lang.StringBuilder().append("MQOPEN did not succeed. cc=").append(cc).append(" and rc=").append(rc).append(", returning false").toString(), null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(false), 5);
				return false;
			}
			com.ibm.mq.jmqi.handles.Hobj hobj;
			hobj = objectHandle.getHobj();
			int attribute;
			attribute = 0;
			
			try {
				int[] selectors;
				// One integer selector (78) and one output slot. The character-attribute length 0
				// and the null buffer ask for no string attributes.
				selectors = new int[]{((78))};
				int[] intValue;
				intValue = new int[1];
				jmqiMQ.MQINQ(hconn, hobj, selectors.Length, selectors, intValue.Length, intValue, 0, null, cc, rc);
				if (rc.x != com.ibm.mq.constants.CMQC.MQRC_NONE || cc.x != com.ibm.mq.constants.CMQC.MQCC_OK) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "isNPMClassHigh(WMQSession,WMQDestination)", new global::java.lang.StringBuilder().append("MQINQ did not succeed. cc=").append(cc).append(" and rc=").append(rc).append(", returning false").toString(), null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(false), 6);
					return false;
				}
				attribute = intValue[0];
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "isNPMClassHigh(WMQSession,WMQDestination)", new global::java.lang.StringBuilder().append("MQIA_NPM_CLASS value = ").append(attribute).toString(), null);
				// Only the value 10 counts as high. Every other value, including the starting 0,
				// returns false.
				if (attribute == 10) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(true), 7);
					return true;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)", global::java.lang.Boolean.valueOf(false), 8);
				return false;
			} finally {
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock("com.ibm.msg.client.wmq.common.internal.WMQUtils", "isNPMClassHigh(final WMQConsumerOwner,final WMQDestination)");
				int closeOptions = 0;
				// The holder gets the Hobj back before the close, because MQCLOSE is given the
				// holder rather than the Hobj.
				objectHandle.setHobj(hobj);
				jmqiMQ.MQCLOSE(hconn, objectHandle, closeOptions, cc, rc);
				if (rc.x != com.ibm.mq.constants.CMQC.MQRC_NONE || cc.x != com.ibm.mq.constants.CMQC.MQCC_OK) {
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						global::com.ibm.msg.client.commonservices.trace.Trace.data(CLASSNAME, "isNPMClassHigh(WMQSession,WMQDestination)", new global::java.lang.StringBuilder().append("MQCLOSE did not succeed. cc=").append(cc).append(" and rc=").append(rc).toString(), null);
				}
			}
		}
		
		/// <summary>
		/// Runs once before first use. It traces sccsid when tracing is on, creates the three
		/// ThreadLocals, each starting as null on every thread, and fills the two digit tables.
		/// </summary>
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 3, 103, 249, 84, 234, 69, 234, 69, 234, 69, 159, 68 })]
		static WMQUtils()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.WMQUtils", "static", "SCCS id", sccsid);
			global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCcsid = new global::java.lang.ThreadLocal();
			global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedCharset = new global::java.lang.ThreadLocal();
			global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.cachedEncoding = new global::java.lang.ThreadLocal();
			global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f'};
			global::com.ibm.msg.client.wmq.common.@internal.WMQUtils.BIN2HEX_UPPERCASE = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'A', 'B', 'C', 'D', 'E', 'F'};
		}
	}
}
