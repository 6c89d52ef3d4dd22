/*
 * Converts between a broker message's name/value fields and the name/value string of an RFH header
 * carried on a queue message. Reading goes initializeFromMessage, which builds an RFH, then
 * parseNameValues, a quote-aware state machine that yields a flat list of alternating names and
 * values, and then update for each pair. Pairs that update rejects are kept in auxilliaryNVPairs.
 * writeToMessage reverses the path: it writes the command pair first, then the other fields, then
 * the kept pairs, each quoted by formatNameValueValue, and then writes the header. clear resets
 * both fields and is called at the start of every read, so no state leaks between messages.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Final)]
	internal sealed class RFH1BrokerMessageImpl : global::com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Only written to trace, once, by the static constructor.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/RFH1BrokerMessageImpl.java";

		private const string clsName = "RFH1BrokerMessageImpl";

		/// <summary>
		/// Header read by initializeFromMessage, or created by writeToMessage when still null;
		/// writeToMessage otherwise reuses this same object, and clear sets it back to null.
		/// </summary>
		private global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH rfh;

		/// <summary>
		/// Flat list of alternating name and value strings for pairs that update refused on read.
		/// Entries are always added two at a time, which the write loop relies on when it takes two
		/// elements per pass. They are written back after the known fields so these pairs survive a
		/// read/write round trip.
		/// </summary>
		private global::java.util.Vector auxilliaryNVPairs;

		/// <summary>
		/// Parser states. parseNameValues switches on the literal numbers 0 to 4, which match these
		/// constants, so the two must be kept in step.
		/// </summary>
		private const int PARSE_STATE_START = 0;

		private const int PARSE_STATE_UNQUOTED_TOKEN = 1;

		private const int PARSE_STATE_QUOTED_TOKEN = 2;

		private const int PARSE_STATE_AFTER_ONE_QUOTE = 3;

		private const int PARSE_STATE_FINISHED = 4;

		/// <summary>
		/// Token classes used by parseNameValues, again as literals 0 to 3. END is produced when
		/// the tokenizer runs dry.
		/// </summary>
		private const int PARSE_TOKEN_NORMAL = 0;

		private const int PARSE_TOKEN_SPACE = 1;

		private const int PARSE_TOKEN_QUOTE = 2;

		private const int PARSE_TOKEN_END = 3;

		public RFH1BrokerMessageImpl()
		{
			rfh = null;
			auxilliaryNVPairs = new global::java.util.Vector();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "<init>()");
			}
		}

		public static void api()
		{
		}

		/// <summary>
		/// Appends one value in the syntax parseNameValues reads. Empty becomes "" (two quote
		/// characters). A value with no quote and no space is appended bare. A value with a space
		/// but no quote is wrapped in quotes. A value holding any quote is wrapped and each quote
		/// is doubled, even if it has no space. Example: a"b is split by the tokenizer into a, "
		/// and b, which gives "a""b".
		/// </summary>
		public static void formatNameValueValue(global::java.lang.StringBuffer aStringBuffer, string theValue)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "formatNameValueValue(StringBuffer,String)", new object[2]
				{
	aStringBuffer,
	theValue
});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "formatNameValueValue(StringBuffer,String)", new object[2]
				{
	aStringBuffer.toString(),
	theValue
});
			}
			if (global::java.lang.String.instancehelper_equals(theValue, ""))
			{
				aStringBuffer.append("\"\"");
			}
			else if (global::java.lang.String.instancehelper_indexOf(theValue, "\"") == -1)
			{
				int spaceIndex = global::java.lang.String.instancehelper_indexOf(theValue, " ");
				if (spaceIndex == -1)
				{
					aStringBuffer.append(theValue);
				}
				else
				{
					aStringBuffer.append('"');
					aStringBuffer.append(theValue);
					aStringBuffer.append('"');
				}
			}
			else
			{
				// The third argument true makes the tokenizer return each quote as a token of its
				// own, so every quote can be doubled.
				global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(theValue, "\"", true);
				aStringBuffer.append('"');
				while (stringTokenizer.hasMoreTokens())
				{
					string token = stringTokenizer.nextToken();
					if (global::java.lang.String.instancehelper_equals(token, "\""))
					{
						aStringBuffer.append("\"\"");
					}
					else
					{
						aStringBuffer.append(token);
					}
				}
				aStringBuffer.append("\"");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "formatNameValueValue(StringBuffer,String)", new object[1]
                {
    aStringBuffer.toString()
});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "formatNameValueValue(StringBuffer,String)");
			}
		}

		public override void clear()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "clear()");
			}
			rfh = null;
			auxilliaryNVPairs = new global::java.util.Vector();
			base.clear();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "clear()");
			}
		}

		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		private global::java.util.Vector parseNameValues(string nameValuesString)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "parseNameValues(String)", new object[1]
				{
	nameValuesString
});
			}
			// Starts in PARSE_STATE_START.
			int state = 0;
			global::java.util.Vector nameValues = new global::java.util.Vector();
			string quotedValue = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("parseNameValues>>").append(nameValuesString).toString(), null);
			}
			// Null characters are removed before tokenizing. As a result, the "\0" delimiter and
			// token type 3 below can only come from running out of input, not from a null in the
			// text.
			string nullString = "\0";
			string replacement = "";
			int nullIndex;
			// After each removal the search restarts at the same index, because the string has
			// just shrunk there. For example, a\0\0b becomes ab in two passes.
			for (nullIndex = global::java.lang.String.instancehelper_indexOf(nameValuesString, nullString); nullIndex != -1 && nullIndex < global::java.lang.String.instancehelper_length(nameValuesString); nullIndex = global::java.lang.String.instancehelper_indexOf(nameValuesString, nullString, nullIndex))
			{
				nameValuesString = new global::java.lang.StringBuilder().append(global::java.lang.String.instancehelper_substring(nameValuesString, 0, nullIndex)).append(replacement).append(global::java.lang.String.instancehelper_substring(nameValuesString, nullIndex + global::java.lang.String.instancehelper_length(nullString), global::java.lang.String.instancehelper_length(nameValuesString))).toString();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("parseNameValues<<").append(nameValuesString).toString(), null);
			}
			global::java.util.Vector result;
			try
			{
				// Delimiters are returned as one-character tokens, so each space or quote arrives
				// on its own. Runs of other characters arrive as a single normal token.
				global::java.util.StringTokenizer stringTokenizer = new global::java.util.StringTokenizer(nameValuesString, " \"\0", true);
				// The loop ends only by reaching state 4 or by a thrown JMSException.
				while (state != 4)
				{
					string token;
					int tokenType;
					if (stringTokenizer.hasMoreElements())
					{
						token = stringTokenizer.nextToken();
						tokenType = 0;
						if (global::java.lang.String.instancehelper_equals(token, " "))
						{
							tokenType = 1;
						}
						else if (global::java.lang.String.instancehelper_equals(token, "\""))
						{
							tokenType = 2;
						}
						else if (global::java.lang.String.instancehelper_equals(token, "\0"))
						{
							tokenType = 3;
						}
					}
					else
					{
						// When the tokenizer is exhausted, an END token with a null value is
						// produced. This lets every state decide whether end of input is valid.
						tokenType = 3;
						token = null;
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new global::java.lang.StringBuilder().append("Parser state is ").append(state).append(", token is ").append(token).append(" of type ").append(tokenType)
							.toString(), null);
					}
					switch (state)
					{
						default:
							badState();
							break;
						// Start state. A bare word is stored at once. Spaces between items are
						// skipped, and a quote opens a quoted value that begins empty.
						case 0:
							switch (tokenType)
							{
								default:
									badTokType();
									break;
								case 0:
									nameValues.addElement(token);
									state = 1;
									break;
								case 1:
									state = 0;
									break;
								case 2:
									state = 2;
									quotedValue = "";
									break;
								case 3:
									state = 4;
									break;
							}
							break;
						// Just after a bare word. Only a space or the end may follow. A quote
						// right after a word, as in ab"c, is rejected. Two normal tokens in a row
						// cannot occur, because the tokenizer merges them.
						case 1:
							switch (tokenType)
							{
								default:
									badTokType();
									break;
								case 0:
								case 2:
									invalidNVPairs();
									break;
								case 1:
									state = 0;
									break;
								case 3:
									state = 4;
									break;
							}
							break;
						// Inside quotes. Words and spaces are collected, and each space token adds
						// exactly one space, so runs of spaces are kept. A quote might close the
						// value or begin a doubled quote, so it moves to state 3 to decide.
						// Reaching the end here means an unterminated quote, which is rejected.
						case 2:
							switch (tokenType)
							{
								default:
									badTokType();
									break;
								case 0:
									quotedValue = new global::java.lang.StringBuilder().append(quotedValue).append(token).toString();
									state = 2;
									break;
								case 1:
									quotedValue = new global::java.lang.StringBuilder().append(quotedValue).append(' ').toString();
									state = 2;
									break;
								case 2:
									state = 3;
									break;
								case 3:
									invalidNVPairs();
									break;
							}
							break;
						// After a quote met inside a quoted value. A space or the end closes and
						// stores the value. A second quote is an escaped literal quote, so parsing
						// resumes in state 2. A word directly after the closing quote, as in "a"b,
						// is rejected. Trace for "a ""b""": a, space, quote, quote (adds "), b,
						// quote, quote (adds "), quote, end gives a "b". An empty pair of quotes
						// stores an empty string, matching what formatNameValueValue writes for
						// "".
						case 3:
							switch (tokenType)
							{
								default:
									badTokType();
									break;
								case 0:
									invalidNVPairs();
									break;
								case 1:
									nameValues.addElement(quotedValue);
									quotedValue = null;
									state = 0;
									break;
								case 2:
									quotedValue = new global::java.lang.StringBuilder().append(quotedValue).append('"').toString();
									state = 2;
									break;
								case 3:
									nameValues.addElement(quotedValue);
									quotedValue = null;
									state = 4;
									break;
							}
							break;
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "parseNameValues(String)", nameValues);
				}
				result = nameValues;
			}
			catch (global::javax.jms.JMSException aJMSException)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "parseNameValues(String)", aJMSException);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "parseNameValues(String)", aJMSException);
				}
				throw aJMSException;
			}
			return result;
		}

		/// <summary>
		/// Names and values share one quoting rule, so a name holding a space or quote round-trips
		/// the same way a value does.
		/// </summary>
		private void appendToken(global::java.lang.StringBuffer aStringBuffer, string aToken)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "appendToken(StringBuffer,String)", new object[2]
				{
	aStringBuffer,
	aToken
});
			}
			formatNameValueValue(aStringBuffer, aToken);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "appendToken(StringBuffer,String)");
			}
		}

		/// <summary>
		/// Used for a token class outside 0 to 3. The classification above only ever assigns those
		/// four, so this fires only if the switch and the classification drift apart.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		private void badTokType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "badTokType()");
			}
			string text = "RFH1BrokerMessageImpl encountered impossible token type";
			global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS1016", text);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "badTokType()", ex);
			}
			throw ex;
		}

		/// <summary>
		/// Used for malformed name/value syntax found by the parser, and for an odd item count.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		private void invalidNVPairs()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "invalidNVPairs()");
			}
			global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS1087");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "invalidNVPairs()", ex);
			}
			throw ex;
		}

		/// <summary>
		/// Used for a state outside 0 to 3. State 4 never reaches the switch, because the loop
		/// stops first.
		/// </summary>
		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		private void badState()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "badState()");
			}
			string text = "RFH1BrokerMessageImpl encountered impossible state value";
			global::javax.jms.JMSException ex = ConfigEnvironment.newException("MQJMS1016", text);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "badState()", ex);
			}
			throw ex;
		}

		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		public override void initializeFromMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 theMQMsg2)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)", new object[1]
				{
	theMQMsg2
});
			}
			try
			{
				// Must come first: it drops any header and kept pairs left from an earlier
				// message.
				clear();
				rfh = new global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH(theMQMsg2);
				setEncoding(rfh.getEncoding());
				setCodedCharSetId(rfh.getCodedCharSetId());
				setFormat(rfh.getFormat());
				string nameValueString = rfh.getNameValueString();
				global::java.util.Vector nameValues = parseNameValues(nameValueString);
				global::java.util.Enumeration enumeration = nameValues.elements();
				while (enumeration.hasMoreElements())
				{
					string name;
					string value;
					try
					{
						// Items are consumed two at a time. If the list has an odd count, the
						// second nextElement throws NoSuchElementException. That exception is
						// wrapped in a JMSException that links the cause, and the outer catch then
						// rethrows it.
						name = (string)enumeration.nextElement();
						value = (string)enumeration.nextElement();
					}
					catch (global::java.util.NoSuchElementException ex)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)", ex, 1);
						}
						global::javax.jms.JMSException ex2 = ConfigEnvironment.newException("MQJMS1087");
						ex2.setLinkedException(ex);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)", ex2, 1);
						}
						throw ex2;
					}
					try
					{
						// A pair that update rejects does not fail the read. It is saved for
						// writeToMessage instead.
						update(name, value);
					}
					catch (global::javax.jms.JMSException aJMSException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)", aJMSException, 2);
						}
						auxilliaryNVPairs.addElement(name);
						auxilliaryNVPairs.addElement(value);
					}
				}
			}
			catch (global::javax.jms.JMSException aJMSException2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)", aJMSException2, 3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)", aJMSException2, 2);
				}
				throw aJMSException2;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "initializeFromMessage(MQMsg2)");
			}
		}

		[global::IKVM.Attributes.Throws(new string[] {"javax.jms.JMSException"})]
		public override void writeToMessage(com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 theMQMsg2)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "writeToMessage(MQMsg2)", new object[1]
				{
	theMQMsg2
});
			}
			try
			{
				// A message that was never read has no header yet, so a fresh one is created.
				// Otherwise the header from the last read is reused.
				if (rfh == null)
				{
					rfh = new global::com.ibm.msg.client.wmq.v6.jms.@internal.RFH();
				}
				// This message's encoding, character set and format are pushed onto the header,
				// overriding whatever it held.
				rfh.setEncoding(getEncoding());
				rfh.setCodedCharSetId(getCodedCharSetId());
				rfh.setFormat(getFormat());
				global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
				// Acts as a boolean: 0 until the first pair is written, then 1. This keeps a
				// leading space off the first pair and puts one space before each later pair.
				int separatorNeeded = 0;
				string value = get(MQPS_COMMAND);
				if (value != null)
				{
					if (separatorNeeded != 0)
					{
						stringBuffer.append(' ');
					}
					// The command name is appended as is, without appendToken quoting; only its
					// value is quoted. For example, with command value Publish and one field t
					// holding "a b", the string is the command name, then Publish t "a b".
					stringBuffer.append(MQPS_COMMAND);
					stringBuffer.append(' ');
					appendToken(stringBuffer, value);
					separatorNeeded = 1;
				}
				for (global::java.util.Enumeration enumeration = getFields(); enumeration.hasMoreElements(); )
				{
					string name = (string)enumeration.nextElement();
					// Skipped here because the command pair has already been written first; this
					// avoids writing it twice.
					if (!global::java.lang.String.instancehelper_equals(name, MQPS_COMMAND))
					{
						value = get(name);
						if (separatorNeeded != 0)
						{
							stringBuffer.append(' ');
						}
						appendToken(stringBuffer, name);
						stringBuffer.append(' ');
						appendToken(stringBuffer, value);
						separatorNeeded = 1;
					}
				}
				// Entries are taken in pairs. The list is only ever filled two at a time, by
				// initializeFromMessage.
				for (global::java.util.Enumeration enumeration2 = auxilliaryNVPairs.elements(); enumeration2.hasMoreElements(); )
				{
					string auxName = (string)enumeration2.nextElement();
					string auxValue = (string)enumeration2.nextElement();
					if (separatorNeeded != 0)
					{
						stringBuffer.append(' ');
					}
					appendToken(stringBuffer, auxName);
					stringBuffer.append(' ');
					appendToken(stringBuffer, auxValue);
					separatorNeeded = 1;
				}
				string nameValueString = stringBuffer.toString();
				rfh.setNameValueString(nameValueString);
				rfh.write(theMQMsg2);
			}
			catch (global::javax.jms.JMSException aJMSException)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "writeToMessage(MQMsg2)", aJMSException);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "writeToMessage(MQMsg2)", aJMSException);
				}
				throw aJMSException;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "writeToMessage(MQMsg2)");
			}
		}

		/// <summary>
		/// Returns a fixed eight-character format name, padded with trailing spaces.
		/// </summary>
		public override string getHeaderFormat()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "getHeaderFormat()", "getter", "MQHRF   ");
			}
			return "MQHRF   ";
		}

		/// <summary>
		/// Runs the base class's static setup through als before tracing the id string.
		/// </summary>
		static RFH1BrokerMessageImpl()
		{
			com.ibm.msg.client.wmq.v6.jms.@internal.MQBrokerMessage.als();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.RFH1BrokerMessageImpl", "static", "SCCS id", sccsid);
			}
		}
	}
}
