/*
 * Reads and writes ASN.1 tag-length-value bytes under the control of small pattern strings, with
 * ASN1 instances acting as numbered slots that the patterns bind to. scan walks a pattern forward
 * over a byte range, checks tags and lengths, and records in each slot the tag and the byte range
 * (data, beg, len) it matched, decoding it into obj when asked. format walks a pattern backward
 * and fills a buffer from its end toward its start, so each length is known before its header is
 * written. Both use rdLen to parse lengths and hexDigit for tag digits, and slots keep pointing
 * into the scanned buffer rather than copying it.
 */
using System;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.crypto.nonexport.cl3
{
	[SourceFile(null)]
	public class ASN1 : java.lang.Object
	{
		/// <summary>
		/// Mode values for decodeObject and encodeObject; the pattern letters i, b, o, a, w, u, s
		/// and j select modes 1 to 8 in that order.
		/// </summary>
		public const int BIGINT = 1;

		public const int BOOLEAN = 2;

		public const int OIDSTR = 3;

		public const int B8STR = 4;

		public const int B16STR = 5;

		public const int UTF8STR = 6;

		/// <summary>
		/// Mode 7 is set only by the pattern letter s, and decodeObject replaces it with 4, 5 or 6
		/// according to the element's tag.
		/// </summary>
		private const int ANYSTR = 7;

		public const int INTEGER = 8;

		public const int APPSPEC = 100;

		/// <summary>
		/// Conversion kind used by decodeObject and encodeObject. A value of 0 means none, so
		/// format skips an &amp; slot that has mode 0 when the pattern names no mode.
		/// </summary>
		public int mode;

		/// <summary>
		/// Buffer the slot points into; scan sets it to the scanned buffer and sets it to null when
		/// an optional element is missing, which format's ? treats as absent.
		/// </summary>
		public byte[] data;

		/// <summary>
		/// Tag byte matched by scan, or -1 after a missing optional element; format's X writes it
		/// back.
		/// </summary>
		public int tag;

		/// <summary>
		/// Start of the content, or of the whole element when the pattern uses +.
		/// </summary>
		public int beg;

		public int len;

		/// <summary>
		/// Decoded value after scan with &amp;, and the value encoded by format with &amp;.
		/// </summary>
		public object obj;

		/// <summary>
		/// Parses barr from i1 against the pattern, fills the slots in asnarr and returns the end
		/// offset of the range. A negative i2 makes the range the single element at i1, sized from
		/// its own header; otherwise the range is i2 bytes. Throws CL3Exception unless the pattern
		/// consumes exactly that range.
		/// </summary>
		public static int scan(string str, byte[] barr, int i1, int i2, ASN1[] asnarr)
		{
			int result;
			if (i2 < 0)
			{
				result = ASN1.rdLen(barr, i1, 0, null);
			}
			else
			{
				result = i2 + i1;
			}
			// The one-element array is scratch space for content starts and is shared by the whole
			// recursive scan.
			ASN1.scan0('\0', str, 0, barr, i1, result, asnarr, new int[1]);
			return result;
		}

		public ASN1() : base()
		{
			this.mode = 0;
		}

		/// <summary>
		/// Hashes data[beg, beg+len) by folding each byte into crc*61 plus the upper 16 bits of
		/// crc, with int arithmetic wrapping.
		/// </summary>
		public virtual int oidCRC()
		{
			int crc = 0;
			int start;
			for (int i = start = this.beg; i < start + this.len; i++)
			{
				crc = (int)((uint)crc >> 16) + crc * 61 + this.data[i];
			}
			return crc;
		}

		/// <summary>
		/// Sets a mode and a value so that format's &amp; entries can encode the slot.
		/// </summary>
		public ASN1(int i, object obj) : base()
		{
			this.mode = i;
			this.obj = obj;
		}

		public ASN1(byte[] barr) : this(barr, 0, barr.Length)
		{
		}

		/// <summary>
		/// Encodes the pattern so that the output ends just before index i, or at the array end
		/// when i is negative, and returns the index of its first byte. Writes below index 0 are
		/// skipped while the offset keeps falling, so a result of -10 means the buffer was 10 bytes
		/// short.
		/// </summary>
		public static int format(string str, byte[] barr, int i, ASN1[] asnarr)
		{
			return ASN1.format0(str, 0, java.lang.String.instancehelper_length(str) - 1, barr, (i >= 0) ? i : barr.Length, asnarr);
		}

		public static byte[] toByteArray(string str)
		{
			// Each output byte takes two hex digits, high nibble first, and a trailing odd
			// character is ignored: "1A3" gives the single byte 0x1A.
			byte[] array = new byte[java.lang.String.instancehelper_length(str) / 2];
			for (int index = 0; index < array.Length; index++)
			{
				array[index] = (byte)(ASN1.hexDigit(java.lang.String.instancehelper_charAt(str, 2 * index)) << 4 | ASN1.hexDigit(java.lang.String.instancehelper_charAt(str, 2 * index + 1)));
			}
			return array;
		}

		/// <summary>
		/// Converts i3 bytes at barr[i2] according to mode i1. Modes without a case, including 0
		/// and 7, give null.
		/// </summary>
		public static object decodeObject(int i1, byte[] barr, int i2, int i3)
		{
			object result = null;
			java.lang.StringBuffer stringBuffer;
			switch (i1)
			{
			case 1:
			{
				byte[] array = new byte[i3];
				Array.Copy(barr, i2, array, 0, i3);
				// Signum 1 reads the bytes as an unsigned magnitude, so FF gives 255 rather than
				// -1.
				result = new java.math.BigInteger(1, array);
				break;
			}
			case 2:
				result = ((barr[i2] != 0) ? java.lang.Boolean.TRUE : java.lang.Boolean.FALSE);
				break;
			case 3:
			{
				stringBuffer = new java.lang.StringBuffer(4 * i3);
				if (i3 > 0)
				{
					// The first byte packs the first two arcs as 40*a+b, and each later arc is a
					// run of base-128 groups whose high bit marks continuation. For example, 2A 86
					// 48 gives 42 → "1.2", then (6<<7)|0x48 = 840 → "1.2.840".
					long value = barr[i2];
					stringBuffer.append(value / 40L);
					stringBuffer.append('.');
					stringBuffer.append(value % 40L);
					int count = 1;
					while (count < i3)
					{
						value = 0L;
						int current;
						do
						{
							i2++;
							current = (sbyte)barr[i2];
							value = value << 7 | (long)(current & 127);
							count++;
						}
						while (count < i3 && current < 0);
						stringBuffer.append('.');
						stringBuffer.append(value);
					}
				}
				result = stringBuffer.toString();
				break;
			}
			case 4:
			case 5:
			{
				stringBuffer = new java.lang.StringBuffer(i3);
				i3 += i2;
				if (i1 == 4)
				{
					while (i2 < i3)
					{
						stringBuffer.append((char)barr[i2++]);
					}
				}
				else
				{
					while (i2 < i3)
					{
						stringBuffer.append((char)((barr[i2] << 8) | barr[i2 + 1]));
						i2 += 2;
					}
				}
				result = stringBuffer.toString();
				break;
			}
			case 6:
			{
				stringBuffer = new java.lang.StringBuffer(i3);
				i3 += i2;
				while (i2 < i3)
				{
					// Lead bytes from 0xE0 up start three-byte sequences and 0xC0 to 0xDF two-byte
					// ones; any other byte becomes a char unchanged. For example, C3 A9 gives
					// (3<<6)|0x29 = 0xE9.
					int current = barr[i2];
					if (current >= 224)
					{
						current = ((current & 15) << 12 | ((barr[i2 + 1] & 63) << 6) | (barr[i2 + 2] & 63));
						i2 += 3;
					}
					else if (current >= 192 && current <= 240)
					{
						current = ((current & 31) << 6 | (barr[i2 + 1] & 63));
						i2 += 2;
					}
					else
					{
						i2++;
					}
					stringBuffer.append((char)current);
				}
				result = stringBuffer.toString();
				break;
			}
			case 8:
			{
				// Accumulates the bytes big-endian, so 00 C8 gives 200; with more than four bytes
				// the leading ones are shifted out.
				int value = 0;
				i3 += i2;
				while (i2 < i3)
				{
					value = (value << 8 | barr[i2++]);
				}
				result = new java.lang.Integer(value);
				break;
			}
			}
			return result;
		}

		/// <summary>
		/// Writes the encoding of obj by mode i1 so that it ends just before index i2, filling from
		/// high to low, and returns the new start. As in format, writes below index 0 are skipped
		/// but the offset still drops. Modes without a case write nothing and return i2.
		/// </summary>
		public static int encodeObject(int i1, object obj, byte[] barr, int i2)
		{
			switch (i1)
			{
			case 1:
			{
				// toByteArray gives the minimal two's-complement form, so 200 becomes 00 C8.
				byte[] array = ((java.math.BigInteger)obj).toByteArray();
				if ((i2 -= array.Length) >= 0)
				{
					Array.Copy(array, 0, barr, i2, array.Length);
				}
				return i2;
			}
			case 2:
			{
				i2--;
				if (i2 >= 0)
				{
					barr[i2] = (byte)((!((java.lang.Boolean)obj).booleanValue()) ? 0 : 255);
				}
				return i2;
			}
			case 3:
			{
				// Reads the string right to left. Digits build the current arc, and each '.' emits
				// that arc in base 128. The leftmost arc is finally added, times 40, to the second
				// arc's byte, so "1.2.840" writes 86 48, then 02, then 02+40 = 2A. A '.' with no
				// digits to its right throws.
				string text = (string)obj;
				int factor = 1;
				int value = 0;
				for (int i = java.lang.String.instancehelper_length(text) - 1; i >= 0; i--)
				{
					int ch = java.lang.String.instancehelper_charAt(text, i);
					if (ch == 46)
					{
						if (factor == 1)
						{
							throw new CL3Exception(-2147483645);
						}
						// factor is reused as the continuation bit: 0 for the arc's final byte,
						// which is written first, and 128 for every byte before it.
						factor = 0;
						do
						{
							if (--i2 >= 0)
							{
								barr[i2] = (byte)(value & 127 | factor);
							}
							value >>= 7;
							factor = 128;
						}
						while (value > 0);
						// value is already 0 after the shifts, so the next arc starts fresh.
						factor = 1;
					}
					else
					{
						if (ch < 48 || ch > 57)
						{
							throw new CL3Exception(-2147483645);
						}
						value += factor * (ch - 48);
						factor *= 10;
					}
				}
				if (i2 >= 0)
				{
					barr[i2] = (byte)(barr[i2] + value * 40);
				}
				return i2;
			}
			case 4:
			case 5:
			{
				string text = (string)obj;
				for (int i = java.lang.String.instancehelper_length(text) - 1; i >= 0; i--)
				{
					int ch = java.lang.String.instancehelper_charAt(text, i);
					// Mode 5 writes two bytes per char, while mode 4 keeps only the low byte.
					if (i1 == 5)
					{
						if (--i2 >= 0)
						{
							barr[i2] = (byte)(ch >> 8);
						}
					}
					if (--i2 >= 0)
					{
						barr[i2] = (byte)ch;
					}
				}
				return i2;
			}
			case 6:
			{
				string text = (string)obj;
				for (int i = java.lang.String.instancehelper_length(text) - 1; i >= 0; i--)
				{
					int ch = java.lang.String.instancehelper_charAt(text, i);
					// Writes UTF-8 in one to three bytes per char, so 'é' (0xE9) becomes C3 A9.
					if (ch <= 127)
					{
						if (--i2 >= 0)
						{
							barr[i2] = (byte)ch;
						}
					}
					else if (ch <= 2047)
					{
						i2 -= 2;
						if (i2 >= 0)
						{
							barr[i2] = (byte)(192 | ch >> 6);
							barr[i2 + 1] = (byte)(128 | (ch & 63));
						}
					}
					else if (ch <= 65535)
					{
						i2 -= 3;
						if (i2 >= 0)
						{
							barr[i2] = (byte)(224 | ch >> 12);
							barr[i2 + 1] = (byte)(128 | (ch >> 6 & 63));
							barr[i2 + 2] = (byte)(128 | (ch & 63));
						}
					}
				}
				return i2;
			}
			case 8:
			{
				// Writes bytes least significant first until the unsigned-shifted value reaches 0,
				// and top keeps bit 7 of the last byte written. A 0 byte is prepended for zero or
				// when that bit is set, so 200 → 00 C8, 0 → 00 and -1 → 00 FF FF FF FF.
				int value = ((java.lang.Integer)obj).intValue();
				int start = i2;
				int top = 0;
				while (value != 0)
				{
					if (--i2 >= 0)
					{
						barr[i2] = (byte)value;
					}
					top = value & 128;
					value = (int)((uint)value >> 8);
				}
				if (i2 == start || top != 0)
				{
					if (--i2 >= 0)
					{
						barr[i2] = 0;
					}
				}
				return i2;
			}
			default:
				return i2;
			}
		}

		public ASN1(byte[] barr, int i1, int i2) : base()
		{
			this.setData(barr, i1, i2);
		}

		/// <summary>
		/// Points the slot at a range of barr without copying it.
		/// </summary>
		public virtual void setData(byte[] barr, int i1, int i2)
		{
			this.data = barr;
			this.beg = i1;
			this.len = i2;
		}

		/// <summary>
		/// Returns the value of an ASCII hex digit in either case, or -1 for any other char.
		/// Callers catch bad tags because combining a -1 makes the tag negative.
		/// </summary>
		private static int hexDigit(int b)
		{
			int result;
			if (b >= 48 && b <= 57)
			{
				result = b - 48;
			}
			else if (b >= 65 && b <= 70)
			{
				result = b - 55;
			}
			else if (b >= 97 && b <= 102)
			{
				result = b - 87;
			}
			else
			{
				result = -1;
			}
			return result;
		}

		/// <summary>
		/// Reads the header of the element at offset, taking the tag as one byte, and returns the
		/// offset just past the element; contentStart[0], when given, receives the content start. A
		/// limit of 0 means the buffer end. A length byte below 128 is the length itself; 0x81 to
		/// 0xFF give the count of big-endian length bytes that follow, so 30 82 01 00 means 256
		/// content bytes from offset+4. The indefinite form 0x80 returns -1. Throws when the header
		/// or the content passes the limit.
		/// </summary>
		[Throws(new string[]
		{
			"com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3Exception"
		})]
		private static int rdLen(byte[] buffer, int offset, int limit, int[] contentStart)
		{
			if (limit == 0)
			{
				limit = buffer.Length;
			}
			offset += 2;
			if (offset > limit)
			{
				throw new CL3Exception(-2147483627);
			}
			int length = buffer[offset - 1];
			if (length == 128)
			{
				// Adding offset back on return turns this into -1, the indefinite marker, while
				// contentStart still receives the content start.
				length = -offset - 1;
			}
			if (length > 128)
			{
				int pos = offset;
				if ((offset += (length & 127)) > limit)
				{
					throw new CL3Exception(-2147483627);
				}
				length = 0;
				while (pos < offset)
				{
					// Stops before the next shift could overflow int.
					if (length > (int.MaxValue >> 8))
					{
						throw new CL3Exception(-2147483627);
					}
					length = (length << 8 | buffer[pos++]);
				}
			}
			if (length > limit - offset)
			{
				throw new CL3Exception(-2147483627);
			}
			if (contentStart != null)
			{
				contentStart[0] = offset;
			}
			return offset + length;
		}

		/// <summary>
		/// Handles pattern characters start through pos from right to left, one element per pass,
		/// and returns the lowest offset written. Read left to right, an element is: a tag as two
		/// hex digits, X (the slot's tag) or * (no header); the flags ?, @ and :; an optional slot
		/// [n] with + (the bytes already form a whole element), &amp; (encode obj) and a mode
		/// letter; and an optional (group) formatted recursively as its content.
		/// </summary>
		private static int format0(string pattern, int start, int pos, byte[] buffer, int offset, ASN1[] items)
		{
			while (pos >= start)
			{
				int group;
				int index = group = -1;
				int mode = 0;
				int tag = 0;
				int flags = 0;
				int ch = java.lang.String.instancehelper_charAt(pattern, pos);
				int groupEnd;
				// Finds the matching '(' by counting depth leftward; group and groupEnd then bound
				// the text inside.
				if (ch == 41)
				{
					groupEnd = pos - 1;
					int depth = 0;
					do
					{
						ch = java.lang.String.instancehelper_charAt(pattern, pos--);
						if (ch == 41)
						{
							depth++;
						}
						else if (ch == 40)
						{
							depth--;
						}
						if (pos <= start)
						{
							throw new CL3Exception(-2147483643);
						}
					}
					while (depth > 0);
					// pos now sits one left of '(', so pos+2 is the first character inside.
					group = pos + 2;
					ch = java.lang.String.instancehelper_charAt(pattern, pos);
				}
				else
				{
					groupEnd = -1;
				}
				// Reads the slot spec leftward: first the modifier letters, then the decimal index
				// from its lowest digit up, so [12] gives 2 and then 2+10*1.
				if (ch == 93)
				{
					while (pos >= start)
					{
						ch = java.lang.String.instancehelper_charAt(pattern, pos - 1);
						if (ch == 43)
						{
							flags |= 1;
						}
						else if (ch == 38)
						{
							flags |= 8;
						}
						else if (ch == 98)
						{
							mode = 2;
						}
						else if (ch == 106)
						{
							mode = 8;
						}
						else if (ch == 105)
						{
							mode = 1;
						}
						else if (ch == 111)
						{
							mode = 3;
						}
						else if (ch == 97)
						{
							mode = 4;
						}
						else if (ch == 119)
						{
							mode = 5;
						}
						else
						{
							if (ch != 117)
							{
								break;
							}
							mode = 6;
						}
						pos--;
					}
					int factor = 1;
					while (true)
					{
						pos--;
						if (pos < start)
						{
							break;
						}
						ch = java.lang.String.instancehelper_charAt(pattern, pos);
						if (ch < 48 || ch > 57)
						{
							break;
						}
						if (factor == 1)
						{
							index = 0;
						}
						index += factor * (ch - 48);
						factor *= 10;
					}
					if (pos <= start)
					{
						throw new CL3Exception(-2147483643);
					}
					if (ch != 91)
					{
						throw new CL3Exception(-2147483643);
					}
					pos--;
					ch = java.lang.String.instancehelper_charAt(pattern, pos);
				}
				// ? and @ are recorded, while ':' is passed over without affecting the output.
				while (true)
				{
					if (ch == 63)
					{
						flags |= 4;
					}
					else if (ch == 64)
					{
						flags |= 2;
					}
					else if (ch != 58)
					{
						break;
					}
					pos--;
					if (pos <= start)
					{
						throw new CL3Exception(-2147483643);
					}
					ch = java.lang.String.instancehelper_charAt(pattern, pos);
				}
				if (ch == 42)
				{
					if (index < 0)
					{
						throw new CL3Exception(-2147483643);
					}
					flags |= 16;
				}
				else if (ch == 88)
				{
					if (index < 0)
					{
						throw new CL3Exception(-2147483643);
					}
					// Writes the tag recorded by scan, or 0xFF when the slot is null.
					tag = ((items[index] != null) ? items[index].tag : -1);
				}
				else
				{
					if (pos <= start)
					{
						throw new CL3Exception(-2147483643);
					}
					// Reads the two hex digits right to left, low nibble first.
					int low = ASN1.hexDigit(ch);
					pos--;
					if ((tag = low | ASN1.hexDigit(java.lang.String.instancehelper_charAt(pattern, pos)) << 4) < 0)
					{
						throw new CL3Exception(-2147483643);
					}
				}
				do
				{
					pos--;
				}
				while (pos >= start && java.lang.String.instancehelper_charAt(pattern, pos) == ' ');
				// An optional element is dropped when its slot, the slot's data, or (with &) its
				// obj is null.
				if ((flags & 4) != 0)
				{
					if (index < 0 || items[index] == null || (((flags & 8) == 0) ? items[index].data : items[index].obj) == null)
					{
						continue;
					}
				}
				// length keeps the end offset, so the content size is known once the content is
				// written.
				int length = offset;
				if (group >= 0)
				{
					offset = ASN1.format0(pattern, group, groupEnd, buffer, offset, items);
				}
				else if (index >= 0)
				{
					ASN1 item = items[index];
					if ((flags & 8) != 0)
					{
						if (mode != 0)
						{
							item.mode = mode;
						}
						else if (item.mode == 0)
						{
							continue;
						}
						offset = item.encodeObject(buffer, offset);
					}
					else
					{
						if (item == null || item.data == null)
						{
							continue;
						}
						if ((flags & 1) != 0)
						{
							// With +, the length comes from the element header at beg, so a slot
							// can refer to a whole element without storing its size.
							item.len = ASN1.rdLen(item.data, item.beg, 0, null) - item.beg;
						}
						int newOffset = offset - item.len;
						offset = newOffset;
						// The copy is skipped when the bytes already sit at the target, as when
						// formatting into the same buffer that scan read.
						if (newOffset >= 0 && (buffer != item.data || offset != item.beg))
						{
							Array.Copy(item.data, item.beg, buffer, offset, item.len);
						}
					}
				}
				else
				{
					// A bare tag with no flags is written as one literal byte; with flags it
					// writes nothing.
					if (flags != 0)
					{
						continue;
					}
					if (--offset < 0)
					{
						continue;
					}
					buffer[offset] = (byte)tag;
					continue;
				}
				// With + the content is already a complete element, and with * it is written
				// without a header.
				if ((flags & 17) != 0)
				{
					continue;
				}
				length -= offset;
				// For the long form, length bytes go out least significant first and lengthTag
				// counts them up from 0x80, so a length of 300 gives 82 01 2C.
				if (length >= 128)
				{
					int lengthTag = 128;
					while (length > 0)
					{
						if (--offset >= 0)
						{
							buffer[offset] = (byte)length;
						}
						length >>= 8;
						lengthTag++;
					}
					length = lengthTag;
				}
				if (--offset >= 0)
				{
					buffer[offset] = (byte)length;
				}
				if (--offset >= 0)
				{
					buffer[offset] = (byte)tag;
				}
			}
			return offset;
		}

		public virtual int encodeObject(byte[] barr, int i)
		{
			return ASN1.encodeObject(this.mode, this.obj, barr, i);
		}

		/// <summary>
		/// Returns NUL past the end of the text, which scan0 treats as the end of the pattern.
		/// </summary>
		private static char getChar(string text, int index)
		{
			char result;
			if (index < java.lang.String.instancehelper_length(text))
			{
				result = java.lang.String.instancehelper_charAt(text, index);
			}
			else
			{
				result = '\0';
			}
			return result;
		}

		/// <summary>
		/// Walks the content of an indefinite-length element from contentStart[0] up to its 00 00
		/// end marker, counting depth to descend into nested indefinite elements. When dest is
		/// given, the content bytes of each definite element are copied there in order, which
		/// strips headers and markers; the method then returns the end of the copied bytes,
		/// otherwise the offset after the final marker. Either way, contentStart[0] ends at that
		/// offset.
		/// </summary>
		private static int scanIndefinite(byte[] dest, int destOffset, byte[] src, int[] contentStart, int limit)
		{
			int depth = 1;
			int pos = contentStart[0];
			while (depth > 0)
			{
				if (pos + 2 > limit)
				{
					throw new CL3Exception(-2147483627);
				}
				if (src[pos] == 0 && src[pos + 1] == 0)
				{
					depth--;
					pos += 2;
				}
				else if ((pos = ASN1.rdLen(src, pos, limit, contentStart)) < 0)
				{
					pos = contentStart[0];
					depth++;
				}
				else if (dest != null)
				{
					java.lang.System.arraycopy(src, contentStart[0], dest, destOffset, pos - contentStart[0]);
					destOffset += pos - contentStart[0];
				}
			}
			contentStart[0] = pos;
			if (dest != null)
			{
				return destOffset;
			}
			return pos;
		}

		/// <summary>
		/// Matches the pattern from pos against buffer from offset to end, one element per pass,
		/// until a NUL or ')' equal to terminator, and returns the pattern position after it. A tag
		/// is two hex digits, X (any tag) or * (the rest of the range). ? makes an element
		/// optional, @ allows indefinite length and : skips a whole element. [n] binds slot n,
		/// creating it when null, with + (keep the whole element), &amp; (decode into obj) and mode
		/// letters; (…) scans the content recursively.
		/// </summary>
		private static int scan0(char terminator, string pattern, int pos, byte[] buffer, int offset, int end, ASN1[] items, int[] contentStart)
		{
			int term = terminator;
			while (true)
			{
				int flags = 0;
				ASN1 item = null;
				int ch;
				do
				{
					ch = ASN1.getChar(pattern, pos++);
				}
				while (ch == ' ');
				if (ch == 0 || ch == 41)
				{
					if (ch != term)
					{
						throw new CL3Exception(-2147483643);
					}
					// Every byte of the range must be consumed.
					if (offset != end)
					{
						throw new CL3Exception(-2147483627);
					}
					return pos;
				}
				int tag;
				if (ch == 42)
				{
					tag = -2;
				}
				else if (ch == 88)
				{
					tag = -1;
				}
				else
				{
					int high = ASN1.hexDigit(ch) << 4;
					if ((tag = high | ASN1.hexDigit(ASN1.getChar(pattern, pos++))) < 0)
					{
						throw new CL3Exception(-2147483643);
					}
				}
				while (true)
				{
					ch = ASN1.getChar(pattern, pos++);
					if (ch == 63)
					{
						flags |= 4;
					}
					else if (ch == 64)
					{
						flags |= 2;
					}
					else
					{
						if (ch != 58)
						{
							break;
						}
						flags |= 32;
					}
				}
				if (ch == 91)
				{
					int index = 0;
					while (true)
					{
						ch = ASN1.getChar(pattern, pos++);
						if (ch < 48 || ch > 57)
						{
							break;
						}
						index = index * 10 + ch - 48;
					}
					if ((item = items[index]) == null)
					{
						item = new ASN1();
						items[index] = item;
					}
					items[index].data = buffer;
					while (true)
					{
						if (ch == 38)
						{
							flags |= 8;
						}
						else if (ch == 43)
						{
							flags |= 1;
						}
						else
						{
							if (ch == 93)
							{
								break;
							}
							if (ch == 98)
							{
								item.mode = 2;
							}
							else if (ch == 106)
							{
								item.mode = 8;
							}
							else if (ch == 105)
							{
								item.mode = 1;
							}
							else if (ch == 111)
							{
								item.mode = 3;
							}
							else if (ch == 97)
							{
								item.mode = 4;
							}
							else if (ch == 119)
							{
								item.mode = 5;
							}
							else if (ch == 117)
							{
								item.mode = 6;
							}
							else
							{
								if (ch != 115)
								{
									throw new CL3Exception(-2147483643);
								}
								item.mode = 7;
							}
						}
						ch = ASN1.getChar(pattern, pos++);
					}
					ch = ASN1.getChar(pattern, pos++);
				}
				// A * must close the pattern or group, and it takes all the bytes that are left.
				if (tag == -2)
				{
					if (ch != term)
					{
						throw new CL3Exception(-2147483643);
					}
					if (item != null)
					{
						item.beg = offset;
						item.len = end - offset;
					}
					return pos;
				}
				if (ch != 40)
				{
					pos--;
				}
				// A missing or mismatched element throws unless it is optional. An optional one
				// has its slot cleared so that format's ? drops it, its group text is skipped by
				// depth, and offset stays where it is.
				if ((end != 0 && offset + 1 > end) || (tag != -1 && tag != buffer[offset]))
				{
					if ((flags & 4) == 0)
					{
						throw new CL3Exception(-2147483627);
					}
					if (item != null)
					{
						item.data = null;
						item.beg = -1;
						item.len = -1;
						item.tag = -1;
					}
					if (ch != 40)
					{
						continue;
					}
					int depth = 0;
					while (depth >= 0)
					{
						ch = ASN1.getChar(pattern, pos++);
						if (ch == 41)
						{
							depth--;
						}
						else if (ch == 40)
						{
							depth++;
						}
						else if (ch == 0)
						{
							throw new CL3Exception(-2147483643);
						}
					}
					continue;
				}
				if (tag == -1)
				{
					tag = buffer[offset];
				}
				// An unflagged bare tag with no slot or group matches one byte, mirroring format's
				// literal byte.
				if ((flags & 38) == 0 && item == null && ch != 40)
				{
					offset++;
					continue;
				}
				int elementStart = offset;
				offset = ASN1.rdLen(buffer, offset, end, contentStart);
				if (offset < 0)
				{
					if ((flags & 2) == 0)
					{
						throw new CL3Exception(-2147483627);
					}
					if (ch != 40)
					{
						// The slot length excludes the closing 00 00.
						int contentBegin = contentStart[0];
						offset = ASN1.scanIndefinite(null, 0, buffer, contentStart, end);
						if (item != null)
						{
							item.tag = tag;
							item.beg = (((flags & 1) == 0) ? contentBegin : elementStart);
							item.len = offset - item.beg - 2;
						}
					}
					else
					{
						// The content is compacted in place at elementStart and the group scans
						// that compacted range, while offset resumes after the original element.
						int compactEnd = ASN1.scanIndefinite(buffer, elementStart, buffer, contentStart, end);
						if (item != null)
						{
							item.tag = tag;
							item.beg = elementStart;
							item.len = compactEnd - elementStart;
						}
						offset = contentStart[0];
						pos = ASN1.scan0(')', pattern, pos, buffer, elementStart, compactEnd, items, contentStart);
					}
				}
				else
				{
					if (offset > end)
					{
						throw new CL3Exception(-2147483627);
					}
					if (item != null)
					{
						item.tag = tag;
						if ((flags & 1) != 0)
						{
							item.beg = elementStart;
							item.len = offset - elementStart;
						}
						else
						{
							item.beg = contentStart[0];
							item.len = offset - contentStart[0];
						}
						if ((flags & 8) != 0 && item.mode != 0)
						{
							item.obj = item.decodeObject();
						}
					}
					if (ch == 40)
					{
						pos = ASN1.scan0(')', pattern, pos, buffer, contentStart[0], offset, items, contentStart);
					}
				}
			}
		}

		/// <summary>
		/// Resolves mode s by ASN.1 universal tag: 30 (BMPString) reads two-byte chars, 12
		/// (UTF8String) reads UTF-8, and any other tag reads one byte per char. The slot keeps the
		/// chosen mode.
		/// </summary>
		public virtual object decodeObject()
		{
			if (this.mode == 7)
			{
				if (this.tag == 30)
				{
					this.mode = 5;
				}
				else if (this.tag == 12)
				{
					this.mode = 6;
				}
				else
				{
					this.mode = 4;
				}
			}
			return ASN1.decodeObject(this.mode, this.data, this.beg, this.len);
		}

		/// <summary>
		/// Fills every entry with an empty slot, whereas scan creates slots only when they are
		/// bound.
		/// </summary>
		public static ASN1[] make(int i)
		{
			ASN1[] array = new ASN1[i];
			while (--i >= 0)
			{
				array[i] = new ASN1();
			}
			return array;
		}

		public ASN1(int i) : base()
		{
			this.mode = i;
		}

		/// <summary>
		/// Produces uppercase hex of i2 bytes from i1, or up to the array end when i2 is negative.
		/// </summary>
		public static string toHex(byte[] barr, int i1, int i2)
		{
			string digits = "0123456789ABCDEF";
			int end = (i2 >= 0) ? i2 + i1 : barr.Length;
			i2 = end;
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer(end * 2);
			while (i1 < i2)
			{
				stringBuffer.append(java.lang.String.instancehelper_charAt(digits, barr[i1] >> 4 & 15));
				stringBuffer.append(java.lang.String.instancehelper_charAt(digits, barr[i1++] & 15));
			}
			return stringBuffer.toString();
		}

		/// <summary>
		/// Counts consecutive definite-length elements in i2 bytes from i1 by hopping from element
		/// end to element end with rdLen.
		/// </summary>
		public static int cntElements(byte[] barr, int i1, int i2)
		{
			int count = 0;
			for (int end = i1 + i2; i1 < end; i1 = ASN1.rdLen(barr, i1, end, null))
			{
				count++;
			}
			return count;
		}

		/// <summary>
		/// Reads CL3.c and discards it, so CL3's static initialization runs before ASN1 is used.
		/// </summary>
		static ASN1()
		{
			_ = CL3.c;
		}
	}
}
