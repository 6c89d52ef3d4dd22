/*
 * Holds a map message body as a table of named values and converts it to and from an XML-like text
 * form. The setters box each value and store it by name in mapBody. _exportBody walks the names
 * and writes each entry as an element whose dt attribute records the value type, then encodes the
 * text with the given character set. _importBody clears the table, decodes the bytes to text and
 * hands it to parseMapBody, which splits it with the nested Tokenizer and stores each entry back
 * through setObject. The mapNameStyle flag affects both directions: when true entries are written
 * as <elt name="...">, and when false the entry name itself becomes the tag and every setter first
 * checks that the name is a Java identifier.
 */
using System;
using ikvm.@internal;
using java.io;
using java.util;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.mq.jmqi;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	[global::System.Serializable]
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.msg.client.provider.ProviderMapMessage" })]
	public class WMQMapMessage : WMQMessage, com.ibm.msg.client.provider.ProviderMapMessage, global::com.ibm.msg.client.provider.ProviderMessage, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
	{
		// Splits a body string into a queue of tag contents, without the angle brackets, and text
		// runs between tags, all built in the constructor. Callers then take the tokens one at a
		// time from the front.
		internal sealed class Tokenizer : global::java.lang.Object
		{
			/// <summary>
			/// Tokens in document order; nextToken removes from the front, so each token is handed
			/// out once.
			/// </summary>
			private global::java.util.Vector tokens;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal Tokenizer(string s)
			{
				tokens = new global::java.util.Vector();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "<init>(String)", new object[1]
					{
						s
					});
				}
				int length = global::java.lang.String.instancehelper_length(s);
				bool inQuotes = false;
				int lastIndex = 0;
				bool inTag = false;
				// A double quote flips inQuotes, so a '<' or '>' between a pair of quotes is not a
				// tag boundary. Outside quotes, '<' opens a tag only when none is open and '>'
				// closes one only when one is open. Example: "<map><elt name=\"a\"
				// dt='i4'>5</elt></map>" gives map, elt name="a" dt='i4', 5, /elt, /map.
				for (int i = 0; i < length; i++)
				{
					char ch = global::java.lang.String.instancehelper_charAt(s, i);
					if (ch == '"')
					{
						inQuotes = !inQuotes;
					}
					else if (!inQuotes)
					{
						if (inTag)
						{
							if (ch == '>')
							{
								// lastIndex holds the position of the previous '<' or '>', so the
								// substring starts just after it. An empty run, as between "><",
								// is dropped, but whitespace between tags is kept as a token.
								if (i > lastIndex)
								{
									string item = global::java.lang.String.instancehelper_substring(s, lastIndex + 1, i);
									if (global::java.lang.String.instancehelper_length(item) > 0)
									{
										tokens.add(item);
									}
								}
								inTag = false;
								lastIndex = i;
							}
						}
						else if (ch == '<')
						{
							if (i > lastIndex)
							{
								string item2 = global::java.lang.String.instancehelper_substring(s, lastIndex + 1, i);
								if (global::java.lang.String.instancehelper_length(item2) > 0)
								{
									tokens.add(item2);
								}
							}
							inTag = true;
							lastIndex = i;
						}
					}
				}
				// Text after the last boundary is added only when more than one character follows
				// lastIndex, and the substring stops before the final character. A body ending in
				// "</map>" leaves lastIndex on that final '>', so nothing is added.
				if (length - lastIndex > 2)
				{
					string item3 = global::java.lang.String.instancehelper_substring(s, lastIndex + 1, length - 1);
					tokens.add(item3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "<init>(String)");
				}
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal string nextToken()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "nextToken()");
				}
				// Once the queue is empty this throws NoSuchElementException, which parseMapBody
				// does not catch. A body that runs out before "/map" therefore ends with that
				// exception.
				if (tokens.size() > 0)
				{
					string token = (string)tokens.firstElement();
					tokens.remove(0);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "nextToken()", token);
					}
					return token;
				}
				global::java.util.NoSuchElementException ex = new global::java.util.NoSuchElementException();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "nextToken()", ex);
				}
				throw ex;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			private string nextElement()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "nextElement()");
				}
				// Removes and returns the front token in the same way as nextToken, throwing
				// NoSuchElementException when none remain.
				if (tokens.size() > 0)
				{
					string token = (string)tokens.firstElement();
					tokens.remove(0);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "nextElement()", token);
					}
					return token;
				}
				global::java.util.NoSuchElementException ex = new global::java.util.NoSuchElementException();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.Tokenizer", "nextElement()", ex);
				}
				throw ex;
			}
		}

		private const long serialVersionUID = 4255553665929966757L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Written to trace once, by the static constructor.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMapMessage.java";

		// Entry names mapped to boxed values, byte arrays, strings or null. _exportBody and the
		// getters read from here, and _importBody and clearBody empty it.
		private global::com.ibm.msg.client.commonservices.collections.CSHashtable mapBody;

		// Starts as true in the public constructor. It chooses the element layout in
		// eltFormatElement, and when false it makes every setter validate the name through
		// checkMapNameStyle.
		private bool mapNameStyle;

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public WMQMapMessage() : base()
		{
			mapBody = new global::com.ibm.msg.client.commonservices.collections.CSHashtable();
			mapNameStyle = true;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "<init>()");
			}
			base.messageClass = CLASS_MAP;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "<init>()");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual global::java.util.Enumeration getMapNames()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "getMapNames()");
			}
			// The enumeration is built over mapBody's key set, so _exportBody writes entries in
			// that set's iteration order.
			global::java.util.Iterator iterator = mapBody.keySet().iterator();
			MapNamesEnumeration names = new MapNamesEnumeration(this, iterator);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "getMapNames()", names);
			}
			return names;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual object getObject(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "getObject(String)", new object[1]
				{
					name
				});
			}
			// For entries read by parseMapBody, this is the object that deformatElement returned
			// for the element's dt type and text.
			object value = mapBody.get(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "getObject(String)", value);
			}
			return value;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		private void eltFormatElement(string name, object New_Token, global::java.lang.StringBuffer New_Value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "eltFormatElement(String,Object,StringBuffer)", new object[3]
				{
					name,
					New_Token,
					New_Value
				});
			}
			bool appended = false;
			// The name is appended exactly as given, without escaping. Example setInt("a", 5):
			// with mapNameStyle true this writes <elt name="a" dt='i4'>5</elt>, and with it false
			// it writes <a dt='i4'>5</a>.
			New_Value.append("<");
			if (mapNameStyle)
			{
				New_Value.append("elt name=\"" + name + "\"");
			}
			else
			{
				New_Value.append(name);
			}
			// The specific boxed types are tested before Number, so only other Number subclasses
			// reach the plain ">" with no dt. Those parse back with the default string type.
			if (New_Token is string)
			{
				New_Value.append(">");
				// Strings go through backReference straight into the buffer, and appended is set
				// so that the raw text is not added a second time below.
				WMQMessageUtils.backReference(New_Value, (string)New_Token);
				appended = true;
			}
			else if (New_Token is global::java.lang.Integer)
			{
				New_Value.append(" dt='i4'>");
			}
			else if (New_Token is global::java.lang.Short)
			{
				New_Value.append(" dt='i2'>");
			}
			else if (New_Token is global::java.lang.Byte)
			{
				New_Value.append(" dt='i1'>");
			}
			else if (New_Token is global::java.lang.Long)
			{
				New_Value.append(" dt='i8'>");
			}
			else if (New_Token is global::java.lang.Float)
			{
				New_Value.append(" dt='r4'>");
			}
			else if (New_Token is global::java.lang.Double)
			{
				New_Value.append(" dt='r8'>");
			}
			else if (New_Token is global::java.lang.Number)
			{
				New_Value.append(">");
			}
			else if (New_Token is byte[])
			{
				New_Value.append(" dt='bin.hex'>");
				// Byte arrays are written as hex text of the whole array under dt='bin.hex'.
				WMQUtils.binToHex((byte[])New_Token, 0, ((byte[])New_Token).Length, New_Value);
				appended = true;
			}
			else if (New_Token is global::java.lang.Boolean)
			{
				New_Value.append(" dt='boolean'>");
				if (((global::java.lang.Boolean)New_Token).booleanValue())
				{
					// Replacing New_Token with "1" or "0" makes the shared ToString step below
					// emit a digit instead of true or false.
					New_Token = "1";
				}
				else
				{
					New_Token = "0";
				}
			}
			else if (New_Token is global::java.lang.Character)
			{
				New_Value.append(" dt='char'>");
				WMQMessageUtils.backReference(New_Value, ((global::java.lang.Character)New_Token).toString());
				appended = true;
			}
			else if (New_Token == null)
			{
				// A null value gets an element with no content that is closed here, followed by an
				// early return. The shared ToString step below would fail on a null reference.
				New_Value.append(" xsi:nil='true'>");
				New_Value.append("</");
				if (mapNameStyle)
				{
					New_Value.append("elt");
				}
				else
				{
					New_Value.append(name);
				}
				New_Value.append(">");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "eltFormatElement(String,Object,StringBuffer)", 1);
				}
				return;
			}
			if (!appended)
			{
				// Numeric values reach this point unescaped and are written as their string form,
				// for example 5 or 2.5.
				New_Value.append(New_Token.ToString());
			}
			// The closing tag mirrors the opening one: "elt" in name style, otherwise the entry
			// name.
			New_Value.append("</");
			if (mapNameStyle)
			{
				New_Value.append("elt");
			}
			else
			{
				New_Value.append(name);
			}
			New_Value.append(">");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "eltFormatElement(String,Object,StringBuffer)", 2);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		private void parseMapBody(string body)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "parseMapBody(String)", new object[1]
				{
					body
				});
			}
			Tokenizer tokenizer = new WMQMapMessage.Tokenizer(body);
			// The first token must be exactly "map". Leading text or a declaration before <map>
			// produces a different first token, and JMSCMQ1047 is thrown.
			if (!global::java.lang.String.instancehelper_equals(tokenizer.nextToken(), "map"))
			{
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1047", null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "parseMapBody(String)", ex, 1);
				}
				throw ex;
			}
			// Each pass consumes one element: its start tag, plus its value and end tag unless the
			// start tag closes itself. The loop stops at the "/map" token.
			for (string token = tokenizer.nextToken(); !global::java.lang.String.instancehelper_equals(token, "/map"); token = tokenizer.nextToken())
			{
				// Only start tags that begin with "elt name=" are rewritten. A bare <elt>, the end
				// tag "/elt" and tags named after the entry are left as they are.
				if (global::java.lang.String.instancehelper_length(token) > 9 && global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_substring(token, 0, 9), "elt name="))
				{
					token = _handleIllegalCharacters(token);
				}
				bool isNil;
				try
				{
					// A java exception raised while searching for the nil marker is traced and
					// treated as not nil rather than passed on.
					int nilIndex = global::java.lang.String.instancehelper_indexOf(token, " xsi:nil");
					isNil = nilIndex != -1;
				}
				catch (global::System.Exception t)
				{
					global::java.lang.Exception caught = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
					if (caught == null)
					{
						throw;
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "parseMapBody(String)", caught);
					}
					isNil = false;
				}
				bool isEmpty = false;
				// A trailing '/' marks a tag that closes itself, such as a dt='i4'/, which has no
				// value or end tag to consume.
				if (global::java.lang.String.instancehelper_charAt(token, global::java.lang.String.instancehelper_length(token) - 1) == '/')
				{
					isEmpty = true;
				}
				if (isNil)
				{
					// When both markers are present the earlier one decides the cut. For example,
					// a dt='i4' xsi:nil='true' is cut at the dt, leaving "a".
					int spaceIndex = global::java.lang.String.instancehelper_indexOf(token, " xsi:nil");
					int dtIndex = global::java.lang.String.instancehelper_indexOf(token, " dt=");
					if (dtIndex != -1 && dtIndex < spaceIndex)
					{
						spaceIndex = dtIndex;
					}
					string dataType = "'string'";
					// Cutting before the nil marker or the type keeps only the name, spaces
					// included. A nil element always gives null, passed through deformatElement
					// as a string type.
					token = global::java.lang.String.instancehelper_substring(token, 0, spaceIndex);
					if (!isEmpty)
					{
						// One stray token, such as whitespace, is skipped before the end tag. If
						// the second token is still not an end tag, JMSCMQ1050 is thrown.
						string endTag = tokenizer.nextToken();
						if (global::java.lang.String.instancehelper_charAt(endTag, 0) != '/')
						{
							endTag = tokenizer.nextToken();
						}
						if (global::java.lang.String.instancehelper_charAt(endTag, 0) != '/')
						{
							global::javax.jms.JMSException ex5 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1050", null);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "parseMapBody(String)", ex5, 2);
							}
							throw ex5;
						}
					}
					setObject(token, WMQMessageUtils.deformatElement(dataType, null));
				}
				else
				{
					int dtIndex = global::java.lang.String.instancehelper_indexOf(token, " dt=");
					string dataType;
					if (dtIndex != -1)
					{
						// Example: for the token a dt='i4', dtIndex is 1, dataType becomes 'i4'
						// with its quotes kept, and the token becomes "a". For a dt='i4'/ the
						// trailing '/' is trimmed from the type instead.
						dataType = global::java.lang.String.instancehelper_substring(token, dtIndex + 4);
						token = global::java.lang.String.instancehelper_substring(token, 0, dtIndex);
						if (isEmpty)
						{
							dataType = global::java.lang.String.instancehelper_substring(dataType, 0, global::java.lang.String.instancehelper_length(dataType) - 1);
						}
					}
					else
					{
						dataType = "'string'";
						// With no dt the type defaults to 'string', and the '/' of a self-closing
						// tag is trimmed from the name.
						if (isEmpty)
						{
							token = global::java.lang.String.instancehelper_substring(token, 0, global::java.lang.String.instancehelper_length(token) - 1);
						}
					}
					if (isEmpty)
					{
						setObject(token, WMQMessageUtils.deformatElement(dataType, ""));
						continue;
					}
					string value = tokenizer.nextToken();
					// An end tag directly after the start tag, either "/elt" or "/" plus the entry
					// name, means empty content. The value becomes "" and that end tag has already
					// been consumed, so no further token is read.
					if (global::java.lang.String.instancehelper_charAt(value, 0) == '/' && (global::java.lang.String.instancehelper_equals(value, "/elt") || global::java.lang.String.instancehelper_equals(token, global::java.lang.String.instancehelper_substring(value, 1, global::java.lang.String.instancehelper_length(value)))))
					{
						setObject(token, WMQMessageUtils.deformatElement(dataType, ""));
						continue;
					}
					setObject(token, WMQMessageUtils.deformatElement(dataType, value));
					// After a value the next token only has to start with '/'. Its name is not
					// compared with the start tag.
					string endTag = tokenizer.nextToken();
					if (global::java.lang.String.instancehelper_charAt(endTag, 0) != '/')
					{
						global::javax.jms.JMSException ex6 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1047", null);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "parseMapBody(String)", ex6, 3);
						}
						throw ex6;
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "parseMapBody(String)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		private string _handleIllegalCharacters(string New_Token)
		{
			// Rewrites an elt name="..." token into the form parseMapBody then splits: the bare
			// name followed by any dt part and any nil part. Any java exception from the index
			// arithmetic, for example on a token without the expected quotes, is rethrown as
			// JMSCMQ1050 with the cause linked.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_handleIllegalCharacters(String)", new object[1]
				{
					New_Token
				});
			}
			try
			{
				// parseMapBody only calls this for tokens starting with "elt name=", so for those
				// calls this branch is taken. Any other token is returned unchanged.
				if (global::java.lang.String.instancehelper_length(New_Token) > 3 && global::java.lang.String.instancehelper_equals(global::java.lang.String.instancehelper_substring(New_Token, 0, 3), "elt"))
				{
					string altered = New_Token;
					int nilIndex = global::java.lang.String.instancehelper_indexOf(altered, " xsi:nil");
					bool hasNil;
					if (nilIndex != -1)
					{
						hasNil = true;
					}
					else
					{
						hasNil = false;
					}
					string nilSuffix = "";
					if (hasNil)
					{
						// Fifteen characters cover " xsi:nil='true'" exactly as eltFormatElement
						// writes it. A shorter remainder makes substring throw, which ends in
						// JMSCMQ1050.
						nilSuffix = global::java.lang.String.instancehelper_substring(altered, nilIndex, nilIndex + 15);
					}
					int dtIndex = global::java.lang.String.instancehelper_indexOf(altered, " dt=");
					if (dtIndex != -1)
					{
						string prefix = global::java.lang.String.instancehelper_substring(altered, 0, global::java.lang.String.instancehelper_indexOf(altered, "name=") + 5);
						// prefix is "elt name=", nine characters long, so nameStart is 10, which
						// skips the opening quote.
						int nameStart = global::java.lang.String.instancehelper_length(prefix) + 1;
						// Stepping back two from "dt=" skips the space and the closing quote.
						// Example: for elt name="a" dt='i4', "dt=" is at 13, so the name spans 10
						// to 11, which is "a", and the result is a dt='i4'.
						int nameEnd = global::java.lang.String.instancehelper_indexOf(altered, "dt=") - 2;
						string newName = global::java.lang.String.instancehelper_substring(altered, nameStart, nameEnd);
						newName += global::java.lang.String.instancehelper_substring(altered, dtIndex, global::java.lang.String.instancehelper_length(altered));
						altered = (newName += nilSuffix);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Altered Name = " + altered, null);
						}
					}
					else
					{
						string prefix = global::java.lang.String.instancehelper_substring(altered, 0, global::java.lang.String.instancehelper_indexOf(altered, "name=") + 5);
						int nameStart = global::java.lang.String.instancehelper_length(prefix) + 1;
						string newName;
						if (hasNil)
						{
							// Stepping back two from "xsi:nil" skips the space and the closing
							// quote, so elt name="a" xsi:nil='true' yields "a" before the suffix
							// is added back.
							newName = global::java.lang.String.instancehelper_substring(altered, nameStart, global::java.lang.String.instancehelper_indexOf(altered, "xsi:nil") - 2);
						}
						else
						{
							// With neither marker, only the final character, the closing quote, is
							// dropped.
							newName = global::java.lang.String.instancehelper_substring(altered, nameStart, global::java.lang.String.instancehelper_length(altered) - 1);
						}
						altered = (newName += nilSuffix);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "(String) Altered Name = " + altered, null);
						}
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_handleIllegalCharacters(String)", altered, 1);
					}
					return altered;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_handleIllegalCharacters(String)", New_Token, 2);
				}
				return New_Token;
			}
			catch (global::System.Exception t)
			{
				global::java.lang.Exception caught = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(t, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (caught == null)
				{
					throw;
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_handleIllegalCharacters(String)", caught);
				}
				global::javax.jms.JMSException ex4 = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1050", null);
				ex4.setLinkedException(caught);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_handleIllegalCharacters(String)", ex4);
				}
				throw ex4;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setObject(string name, object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setObject(String,Object)", new object[2]
				{
					name,
					value
				});
			}
			// The name check runs before the store, so a rejected name leaves mapBody unchanged.
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			mapBody.put(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setObject(String,Object)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		private void checkMapNameStyle(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "checkMapNameStyle(String)", new object[1]
				{
					name
				});
			}
			bool valid = true;
			// An empty name never enters the loop and passes. Example: "price1" passes, "1price"
			// fails on its first character and "a-b" fails at '-'.
			for (int i = 0; i < global::java.lang.String.instancehelper_length(name); i++)
			{
				char ch = global::java.lang.String.instancehelper_charAt(name, i);
				if (i == 0)
				{
					if (!global::java.lang.Character.isJavaIdentifierStart(ch))
					{
						valid = false;
						break;
					}
				}
				else if (!global::java.lang.Character.isJavaIdentifierPart(ch))
				{
					valid = false;
					break;
				}
			}
			if (!valid)
			{
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				// The rejected name is passed as the insert for the JMSCMQ1066 message text.
				hashMap.put("XMSC_INSERT_PROPERTY", name);
				global::javax.jms.JMSException ex = (global::javax.jms.JMSException)global::com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSCMQ1066", hashMap);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "checkMapNameStyle(String)", ex);
				}
				throw ex;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "checkMapNameStyle(String)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public override byte[] _exportBody(int encoding, string characterSet)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_exportBody(int,String)", new object[2]
				{
					global::java.lang.Integer.valueOf(encoding),
					characterSet
				});
			}
			// The capacity of 100 is only a starting size; the buffer grows as elements are
			// appended. The output takes the form <map>...</map> with one element per entry, and
			// an empty table gives <map></map>.
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer(100);
			global::java.util.Enumeration mapNames = getMapNames();
			stringBuffer.append("<map>");
			while (true)
			{
				if (!mapNames.hasMoreElements())
				{
					break;
				}
				string name = (string)mapNames.nextElement();
				object value = getObject(name);
				eltFormatElement(name, value, stringBuffer);
			}
			stringBuffer.append("</map>");
			// Only characterSet affects the bytes produced here.
			byte[] bytes = WMQUtils.computeBytesFromText(stringBuffer.toString(), characterSet);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_exportBody(int,String)", bytes);
			}
			return bytes;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public override void _importBody(byte[] input, int startIndex, int endIndex, int encoding, string cSet)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_importBody(byte [ ],int,int,int,String)", new object[5]
				{
					input,
					global::java.lang.Integer.valueOf(startIndex),
					global::java.lang.Integer.valueOf(endIndex),
					global::java.lang.Integer.valueOf(encoding),
					cSet
				});
			}
			// Clearing first means no entry from an earlier body survives. If parsing throws
			// partway, the entries stored before the failure remain.
			mapBody.clear();
			string body = WMQUtils.computeTextFromBytes(input, startIndex, endIndex, cSet);
			parseMapBody(body);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "_importBody(byte [ ],int,int,int,String)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public override void clearBody()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "clearBody()");
			}
			// Only the map entries are removed; this method makes no call to the base class.
			mapBody.clear();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "clearBody()");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual bool itemExists(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "itemExists(String)", new object[1]
				{
					name
				});
			}
			// True for a name stored with a null value as well, whenever mapBody holds that key.
			bool exists = mapBody.containsKey(name);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "itemExists(String)", global::java.lang.Boolean.valueOf(exists));
			}
			return exists;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBoolean(string name, bool value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setBoolean(String,boolean)", new object[2]
				{
					name,
					global::java.lang.Boolean.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='boolean' with content 1 or 0.
			mapBody.put(name, global::java.lang.Boolean.valueOf(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setBoolean(String,boolean)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setByte(string name, byte value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setByte(String,byte)", new object[2]
				{
					name,
					global::java.lang.Byte.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='i1'.
			mapBody.put(name, global::java.lang.Byte.valueOf(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setByte(String,byte)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBytes(string name, byte[] value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setBytes(String,byte [ ])", new object[2]
				{
					name,
					value
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// The array passed in is stored with no copy made in this method, and it is exported
			// as dt='bin.hex'.
			mapBody.put(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setBytes(String,byte [ ])");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBytes(string name, byte[] value, int offset, int length)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setBytes(String,byte [ ],int,int)", new object[4]
				{
					name,
					value,
					global::java.lang.Integer.valueOf(offset),
					global::java.lang.Integer.valueOf(length)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Only the slice from offset for length bytes is copied into a new array. Later
			// changes to the caller's array do not reach the stored value.
			byte[] array = new byte[length];
			global::IKVM.Runtime.ByteCodeHelper.arraycopy_primitive_1(value, offset, array, 0, length);
			mapBody.put(name, array);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setBytes(String,byte [ ],int,int)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setChar(string name, char value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setChar(String,char)", new object[2]
				{
					name,
					global::java.lang.Character.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='char', with the character escaped through backReference.
			mapBody.put(name, global::java.lang.Character.valueOf(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setChar(String,char)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setDouble(string name, double value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setDouble(String,double)", new object[2]
				{
					name,
					global::java.lang.Double.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='r8'.
			mapBody.put(name, new global::java.lang.Double(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setDouble(String,double)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setFloat(string name, float value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setFloat(String,float)", new object[2]
				{
					name,
					global::java.lang.Float.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='r4'.
			mapBody.put(name, new global::java.lang.Float(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setFloat(String,float)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setInt(string name, int value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setInt(String,int)", new object[2]
				{
					name,
					global::java.lang.Integer.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='i4'.
			mapBody.put(name, global::java.lang.Integer.valueOf(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setInt(String,int)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setLong(string name, long value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setLong(String,long)", new object[2]
				{
					name,
					global::java.lang.Long.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='i8'.
			mapBody.put(name, global::java.lang.Long.valueOf(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setLong(String,long)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setShort(string name, short value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setShort(String,short)", new object[2]
				{
					name,
					global::java.lang.Short.valueOf(value)
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported as dt='i2'.
			mapBody.put(name, global::java.lang.Short.valueOf(value));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setShort(String,short)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setString(string name, string value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setString(String,String)", new object[2]
				{
					name,
					value
				});
			}
			if (!mapNameStyle)
			{
				checkMapNameStyle(name);
			}
			// Exported with no dt attribute, so parsing reads it back with the default string
			// type.
			mapBody.put(name, value);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setString(String,String)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal virtual bool isMapNameStyle()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "isMapNameStyle()", "getter", global::java.lang.Boolean.valueOf(mapNameStyle));
			}
			return mapNameStyle;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setMapNameStyle(bool mapNameStyle)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "setMapNameStyle(boolean)", "setter", global::java.lang.Boolean.valueOf(mapNameStyle));
			}
			// Only the flag changes. Stored names are not rechecked, and the new style applies to
			// later setter calls, exports and parsing.
			this.mapNameStyle = mapNameStyle;
		}

		static WMQMapMessage()
		{
			// Runs once when the class is first used and records the sccsid in trace if tracing is
			// on.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQMapMessage", "static", "SCCS id", sccsid);
			}
		}

		[global::IKVM.Attributes.HideFromJava]
		bool global::java.util.Map.equals(object A_0)
		{
			// This explicit java.util.Map member forwards to the general object equals instead of
			// supplying its own comparison.
			return global::java.lang.Object.instancehelper_equals(this, A_0);
		}

		[global::IKVM.Attributes.HideFromJava]
		int global::java.util.Map.hashCode()
		{
			return global::java.lang.Object.instancehelper_hashCode(this);
		}

		// Passes the serialization data to the base constructor and does nothing else.
		[global::IKVM.Attributes.HideFromJava]
		protected WMQMapMessage(global::System.Runtime.Serialization.SerializationInfo A_0, global::System.Runtime.Serialization.StreamingContext A_1)
			: base(A_0, A_1)
		{
		}
	}
}
