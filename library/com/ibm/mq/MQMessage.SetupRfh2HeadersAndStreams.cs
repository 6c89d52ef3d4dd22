namespace com.ibm.mq
{
	/// <summary>
	/// The class set-up of MQMessage, which none of its other files holds, and the streams that
	/// let java.io data and object streams read and write the message data.
	/// </summary>
	public partial class MQMessage
	{
		static MQMessage()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQMessage", "static", "SCCS id", sccsid);
			}
			EMPTY_BUFFER = global::java.nio.ByteBuffer.allocate(0);
			BIN2HEX = "0123456789ABCDEF".ToCharArray();
			UNLIMITED_EXPIRY = global::java.lang.Long.valueOf(-1L);
			// The JMS header and JMSX names a message property can be set and read under.
			SETTABLE_JMS_PROPERTY_NAMES = newSet(new string[] { "JMSCorrelationID", "JMSDeliveryMode", "JMSDestination", "JMSExpiration", "JMSMessageID", "JMSPriority", "JMSReplyTo", "JMSType", "JMSTimestamp", "JMSXAppID", "JMSXDeliveryCount", "JMSXGroupID", "JMSXGroupSeq", "JMSXUserID" });
			QUERY_ONLY_JMS_PROPERTY_NAMES = newSet(new string[0]);
			ALL_JMS_PROPERTY_NAMES = newSet(new string[0]);
			ALL_JMS_PROPERTY_NAMES.addAll(SETTABLE_JMS_PROPERTY_NAMES);
			ALL_JMS_PROPERTY_NAMES.addAll(QUERY_ONLY_JMS_PROPERTY_NAMES);
			// The jms folder elements that carry JMS header fields, by the field they carry.
			JMSPropertySynonyms = new global::java.util.HashMap();
			JMSPropertySynonyms.put("jms.Dst", "JMSDestination");
			JMSPropertySynonyms.put("jms.Exp", "JMSExpiration");
			JMSPropertySynonyms.put("jms.Pri", "JMSPriority");
			JMSPropertySynonyms.put("jms.Dlv", "JMSDeliveryMode");
			JMSPropertySynonyms.put("jms.Cid", "JMSCorrelationID");
			JMSPropertySynonyms.put("jms.Gid", "JMSXGroupID");
			JMSPropertySynonyms.put("jms.Seq", "JMSXGroupSeq");
			JMSPropertySynonyms.put("jms.Rto", "JMSReplyTo");
			JMSPropertySynonyms.put("jms.Tms", "JMSTimestamp");
			// The mcd folder elements that describe the body; they are not properties.
			TYPE_MCD_ELEMENTS = newSet(new string[] { "mcd.Msd", "mcd.Type", "mcd.Set", "mcd.Fmt" });
			PROPERTIES_FOLDER_NAMES = newSet(new string[] { "mcd", "jms", "usr", "mq", "mqps" });
			// Words of the message selector language, which no part of a name may be.
			RESERVED_SQL_PROPERTY_NAMES = newSet(new string[] { "NULL", "TRUE", "FALSE", "NOT", "AND", "OR", "BETWEEN", "LIKE", "IN", "IS", "ESCAPE" });
			// Message tree roots a name may not start with (Root.MQMD. names are let through).
			RESERVED_HIERARCHY_PROPERTY_NAME_PREFIXES = newSet(new string[] { "Root.", "Body." });
			ALLOWED_HIERARCHY_PROPERTY_NAMES = newSet(new string[0]);
			// Folders whose properties may not be put in nested groups.
			RESTRICTED_HIERARCHY_FOLDER_NAMES = newSet(new string[] { "mq", "jms", "mcd" });
		}

		private static global::java.util.Set newSet(string[] names)
		{
			global::java.util.HashSet set = new global::java.util.HashSet();
			for (int i = 0; i < names.Length; i++)
			{
				set.add(names[i]);
			}
			return set;
		}

		public virtual void setStringProperty(string name, string value)
		{
			setStringProperty(name, null, value);
		}

		public virtual void setDoubleProperty(string name, double value)
		{
			setDoubleProperty(name, null, value);
		}

		public virtual void setFloatProperty(string name, float value)
		{
			setFloatProperty(name, null, value);
		}

		/// <summary>
		/// Puts the named properties in front of the message data as an RFH2 header (version 2):
		/// the fixed part in the message's encoding, naming the encoding, character set and
		/// format of the data that follows, then one name/value folder a property folder (usr,
		/// jms, mcd, mq...) coded in UTF-8, e.g. &lt;usr&gt;&lt;colour&gt;red&lt;/colour&gt;&lt;size dt='i4'&gt;3&lt;/size&gt;&lt;/usr&gt;,
		/// each padded with blanks to a multiple of 4 bytes. The message's format becomes MQHRF2;
		/// performProcessingAfterPut puts back the format and data.
		/// </summary>
		private void writeRfh2Header()
		{
			global::java.util.TreeMap folders = new global::java.util.TreeMap();
			global::java.util.Iterator names = new global::java.util.TreeSet(properties.keySet()).iterator();
			while (names.hasNext())
			{
				string name = (string)names.next();
				string folder = getPropertyFolder(name);
				global::java.lang.StringBuilder content = (global::java.lang.StringBuilder)folders.get(folder);
				if (content == null)
				{
					content = new global::java.lang.StringBuilder();
					folders.put(folder, content);
				}
				string[] path = global::java.lang.String.instancehelper_split(global::java.lang.String.instancehelper_substring(name, global::java.lang.String.instancehelper_length(folder) + 1), "\\.");
				global::java.util.Vector values = (global::java.util.Vector)properties.get(name);
				for (int i = 0; values != null && i < values.size(); i++)
				{
					for (int j = 0; j < path.Length - 1; j++)
					{
						content.append('<').append(path[j]).append('>');
					}
					appendRfh2Element(content, path[path.Length - 1], values.elementAt(i));
					for (int j = path.Length - 2; j >= 0; j--)
					{
						content.append("</").append(path[j]).append('>');
					}
				}
			}
			global::java.io.ByteArrayOutputStream nameValues = new global::java.io.ByteArrayOutputStream();
			global::java.util.Iterator iterator = folders.keySet().iterator();
			while (iterator.hasNext())
			{
				string folder = (string)iterator.next();
				string text = new global::java.lang.StringBuilder().append('<').append(folder).append('>').append(folders.get(folder)).append("</").append(folder).append('>').toString();
				byte[] bytes = global::java.lang.String.instancehelper_getBytes(text, "UTF-8");
				int length = (bytes.Length + 3) / 4 * 4;
				writeRfh2Int(nameValues, length);
				nameValues.write(bytes, 0, bytes.Length);
				for (int k = bytes.Length; k < length; k++)
				{
					nameValues.write(' ');
				}
			}
			byte[] folderBytes = nameValues.toByteArray();
			global::java.io.ByteArrayOutputStream header = new global::java.io.ByteArrayOutputStream();
			header.write(global::java.lang.String.instancehelper_getBytes("RFH ", "US-ASCII"), 0, 4);
			writeRfh2Int(header, 2);
			writeRfh2Int(header, RFH2_FIXED_LENGTH + folderBytes.Length);
			writeRfh2Int(header, encoding);
			writeRfh2Int(header, characterSet);
			string dataFormat = ((format == null) ? "" : format) + "        ";
			header.write(global::java.lang.String.instancehelper_getBytes(global::java.lang.String.instancehelper_substring(dataFormat, 0, 8), "US-ASCII"), 0, 8);
			writeRfh2Int(header, 0);
			writeRfh2Int(header, 1208);
			header.write(folderBytes, 0, folderBytes.Length);
			int dataLength = dataBuffer.limit();
			byte[] data = new byte[dataLength];
			((global::java.nio.Buffer)dataBuffer).position(0);
			dataBuffer.get(data);
			header.write(data, 0, dataLength);
			byte[] all = header.toByteArray();
			dataBuffer = global::java.nio.ByteBuffer.allocate(all.Length);
			dataBuffer.put(all);
			((global::java.nio.Buffer)dataBuffer).position(0);
			format = "MQHRF2  ";
		}

		/// <summary>
		/// RFH2 length without its folders: StrucId, Version, StrucLength, Encoding,
		/// CodedCharSetId, Format, Flags, NameValueCCSID.
		/// </summary>
		private const int RFH2_FIXED_LENGTH = 36;

		/// <summary>
		/// Integers go in reversed (little-endian) byte order when the message's integer encoding
		/// says so, else in normal order.
		/// </summary>
		private void writeRfh2Int(global::java.io.ByteArrayOutputStream stream, int value)
		{
			bool reversed = (encoding & 15) == 2;
			for (int i = 0; i < 4; i++)
			{
				int shift = reversed ? (8 * i) : (24 - 8 * i);
				stream.write((value >> shift) & 0xFF);
			}
		}

		/// <summary>
		/// One element with its value as text and its data type: none for a string, i1/i2/i4/i8,
		/// r4/r8, boolean, bin.hex for bytes, and xsi:nil for a null value.
		/// </summary>
		private void appendRfh2Element(global::java.lang.StringBuilder content, string name, object value)
		{
			content.append('<').append(name);
			string text;
			if (value == null)
			{
				content.append(" xsi:nil='true'/>");
				return;
			}
			if (value is string)
			{
				text = (string)value;
			}
			else if (value is byte[])
			{
				byte[] bytes = (byte[])value;
				global::java.lang.StringBuffer hex = new global::java.lang.StringBuffer();
				for (int i = 0; i < bytes.Length; i++)
				{
					hex.append(BIN2HEX[(bytes[i] >> 4) & 15]).append(BIN2HEX[bytes[i] & 15]);
				}
				content.append(" dt='bin.hex'");
				text = hex.toString();
			}
			else
			{
				string dt = (value is global::java.lang.Integer) ? "i4" : (value is global::java.lang.Long) ? "i8" : (value is global::java.lang.Short) ? "i2" : (value is global::java.lang.Byte) ? "i1" : (value is global::java.lang.Boolean) ? "boolean" : (value is global::java.lang.Float) ? "r4" : (value is global::java.lang.Double) ? "r8" : null;
				if (dt != null)
				{
					content.append(" dt='").append(dt).append('\'');
				}
				text = global::java.lang.Object.instancehelper_toString(value);
			}
			content.append('>');
			for (int i = 0; i < text.Length; i++)
			{
				char c = text[i];
				switch (c)
				{
					case '&':
						content.append("&amp;");
						break;
					case '<':
						content.append("&lt;");
						break;
					case '>':
						content.append("&gt;");
						break;
					case '"':
						content.append("&quot;");
						break;
					case '\'':
						content.append("&apos;");
						break;
					default:
						content.append(c);
						break;
				}
			}
			content.append("</").append(name).append('>');
		}

		/// <summary>
		/// Reads the named properties out of the RFH2 headers at the start of a message got in
		/// format MQHRF2 (headers chained one after another by their format), each folder's
		/// elements becoming properties named folder.element (nested groups joined by dots) with
		/// the type their dt attribute gives. If the headers are to be removed after the get,
		/// the data then starts after them and the message takes the format, encoding and
		/// character set of what follows them.
		/// </summary>
		private void readRfh2Headers()
		{
			int offset = 0;
			int dataEncoding = encoding;
			int dataCharacterSet = characterSet;
			string dataFormat = format;
			int limit = dataBuffer.limit();
			byte[] data = new byte[limit];
			((global::java.nio.Buffer)dataBuffer).position(0);
			dataBuffer.get(data);
			while (global::java.lang.String.instancehelper_equals(dataFormat, "MQHRF2  ") && limit - offset >= RFH2_FIXED_LENGTH && global::java.lang.String.instancehelper_equals(global::java.lang.String.newhelper(data, offset, 4), "RFH "))
			{
				int strucLength = readRfh2Int(data, offset + 8, dataEncoding);
				int nextEncoding = readRfh2Int(data, offset + 12, dataEncoding);
				int nextCharacterSet = readRfh2Int(data, offset + 16, dataEncoding);
				string nextFormat = global::java.lang.String.newhelper(data, offset + 20, 8);
				int nameValueCcsid = readRfh2Int(data, offset + 32, dataEncoding);
				if (strucLength < RFH2_FIXED_LENGTH || offset + strucLength > limit)
				{
					break;
				}
				string charset = (nameValueCcsid == 1208) ? "UTF-8" : getCharacterSetString(nameValueCcsid);
				int position = offset + RFH2_FIXED_LENGTH;
				while (position + 4 <= offset + strucLength)
				{
					int length = readRfh2Int(data, position, dataEncoding);
					position += 4;
					if (length < 0 || position + length > offset + strucLength)
					{
						break;
					}
					byte[] folderBytes = new byte[length];
					global::System.Array.Copy(data, position, folderBytes, 0, length);
					parseRfh2Elements(global::java.lang.String.instancehelper_trim(global::java.lang.String.newhelper(folderBytes, charset)), 0, "");
					position += length;
				}
				offset += strucLength;
				dataEncoding = nextEncoding;
				dataCharacterSet = nextCharacterSet;
				dataFormat = nextFormat;
			}
			if (offset > 0 && removeRfh2PropertyHeaders)
			{
				dataBuffer = global::java.nio.ByteBuffer.allocate(limit - offset);
				dataBuffer.put(data, offset, limit - offset);
				encoding = dataEncoding;
				characterSet = dataCharacterSet;
				format = dataFormat;
			}
			((global::java.nio.Buffer)dataBuffer).position(0);
		}

		private static int readRfh2Int(byte[] data, int offset, int intEncoding)
		{
			bool reversed = (intEncoding & 15) == 2;
			int value = 0;
			for (int i = 0; i < 4; i++)
			{
				int b = data[offset + (reversed ? (3 - i) : i)] & 0xFF;
				value = (value << 8) | b;
			}
			return value;
		}

		/// <summary>
		/// Parses the elements from pos up to a closing tag or the end, storing each element that
		/// holds a value as the property prefix + its name; returns where it stopped.
		/// </summary>
		private int parseRfh2Elements(string xml, int pos, string prefix)
		{
			while (true)
			{
				while (pos < xml.Length && char.IsWhiteSpace(xml[pos]))
				{
					pos++;
				}
				if (pos >= xml.Length || xml[pos] != '<' || (pos + 1 < xml.Length && xml[pos + 1] == '/'))
				{
					return pos;
				}
				int nameEnd = pos + 1;
				while (nameEnd < xml.Length && !char.IsWhiteSpace(xml[nameEnd]) && xml[nameEnd] != '>' && xml[nameEnd] != '/')
				{
					nameEnd++;
				}
				string name = xml.Substring(pos + 1, nameEnd - pos - 1);
				int tagEnd = xml.IndexOf('>', nameEnd);
				if (tagEnd < 0)
				{
					return xml.Length;
				}
				string attributes = xml.Substring(nameEnd, tagEnd - nameEnd);
				string dt = rfh2Attribute(attributes, "dt");
				if (attributes.EndsWith("/"))
				{
					storeRfh2Property(prefix + name, global::java.lang.String.instancehelper_equals("true", rfh2Attribute(attributes, "xsi:nil")) ? null : "", dt);
					pos = tagEnd + 1;
					continue;
				}
				int next = xml.IndexOf('<', tagEnd + 1);
				if (next < 0)
				{
					return xml.Length;
				}
				string text = xml.Substring(tagEnd + 1, next - tagEnd - 1);
				if (next + 1 < xml.Length && xml[next + 1] != '/' && text.Trim().Length == 0)
				{
					pos = parseRfh2Elements(xml, next, prefix + name + ".");
				}
				else
				{
					storeRfh2Property(prefix + name, global::java.lang.String.instancehelper_equals("true", rfh2Attribute(attributes, "xsi:nil")) ? null : decodeRfh2Text(text), dt);
					pos = next;
				}
				int close = xml.IndexOf('>', pos);
				pos = (close < 0) ? xml.Length : (close + 1);
			}
		}

		private static string rfh2Attribute(string attributes, string name)
		{
			int index = attributes.IndexOf(name + "=");
			if (index < 0 || index + name.Length + 2 > attributes.Length)
			{
				return null;
			}
			char quote = attributes[index + name.Length + 1];
			int end = attributes.IndexOf(quote, index + name.Length + 2);
			return (end < 0) ? null : attributes.Substring(index + name.Length + 2, end - index - name.Length - 2);
		}

		private static string decodeRfh2Text(string text)
		{
			text = System.Text.RegularExpressions.Regex.Replace(text, "&#x([0-9a-fA-F]+);", m => char.ConvertFromUtf32(System.Convert.ToInt32(m.Groups[1].Value, 16)));
			return text.Replace("&lt;", "<").Replace("&gt;", ">").Replace("&quot;", "\"").Replace("&apos;", "'").Replace("&amp;", "&");
		}

		/// <summary>
		/// The property's value in the type its dt attribute names (a string without one). Names
		/// with no folder are not properties (the folder element itself).
		/// </summary>
		private void storeRfh2Property(string name, string text, string dt)
		{
			if (name.IndexOf('.') < 0)
			{
				return;
			}
			object value = text;
			if (text != null && dt != null)
			{
				switch (dt)
				{
					case "i1":
						value = global::java.lang.Byte.valueOf(global::java.lang.Byte.parseByte(text));
						break;
					case "i2":
						value = global::java.lang.Short.valueOf(text);
						break;
					case "i4":
					case "int":
						value = global::java.lang.Integer.valueOf(global::java.lang.Integer.parseInt(text));
						break;
					case "i8":
						value = global::java.lang.Long.valueOf(text);
						break;
					case "r4":
						value = global::java.lang.Float.valueOf(text);
						break;
					case "r8":
						value = global::java.lang.Double.valueOf(text);
						break;
					case "boolean":
						value = global::java.lang.Boolean.valueOf(global::java.lang.String.instancehelper_equals(text, "1") || global::java.lang.Boolean.parseBoolean(text));
						break;
					case "bin.hex":
						value = hexToBin(text, 0);
						break;
				}
			}
			global::java.util.Vector values = (global::java.util.Vector)properties.get(name);
			if (values == null)
			{
				values = new global::java.util.Vector();
				properties.put(name, values);
			}
			values.addElement(value);
		}

		/// <summary>
		/// Reads the message data from the current position; -1 at its end.
		/// </summary>
		internal sealed class MQMessageInputStream : global::java.io.InputStream
		{
			private MQMessage message;

			internal MQMessageInputStream(MQMessage outer, MQMessage message)
			{
				this.message = message;
			}

			public override int read()
			{
				if (message.getDataLength() <= 0)
				{
					return -1;
				}
				return message.readUnsignedByte();
			}

			public override int read(byte[] b, int off, int len)
			{
				int available = message.getDataLength();
				if (len == 0)
				{
					return 0;
				}
				if (available <= 0)
				{
					return -1;
				}
				int count = System.Math.Min(len, available);
				message.readFully(b, off, count);
				return count;
			}

			public override int available()
			{
				return message.getDataLength();
			}
		}

		/// <summary>
		/// Writes into the message data at the current position.
		/// </summary>
		internal sealed class MQMessageOutputStream : global::java.io.OutputStream
		{
			private MQMessage message;

			internal MQMessageOutputStream(MQMessage outer, MQMessage message)
			{
				this.message = message;
			}

			public override void write(int b)
			{
				message.write(b);
			}

			public override void write(byte[] b, int off, int len)
			{
				message.write(b, off, len);
			}
		}
	}
}
