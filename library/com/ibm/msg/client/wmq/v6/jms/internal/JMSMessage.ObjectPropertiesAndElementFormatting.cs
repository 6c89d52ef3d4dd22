/*
 * Sets and reads a message's object properties, renders values as XML-style elements with a type
 * attribute, and parses such elements back into boxed values. The object form of formatElement
 * picks a dt type name from the value's class and sends strings and chars through backReference
 * for entity escaping. deformatElement maps the same type names back to values, using expandRefs
 * and hexToBin as the inverse steps. Destination and reply-to are each held as an object and as a
 * cached URI string: the getters derive the string from the object once, and
 * _setJMSReplyToAsString stores only the string together with the MQSession it was given, kept in
 * destinationFactory. Most methods wrap their work in trace entry, exit and throwing calls that
 * run only when tracing is on.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : global::java.lang.Object, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, com.ibm.msg.client.provider.ProviderMessage, global::System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Validates in a fixed order before storing the property: a read-only message fails first,
		/// then a null or blank name, then a name isSettablePropertyName rejects, then an
		/// unsupported value type. Accepted values are byte[], String, any Number, Boolean and
		/// null, so a null value is stored under the name rather than refused. A Character, for
		/// example, fails with "Invalid Object type".
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {186, 181, 103, 254, 69, 105, 103, 103, 178, 199, 112, 114, 103, 103, 178, 231, 
69, 105, 109, 103, 178, 167, 168, 110, 162, 155, 107, 103, 178, 135, 
174, 103, 178})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setObjectProperty(string name, object value)
		{
			bool verbose = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setObjectProperty(String,Object)", new object[2]
				{
					name,
					value
				});
			}
			// The read-only check comes before any name check, so a read-only message reports
			// not-writeable even when the name is also invalid.
			if (propertiesReadOnly == verbose)
			{
				javax.jms.JMSException ex = newMessageNotWriteableException();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setObjectProperty(String,Object)", ex, 1);
				}
				throw ex;
			}
			// Trimming makes a name of only spaces count as blank. This case throws
			// IllegalArgumentException rather than a JMSException, and the error text is built
			// from the untrimmed name.
			if (name == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(name)) == 0)
			{
				String s = jmsStrings.getErrorMessage(1020, name);
				global::java.lang.IllegalArgumentException ex2 = new global::java.lang.IllegalArgumentException(s);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setObjectProperty(String,Object)", ex2, 2);
				}
				throw ex2;
			}
			if (!isSettablePropertyName(name))
			{
				javax.jms.JMSException ex = newMessageFormatException(1020, name);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setObjectProperty(String,Object)", ex, 3);
				}
				throw ex;
			}
			// byte[] is tested on its own because it is neither a String, a Number nor a Boolean
			// and would otherwise fail the type check below. Both branches store the value the
			// same way.
			if (value is byte[])
			{
				properties.put(name, value);
			}
			else
			{
				if (!(value is string) && !(value is global::java.lang.Number) && !(value is global::java.lang.Boolean) && value != null)
				{
					global::javax.jms.MessageFormatException ex3 = new global::javax.jms.MessageFormatException("Invalid Object type");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setObjectProperty(String,Object)", ex3, 4);
					}
					throw ex3;
				}
				properties.put(name, value);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setObjectProperty(String,Object)");
			}
		}

		/// <summary>
		/// Lazily derives the string from destination.toURI() and caches it in destinationString.
		/// Once destinationString is non-null it is returned as is and toURI is not called again.
		/// If destination is null, whatever string is already held is returned, which may be null.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {191, 153, 112, 177, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getJMSDestinationAsString()
		{
			if (destinationString == null && destination != null)
			{
				destinationString = destination.toURI();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSDestinationAsString()", "getter", destinationString);
			}
			return destinationString;
		}

		/// <summary>
		/// Appends one element named s to data: the open tag with a dt attribute chosen by the
		/// value's class, the value text, then the close tag. For example, name "p" with Integer 5
		/// gives &lt;p dt='i4'&gt;5&lt;/p&gt;, Boolean true gives &lt;p
		/// dt='boolean'&gt;1&lt;/p&gt;, and null gives &lt;p xsi:nil='true'&gt;&lt;/p&gt;. The
		/// element name itself is not escaped. skip is set to 1 by the branches that have already
		/// written the value text, so the shared toString step is not run for them.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {
			176, 225, 103, 223, 3, 98, 98, 108, 136, 104, 108, 109, 98, 101, 104, 108, 
			101, 104, 108, 101, 104, 108, 101, 104, 108, 101, 104, 108, 101, 104, 108, 101, 
			104, 108, 127, 0, 98, 101, 104, 236, 69, 110, 102, 133, 134, 101, 104, 108, 
			146, 98, 98, 195, 108, 108, 104, 108, 103, 179, 193, 99, 205, 108, 104, 140, 
			103, 179
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void formatElement(string s, object obj, global::java.lang.StringBuffer data)
		{
			bool verbose = true;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "formatElement(String,Object,StringBuffer)", new object[3]
				{
					s,
					obj,
					data
				});
			}
			object o = obj;
			int skip = 0;
			// The open tag is left unclosed here, so each type branch has to append its own dt
			// attribute and the closing '>'.
			data.append("<");
			data.append(s);
			// Strings get no dt attribute, and their text is escaped by backReference so
			// characters such as '<' cannot break the element.
			if (o is string)
			{
				data.append(">");
				backReference(data, (string)o);
				skip = 1;
			}
			else if (o is global::java.lang.Integer)
			{
				data.append(" dt='i4'>");
			}
			else if (o is global::java.lang.Short)
			{
				data.append(" dt='i2'>");
			}
			else if (o is global::java.lang.Byte)
			{
				data.append(" dt='i1'>");
			}
			else if (o is global::java.lang.Long)
			{
				data.append(" dt='i8'>");
			}
			else if (o is global::java.lang.Float)
			{
				data.append(" dt='r4'>");
			}
			else if (o is global::java.lang.Double)
			{
				data.append(" dt='r8'>");
			}
			else if (o is byte[])
			{
				data.append(" dt='bin.hex'>");
				binToHex((byte[])o, 0, ((byte[])o).Length, data);
				skip = 1;
			}
			else if (o is global::java.lang.Boolean)
			{
				data.append(" dt='boolean'>");
				// The Boolean is swapped for "1" or "0" so the shared toString step writes a
				// digit. This matches deformatElement, which accepts only those two strings for
				// boolean.
				o = ((((global::java.lang.Boolean)o).booleanValue() == verbose) ? "1" : "0");
			}
			else if (o is global::java.lang.Character)
			{
				// A char goes through the same escaping as a string because it may be one of the
				// XML special characters.
				data.append(" dt='char'>");
				backReference(data, ((global::java.lang.Character)o).toString());
				skip = 1;
			}
			else if (o == null)
			{
				data.append(" xsi:nil='true'>");
				data.append("</");
				data.append(s);
				data.append(">");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "formatElement(String,Object,StringBuffer)", 1);
				}
				return;
			}
			// The numeric types reach this step with skip still 0 and are written with their
			// toString. For example, Double 1.5 becomes "1.5", which deformatElement reads back
			// with new Double.
			if (skip == 0)
			{
				data.append(global::java.lang.Object.instancehelper_toString(o));
			}
			data.append("</");
			data.append(s);
			data.append(">");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "formatElement(String,Object,StringBuffer)", 2);
			}
		}

		/// <summary>
		/// Follows the same lazy pattern as getJMSDestinationAsString, using replyTo and
		/// replyToString. When _setJMSReplyToAsString has stored only a string, that string comes
		/// back exactly as it was given.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {191, 169, 112, 177, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getJMSReplyToAsString()
		{
			if (replyToString == null && replyTo != null)
			{
				replyToString = replyTo.toURI();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSReplyToAsString()", "getter", replyToString);
			}
			return replyToString;
		}

		/// <summary>
		/// A null name throws a JMSException. Otherwise the result of _getProperty is returned
		/// unchanged, and a missing property gives null. The two return paths differ only in the
		/// trace exit they record.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {179, 193, 103, 250, 70, 99, 109, 103, 177, 199, 200, 99, 103, 178, 162, 103, 178})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getObjectProperty(string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getObjectProperty(String)", new object[1]
				{
					name
				});
			}
			if (name == null)
			{
				javax.jms.JMSException ex = newJMSException(1003, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getObjectProperty(String)", ex);
				}
				throw ex;
			}
			object obj = _getProperty(name);
			if (obj == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getObjectProperty(String)", null, 1);
				}
				return null;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getObjectProperty(String)", obj, 2);
			}
			return obj;
		}

		/// <summary>
		/// Writes an element from text that is already formatted. dataType is placed after "dt="
		/// exactly as given, with no quotes added, so a caller passes "'i4'" to get &lt;p
		/// dt='i4'&gt;5&lt;/p&gt;. That quoted form is what deformatElement expects. A null or
		/// empty dataType leaves the attribute out. value is not escaped here, and a null value is
		/// appended as the text "null" by StringBuffer.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {177, 74, 103, 255, 8, 70, 109, 137, 112, 191, 3, 205, 169, 109, 105, 141, 103, 178})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void formatElement(string s, string dataType, string value, global::java.lang.StringBuffer data)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "formatElement(String,String,String,StringBuffer)", new object[4]
				{
					s,
					dataType,
					value,
					data
				});
			}
			data.append("<");
			data.append(s);
			if (dataType != null && !global::java.lang.String.instancehelper_equals(dataType, ""))
			{
				data.append(" dt=" + dataType);
			}
			data.append(">");
			data.append(value);
			data.append("</");
			data.append(s);
			data.append(">");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "formatElement(String,String,String,StringBuffer)");
			}
		}

		/// <summary>
		/// Appends idata to data in XML-escaped form. The five markup characters &lt; &gt; &amp; "
		/// and ' become named entities, and each surrogate pair becomes one hexadecimal character
		/// reference. All other characters are copied unchanged. A high surrogate with no low
		/// surrogate after it throws a JMSException whose text holds the code units in hex.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {
			175, 68, 103, 222, 110, 104, 101, 108, 101, 101, 108, 101, 101, 140, 101, 101, 
			108, 101, 101, 140, 101, 150, 107, 127, 1, 109, 103, 178, 167, 109, 114, 127, 
			13, 109, 103, 178, 135, 123, 108, 110, 236, 69, 130, 232, 13, 233, 118, 103, 
			178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual void backReference(global::java.lang.StringBuffer data, string idata)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "backReference(StringBuffer,String)", new object[2]
				{
					data,
					idata
				});
			}
			for (int i = 0; i < global::java.lang.String.instancehelper_length(idata); i++)
			{
				int num = global::java.lang.String.instancehelper_charAt(idata, i);
				if (60 == num)
				{
					data.append("&lt;");
				}
				else if (62 == num)
				{
					data.append("&gt;");
				}
				else if (38 == num)
				{
					data.append("&amp;");
				}
				else if (34 == num)
				{
					data.append("&quot;");
				}
				else if (39 == num)
				{
					data.append("&apos;");
				}
				else if (55296 <= num && num < 56320)
				{
					if (i + 1 >= global::java.lang.String.instancehelper_length(idata))
					{
						// The string ends right after a high surrogate. For example, a trailing
						// 0xD83D gives the text "d83d ?".
						string text = global::java.lang.Integer.toHexString(num) + " ?";
						javax.jms.JMSException ex = newJMSException(1015, text);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "backReference(StringBuffer,String)", ex, 1);
						}
						throw ex;
					}
					// The pre-increment moves i onto the low surrogate, so the loop's own i++ then
					// steps past the whole pair.
					int index = ++i;
					int num2 = global::java.lang.String.instancehelper_charAt(idata, index);
					// The next unit must be a low surrogate, 0xDC00 up to but not including
					// 0xE000. For example, 0xD83D followed by 'A' gives the text "d83d 41".
					if (56320 > num2 || num2 >= 57344)
					{
						string text2 = global::java.lang.Integer.toHexString(num) + " " + global::java.lang.Integer.toHexString(num2);
						javax.jms.JMSException ex2 = newJMSException(1015, text2);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "backReference(StringBuffer,String)", ex2, 2);
						}
						throw ex2;
					}
					// Rebuilds the code point from a surrogate pair. For example, D83D followed by
					// DE00 gives ((0xD83D - 0xD800) << 10) + (0xDE00 - 0xDC00) + 0x10000 =
					// 0x1F600, which is written as "&#x1f600;".
					num = (num - 55296 << 10) + num2 - 56320 + 65536;
					data.append("&#x");
					data.append(global::java.lang.Integer.toHexString(num));
					data.append(";");
				}
				else
				{
					data.append((char)num);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "backReference(StringBuffer,String)");
			}
		}

		/// <summary>
		/// Turns a type attribute value and its element text back into a boxed value. type must
		/// begin with a single or double quote, and the scheme is the text up to the next quote of
		/// the same kind. The schemes are string, i4, i2, i8, int, i1, r4, r8, bin.hex, boolean and
		/// char, and any other scheme throws a MessageFormatException naming it. Numeric text that
		/// cannot be parsed makes the Java valueOf calls and constructors throw their
		/// NumberFormatException.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {
			175, 218, 103, 222, 106, 99, 127, 12, 98, 138, 127, 18, 130, 255, 26, 69, 
			136, 138, 103, 103, 178, 231, 69, 112, 109, 99, 103, 178, 130, 104, 103, 178, 
			130, 141, 104, 103, 179, 131, 141, 104, 103, 179, 131, 141, 104, 103, 179, 131, 
			141, 104, 103, 179, 131, 141, 104, 103, 179, 131, 141, 104, 103, 179, 131, 141, 
			104, 103, 180, 131, 109, 104, 104, 103, 180, 163, 106, 103, 180, 131, 144, 109, 
			104, 103, 180, 131, 109, 104, 103, 180, 163, 103, 103, 178, 167, 141, 116, 103, 
			180, 163, 109, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal virtual object deformatElement(string type, string value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", new object[2]
				{
					type,
					value
				});
			}
			// For tracing, any value longer than 50 characters is cut to its first 50.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				if (value == null)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "type is " + type + " value is null", null);
				}
				else if (global::java.lang.String.instancehelper_length(value) <= 50)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "type is " + type + " value is " + value, null);
				}
				else
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "type is " + type + " value starts " + global::java.lang.String.instancehelper_substring(value, 0, 50), null);
				}
			}
			// An empty type makes charAt(0) throw before the quote check can run.
			int c = global::java.lang.String.instancehelper_charAt(type, 0);
			if (c != 39 && c != 34)
			{
				javax.jms.JMSException ex = newMessageFormatException();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", ex, 1);
				}
				throw ex;
			}
			// The search for the closing quote starts at index 1 and looks for the same quote
			// character, so "'bin.hex'" yields "bin.hex". With no closing quote, indexOf returns
			// -1 and substring throws.
			string scheme = global::java.lang.String.instancehelper_substring(type, 1, global::java.lang.String.instancehelper_indexOf(type, c, 1));
			if (global::java.lang.String.instancehelper_equals(scheme, "string"))
			{
				// Only the string branch checks for a null value. The other schemes parse value
				// directly.
				if (value == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", null, 1);
					}
					return null;
				}
				string text = expandRefs(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", text, 2);
				}
				return text;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "i4"))
			{
				global::java.lang.Integer integer = global::java.lang.Integer.valueOf(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", integer, 3);
				}
				return integer;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "i2"))
			{
				global::java.lang.Short @short = global::java.lang.Short.valueOf(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @short, 4);
				}
				return @short;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "i8"))
			{
				global::java.lang.Long @long = global::java.lang.Long.valueOf(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @long, 5);
				}
				return @long;
			}
			// "int" is read as a Long, just like i8. So the same digits give a Long under "int"
			// and an Integer under "i4".
			if (global::java.lang.String.instancehelper_equals(scheme, "int"))
			{
				global::java.lang.Long @long = global::java.lang.Long.valueOf(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @long, 6);
				}
				return @long;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "i1"))
			{
				global::java.lang.Byte @byte = global::java.lang.Byte.valueOf(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @byte, 7);
				}
				return @byte;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "r4"))
			{
				global::java.lang.Float @float = new global::java.lang.Float(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @float, 8);
				}
				return @float;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "r8"))
			{
				global::java.lang.Double @double = new global::java.lang.Double(value);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @double, 9);
				}
				return @double;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "bin.hex"))
			{
				byte[] array;
				// Empty hex text returns a zero-length array directly, without calling hexToBin.
				if (global::java.lang.String.instancehelper_length(value) == 0)
				{
					array = new byte[0];
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", array, 10);
					}
					return array;
				}
				array = hexToBin(value, 0);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", array, 11);
				}
				return array;
			}
			if (global::java.lang.String.instancehelper_equals(scheme, "boolean"))
			{
				// Only the exact strings "1" and "0" are accepted. Anything else, such as "true",
				// throws a MessageFormatException.
				if (global::java.lang.String.instancehelper_equals(value, "1"))
				{
					global::java.lang.Boolean @boolean = global::java.lang.Boolean.valueOf(true);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", @boolean, 12);
					}
					return @boolean;
				}
				if (global::java.lang.String.instancehelper_equals(value, "0"))
				{
					global::java.lang.Boolean boolean2 = global::java.lang.Boolean.valueOf(false);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", boolean2, 13);
					}
					return boolean2;
				}
				javax.jms.JMSException ex2 = newMessageFormatException();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", ex2, 2);
				}
				throw ex2;
			}
			// Entities are expanded before the first char is taken, so a char written as "&lt;"
			// reads back as '<'.
			if (global::java.lang.String.instancehelper_equals(scheme, "char"))
			{
				// Characters after the first are ignored. An empty value makes charAt(0) throw.
				global::java.lang.Character c2 = global::java.lang.Character.valueOf(global::java.lang.String.instancehelper_charAt(expandRefs(value), 0));
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", c2, 14);
				}
				return c2;
			}
			javax.jms.JMSException ex3 = newMessageFormatException(1018, scheme);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "deformatElement(String,String)", ex3, 3);
			}
			throw ex3;
		}

		/// <summary>
		/// Sets the reply-to from a string alone. A null or blank string clears both replyTo and
		/// replyToString. Otherwise the string is stored, replyTo is cleared, and df is recorded as
		/// destinationFactory, the same field the destination relies on. df must be non-null and
		/// must match any destinationFactory already set, or a JMSException is thrown.
		/// </summary>
		[Throws(new string[] {"javax.jms.JMSException"})]
		[LineNumberTable(new byte[] {
			187, 184, 103, 222, 112, 103, 103, 115, 103, 197, 116, 103, 140, 108, 103, 177, 
			167, 103, 103, 167, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void _setJMSReplyToAsString(MQSession df, string JMSReplyTo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSReplyToAsString(MQSession,String)", new object[2]
				{
					df,
					JMSReplyTo
				});
			}
			if (JMSReplyTo == null || global::java.lang.String.instancehelper_length(global::java.lang.String.instancehelper_trim(JMSReplyTo)) == 0)
			{
				replyTo = null;
				replyToString = null;
				// destinationFactory is kept only when the destination exists solely as a string
				// (no destination object but a non-null destinationString), since that string
				// still depends on the shared factory. In every other case it is cleared.
				if (destination != null || destinationString == null)
				{
					destinationFactory = null;
				}
			}
			else
			{
				// A different session may not replace a factory that is already set, because the
				// destination and the reply-to share it.
				if (df == null || (destinationFactory != null && df != destinationFactory))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Internal error: Invalid destination factory, or did not match existing df", null);
					}
					javax.jms.JMSException ex = newJMSException(1001);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSReplyToAsString(MQSession,String)", ex);
					}
					throw ex;
				}
				// Clearing replyTo keeps the object and the string from disagreeing.
				// getJMSReplyToAsString then returns the stored string without calling toURI.
				replyTo = null;
				replyToString = JMSReplyTo;
				destinationFactory = df;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSReplyToAsString(MQSession,String)");
			}
		}
	}
}
