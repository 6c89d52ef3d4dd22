/*
 * Holds the fixed 32-byte common header fields (structure id, version, length, encoding, coded
 * character set id, format, flags) and copies them to and from byte buffers through the
 * environment's JmqiDC reader and writer. The format field is kept in two forms, an 8-character
 * string and an 8-byte long, each with its own validity flag. Setters mark one form valid and the
 * other stale, and getFormat and getFormatLong convert lazily and cache what they build. The long
 * form remembers the codepage it was read or set in, so it can later be decoded back to text.
 * Reads and writes return the offset just past the header, so callers can place further structures
 * after it in the same buffer.
 */
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using java.io;
using java.lang;

namespace com.ibm.mq.jmqi
{
	public class MQHeader : AbstractMqiStructure
	{
		static MQHeader()
		{
			AbstractMqiStructure.xk();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data("com.ibm.mq.jmqi.MQHeader", "static", "SCCS id", sccsid2);
		}

		public static void NoOp()
		{
		}

		/// <summary>
		/// Turns an 8-byte format value back into text by splitting it into bytes, most significant
		/// first, and decoding them in the codepage's charset.
		/// </summary>
		private static string convertFormatToString(JmqiEnvironment env, com.ibm.mq.jmqi.system.JmqiCodepage cp, long format)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQHeader", "convertFormatToString(JmqiEnvironment,JmqiCodepage,long)", new object[]
				{
					env,
					cp,
					Long.valueOf(format)
				});
			}
			string obj;
			// For codepage id 1208, the two known constants map straight to their padded
			// 8-character strings without building a byte array or decoding.
			if (cp.ccsid == 1208 && format == 5571325835654209568L)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					Trace.exit("com.ibm.mq.jmqi.MQHeader", "convertFormatToString(JmqiEnvironment,JmqiCodepage,long)", (object)"MQSTR   ", 1);
				obj = "MQSTR   ";
			}
			else if (cp.ccsid == 1208 && format == 5571313732236222496L)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					Trace.exit("com.ibm.mq.jmqi.MQHeader", "convertFormatToString(JmqiEnvironment,JmqiCodepage,long)", (object)"MQHRF2  ", 2);
				obj = "MQHRF2  ";
			}
			else
			{
				// Byte 0 takes the top 8 bits, so the bytes come out in the same big-endian order
				// that convertFormatToLong packs them in.
				byte[] array = new byte[8];
				array[0] = (byte)((format >> 56 & 255L));
				array[1] = (byte)((format >> 48 & 255L));
				array[2] = (byte)((format >> 40 & 255L));
				array[3] = (byte)((format >> 32 & 255L));
				array[4] = (byte)((format >> 24 & 255L));
				array[5] = (byte)((format >> 16 & 255L));
				array[6] = (byte)((format >> 8 & 255L));
				array[7] = (byte)(format & 255L);
				string text;
				try
				{
					text = java.lang.String.newhelper(array, cp.charset.toString());
				}
				catch (UnsupportedEncodingException t)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						Trace.catchBlock("com.ibm.mq.jmqi.MQHeader", "convertFormatToString(JmqiEnvironment,JmqiCodepage,long)", t);
					// If the charset name is not supported, the bytes are decoded without a
					// charset name instead, so the method still returns a string.
					text = java.lang.String.newhelper(array);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					Trace.exit("com.ibm.mq.jmqi.MQHeader", "convertFormatToString(JmqiEnvironment,JmqiCodepage,long)", (object)text, 3);
				obj = text;
			}
			return obj;
		}

		/// <summary>
		/// Packs a format string into a long by encoding it in the codepage's charset and folding
		/// the first 8 bytes in big-endian order; readFromBuffer and writeToBuffer handle this long
		/// as 8 raw bytes.
		/// </summary>
		public static long convertFormatToLong(JmqiEnvironment env, com.ibm.mq.jmqi.system.JmqiCodepage cp, string format)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.MQHeader", "convertFormatToLong(JmqiEnvironment,JmqiCodepage,String)", new object[]
				{
					env,
					cp,
					format
				});
			}
			long num;
			// Mirror of the shortcut in convertFormatToString: for codepage id 1208, these two
			// exact strings map to their constants with no encoding step.
			if (cp.ccsid == 1208 && format.Equals("MQHRF2  "))
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					Trace.exit("com.ibm.mq.jmqi.MQHeader", "convertFormatToLong(JmqiEnvironment,JmqiCodepage,String)", Long.valueOf(5571313732236222496L), 1);
				num = 5571313732236222496L;
			}
			else
			{
				if (cp.ccsid == 1208 && format.Equals("MQSTR   "))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						Trace.exit("com.ibm.mq.jmqi.MQHeader", "convertFormatToLong(JmqiEnvironment,JmqiCodepage,String)", Long.valueOf(5571325835654209568L), 2);
					num = 5571325835654209568L;
				}
				else
				{
					long num2 = 0L;
					// Strings shorter than 8 characters go through JmqiTools.left with a length of
					// 8 before encoding; only the first 8 encoded bytes are used.
					if (format.Length < 8)
						format = com.ibm.mq.jmqi.@internal.JmqiTools.left(format, 8);
					byte[] array;
					try
					{
						string name = cp.charset.toString();
						array = java.lang.String.instancehelper_getBytes(format, name);
					}
					catch (UnsupportedEncodingException t)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							Trace.catchBlock("com.ibm.mq.jmqi.MQHeader", "convertFormatToLong(JmqiEnvironment,JmqiCodepage,String)", t);
						// On an unsupported charset name the string is encoded without a charset
						// name, so the result is still produced.
						array = java.lang.String.instancehelper_getBytes(format);
					}
					// Each pass shifts the running value left one byte and adds the next byte as
					// an unsigned value.
					for (int i = 0; i < 8; i++)
					{
						num2 <<= 8;
						// Bytes at or above 0x80 come out negative after the sbyte cast, so 256 is
						// added back; for example 0xC1 gives -63, then 193.
						long num3 = (sbyte)array[i];
						if (num3 < 0L)
						{
							num3 += 256L;
						}
						num2 += num3;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						Trace.exit("com.ibm.mq.jmqi.MQHeader", "convertFormatToLong(JmqiEnvironment,JmqiCodepage,String)", Long.valueOf(num2), 3);
					num = num2;
				}
			}
			return num;
		}

		/// <summary>
		/// Reads the header from buffer starting at offset and returns the offset just past it.
		/// With readFully false the strucId, version and flags fields are skipped and keep their
		/// current values, but the offset still advances over them, so the result is always offset
		/// + 32 (offset 100 returns 132).
		/// </summary>
		public virtual int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls, bool readFully)
		{
			int num = swap ? 1 : 0;
			int num2 = readFully ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls,boolean)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(num != 0),
					cp,
					tls,
					java.lang.Boolean.valueOf(num2 != 0)
				});
			}
			int num3 = offset;
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
			if (num2 != 0)
			{
				this.strucId = dc.readMQField(buffer, num3, 4, cp, tls);
				num3 += 4;
				this.version = dc.readI32(buffer, num3, num != 0);
				num3 += 4;
			}
			else
			{
				// Steps over the 4-byte strucId and 4-byte version without reading them.
				num3 += 8;
			}
			this.strucLength = dc.readI32(buffer, num3, num != 0);
			num3 += 4;
			this.encoding = dc.readI32(buffer, num3, num != 0);
			num3 += 4;
			this.codedCharSetId = dc.readI32(buffer, num3, num != 0);
			num3 += 4;
			// The format is read with swap forced to false, because it holds character bytes
			// rather than a number and must keep the byte order convertFormatToLong uses.
			this.formatLong = dc.readI64(buffer, num3, false);
			// The new long is now the only valid form of the format. Its codepage is recorded so
			// that a later getFormat decodes it with the same charset.
			this.formatStringIsValid = false;
			this.formatLongIsValid = true;
			this.formatLongCp = cp;
			num3 += 8;
			if (num2 != 0)
				this.flags = dc.readI32(buffer, num3, num != 0);
			// The 4 bytes of flags are counted even when they are not read, so the returned offset
			// is the same in both modes.
			num3 += 4;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls,boolean)", Integer.valueOf(num3));
			return num3;
		}

		public virtual int getStrucLength()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "getStrucLength()", "getter", Integer.valueOf(strucLength));
			return this.strucLength;
		}

		public virtual int getEncoding()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "getEncoding()", "getter", Integer.valueOf(encoding));
			return this.encoding;
		}

		public virtual int getCodedCharSetId()
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "getCodedCharSetId()", "getter", Integer.valueOf(codedCharSetId));
			return this.codedCharSetId;
		}

		/// <summary>
		/// Returns the format as text. If only the long form is valid, it is decoded once with its
		/// recorded codepage and cached. If neither form is valid, eight spaces are cached and
		/// returned.
		/// </summary>
		public virtual string getFormat()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "getFormat()");
			string text = this.formatString;
			if (!this.formatStringIsValid)
			{
				if (this.formatLongIsValid)
				{
					string text2;
					this.formatString = (text2 = convertFormatToString(env, formatLongCp, formatLong));
					text2 = (text = text2);
					this.formatStringIsValid = true;
				}
				else
				{
					string text2 = "        ";
					this.formatString = text2;
					text = text2;
					this.formatStringIsValid = true;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "getFormat()", text);
			return text;
		}

		/// <summary>
		/// Returns the format as a long. The string is encoded with the given codepage only when
		/// the long is stale and the string is valid. An already valid long is returned as it is,
		/// even if cp differs from the codepage it was built in.
		/// </summary>
		public virtual long getFormatLong(com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "getFormatLong(JmqiCodepage)", new object[]
				{
					cp
				});
			}
			long num = this.formatLong;
			if (!this.formatLongIsValid && this.formatStringIsValid)
			{
				// The codepage used for encoding is recorded so that getFormat can later decode
				// the long consistently.
				this.formatLongCp = cp;
				long num2;
				this.formatLong = (num2 = convertFormatToLong(env, cp, formatString));
				num = num2;
				this.formatLongIsValid = true;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "getFormatLong(JmqiCodepage)", Long.valueOf(num));
			return num;
		}

		/// <summary>
		/// Stores the text form and marks the long stale, so the next getFormatLong or
		/// writeToBuffer encodes it again with the codepage it is given.
		/// </summary>
		public virtual void setFormat(string format)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "setFormat(String)", new object[]
				{
					format
				});
			}
			this.formatString = format;
			this.formatStringIsValid = true;
			this.formatLongIsValid = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "setFormat(String)");
		}

		/// <summary>
		/// Stores the long form along with its codepage and marks the string stale, so getFormat
		/// decodes it again on next use.
		/// </summary>
		public virtual void setFormatLong(com.ibm.mq.jmqi.system.JmqiCodepage cp, long formatLong)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "setFormatLong(JmqiCodepage,long)", new object[]
				{
					cp,
					Long.valueOf(formatLong)
				});
			}
			this.formatLong = formatLong;
			this.formatLongCp = cp;
			this.formatLongIsValid = true;
			this.formatStringIsValid = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "setFormatLong(JmqiCodepage,long)");
		}

		public virtual void setEncoding(int encoding)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "setEncoding(int)", "setter", Integer.valueOf(encoding));
			this.encoding = encoding;
		}

		public virtual void setCodedCharSetId(int codedCharSetId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "setCodedCharSetId(int)", "setter", Integer.valueOf(codedCharSetId));
			this.codedCharSetId = codedCharSetId;
		}

		/// <summary>
		/// Base-class entry point; it always reads the full header by passing readFully as true.
		/// </summary>
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			int num = swap ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(num != 0),
					cp,
					tls
				});
			}
			int num2 = this.readFromBuffer(buffer, offset, ptrSize, num != 0, cp, tls, true);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num2));
			return num2;
		}

		/// <summary>
		/// The size does not depend on the pointer size or the codepage, because getSize always
		/// returns 32.
		/// </summary>
		public override int getRequiredBufferSize(int ptrSize, com.ibm.mq.jmqi.system.JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "getRequiredBufferSize(int,JmqiCodepage)", new object[]
				{
					Integer.valueOf(ptrSize),
					cp
				});
			}
			int size = MQHeader.getSize(env, ptrSize);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "getRequiredBufferSize(int,JmqiCodepage)", Integer.valueOf(size));
			return size;
		}

		/// <summary>
		/// Writes all seven fields in the same order and widths that readFromBuffer reads, and
		/// returns offset + 32.
		/// </summary>
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			int num = swap ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(num != 0),
					cp,
					tls
				});
			}
			int num2 = offset;
			com.ibm.mq.jmqi.@internal.JmqiDC dc = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
			dc.writeMQField(strucId, buffer, num2, 4, cp, tls);
			num2 += 4;
			dc.writeI32(version, buffer, num2, num != 0);
			num2 += 4;
			dc.writeI32(strucLength, buffer, num2, num != 0);
			num2 += 4;
			dc.writeI32(encoding, buffer, num2, num != 0);
			num2 += 4;
			dc.writeI32(codedCharSetId, buffer, num2, num != 0);
			num2 += 4;
			// This may encode and cache the string form with cp. The long is then written with
			// swap false, which matches how readFromBuffer reads it.
			long formatLong = getFormatLong(cp);
			dc.writeI64(formatLong, buffer, num2, false);
			num2 += 8;
			dc.writeI32(flags, buffer, num2, num != 0);
			num2 += 4;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num2));
			return num2;
		}

		/// <summary>
		/// A new header starts with its string format set to eight spaces and marked valid, and its
		/// long format marked stale. The first getFormatLong therefore encodes the spaces, while
		/// getFormat needs no conversion.
		/// </summary>
		protected internal MQHeader(JmqiEnvironment env) : base(env)
		{
			this.encoding = 273;
			this.codedCharSetId = 0;
			this.formatStringIsValid = true;
			this.formatString = "        ";
			this.formatLongIsValid = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQHeader", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.MQHeader", "<init>(JmqiEnvironment)");
		}

		public override int getVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "getVersion()", "getter", Integer.valueOf(version));
			return this.version;
		}

		public override void setVersion(int version)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "setVersion(int)", "setter", Integer.valueOf(version));
			this.version = version;
		}

		public virtual void setStrucLength(int strucLength)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "setStrucLength(int)", "setter", Integer.valueOf(strucLength));
			this.strucLength = strucLength;
		}

		public virtual int getFlags()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "getFlags()", "getter", Integer.valueOf(flags));
			return this.flags;
		}

		public virtual void setFlags(int flags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "setFlags(int)", "setter", Integer.valueOf(flags));
			this.flags = flags;
		}

		public virtual void setStrucId(string strucId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "setStrucId(String)", "setter", strucId);
			this.strucId = strucId;
		}

		/// <summary>
		/// 32 is the sum of the field sizes: five 4-byte fields, 8 bytes of format and 4 bytes of
		/// flags.
		/// </summary>
		public static int getSize(JmqiEnvironment env, int ptrsize)
		{
			return 32;
		}

		public virtual string getStrucId()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				Trace.data(this, "com.ibm.mq.jmqi.MQHeader", "getStrucId()", "getter", strucId);
			return this.strucId;
		}

		/// <summary>
		/// Calling getFormat here can decode the long and cache the string, so formatting a header
		/// can change its cached state.
		/// </summary>
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			fmt.add("strucId", this.strucId);
			fmt.add("version", this.version);
			fmt.add("strucLength", this.strucLength);
			fmt.add("encoding", this.encoding);
			fmt.add("codedCharSetId", this.codedCharSetId);
			fmt.add("format", getFormat());
			fmt.add("flags", this.flags);
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/MQHeader.java";

		private const int SIZEOF_STRUCID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_STRUCLENGTH = 4;

		private const int SIZEOF_ENCODING = 4;

		private const int SIZEOF_CODEDCHARSETID = 4;

		private const int SIZEOF_FORMAT = 8;

		private const int SIZEOF_FLAGS = 4;

		/// <summary>
		/// Format longs used only by the shortcut branches of the two conversion methods.
		/// </summary>
		private const long MQRFH2_ASCII = 5571313732236222496L;

		private const long MQSTR_ASCII = 5571325835654209568L;

		private string strucId;

		private int version;

		private int strucLength;

		private int encoding;

		private int codedCharSetId;

		private int flags;

		/// <summary>
		/// True when formatString holds the current format. At least one of the two flags is set
		/// after the constructor or any setter.
		/// </summary>
		private bool formatStringIsValid;

		private string formatString;

		/// <summary>
		/// True when formatLong holds the current format. Its meaning depends on formatLongCp.
		/// </summary>
		private bool formatLongIsValid;

		private long formatLong;

		/// <summary>
		/// The codepage formatLong was read or encoded in; getFormat decodes with it rather than
		/// with any codepage a caller passes later.
		/// </summary>
		private com.ibm.mq.jmqi.system.JmqiCodepage formatLongCp;
	}
}
