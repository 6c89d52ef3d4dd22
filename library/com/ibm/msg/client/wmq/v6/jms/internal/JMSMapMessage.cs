/*
 * Implements a JMS map message body: named entries are kept in one hashtable, the typed setters
 * check and store boxed values, and the getters convert stored values through conversion helpers
 * in the base class. _exportBody turns the whole map into text of the form <map>…</map>, one
 * element per entry built by eltFormatElement, and encodes that text with the given character set.
 * _importBody reverses this: the nested Tokenizer splits the decoded text into tag and text
 * tokens, each element is parsed into a name, a type and content, and the value is stored through
 * setObject. The readOnly flag is shared by every setter and is changed only by the constructor,
 * clearBody, _setBodyReadOnly and the end of a successful import. Because the import stores
 * entries through setObject, it succeeds only while the message is still writable, and it seals
 * the body afterwards.
 */
using com.ibm.msg.client.commonservices.collections;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using javax.jms;
using Object = java.lang.Object;
using Serializable = System.SerializableAttribute;
using String = java.lang.String;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{


	/// <summary>
	/// A map message body for the JMS provider layer, built on JMSMessage and exposed through the
	/// ProviderMapMessage interface.
	/// </summary>
	[Implements(new string[]{"com.ibm.msg.client.provider.ProviderMapMessage"})]
	[Serializable]
	public class JMSMapMessage : JMSMessage, ProviderMapMessage
	{
		// Identification string that the static constructor writes to trace when the class loads.
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/JMSMapMessage.java";

		// Runs once per type: it calls JMSMessage.alh() first and then traces sccsid when trace is
		// on.
		static JMSMapMessage()
		{
			JMSMessage.alh();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "static", "SCCS id", sccsid);
			}
		}

		public static  void aks()
		{
		}

		// Fixed serial version for Java serialization; the new modifier hides the constant
		// inherited from JMSMessage.
		internal new const long serialVersionUID = 3908796707964271920L;

		// Stores any allowed value under a name. The checks run in a fixed order: read-only state,
		// then a blank name, then name syntax, then value type. So a read-only message reports
		// "not writeable" even when the name is also bad. _importBody and setBytes also store
		// their values through this method.
		public virtual void setObject(string name, object value)
		{
			bool defaultreadonly = true;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setObject(String,Object)", new object[] {name, value});
			}
			// The read-only check comes first. A body sealed by _importBody or _setBodyReadOnly
			// rejects every write until clearBody runs.
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setObject(String,Object)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
			{
				string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
				IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setObject(String,Object)", illegalargumentexception, 2);
				}
				throw illegalargumentexception;
			}
			else if ((!this.mapNameStyle && !this.isSettableMapName(name)))
			{
				JMSException messageformatexception = this.newMessageFormatException(1021, name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setObject(String,Object)", messageformatexception, 3);
				}
				throw messageformatexception;
			}
			else if (((!(value is string) && !(value is Number)) && (!(value is Boolean) && !(value is Character)) && (!(value is byte[]) && (value != null))))
			{
				JMSException messageformatexception = this.newMessageFormatException(1018, Object.instancehelper_getClass(value));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setObject(String,Object)", messageformatexception, 4);
				}
				throw messageformatexception;
			}
			else
			{
				// Putting under an existing name replaces the earlier value, so each name holds at
				// most one entry.
				this.mapdata.put(name, value);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setObject(String,Object)");
				}
			}
		}

		// Returns the key enumeration of the live map. _exportBody walks it in whatever order the
		// table yields its keys.
		public virtual Enumeration getMapNames()
		{
			Enumeration te = this.mapdata.keys();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getMapNames()", "getter", te);
			}
			return te;
		}

		// Returns the stored object exactly as it was put, with no conversion, unlike the typed
		// getters below.
		public virtual object getObject(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getObject(String)", new object[] {name});
			}
			// A null name is an error here, but a blank name is not checked on reads.
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getObject(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				object result = this.mapdata.get(name);
				// A missing name and a name stored with a null value both give null. Only
				// itemExists can tell these two cases apart.
				if (result == null)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getObject(String)", null, 1);
					}
					return null;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getObject(String)", result, 2);
				}
				return result;
			}
		}

		// Chooses the element form for export and the name rules for setters. When true, each
		// entry is written as <elt name="…">; when false, the entry name itself becomes the tag,
		// so names must be valid Java identifiers.
		protected internal bool mapNameStyle = true;

		// Appends one entry as an XML-like element to buffer. For example, with mapNameStyle true,
		// name "count" and Integer 5 produce <elt name="count" dt='i4'>5</elt>. The same entry
		// with mapNameStyle false produces <count dt='i4'>5</count>. The dt attribute records the
		// Java type so that _importBody can rebuild the same boxed type.
		internal virtual void eltFormatElement(string name, object datavalue, StringBuffer buffer)
		{
			bool defaultreadonly = true;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "eltFormatElement(String,Object,StringBuffer)", new object[] {name, datavalue, buffer});
			}
			// Becomes 1 once a branch has already written the element content itself. The generic
			// toString append near the end then runs only for branches that left the content
			// unwritten.
			int referenceearlier = 0;
			buffer.append("<");
			// The opening tag is left unclosed here, because every branch below ends it with its
			// own ">", with or without a dt attribute.
			if (this.mapNameStyle)
			{
				buffer.append(new StringBuilder().append("elt name=\"").append(name).append("\"").toString());
			}
			else
			{
				buffer.append(name);
			}
			// String content goes through backReference instead of being appended raw. Strings
			// carry no dt attribute, and _importBody treats a missing dt as 'string'.
			if ((datavalue is string))
			{
				buffer.append(">");
                string s = (string)datavalue;
                this.backReference(buffer, s);


				referenceearlier = 1;
			}
			else
			{
				// Each boxed number kind gets its own code: Integer i4, Short i2, Byte i1, Long
				// i8, Float r4 and Double r8. The value text itself is added by the generic append
				// below.
				if ((datavalue is Number))
				{
					if ((datavalue is Integer))
					{
						buffer.append(" dt='i4'>");
					}
					else
					{
						if ((datavalue is Short))
						{
							buffer.append(" dt='i2'>");
						}
						else
						{
							if ((datavalue is Byte))
							{
								buffer.append(" dt='i1'>");
							}
							else
							{
								if ((datavalue is Long))
								{
									buffer.append(" dt='i8'>");
								}
								else
								{
									if ((datavalue is Float))
									{
										buffer.append(" dt='r4'>");
									}
									else
									{
										if ((datavalue is Double))
										{
											buffer.append(" dt='r8'>");
										}
										else
										{
											// Any other Number subclass gets no dt attribute and
											// is written with its toString. On import it therefore
											// comes back with the default string type.
											buffer.append(">");
										}
									}
								}
							}
						}
					}
				}
				else
				{
					// Byte arrays are written as hex by JMSMessage.binToHex over the whole array,
					// from offset 0 for its full length.
					if ((datavalue is byte[]))
					{
						buffer.append(" dt='bin.hex'>");
						JMSMessage.binToHex((byte[]) datavalue, 0, ((byte[]) datavalue).Length, buffer);
						referenceearlier = 1;
					}
					else
					{
						// Booleans are written as "1" for true and "0" for false. Only datavalue
						// is replaced here; the generic append below writes that digit.
						if ((datavalue is Boolean))
						{
							buffer.append(" dt='boolean'>");
							if (((Boolean) datavalue).booleanValue() == defaultreadonly)
							{
								datavalue = "1";
							}
							else
							{
								datavalue = "0";
							}
						}
						else
						{
							// A Character is written through backReference, just as strings are,
							// but it is tagged dt='char'.
							if ((datavalue is Character))
							{
								buffer.append(" dt='char'>");
								this.backReference(buffer, ((Character) datavalue).toString());
								referenceearlier = 1;
							}
							else
							{
								// A null value becomes an empty nil element, for example <elt
								// name="x" xsi:nil='true'></elt>. It closes at once and returns
								// early, so no content is ever written for it.
								if ((datavalue == null))
								{
									buffer.append(" xsi:nil='true'>");
									buffer.append("</");
									if (this.mapNameStyle)
									{
										buffer.append("elt");
									}
									else
									{
										buffer.append(name);
									}
									buffer.append(">");
									if (Trace.isOn)
									{
										Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "eltFormatElement(String,Object,StringBuffer)", 1);
									}
									return;
								}
							}
						}
					}
				}
			}
			// Reached for numbers and booleans, whose content is still unwritten.
			if (referenceearlier == 0)
			{
				buffer.append(Object.instancehelper_toString(datavalue));
			}
			// The closing tag must match the opening style. _importBody accepts either "/elt" or
			// "/" followed by the entry name as the close.
			buffer.append("</");
			if (this.mapNameStyle)
			{
				buffer.append("elt");
			}
			else
			{
				buffer.append(name);
			}
			buffer.append(">");
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "eltFormatElement(String,Object,StringBuffer)", 2);
			}
		}

		// Turns a tag token of the elt style into the form "name attributes" that _importBody
		// parses. It strips the elt name=" prefix and the closing quote around the name. For
		// example, elt name="count" dt='i4' becomes count dt='i4', and elt name="x" xsi:nil='true'
		// becomes x xsi:nil='true'. Tokens that do not start with "elt" are returned unchanged.
		public virtual string _handleIllegalCharacters(string propertyName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_handleIllegalCharacters(String)", new object[] {propertyName});
			}
			try
			{
				// Only tokens longer than three characters that start with "elt" are rewritten;
				// every other token is returned as given.
				if (((String.instancehelper_length(propertyName) > 3) && Object.instancehelper_equals(String.instancehelper_substring(propertyName, 0, 3), "elt")))
				{
					string tempPropertyName = propertyName;
					// Looks for the nil marker. When it is present, nilString keeps the 15
					// characters that start at the marker, which is exactly the " xsi:nil='true'"
					// suffix that eltFormatElement writes.
					int pos = String.instancehelper_indexOf(tempPropertyName, " xsi:nil");
					int isNil;
					if (pos != -1)
					{
						isNil = 1;
					}
					else
					{
						isNil = 0;
					}
					string nilString = "";
					if (isNil != 0)
					{
						nilString = String.instancehelper_substring(tempPropertyName,pos,pos+15);
					}
					// Typed tag. Tracing elt name="count" dt='i4': firstHalf is elt name= (9
					// characters), so start is 10, which skips the opening quote. end is the index
					// of "dt=" (17) minus 2, which is 15, and excludes the space and the closing
					// quote. midstr is therefore "count", and " dt='i4'" is then appended from
					// hasType onward.
					int hasType = String.instancehelper_indexOf(tempPropertyName, " dt=");
					if (hasType != -1)
					{
						string firstHalf = String.instancehelper_substring(tempPropertyName, 0, String.instancehelper_indexOf(tempPropertyName, "name=") + "name=".Length);
						int start = String.instancehelper_length(firstHalf) + 1;
						int end = String.instancehelper_indexOf(tempPropertyName, "dt=") - 2;
						string midstr = String.instancehelper_substring(tempPropertyName, start, end);
						midstr = new StringBuilder().append(midstr).append(String.instancehelper_substring(tempPropertyName, hasType, String.instancehelper_length(tempPropertyName))).toString();
						tempPropertyName = new StringBuilder().append(midstr).append(nilString).toString();
						if (Trace.isOn)
						{
							Trace.traceData(this, new StringBuilder().append("Altered Name = ").append(tempPropertyName).toString(), null);
						}
					}
					else
					{
						// Untyped tag. The same prefix arithmetic gives start 10 for the elt
						// name=" prefix.
						string firstHalf = String.instancehelper_substring(tempPropertyName, 0, String.instancehelper_indexOf(tempPropertyName, "name=") + "name=".Length);
						int start = String.instancehelper_length(firstHalf) + 1;
						string midstr;
						if (isNil != 0)
						{
							// Nil without a type. For elt name="x" xsi:nil='true', "xsi:nil" sits
							// at 13, so the end is 11 and the name is "x". The saved nil suffix is
							// then put back.
							midstr = String.instancehelper_substring(tempPropertyName, start, String.instancehelper_indexOf(tempPropertyName, "xsi:nil") - 2);
						}
						else
						{
							// Plain untyped tag. Cutting at length minus 1 drops the closing
							// quote, so elt name="count" becomes count.
							midstr = String.instancehelper_substring(tempPropertyName, start, String.instancehelper_length(tempPropertyName) - 1);
						}
						tempPropertyName = new StringBuilder().append(midstr).append(nilString).toString();
						if (Trace.isOn)
						{
							Trace.traceData(this, new StringBuilder().append("(String) Altered Name = ").append(tempPropertyName).toString(), null);
						}
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_handleIllegalCharacters(String)", tempPropertyName, 1);
					}
					return tempPropertyName;
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_handleIllegalCharacters(String)", propertyName, 2);
					}
					return propertyName;
				}
			}
			catch (Exception tempexception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_handleIllegalCharacters(String)", tempexception);
				}
				JMSException jmse = this.newMessageFormatException(1012);
				jmse.setLinkedException(tempexception);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_handleIllegalCharacters(String)", jmse);
				}
				throw jmse;
			}
		}

		// Returns true only if the first character may start a Java identifier and every later
		// character may appear in one. For example, "a1" and "_x" pass, while "1a" fails at the
		// first character and "my key" fails at the space. An empty string passes, but every
		// setter rejects blank names before calling this.
		private bool isSettableMapName(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "isSettableMapName(String)", new object[] {name});
			}
			bool ret = true;
			int m;
			int count = String.instancehelper_length(name);
			for (m = 0; (m < count); m++)
			{
				if (m == 0)
				{
					if (!(Character.isJavaIdentifierStart(String.instancehelper_charAt(name, m))))
					{
						ret = false;
						break;
					}
				}
				else
				{
					if (!(Character.isJavaIdentifierPart(String.instancehelper_charAt(name, m))))
					{
						ret = false;
						break;
					}
				}
			}

			bool   retn = ret;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "isSettableMapName(String)", Boolean.valueOf(retn));
			}
			return retn;
		}

		// Stores a copy of length bytes of value, starting at offset. It runs the same writable,
		// blank-name and name-syntax checks as setObject, in the same order.
		public virtual void setBytes(string name, byte[] value, int offset, int length)
		{
			bool defaultreadonly = true;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ],int,int)", new object[] {name, value, Integer.valueOf(offset), Integer.valueOf(length)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException jmse = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ],int,int)", jmse, 1);
				}
				throw jmse;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ],int,int)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ],int,int)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						// An empty source array always stores a fresh empty array, whatever offset
						// and length say.
						if ((value.Length == 0))
						{
							this.mapdata.put(name, new byte[0]);
						}
						else
						{
							// Copies into a new array, so later changes to the caller's array do
							// not reach the stored entry. If offset and length go past the end of
							// value, arraycopy throws before anything is stored.
							byte[] newvalue = new byte[length];
							java.lang.System.arraycopy(value, offset, newvalue, 0, length);
							this.mapdata.put(name, newvalue);
						}
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ],int,int)");
						}
					}
				}
			}
		}

		// Builds an empty, writable map body and marks its class as CLASS_MAP. jmsStrings provides
		// the message text for the blank-name errors.
		public JMSMapMessage(JMSStringResources jmsStrings)
		{
			this.mapdata = new CSHashtable();
			this.readOnly = false;
			this.inExportBody = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "<init>(JMSStringResources)", new object[] {jmsStrings});
			}
			this.messageClass = CLASS_MAP;
			this.jmsStrings = jmsStrings;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "<init>(JMSStringResources)");
			}
		}

		// Serializes the map into bytes. It writes "<map>", then one element per entry through
		// eltFormatElement, then "</map>", and encodes the text with characterSet. For example, a
		// map holding count=5 and flag=true could give <map><elt name="count" dt='i4'>5</elt><elt
		// name="flag" dt='boolean'>1</elt></map>; the entry order follows the key enumeration.
		public override byte[] _exportBody(int encoding, string characterSet)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_exportBody(int,String)", new object[] {Integer.valueOf(encoding), characterSet});
			}
			// Set for the duration of the formatting loop and readable through getInExportBody. It
			// is cleared before the text is encoded.
			this.inExportBody = true;
			StringBuffer stringbuffer = new StringBuffer(100);
			try
			{
				// Each value is read with getObject, so entries keep their stored Java type and
				// eltFormatElement can choose the dt code from it.
				Enumeration names = this.getMapNames();
				stringbuffer.append("<map>");
				while (names.hasMoreElements())
				{
					string propertyname = (string) names.nextElement();
					object value = this.getObject(propertyname);
					this.eltFormatElement(propertyname, value, stringbuffer);
				}
				stringbuffer.append("</map>");
				this.inExportBody = false;
				// The character set name is resolved here. An unknown name raises
				// UnsupportedEncodingException, which the catch below rethrows as a JMSException
				// with the name and the cause linked.
				byte[] newbody = String.instancehelper_getBytes(stringbuffer.toString(), characterSet);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_exportBody(int,String)", newbody);
				}
				return newbody;
			}
			catch (UnsupportedEncodingException tempexception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_exportBody(int,String)", tempexception);
				}
				JMSException jmse = this.newJMSException(1008, characterSet);
				jmse.setLinkedException(tempexception);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_exportBody(int,String)", jmse);
				}
				throw jmse;
			}
		}

		// Rebuilds the map from bytes. The bytes from dataStart to the end are decoded with
		// charSet, tokenized, and parsed element by element until "/map"; each element is stored
		// through setObject and the body is then made read-only. Entries are added to the current
		// map without clearing it first, so a name from the stream replaces an existing entry of
		// the same name.
		public override void _importBody(byte[] wireformat, int dataStart, int encoding, string charSet)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", new object[] {wireformat, Integer.valueOf(dataStart), Integer.valueOf(encoding), charSet});
			}
			try
			{
				// Only the bytes from dataStart to the end of wireformat are body text. The bytes
				// before dataStart are skipped.
				string body = String.newhelper(wireformat, dataStart, wireformat.Length - dataStart, charSet);
				// The null TokenizerAccess argument only selects the internal constructor; the
				// tokens are built at once from body.
				JMSMapMessage.Tokenizer tokens = new JMSMapMessage.Tokenizer(body, null);
				// The first tag must be exactly "map". A body that starts with, say, <list> fails
				// at once with a format exception.
				if (!Object.instancehelper_equals(JMSMapMessage.Tokenizer.nextTokenOf(tokens), "map"))
				{
					JMSException jmse = this.newMessageFormatException(1009);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", jmse, 1);
					}
					throw jmse;
				}
				// Each pass consumes one whole element. If the text ends without "/map",
				// nextTokenOf throws NoSuchElementException, and the general catch turns it into a
				// format exception.
				string topLevel = JMSMapMessage.Tokenizer.nextTokenOf(tokens);
				while (!Object.instancehelper_equals(topLevel, "/map"))
				{
					string tempPropertyName;
					// Tags of the elt name= form are normalized to "name attributes". Tags from
					// the other style, such as count dt='i4', already have that shape and are used
					// as they are.
					if (((String.instancehelper_length(topLevel) > 9) && Object.instancehelper_equals(String.instancehelper_substring(topLevel, 0, 9), "elt name=")))
					{
						tempPropertyName = topLevel;
						tempPropertyName = this._handleIllegalCharacters(tempPropertyName);
					}
					else
					{
						tempPropertyName = topLevel;
					}
					// Records whether this element is a nil entry, as written by eltFormatElement
					// for null values.
					int hasXsiNil;
					try
					{
						int xsiCheck = String.instancehelper_indexOf(tempPropertyName, " xsi:nil");
						if (xsiCheck == -1)
						{
							hasXsiNil = 0;
						}
						else
						{
							hasXsiNil = 1;
						}
					}
					catch (Exception tempexception)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", tempexception, 1);
						}
						hasXsiNil = 0;
					}
					// A tag that ends in '/' is self-closing. It has no content token and no
					// separate closing token follows it.
					int isThereEndingSlash = 0;
					if ((String.instancehelper_charAt(tempPropertyName, String.instancehelper_length(tempPropertyName) - 1) == '/'))
					{
						isThereEndingSlash = 1;
					}
					// Nil entry: the name ends before the first attribute and the value is stored as null.
					if (hasXsiNil != 0)
					{
						// The name ends at the nil marker, or at " dt=" if that comes first. For x
						// xsi:nil='true' the name is "x".
						int whiteSpace = String.instancehelper_indexOf(tempPropertyName, " xsi:nil");
						int dtPos = String.instancehelper_indexOf(tempPropertyName, " dt=");
						if ((dtPos != -1) && (dtPos < whiteSpace))
						{
							whiteSpace = dtPos;
						}
						// Nil entries are always decoded with the string type, whatever dt they
						// carry.
						string type = "'string'";
						tempPropertyName = String.instancehelper_substring(tempPropertyName, 0, whiteSpace);
						// Unless the tag is self-closing, the tokens up to its closing tag must be
						// consumed so that the next pass starts at a fresh element.
						if ((isThereEndingSlash == 0))
						{
							string value = JMSMapMessage.Tokenizer.nextTokenOf(tokens);
							// One content token before the closing tag is skipped. If a second
							// non-closing token follows, the element is treated as malformed.
							if (String.instancehelper_charAt(value, 0) != '/')
							{
								value = JMSMapMessage.Tokenizer.nextTokenOf(tokens);
							}
							if ((String.instancehelper_charAt(value, 0) != '/'))
							{
								JMSException jmse = this.newMessageFormatException(1012);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", jmse, 2);
								}
								throw jmse;
							}
						}
						// The stored value is whatever deformatElement returns for a null text
						// with the string type.
						this.setObject(tempPropertyName, this.deformatElement(type, null));
					}
					else
					{
						// Everything after " dt=" is the type, quotes included. For count dt='i4'
						// the type is "'i4'" and the name is "count".
						int typeStart = String.instancehelper_indexOf(tempPropertyName, " dt=");
						string type;
						if ((typeStart != -1))
						{
							type = String.instancehelper_substring(tempPropertyName, typeStart + 4);
							tempPropertyName = String.instancehelper_substring(tempPropertyName, 0, typeStart);
							// On a self-closing typed tag the trailing '/' belongs to the type
							// text, so it is trimmed from there and not from the name.
							if ((isThereEndingSlash != 0))
							{
								type = String.instancehelper_substring(type, 0, String.instancehelper_length(type) - 1);
							}
						}
						else
						{
							// The default is written with quotes, "'string'", to match the quoted
							// form that dt values keep after tokenizing.
							type = "'string'";
							if ((isThereEndingSlash != 0))
							{
								tempPropertyName = String.instancehelper_substring(tempPropertyName, 0, String.instancehelper_length(tempPropertyName) - 1);
							}
						}
						// A self-closing element has empty content, so deformatElement gets "".
						if ((isThereEndingSlash != 0))
						{
							this.setObject(tempPropertyName, this.deformatElement(type, ""));
						}
						else
						{
							// The next token is either the content or, for an empty element, its
							// closing tag.
							string value = JMSMapMessage.Tokenizer.nextTokenOf(tokens);
							// A closing tag right away means the element was empty. For example,
							// <elt name="s"></elt> yields the tokens elt name="s" and "/elt", and
							// "s" is stored as deformatElement of the string type with "".
							if ((String.instancehelper_charAt(value, 0) == '/') && (Object.instancehelper_equals(value, "/elt") || Object.instancehelper_equals(tempPropertyName, String.instancehelper_substring(value, 1, String.instancehelper_length(value)))))
							{
								this.setObject(tempPropertyName, this.deformatElement(type, ""));
							}
							else
							{
								// The token is the content. For count with "'i4'" and "5", this
								// stores deformatElement("'i4'", "5"). The token after it must
								// then be a closing tag, or the element is malformed.
								this.setObject(tempPropertyName, this.deformatElement(type, value));
								value = JMSMapMessage.Tokenizer.nextTokenOf(tokens);
								if ((String.instancehelper_charAt(value, 0) != '/'))
								{
									JMSException jmse = this.newMessageFormatException(1009);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", jmse, 3);
									}
									throw jmse;
								}
							}
						}
					}
					// Moves on to the next element's opening tag, or to "/map".
					topLevel = JMSMapMessage.Tokenizer.nextTokenOf(tokens);
				}
				// Set only after every element has been stored, because setObject refuses writes
				// once readOnly is true. A failed import therefore leaves the body writable,
				// holding any entries stored before the failure.
				readOnly = true;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)");
				}
			}
			catch (UnsupportedEncodingException tempexception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", tempexception, 2);
				}
				JMSException jmse = this.newJMSException(1008, charSet);
				jmse.setLinkedException(tempexception);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", jmse, 4);
				}
				throw jmse;
			}
			catch (Exception tempexception)
			{
				// Any other failure during parsing is wrapped, with its cause linked, in a single
				// message format exception. This includes an exhausted tokenizer, a malformed tag
				// and a JMSException thrown by setObject.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", tempexception, 3);
				}
				JMSException jmse = this.newMessageFormatException(1009);
				jmse.setLinkedException(tempexception);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_importBody(byte [ ],int,int,String)", jmse, 5);
				}
				throw jmse;
			}
		}

		// Empties the map and makes the body writable again. This is the only way back from the
		// read-only state set by _importBody or _setBodyReadOnly.
		public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "clearBody()");
			}
			this.readOnly = false;
			this.mapdata.clear();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "clearBody()");
			}
		}

		// Holds each entry name with its boxed value: string, Number, Boolean, Character, byte[]
		// or null.
		private CSHashtable mapdata;
		// When true, every setter throws a not-writeable exception. The constructor and clearBody
		// clear it; _importBody and _setBodyReadOnly set it.
		internal bool readOnly;
		// True only while _exportBody is formatting elements.
		internal bool inExportBody;

		// Looks up the raw value and converts it with the base class's toBoolean. A missing entry
		// reaches that helper as null, and the helper decides the result or error.
		public virtual bool getBoolean(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getBoolean(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getBoolean(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				bool result = toBoolean(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getBoolean(String)", Boolean.valueOf(result));
				}
				return result;
			}
		}

		// Same pattern as getBoolean: a null name fails, and otherwise toByte decides the
		// conversion.
		public virtual byte getByte(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getByte(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getByte(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				byte result = toByte(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getByte(String)", Byte.valueOf(result));
				}
				return result;
			}
		}

		// The conversion, including the handling of an absent entry, is left to toBytes.
		public virtual byte[] getBytes(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getBytes(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getBytes(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				byte[] result = toBytes(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getBytes(String)", result);
				}
				return result;
			}
		}

		// Conversion goes through toChar, so which stored types are accepted is decided there.
		public virtual char getChar(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getChar(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getChar(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				char result = toChar(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getChar(String)", Character.valueOf(result));
				}
				return result;
			}
		}

		public virtual double getDouble(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getDouble(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getDouble(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				double result = (double) toDouble(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getDouble(String)", Double.valueOf(result));
				}
				return result;
			}
		}

		// Conversion goes through toFloat, with the same null-name check as the other getters.
		public virtual float getFloat(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getFloat(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getFloat(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				float result = toFloat(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getFloat(String)", Float.valueOf(result));
				}
				return result;
			}
		}

		// Conversion goes through toInt. For example, a value stored with setShort reaches toInt
		// as a Short.
		public virtual int getInt(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getInt(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getInt(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				int result = toInt(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getInt(String)", Integer.valueOf(result));
				}
				return result;
			}
		}

		// Conversion goes through toLong.
		public virtual long getLong(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getLong(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getLong(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				long result = toLong(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getLong(String)", Long.valueOf(result));
				}
				return result;
			}
		}

		// Conversion goes through toShort.
		public virtual short getShort(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getShort(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getShort(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				short result = toShort(this.mapdata.get(name));
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getShort(String)", Short.valueOf(result));
				}
				return result;
			}
		}

		// Returns the text form of any stored value except a byte array. A missing or null entry
		// gives null.
		public virtual string getString(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getString(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1002, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getString(String)", jmse, 1);
				}
				throw jmse;
			}
			else
			{
				object o = this.mapdata.get(name);
				if ((o == null))
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getString(String)", null, 1);
					}
					return null;
				}
				// Byte arrays are the one stored type with no string form here; asking for one
				// raises a format exception.
				if ((o is byte[]))
				{
					JMSException jmse = this.newMessageFormatException(1011);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getString(String)", jmse, 2);
					}
					throw jmse;
				}
				// Uses the value's own toString. For example, Integer 5 gives "5", Boolean true
				// gives "true" and a Character gives its single character.
				string result = Object.instancehelper_toString(o);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getString(String)", result, 2);
				}
				return result;
			}
		}

		// Tells whether the name has an entry, even when that entry holds null. A null name raises
		// an error, but with a different error code from the getters'.
		public virtual bool itemExists(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "itemExists(String)", new object[] {name});
			}
			if (name == null)
			{
				JMSException jmse = this.newJMSException(1003);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "itemExists(String)", jmse);
				}
				throw jmse;
			}
			else
			{
				bool result = this.mapdata.containsKey(name);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "itemExists(String)", Boolean.valueOf(result));
				}
				return result;
			}
		}

		// Same checks in the same order as setObject, then stores the value boxed as a Boolean.
		public virtual void setBoolean(string name, bool value)
		{
			bool defaultreadonly = true;
			bool internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBoolean(String,boolean)", new object[] {name, Boolean.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBoolean(String,boolean)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBoolean(String,boolean)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBoolean(String,boolean)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, Boolean.valueOf(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBoolean(String,boolean)");
						}
					}
				}
			}
		}

		// Same checks as setObject. The value is stored as a Byte, so export tags it i1.
		public virtual void setByte(string name, byte value)
		{
			bool defaultreadonly = true;
			byte internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setByte(String,byte)", new object[] {name, Byte.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setByte(String,byte)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setByte(String,byte)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setByte(String,byte)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, Byte.valueOf(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setByte(String,byte)");
						}
					}
				}
			}
		}

		// Sends a null array to setObject, which accepts null. It stores an empty array as given,
		// and copies a non-empty array through the offset overload over its full length.
		public virtual void setBytes(string name, byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ])", new object[] {name, value});
			}
			if ((value == null))
			{
				this.setObject(name, null);
			}
			else
			{
				if ((value.Length == 0))
				{
					this.setObject(name, value);
				}
				else
				{
					this.setBytes(name, value, 0, value.Length);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setBytes(String,byte [ ])");
			}
		}

		// Same checks as setObject. The value is stored as a Character, so export tags it char.
		public virtual void setChar(string name, char value)
		{
			bool defaultreadonly = true;
			char internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setChar(String,char)", new object[] {name, Character.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setChar(String,char)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setChar(String,char)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setChar(String,char)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, Character.valueOf(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setChar(String,char)");
						}
					}
				}
			}
		}

		// Same checks as setObject. The value is stored as a Double and exported as r8.
		public virtual void setDouble(string name, double value)
		{
			bool defaultreadonly = true;
			double internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setDouble(String,double)", new object[] {name, Double.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setDouble(String,double)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setDouble(String,double)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setDouble(String,double)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, new Double(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setDouble(String,double)");
						}
					}
				}
			}
		}

		// Same checks as setObject. The value is stored as a Float and exported as r4.
		public virtual void setFloat(string name, float value)
		{
			bool defaultreadonly = true;
			float internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setFloat(String,float)", new object[] {name, Float.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setFloat(String,float)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setFloat(String,float)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setFloat(String,float)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, new Float(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setFloat(String,float)");
						}
					}
				}
			}
		}

		// Same checks as setObject. The value is stored as an Integer and exported as i4.
		public virtual void setInt(string name, int value)
		{
			bool defaultreadonly = true;
			int internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setInt(String,int)", new object[] {name, Integer.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setInt(String,int)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setInt(String,int)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setInt(String,int)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, Integer.valueOf(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setInt(String,int)");
						}
					}
				}
			}
		}

		// Same checks as setObject. The value is stored as a Long and exported as i8.
		public virtual void setLong(string name, long value)
		{
			bool defaultreadonly = true;
			long internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setLong(String,long)", new object[] {name, Long.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setLong(String,long)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setLong(String,long)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setLong(String,long)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, Long.valueOf(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setLong(String,long)");
						}
					}
				}
			}
		}

		// Same checks as setObject. The value is stored as a Short and exported as i2.
		public virtual void setShort(string name, short value)
		{
			bool defaultreadonly = true;
			short internalvalue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setShort(String,short)", new object[] {name, Short.valueOf(internalvalue)});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setShort(String,short)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setShort(String,short)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setShort(String,short)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, Short.valueOf(internalvalue));
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setShort(String,short)");
						}
					}
				}
			}
		}

		// Same checks as setObject, but no type check is needed; value is stored as given.
		public virtual void setString(string name, string value)
		{
			bool defaultreadonly = true;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setString(String,String)", new object[] {name, value});
			}
			if (this.readOnly == defaultreadonly)
			{
				JMSException messagenotwriteableexception = this.newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setString(String,String)", messagenotwriteableexception, 1);
				}
				throw messagenotwriteableexception;
			}
			else
			{
				if (((name == null) || (String.instancehelper_length(String.instancehelper_trim(name)) == 0)))
				{
					string illegalargumentstring = this.jmsStrings.getErrorMessage(1020, name);
					IllegalArgumentException illegalargumentexception = new IllegalArgumentException(illegalargumentstring);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setString(String,String)", illegalargumentexception, 2);
					}
					throw illegalargumentexception;
				}
				else
				{
					if ((!this.mapNameStyle && !this.isSettableMapName(name)))
					{
						JMSException messageformatexception = this.newMessageFormatException(1021, name);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setString(String,String)", messageformatexception, 3);
						}
						throw messageformatexception;
					}
					else
					{
						this.mapdata.put(name, value);
						if (Trace.isOn)
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "setString(String,String)");
						}
					}
				}
			}
		}

		// Java serialization hook: defaultReadObject restores the serialized fields of this class
		// before the message class is checked.
		private void readObject(ObjectInputStream objectin)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "readObject(java.io.ObjectInputStream)", new object[] {objectin});
			}
			objectin.defaultReadObject();
			if (Object.instancehelper_equals(this.messageClass, CLASS_MAP))
			{
				this.messageClass = CLASS_MAP;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "readObject(java.io.ObjectInputStream)");
			}
		}

		// The base message's text, a newline, and then the map's own text form.
		public override string toString()
		{
			StringBuffer returnVal = new StringBuffer();
			returnVal.append(base.toString());
			returnVal.append("\n");
			returnVal.append(this.mapdata.toString());
			string  retVal = returnVal.toString();
			return retVal;
		}

		// Seals the body so that every setter fails until clearBody runs.
		internal override void _setBodyReadOnly()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_setBodyReadOnly()");
			}
			this.readOnly = true;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "_setBodyReadOnly()");
			}
		}

		// Lets other code ask whether _exportBody is currently formatting elements.
		internal virtual bool getInExportBody()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMapMessage", "getInExportBody()", "getter", Boolean.valueOf(this.inExportBody));
			}
			return this.inExportBody;
		}

		// Splits body text into the contents of tags and the text between tags, with the angle
		// brackets removed. Quoted text is never split. Tokens are produced all at once by the
		// constructor and are then handed out in order.
		internal sealed class Tokenizer : java.lang.Object
		{
			/// <summary>
			/// The TokenizerAccess argument is ignored; it only gives the outer class a constructor
			/// it can reach.
			/// </summary>
			internal Tokenizer(string @string, JMSMapMessage.TokenizerAccess access) : this(@string)
			{
			}

			/// <summary>
			/// Static access point that _importBody uses to take the next token.
			/// </summary>
			internal static string nextTokenOf(JMSMapMessage.Tokenizer tokenizer)
			{
				return tokenizer.nextToken();
			}

			/// <summary>
			/// Removes and returns the first remaining token. Once all tokens are used, it throws
			/// NoSuchElementException.
			/// </summary>
			private string nextToken()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Tokenizer", "nextToken()");
				}
				if (this.tokens.size() > 0)
				{
					string temp = (string) this.tokens.firstElement();
					this.tokens.remove(0);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Tokenizer", "nextToken()", temp);
					}
					return temp;
				}
				else
				{
					NoSuchElementException nsee = new NoSuchElementException();
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Tokenizer", "nextToken()", nsee);
					}
					throw nsee;
				}
			}

			/// <summary>
			/// The tokens still to be handed out, oldest first.
			/// </summary>
			private Vector tokens;

			/// <summary>
			/// Scans the text once. For &lt;map&gt;&lt;elt name="a"
			/// dt='i4'&gt;5&lt;/elt&gt;&lt;/map&gt; the tokens are: map, elt name="a" dt='i4', 5,
			/// /elt, /map. The double quotes stay in the tokens, and the empty pieces between
			/// adjacent tags are dropped.
			/// </summary>
			private Tokenizer(string @string)
			{
				this.tokens = new Vector();
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Tokenizer", "<init>(String)", new object[] {@string});
				}
				int stringlen = String.instancehelper_length(@string);
				bool instringmode = false;
				int tokenstart = 0;
				bool inbracketmode = false;
				int j;
				for (j = 0; (j < stringlen); j++)
				{
					int thechar = String.instancehelper_charAt(@string, j);
					// A double quote toggles quoted mode. While in it, '<' and '>' are ordinary
					// characters, so a name such as "a>b" inside a quoted attribute does not end
					// the tag.
					if ((thechar == 34))
					{
						if (instringmode)
						{
							instringmode = false;
						}
						else
						{
							instringmode = true;
						}
					}
					else
					{
						if (!instringmode)
						{
							if (inbracketmode)
							{
								// Inside a tag, '>' ends it. The token is the text after the '<'
								// at tokenstart, up to this character.
								if ((thechar == 62))
								{
									if ((j > tokenstart))
									{
										string thetoken = String.instancehelper_substring(@string, tokenstart + 1, j);
										if ((String.instancehelper_length(thetoken) > 0))
										{
											this.tokens.add(thetoken);
										}
									}
									inbracketmode = false;
									tokenstart = j;
								}
							}
							else
							{
								// Outside a tag, '<' ends the text that began after the previous
								// '>'. This text becomes a token only if it is not empty.
								if ((thechar == 60))
								{
									if ((j > tokenstart))
									{
										string thetoken = String.instancehelper_substring(@string, tokenstart + 1, j);
										if ((String.instancehelper_length(thetoken) > 0))
										{
											this.tokens.add(thetoken);
										}
									}
									inbracketmode = true;
									tokenstart = j;
								}
							}
						}
					}
				}
				// Text left after the last delimiter is added as one final token, but only when
				// more than two characters remain.
				if ((stringlen - tokenstart > 2))
				{
					string thetoken = String.instancehelper_substring(@string, tokenstart + 1, stringlen - 1);
					this.tokens.add(thetoken);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Tokenizer", "<init>(String)");
				}
			}
		}

		// Empty type, used only to reach the internal Tokenizer constructor.
		internal sealed class TokenizerAccess : java.lang.Object
		{
		}
	}
}
