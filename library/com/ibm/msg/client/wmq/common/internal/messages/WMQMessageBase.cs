/*
 * Converts a JMS message's header fields and properties to and from the folders of an RFH2 header,
 * in two parallel forms: folder text (the underscore-prefixed _parse and _get methods) and Triplet
 * label/key/value lists (the setTriplet and getTriplet methods). On receive, the static
 * _parseMcdFolder or setTripletMcd runs first and creates the concrete message class from the mcd
 * folder; instance methods for the jms, mqext, mqps and usr folders then fill that message's
 * headers and properties. On send, the _get and getTriplet methods read the message's state back
 * out as folders. Malformed input is reported as a JMSException built from a message key.
 */
using System;

using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.system.zrfp;
namespace com.ibm.msg.client.wmq.common.@internal.messages
{

	using HashMap = java.util.HashMap;
	using StringTokenizer = java.util.StringTokenizer;
	using StringBuffer = java.lang.StringBuffer;
	using Iterator = java.util.Iterator;
	using Set = java.util.Set;
	using JMSException = javax.jms.JMSException;
	using Debug = System.Diagnostics.Debug;

	/// <summary>
	/// Provides the base code for all WebSphere MQ message implementations.
	/// <para>
	/// This class mostly deals with marshalling and demarshalling the RFH2
	/// folders of JMS messages, both as strings and as triplets.
	/// </para>
	/// </summary>
	[Serializable]
	public abstract class WMQMessageBase : WMQMessageHeader
	{
		/// <summary>
		/// Identification string that the static constructor writes to trace when tracing is on.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMessageBase.java";

		// usefull for replying a JMS Message having a null body
		internal bool isNullMessage = true;

		/// <summary>
		/// Created on first use by _parseJmsFolder, _parseMQExtFolder or _parseMQPsFolder and then
		/// reused by later calls on the same instance; each of those calls points it at its own
		/// folder with setFolder before iterating.
		/// </summary>
		private WMQRFH2FolderParser rfh2FolderParser = null;

		/// <summary>
		/// Runs once when the type is first used, so the identification string appears in trace at
		/// most once per process.
		/// </summary>
		static WMQMessageBase()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Always throws JMSCMQ1050; the folder-text parsers use it when the markup cannot be read.
		/// </summary>
		private static void throwBadRFH2Exception()
		{
			JMSException e = (JMSException) NLSServices.createException("JMSCMQ1050", null);
			throw e;
		}

		/// <summary>
		/// Always throws JMSCMQ1000; the setTriplet methods use it when a triplet's label does not
		/// name the folder the method handles, and setTripletMcd also uses it for an empty mcd
		/// triplet.
		/// </summary>
		private static void throwMsgCreateErrorException()
		{
			JMSException e = (JMSException) NLSServices.createException("JMSCMQ1000", null);
			throw e;
		}

		/// <summary>
		/// Always throws JMSCMQ1006, with the triplet's label and its text form as inserts; used
		/// for entries with a null key or value and for triplets from which no message class can be
		/// chosen.
		/// </summary>
		private static void throwInvalidTripletException(Triplet t)
		{
			HashMap properties = new HashMap();
			properties.put("XMSC_INSERT_PROPERTY", t.getLabel());
			properties.put("XMSC_INSERT_VALUE", t.ToString());
			JMSException e = (JMSException) NLSServices.createException("JMSCMQ1006", properties);
			throw e;
		}

		// constructor
		internal WMQMessageBase()
		{
		}

		/// <summary>
		/// Serialization constructor; all state is restored by the base class.
		/// </summary>
		protected WMQMessageBase(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		// micro-parsing of the 'mcd' folders of RFH2 headers
		internal static WMQMessage _parseMcdFolder(string mcdFolder, string fbClass, string forcedMessageClass)
		{
			// Creates the message object described by an mcd folder string. A non-null
			// forcedMessageClass overrides the class named by Msd, and only "jms_bytes" is acted
			// on as a forced value. fbClass is the fallback used when Msd names a domain outside
			// the six standard jms_ classes or when there is no Msd, and it must then be
			// "jms_text" or "jms_bytes". On the slow path the method also builds the JMS type from
			// Msd, Set, Type and Fmt, and sets isNullMessage from a msgbody element.
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMcdFolder(String,String,String)", new object[] { mcdFolder, fbClass, forcedMessageClass });
			}
			WMQMessage message = null;

			// Fast Path for text or bytes messages

			if (forcedMessageClass == null)
			{
				int fastPath = 0;
				// The trimmed copy serves only the exact string comparisons below; the slow path
				// tokenizes the untrimmed mcdFolder. Any extra element, inner whitespace or other
				// spelling, such as a Type element after Msd, misses the fast path and is parsed
				// in full.
				string mcdTrim = mcdFolder.Trim();

				if (mcdTrim.Equals("<mcd><Msd>jms_text</Msd></mcd>"))
				{
					// A text folder with no msgbody element means the body is present, so the flag
					// is cleared; the two nil variants below set it instead.
					message = new WMQTextMessage();
					((WMQTextMessage) message).isNullMessage = false;
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_bytes</Msd></mcd>"))
				{
					// The fast path leaves isNullMessage alone for the non-text classes, whereas
					// the slow path always sets it at the end from the msgbody element.
					message = new WMQBytesMessage();
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_none</Msd></mcd>"))
				{
					message = new WMQNullMessage();
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_map</Msd></mcd>"))
				{
					message = new WMQMapMessage();
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_stream</Msd></mcd>"))
				{
					message = new WMQStreamMessage();
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_object</Msd></mcd>"))
				{
					message = new WMQObjectMessage();
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_text</Msd><msgbody xsi:nil=\"true\"></msgbody></mcd>"))
				{
					// Both quote styles of the nil attribute are accepted, because other writers
					// may use single quotes while _getMcdFolder writes double quotes.
					message = new WMQTextMessage();
					((WMQTextMessage) message).isNullMessage = true;
					fastPath = 1;
				}
				else if (mcdTrim.Equals("<mcd><Msd>jms_text</Msd><msgbody xsi:nil='true'></msgbody></mcd>"))
				{
					message = new WMQTextMessage();
					((WMQTextMessage) message).isNullMessage = true;
					fastPath = 1;
				}

				// A fast-path match returns at once with no JMS type set, because the canonical
				// strings carry no Type, Set or Fmt element.
				if (fastPath != 0)
				{
					if (Trace.isOn)
					{
						Trace.data("com.ibm.msg.client.wmq.internal.messages.WMQMessageBase", "_parseMcdFolder(String,String,String)", "Computed message type on the fastpath", message);
					}
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMcdFolder(String,String,String)", message, 1);
					}
					return message;
				}
			}

			//*****************
			// Deal with the slow path.
			//*****************
			//
			string messageType = null;
			string specificIdentifier = null;
			string destinationIdentifier = null;
			string format = null;
			// Becomes 1 when a msgbody start tag carries xsi:nil set to true in either quote
			// style; the value is copied to the message at the end.
			int isNullMessage = 0;

			// curName & curValue are single tag names & values
			string curValue;

			// Splitting on both '<' and '>' produces alternating start tags, text and end tags,
			// and empty tokens are dropped. For example, "<mcd><Msd>jms_text</Msd></mcd>" yields
			// "mcd", "Msd", "jms_text", "/Msd", "/mcd". An empty element such as "<Type></Type>"
			// yields only "Type", "/Type", so the token after a start tag may already be its end
			// tag.
			StringTokenizer st = new StringTokenizer(mcdFolder, "<>");

			// The first token must start with "mcd"; attributes after the name are allowed because
			// only the prefix is tested.
			if (!st.nextToken().StartsWith("mcd"))
			{
				throwBadRFH2Exception();
			}

			// curName always holds the current start tag, attributes included; the loop ends when
			// it reaches the "/mcd" end tag.
			string curName = st.nextToken();

			//  Discover the message type, topic or type name
			while (true)
			{
				string nextFullValue;

				if (curName.Equals("/mcd"))
				{
					break;
				}
				else
				{
					bool skipSecondNextToken = false;
					bool isNullMsgNode = false;
					// Either the element's text or, for an empty element, its end tag; each branch
					// below tells the two apart by comparing with the matching end tag.
					curValue = st.nextToken();
					// StartsWith is used because the token still carries attributes, e.g. msgbody
					// xsi:nil="true".
					if (curName.StartsWith("msgbody"))
					{
						isNullMsgNode = true;
						if (curName.IndexOf("xsi:nil=\"true\"") != -1)
						{
							isNullMessage = 1;
						}
						if (curName.IndexOf("xsi:nil='true'") != -1)
						{
							isNullMessage = 1;
						}
					}
					else if (curName.StartsWith("Msd"))
					{
						if (forcedMessageClass == null)
						{ // no imposed message class
							// The six standard classes map straight to message types. Any other
							// Msd value is treated as a custom domain: it is kept in messageType
							// for the JMS type, and fbClass decides whether the body is text or
							// bytes.
							if (curValue.Equals("jms_none"))
							{
								message = new WMQNullMessage();
							}
							else if (curValue.Equals("jms_text"))
							{
								message = new WMQTextMessage();
								((WMQTextMessage) message).isNullMessage = false;
							}
							else if (curValue.Equals("jms_bytes"))
							{
								message = new WMQBytesMessage();
							}
							else if (curValue.Equals("jms_map"))
							{
								message = new WMQMapMessage();
							}
							else if (curValue.Equals("jms_stream"))
							{
								message = new WMQStreamMessage();
							}
							else if (curValue.Equals("jms_object"))
							{
								message = new WMQObjectMessage();
							}
							else
							{
								// For "<Msd></Msd>" the domain is empty and the end tag has
								// already been read, which the skip flag records for the token
								// handling below.
								if (curValue.Equals("/Msd"))
								{
									messageType = "";
									skipSecondNextToken = true;
								}
								else
								{
									messageType = curValue;
								}

								if (fbClass.Equals("jms_text"))
								{
									message = new WMQTextMessage();
									((WMQTextMessage) message).isNullMessage = false;
								}
								else if (fbClass.Equals("jms_bytes"))
								{
									message = new WMQBytesMessage();
								}
								else
								{
									throwBadRFH2Exception();
								}
							}
						}
						else
						{ // forced message class
							if (curValue.Equals("/Msd"))
							{
								skipSecondNextToken = true;
							}
							if (forcedMessageClass.Equals("jms_bytes"))
							{
								message = new WMQBytesMessage();
							}
						}
					}
					else if (curName.StartsWith("Type"))
					{
						// Type, Set and Fmt follow the same pattern: the text is kept, or an empty
						// string when the element is empty and its end tag was already consumed.
						if (curValue.Equals("/Type"))
						{
							specificIdentifier = "";
							skipSecondNextToken = true;
						}
						else
						{
							specificIdentifier = curValue;
						}
					}
					else if (curName.StartsWith("Set"))
					{
						if (curValue.Equals("/Set"))
						{
							destinationIdentifier = "";
							skipSecondNextToken = true;
						}
						else
						{
							destinationIdentifier = curValue;
						}
					}
					else if (curName.StartsWith("Fmt"))
					{
						if (curValue.Equals("/Fmt"))
						{
							format = "";
							skipSecondNextToken = true;
						}
						else
						{
							format = curValue;
						}
					}

					// msgbody needs its own token handling because it may be self-closing, empty,
					// or hold text, and each case leaves the tokenizer at a different place.
					if (isNullMsgNode)
					{
						// this is a <msgbody> tag

						if (curName[curName.Length - 1] == '/')
						{
							// for <msgbody ... /> we ignore the body value (e.g. '/')
							// and jump to the next name of element
							skipSecondNextToken = true;
							// In "<msgbody xsi:nil='true'/><Fmt>x</Fmt>" the start tag ends in
							// '/', and curValue is already "Fmt", the next start tag; reusing it
							// as nextFullValue avoids reading past it.
							nextFullValue = curValue;
						}
						else if (curValue.Equals("/msgbody"))
						{
							// for <msgbody></msgbody> we ignore the empty body value
							// and jump to the next element. And pretending we skipped it already
							skipSecondNextToken = true;
							// In "<msgbody></msgbody>" curValue is the end tag, so the next token
							// read is the following start tag, such as "/mcd".
							nextFullValue = st.nextToken();
						}
						else
						{
							// for <msgbody>...</msgbody>
							// read the next fullfolder token
							nextFullValue = st.nextToken();
						}
					}
					else
					{
						// For an element with text, the token after the text should be its end
						// tag.
						nextFullValue = st.nextToken();
					}

					// Note that we also need to look at the next item, to see if we've already read </Msd> for example.
					if (skipSecondNextToken)
					{
						// When the skip flag is set, nextFullValue is normally the next start tag
						// and becomes curName. If it is instead one of these four end tags,
						// curValue is stored in the matching field and one more token is read as
						// curName.
						if (nextFullValue.Equals("/Msd") || nextFullValue.Equals("/Type") || nextFullValue.Equals("/Set") || nextFullValue.Equals("/Fmt"))
						{
							if (nextFullValue.Equals("/Msd"))
							{
								messageType = curValue;
							}
							else if (nextFullValue.Equals("/Type"))
							{
								specificIdentifier = curValue;
							}
							else if (nextFullValue.Equals("/Set"))
							{
								destinationIdentifier = curValue;
							}
							else if (nextFullValue.Equals("/Fmt"))
							{
								format = curValue;
							}
							curName = st.nextToken(); // Don't read next folder, as we've just read last folder of this type.
						}
						else
						{
							curName = nextFullValue; // Otherwise, we've read attribute name.
						}
					}
					else
					{
						// Only the leading '/' is checked; the end tag's name is not compared with
						// the start tag's name.
						if (nextFullValue[0] != '/')
						{
							throwBadRFH2Exception();
						}
						curName = st.nextToken();
					}
				}
			}// end while

			// Finished reading the mcd header. Let's see if we actually got a message first

			if (message == null)
			{
				// Reached when no Msd element was seen, or a forced class other than "jms_bytes"
				// left message unset; the forced bytes class wins, then fbClass, and otherwise
				// parsing fails with JMSCMQ1050.
				if (forcedMessageClass != null && forcedMessageClass.Equals("jms_bytes"))
				{
					message = new WMQBytesMessage();
				}
				else if (fbClass != null)
				{
					if (fbClass.Equals("jms_text"))
					{
						message = new WMQTextMessage();
						((WMQTextMessage) message).isNullMessage = false;
					}
					else if (fbClass.Equals("jms_bytes"))
					{
						message = new WMQBytesMessage();
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData("com.ibm.msg.client.wmq.internal.messages.WMQMessageBase", "_parseMcdFolder(String,String,String)", "No Msd, and fbClass not defined as text or bytes type. fbClass is ", fbClass);
						}
						throwBadRFH2Exception();
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData("com.ibm.msg.client.wmq.internal.messages.WMQMessageBase", "_parseMcdFolder(String,String,String)", "Unknown message type: no Msd, forcedMessageClass or fbClass declared", null);
					}
					throwBadRFH2Exception();
				}
			}

			// So checks of jmsType use the same code, combine domain and type
			// values

			if (messageType != null)
			{
				StringBuffer ourType = new StringBuffer();
				ourType.append("mcd://");
				ourType.append(messageType);
				if (destinationIdentifier != null)
				{
					ourType.append('/');
					ourType.append(destinationIdentifier);
				}
				if (specificIdentifier != null)
				{
					if (destinationIdentifier == null)
					{
						ourType.append('/');
					}
					ourType.append('/');
					ourType.append(specificIdentifier);
				}
				if (format != null)
				{
					ourType.append("?format=");
					ourType.append(format);
				}
				// message is not null here because every path that leaves it null ends in
				// throwBadRFH2Exception.
				message.setJMSType(ourType.ToString());
			}
			else if (specificIdentifier != null)
			{
				// Without a custom domain, a Type value alone becomes the JMS type after passing
				// through WMQMessageUtils.deformatTypedElement.
				message.setJMSType((string) WMQMessageUtils.deformatTypedElement(10, specificIdentifier));
			}

			// The slow path always overwrites the flag, so a text message created above with false
			// ends as true only if its msgbody was nil.
			message.isNullMessage = isNullMessage == 1;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMcdFolder(String,String,String)", message, 2);
			}
			return message;
		}

		// creates the message of the class described by the 'mcd' triplet
		internal static WMQMessage setTripletMcd(Triplet t, string fbClass, string forcedMessageClass)
		{
			// Triplet counterpart of _parseMcdFolder with the same role for forcedMessageClass and
			// fbClass. The triplet must be labelled "mcd" and have at least one entry; otherwise
			// JMSCMQ1000 is thrown.
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMcd(Triplet,String,String)", new object[] { t, fbClass, forcedMessageClass });
			}
			if (!"mcd".Equals(t.getLabel()) || t.size() == 0)
			{
				throwMsgCreateErrorException();
			}

			WMQMessage message = null;

			// Fast Path for text or bytes messages

			if (forcedMessageClass == null && t.getKey(0).Equals("Msd"))
			{
				// The fast path needs Msd as the first entry and no forced class. It accepts
				// either Msd alone with one of the six standard classes, or "jms_text" followed by
				// a msgbody entry of the null type.
				int fastPath = 0;
				string stringValue = (string) t.getValue(0);

				if (t.size() == 1)
				{
					if (stringValue.Equals("jms_text"))
					{
						message = new WMQTextMessage();
						((WMQTextMessage) message).isNullMessage = false;
						fastPath = 1;
					}
					else if (stringValue.Equals("jms_bytes"))
					{
						message = new WMQBytesMessage();
						fastPath = 1;
					}
					else if (stringValue.Equals("jms_none"))
					{
						message = new WMQNullMessage();
						fastPath = 1;
					}
					else if (stringValue.Equals("jms_map"))
					{
						message = new WMQMapMessage();
						fastPath = 1;
					}
					else if (stringValue.Equals("jms_stream"))
					{
						message = new WMQStreamMessage();
						fastPath = 1;
					}
					else if (stringValue.Equals("jms_object"))
					{
						message = new WMQObjectMessage();
						fastPath = 1;
					}
				}
				else if (t.size() == 2)
				{
					string key = t.getKey(1);
					int type = t.getType(1);
					// Type 9 marks a null-valued entry, the triplet form of xsi:nil, so this is a
					// text message with no body.
					if (stringValue.Equals("jms_text") && key.Equals("msgbody") && type == 9)
					{
						message = new WMQTextMessage();
						((WMQTextMessage) message).isNullMessage = true;
						fastPath = 1;
					}
				}

				if (fastPath != 0)
				{
					if (Trace.isOn)
					{
						Trace.data("com.ibm.msg.client.wmq.internal.messages.WMQMessageBase", "setTripletMcd(Triplet,String,String)", "Computed message type on the fastpath", message);
					}
					if (Trace.isOn)
					{
						Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMcd(Triplet,String,String)", message, 1);
					}
					return message;
				}
			}

			//*****************
			// Deal with the slow path.
			//*****************

			string messageType = null;
			string specificIdentifier = null;
			string destinationIdentifier = null;
			string format = null;
			// Set to 1 by any msgbody entry of the null type; copied to the message at the end.
			int isNullMessageInMcd = 0;

			// Entries are only collected here, so a later duplicate key overwrites an earlier one.
			// Entries that are neither string (type 0) nor null (type 9) are ignored, and
			// switching on the first character narrows each key to one full comparison.
			int size = t.size();
			for (int ii = 0; ii < size; ii++)
			{
				string key = t.getKey(ii);
				int type = t.getType(ii);

				if (type == 0) // string
				{
					string stringType = (string) t.getValue(ii);
					// A string entry with no key makes the whole triplet invalid, and JMSCMQ1006
					// is thrown.
					if (key == null)
					{
						throwInvalidTripletException(t);
					}
					switch (key[0])
					{
					case 'M':
						if (key.Equals("Msd"))
						{
							messageType = stringType;
						}
						break;
					case 'S':
						if (key.Equals("Set"))
						{
							destinationIdentifier = stringType;
						}
						break;
					case 'T':
						if (key.Equals("Type"))
						{
							specificIdentifier = stringType;
						}
						break;
					case 'F':
						if (key.Equals("Fmt"))
						{
							format = stringType;
						}
						break;
					}
				}
				else if (type == 9) // null
				{
					if (key == null)
					{
						throwInvalidTripletException(t);
					}
					if (key.Equals("msgbody"))
					{
						isNullMessageInMcd = 1;
					}
				}

			} // end for each triplet

			string customDomain = null;

			/*
			 * populate the message in a method by method basis from the
			 * jms_xxxx_xxxx triplets.
			 */
			if (messageType != null)
			{
				// Unlike the string parser, the class is chosen after all entries are read, so the
				// position of Msd in the triplet does not matter on this path.
				if (forcedMessageClass == null)
				{ // no imposed message class
					if (messageType.Equals("jms_text"))
					{
						message = new WMQTextMessage();
					}
					else if (messageType.Equals("jms_bytes"))
					{
						message = new WMQBytesMessage();
					}
					else if (messageType.Equals("jms_none"))
					{
						message = new WMQNullMessage();
					}
					else if (messageType.Equals("jms_map"))
					{
						message = new WMQMapMessage();
					}
					else if (messageType.Equals("jms_stream"))
					{
						message = new WMQStreamMessage();
					}
					else if (messageType.Equals("jms_object"))
					{
						message = new WMQObjectMessage();
					}
					else
					{
						customDomain = messageType;
						if (fbClass.Equals("jms_text"))
						{
							message = new WMQTextMessage();
						}
						else if (fbClass.Equals("jms_bytes"))
						{
							message = new WMQBytesMessage();
						}
						else
						{
							throwInvalidTripletException(t);
						}
					}
				}
				else
				{
					// Only "jms_bytes" is honoured as a forced class here, and no custom domain is
					// recorded, so the JMS type can come only from Type.
					if (forcedMessageClass.Equals("jms_bytes"))
					{
						message = new WMQBytesMessage();
					}
				}
			}
			else
			{
				// No Msd entry: the forced bytes class is used first, then fbClass; without
				// either, JMSCMQ1006 is thrown.
				if (forcedMessageClass != null && forcedMessageClass.Equals("jms_bytes"))
				{
					message = new WMQBytesMessage();
				}
				else if (fbClass != null)
				{
					if (fbClass.Equals("jms_text"))
					{
						message = new WMQTextMessage();
						((WMQTextMessage) message).isNullMessage = false;
					}
					else if (fbClass.Equals("jms_bytes"))
					{
						message = new WMQBytesMessage();
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData("com.ibm.msg.client.wmq.internal.messages.WMQMessageBase", "setTripletMcd(Triplet,String,String)", "No Msd, and fbClass not defined as text or bytes type. fbClass is ", fbClass);
						}
						throwInvalidTripletException(t);
					}
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData("com.ibm.msg.client.wmq.internal.messages.WMQMessageBase", "setTripletMcd(Triplet,String,String)", "Unknown message type: no Msd, forcedMessageClass or fbClass declared", null);
					}
					throwInvalidTripletException(t);
				}
			}

			// So checks of jmsType use the same code, combine domain and type
			// values

			if (customDomain != null)
			{
				StringBuffer ourType = new StringBuffer();
				ourType.append("mcd://");
				ourType.append(customDomain);
				if (destinationIdentifier != null)
				{
					ourType.append('/');
					ourType.append(destinationIdentifier);
				}
				if (specificIdentifier != null)
				{
					if (destinationIdentifier == null)
					{
						ourType.append('/');
					}
					ourType.append('/');
					ourType.append(specificIdentifier);
				}
				if (format != null)
				{
					ourType.append("?format=");
					ourType.append(format);
				}
				message.setJMSType(ourType.ToString());
			}
			else if (specificIdentifier != null)
			{
				// The triplet value is used as stored, whereas the string parser passes Type
				// through WMQMessageUtils.deformatTypedElement first.
				message.setJMSType(specificIdentifier);
			}

			// As in the string path, the slow path always sets the flag from the msgbody entry,
			// replacing any value given when the message was created.
			message.isNullMessage = isNullMessageInMcd == 1;

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMcd(Triplet,String,String)", message, 2);
			}
			return message;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual string _getJmsFolder(bool persistenceFromMD)
		{
			// Builds the "<jms>...</jms>" folder text from the message headers; default or empty
			// values are left out to keep the folder short. persistenceFromMD decides when Dlv is
			// written, as explained at that element.
			int mdPersistence = persistenceFromMD ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getJmsFolder(boolean)", new object[] { java.lang.Boolean.valueOf(mdPersistence != 0) });
			}
			StringBuffer retBuf = new StringBuffer(100);

			// <jms>

			retBuf.append("<jms>");

			// <Dst>

			string dest = getJMSDestinationAsString();
			// A message without a destination is reported through Trace.ffst with probe XN003001,
			// and the destination is then passed to formatElement as it is.
			if (dest == null)
			{
				HashMap debugData = new HashMap();
				debugData.put("info", "jmsDestinationAsString is null");
				debugData.put("persistenceFromMD", java.lang.Boolean.valueOf(mdPersistence != 0));
				Trace.ffst(this, "_getJmsFolder(boolean)", "XN003001", debugData, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
			}
			WMQMessageUtils.formatElement("Dst", dest, retBuf);

			// <Rto>

			string rtn = getJMSReplyToAsString();
			if (rtn != null)
			{
				WMQMessageUtils.formatElement("Rto", rtn, retBuf);
			}

			// <Tms>

			java.lang.Long tmp = getJMSTimestamp();
			Debug.Assert(tmp != null);
			long timestamp = tmp.longValue();
			// A timestamp or expiration of zero is treated as unset and omitted; the parsers set
			// these fields only when the element is present.
			if (timestamp != 0)
			{
				retBuf.append("<Tms>");
				retBuf.append(Convert.ToString(timestamp));
				retBuf.append("</Tms>");
			}

			// <Exp>

			tmp = getJMSExpiration();
			Debug.Assert(tmp != null);
			long expiration = tmp.longValue();
			if (expiration != 0)
			{
				retBuf.append("<Exp>");
				retBuf.append(Convert.ToString(expiration));
				retBuf.append("</Exp>");
			}

			// <Cid>

			string cid = getJMSCorrelationID();
			// Correlation ids that start with "ID:" are not written to the folder.
			if (cid != null && !cid.StartsWith("ID:"))
			{
				WMQMessageUtils.formatElement("Cid", cid, retBuf); // correlationId
			}

			// <Pri>

			java.lang.Integer tmp2 = getJMSPriority();
			Debug.Assert(tmp2 != null);
			int priority = tmp2.intValue();
			// _parseJmsFolder and setTripletJms do not read a Pri element, so this value is not
			// restored by this class.
			if (priority != 4) // default priority
			{
				retBuf.append("<Pri>");
				retBuf.append(priority);
				retBuf.append("</Pri>");
			}

			// <Dlv>

			java.lang.Integer tmp3 = getJMSDeliveryMode(); // persistent or non-persistent
			Debug.Assert(tmp3 != null);
			int deliveryMode = tmp3.intValue();
			// && binds tighter than ||. With persistenceFromMD false, Dlv is written unless
			// hideDeliveryMode is set. With it true, Dlv is written only for non-persistent modes:
			// mode 1 gives "<Dlv>1</Dlv>", and mode 2 is omitted.
			if (mdPersistence == 0 && !hideDeliveryMode || mdPersistence == 1 && deliveryMode != 2) // 2 is persistent
			{
				retBuf.append("<Dlv>");
				retBuf.append(deliveryMode);
				retBuf.append("</Dlv>");
			}

			// and write out any unhidden JMS properties....
			//
			// <Uci>
			if (this.propertyExists("JMS_IBM_ConnectionID"))
			{
				// The connection id is written unchanged with a bin.hex data type; _parseJmsFolder
				// accepts it back only if it is exactly 48 characters long.
				string connectionID = getStringProperty("JMS_IBM_ConnectionID");

				if (connectionID != null)
				{
					retBuf.append("<Uci dt='");
					retBuf.append("bin.hex");
					retBuf.append("'>");
					retBuf.append(connectionID);
					retBuf.append("</Uci>");
				}
				else
				{
					HashMap debugData = new HashMap();
					debugData.put("connectionID", null);
					Trace.ffst(this, "_getJmsFolder", "XM009001", debugData, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
				}
			}

			// <Gid>

			Object value = getObjectProperty("JMSXGroupID");
			// JMSXGroupID is written only when it holds a string; a value of any other type, or no
			// value, is omitted.
			if (value is string)
			{
				WMQMessageUtils.formatElement("Gid", value, retBuf);
			}

			// <Seq>

			if (this.propertyExists("JMSXGroupSeq"))
			{
				try
				{
					// getIntProperty can throw NumberFormatException for a non-numeric string
					// value; that case is caught, Seq is left out, and the folder is still
					// produced.
					int groupSequence = getIntProperty("JMSXGroupSeq");
					WMQMessageUtils.formatElement("Seq", "", Convert.ToString(groupSequence), retBuf);
				}
				catch (java.lang.NumberFormatException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getJmsFolder(boolean)", e);
						string trace = getStringProperty("JMSXGroupSeq");
						Trace.traceData(this, "_getJmsFolder(boolean)", "Ignoring invalid value for JMSXGroupSeq property.", trace);
					}
				}
			}

			// ...end

			retBuf.append("</jms>");

			string result = retBuf.ToString();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getJmsFolder(boolean)", result);
			}
			return result;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual Triplet getTripletJms(bool persistenceFromMD)
		{
			// Triplet counterpart of _getJmsFolder with the same omission rules; the folder holds
			// at most ten entries, one for each element below.
			int mdPersistence = persistenceFromMD ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletJms(boolean)", new object[] { java.lang.Boolean.valueOf(mdPersistence != 0) });
			}
			Triplet jms = new Triplet("jms", 10);

			// All header values are read before any entry is added, and the null-destination check
			// follows, so the Trace.ffst report is made before Dst is added.
			string dest = getJMSDestinationAsString();

			string rtn = getJMSReplyToAsString();

			java.lang.Long tmp = getJMSTimestamp();
			Debug.Assert(tmp != null);
			long timestamp = tmp.longValue();

			tmp = getJMSExpiration();
			Debug.Assert(tmp != null);
			long expiration = tmp.longValue();

			string cid = getJMSCorrelationID();

			java.lang.Integer tmp2 = getJMSPriority();
			Debug.Assert(tmp2 != null);
			int priority = tmp2.intValue();

			java.lang.Integer tmp3 = getJMSDeliveryMode(); // persistent or non-persistent
			Debug.Assert(tmp3 != null);
			int deliveryMode = tmp3.intValue();

			// Before we start constructing the folders, lets do a few checks.

			if (dest == null)
			{
				HashMap debugData = new HashMap();
				debugData.put("info", "jmsDestinationAsString is null");
				debugData.put("persistenceFromMD", java.lang.Boolean.valueOf(mdPersistence != 0));
				// After the report, Dst is still added with a null value.
				Trace.ffst(this, "getTripletJms(boolean)", "XM009002", debugData, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
			}

			// and write out any unhidden JMS properties....
			//
			// <Dst>
			jms.add("Dst", dest);

			// <Rto>
			if (rtn != null)
			{
				jms.add("Rto", rtn);
			}

			// <Tms>
			if (timestamp != 0)
			{
				// Numbers are stored as decimal strings, which setTripletJms reads back with
				// parseLong or parseInt.
				jms.add("Tms", Convert.ToString(timestamp));
			}

			// <Exp>
			if (expiration != 0)
			{
				jms.add("Exp", Convert.ToString(expiration));
			}

			// <Cid>
			if (cid != null && !cid.StartsWith("ID:"))
			{
				jms.add("Cid", cid); // correlationId
			}

			// <Pri>
			if (priority != 4) // default priority
			{
				// Priority is added only when it differs from 4, as in the text folder.
				jms.add("Pri", Convert.ToString(priority));
			}

			// <Dlv>
			if (mdPersistence == 0 && !hideDeliveryMode || mdPersistence == 1 && deliveryMode != 2) // 2 is persistent
			{
				jms.add("Dlv", Convert.ToString(deliveryMode));
			}

			// <Uci>
			if (this.propertyExists("JMS_IBM_ConnectionID"))
			{
				string connectionID = getStringProperty("JMS_IBM_ConnectionID");

				if (connectionID != null)
				{
					// The hex string is converted to raw bytes and stored as a byte-string entry.
					// setTripletJms turns the bytes back into upper-case hex, so an id written in
					// lower-case hex comes back in upper case.
					byte[] conIdBytes = WMQUtils.hexToBin(connectionID, 0);
					jms.add("Uci", conIdBytes, Constants.TYPE_BYTE_STRING);
				}
				else
				{
					HashMap debugData = new HashMap();
					debugData.put("connectionID", null);
					Trace.ffst(this, "getTripletJms", "XM009003", debugData, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
				}
			}

			// <Gid>
			Object value = getObjectProperty("JMSXGroupID");
			if (value is string)
			{
				// As in the text folder, only a string JMSXGroupID is carried.
				jms.add("Gid", (string) value);
			}

			// <Seq>
			if (this.propertyExists("JMSXGroupSeq"))
			{
				try
				{
					int groupSequence = getIntProperty("JMSXGroupSeq");
					// A non-numeric JMSXGroupSeq is skipped as in _getJmsFolder.
					jms.add("Seq", Convert.ToString(groupSequence));
				}
				catch (java.lang.NumberFormatException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletJms(boolean)", e);
						string trace = getStringProperty("JMSXGroupSeq");
						Trace.traceData(this, "getTripletJms(boolean)", "Ignoring invalid value for JMSXGroupSeq property.", trace);
					}
				}
			}

			// ...end

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletJms(boolean)", jms);
			}
			return jms;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual string _getMcdFolder()
		{
			// Compared with isNullMessage below to pick the nil-body variant of a text message.
			const bool nullText = true;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getMcdFolder()");
			}
			string type = getJMSType();
			string result = null;

			// With no custom domain and no JMS type, the folder is one of fixed strings that match
			// the fast-path literals in _parseMcdFolder character for character; keep the two
			// lists in step, or such messages fall to the slow parse.
			if (jmsType_Domain == null && type == null)
			{
				// Do fastpath for the standard message classes
				if (messageClass.Equals("jms_text") && isNullMessage == false)
				{
					result = "<mcd><Msd>jms_text</Msd></mcd>";
				}
				else if (messageClass.Equals("jms_text") && isNullMessage == nullText)
				{
					result = "<mcd><Msd>jms_text</Msd><msgbody xsi:nil=\"true\"></msgbody></mcd>";
				}
				else if (messageClass.Equals("jms_bytes"))
				{
					result = "<mcd><Msd>jms_bytes</Msd></mcd>";
				}
				else if (messageClass.Equals("jms_none"))
				{
					result = "<mcd><Msd>jms_none</Msd></mcd>";
				}
				else if (messageClass.Equals("jms_object"))
				{
					result = "<mcd><Msd>jms_object</Msd></mcd>";
				}
				else if (messageClass.Equals("jms_map"))
				{
					result = "<mcd><Msd>jms_map</Msd></mcd>";
				}
				else if (messageClass.Equals("jms_stream"))
				{
					result = "<mcd><Msd>jms_stream</Msd></mcd>";
				}
				else
				{
					HashMap debugData = new HashMap();
					debugData.put("message class", messageClass);
					debugData.put("is null message", java.lang.Boolean.valueOf(isNullMessage));
					// An unknown messageClass is reported through Trace.ffst with probe XN003002;
					// result stays null and the folder is built in full below.
					Trace.ffst(this, "_getMcdFolder", "XN003002", debugData, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
				}
			}

			if (result != null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getMcdFolder()", result, 1);
				}
				return result;
			}

			StringBuffer retBuf = new StringBuffer(40);

			retBuf.append("<mcd><Msd>");
			if (jmsType_Domain != null)
			{
				retBuf.append(jmsType_Domain);
				retBuf.append("</Msd>");

				if (!string.ReferenceEquals(jmsType_Set, null) && jmsType_Set.Length > 0)
				{
					WMQMessageUtils.formatElement("Set", jmsType_Set, retBuf);
				}
				if (!string.ReferenceEquals(jmsType_Type, null) && jmsType_Type.Length > 0)
				{
					WMQMessageUtils.formatElement("Type", jmsType_Type, retBuf);
				}
				if (!string.ReferenceEquals(jmsType_Format, null) && jmsType_Format.Length > 0)
				{
					WMQMessageUtils.formatElement("Fmt", jmsType_Format, retBuf);
				}
			}
			else
			{
				retBuf.append(messageClass);
				retBuf.append("</Msd>");
				if (type != null)
				{
					WMQMessageUtils.formatElement("Type", type, retBuf);
				}
			}

			// Check for a null text message
			if (messageClass.Equals("jms_text") && isNullMessage == nullText)
			{
				// The double-quoted nil form is one of the two spellings the parsers accept.
				retBuf.append("<msgbody xsi:nil=\"true\"></msgbody>");
			}

			// ...end
			retBuf.append("</mcd>");

			string msgType = retBuf.ToString();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getMcdFolder()", msgType, 2);
			}
			return msgType;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual Triplet getTripletMcd()
		{
			// Triplet counterpart of _getMcdFolder, with the same choices between the fast path
			// and a full build.
			const bool nullText = true;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletMcd()");
			}
			string type = getJMSType();

			Triplet result = null;

			if (jmsType_Domain == null && type == null)
			{
				// Do fastpath for the standard message classes
				if (messageClass.Equals("jms_text") && isNullMessage == false)
				{
					// The fast path returns shared static triplets from WMQMessageUtils, the same
					// instances on every call, so callers must not change the triplet returned.
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_TEXT;
				}
				else if (messageClass.Equals("jms_text") && isNullMessage == nullText)
				{
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_TEXT_NULL_MSG;
				}
				else if (messageClass.Equals("jms_bytes"))
				{
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_BYTES;
				}
				else if (messageClass.Equals("jms_none"))
				{
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_NONE;
				}
				else if (messageClass.Equals("jms_object"))
				{
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_OBJECT;
				}
				else if (messageClass.Equals("jms_map"))
				{
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_MAP;
				}
				else if (messageClass.Equals("jms_stream"))
				{
					result = WMQMessageUtils.TRIPLET_MCD_CLASS_STREAM;
				}
				else
				{
					HashMap debugData = new HashMap();
					debugData.put("message class", messageClass);
					debugData.put("is null message", java.lang.Boolean.valueOf(isNullMessage));
					// An unknown messageClass is reported through Trace.ffst with probe XM009004,
					// and a full triplet is built below.
					Trace.ffst(this, "getTripletMcd", "XM009004", debugData, ikvm.runtime.Util.getClassFromTypeHandle(typeof(JMSException).TypeHandle));
				}
			}

			if (result != null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletMcd()", result, 1);
				}
				return result;
			}

			// A new triplet holds at most five entries: Msd, Set, Type, Fmt and msgbody.
			Triplet mcd = new Triplet("mcd", 5);

			if (jmsType_Domain != null)
			{
				mcd.add("Msd", jmsType_Domain);

				if (!string.ReferenceEquals(jmsType_Set, null) && jmsType_Set.Length > 0)
				{
					mcd.add("Set", jmsType_Set);
				}
				if (!string.ReferenceEquals(jmsType_Type, null) && jmsType_Type.Length > 0)
				{
					mcd.add("Type", jmsType_Type);
				}
				if (!string.ReferenceEquals(jmsType_Format, null) && jmsType_Format.Length > 0)
				{
					mcd.add("Fmt", jmsType_Format);
				}
			}
			else
			{
				mcd.add("Msd", messageClass);
				if (type != null)
				{
					mcd.add("Type", type);
				}
			}

			// Check for a null text message
			if (messageClass.Equals("jms_text") && isNullMessage == nullText)
			{
				// A msgbody entry with a null value and the null type marks a text message that
				// has no body.
				mcd.add("msgbody", null, Constants.TYPE_NULL);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletMcd()", mcd, 2);
			}
			return mcd;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual string _getMQExtFolder()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getMQExtFolder()");
			}
			StringBuffer retBuf = null;

			// Both correlator properties are read before anything is built, so the folder is
			// created only when at least one exists.
			string armString = getStringProperty("JMS_IBM_ArmCorrelator");
			string rmString = getStringProperty("JMS_IBM_RMCorrelator");

			// Only write out folder if we have content
			if (armString != null || rmString != null)
			{
				retBuf = new StringBuffer(40);

				retBuf.append("<mqext>");

				// <Arm>
				if (armString != null)
				{
					WMQMessageUtils.formatElement("Arm", armString, retBuf);
				}

				// <Wrm>
				if (rmString != null)
				{
					WMQMessageUtils.formatElement("Wrm", rmString, retBuf);
				}

				retBuf.append("</mqext>");
			}

			// ...end

			string result = (retBuf == null) ? null : retBuf.ToString();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getMQExtFolder()", result);
			}
			// null, not an empty "<mqext></mqext>", when neither correlator is set, so callers can
			// leave the folder out.
			return result;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual Triplet getTripletMqext()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletMqext()");
			}

			string armString = getStringProperty("JMS_IBM_ArmCorrelator");
			string rmString = getStringProperty("JMS_IBM_RMCorrelator");

			// Only write out folder if we have content
			Triplet mqext = null;

			if (armString != null || rmString != null)
			{
				// At most two entries, Arm and Wrm; the triplet is null when neither property is
				// set.
				mqext = new Triplet("mqext", 2);

				// <Arm>
				if (armString != null)
				{
					mqext.add("Arm", armString);
				}

				// <Wrm>
				if (rmString != null)
				{
					mqext.add("Wrm", rmString);
				}
			}

			// ...end

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletMqext()", mqext);
			}
			return mqext;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual string _getUsrFolder()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getUsrFolder()");
			}
			// Writes every property whose name does not start with "JMS", which excludes both JMSX
			// and JMS_ names. The result is at least "<usr></usr>", even when nothing qualifies.
			StringBuffer retBuf = new StringBuffer(40);

			Iterator iter = properties.keySet().iterator();

			retBuf.append("<usr>");

			while (iter.hasNext())
			{
				string name = (string) iter.next();
				if (!name.StartsWith("JMS"))
				{
					Object value = getObjectProperty(name);
					WMQMessageUtils.formatElement(name, value, retBuf);
				}
			}

			retBuf.append("</usr>");

			// ...end

			string result = retBuf.ToString();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_getUsrFolder()", result);
			}
			return result;
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual Triplet getTripletUsr()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletUsr()");
			}

			// Unlike _getUsrFolder, this returns null when the message has no properties at all.
			// If properties exist but all start with "JMS", it returns an empty "usr" triplet.
			Set set = properties.keySet();
			int size = set.size();

			Triplet usr = null;

			if (size > 0)
			{
				Iterator iter = set.iterator();
				usr = new Triplet("usr", size);

				while (iter.hasNext())
				{
					string name = (string) iter.next();
					if (!name.StartsWith("JMS"))
					{
						Object value = getObjectProperty(name);
						if (value != null)
						{
							// The entry's data type is looked up from the value's Java class in
							// WMQMessageUtils.datatypeForTriplets.
							java.lang.Integer type = (java.lang.Integer) WMQMessageUtils.datatypeForTriplets.get(ikvm.runtime.Util.getClassFromObject(value));
							usr.add(name, value, type);
						}
						else
						{
							// A property whose value is null is kept as a null-type entry, so the
							// property still exists after setTripletUsr reads the folder back.
							usr.add(name, null, Constants.TYPE_NULL);
						}
					}
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "getTripletUsr()", usr);
			}
			return usr;
		}

		// micro-parsing of the 'jms' folders of RFH2 headers
		internal virtual void _parseJmsFolder(string jmsFolder, bool persistenceFromMD)
		{
			// Reads a jms folder into the message headers and properties. Elements it does not
			// handle, such as Pri, are skipped. A value that cannot be parsed throws JMSCMQ1050.
			int mdPersistence = persistenceFromMD ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseJmsFolder(String,boolean)", new object[] { jmsFolder, java.lang.Boolean.valueOf(mdPersistence != 0) });
			}
			if (rfh2FolderParser == null)
			{
				rfh2FolderParser = new WMQRFH2FolderParser();
			}

			rfh2FolderParser.setFolder(jmsFolder, "jms");

			// Default value, overridden by a Dlv element
			setJMSDeliveryMode(-3);

			while (rfh2FolderParser.hasNext())
			{
				// The parser returns the element name and then its raw text, which may be null for
				// an empty element.
				string elem = rfh2FolderParser.getNextElement();
				string value = rfh2FolderParser.getElementValue();

				// Dst, Rto, Cid and Gid are passed to deformatTypedElement even when the value is
				// null, while Tms, Dlv and Exp need a non-null value and are otherwise skipped.
				if (elem.Equals("Dst"))
				{
					string dest = (string) WMQMessageUtils.deformatTypedElement(10, value);
					setJMSDestinationAsString(dest);
				}
				else if (value != null && elem.Equals("Tms"))
				{
					try
					{
						// A non-numeric Tms, e.g. "abc", ends parsing with JMSCMQ1050; any long
						// value is accepted.
						long timestamp = java.lang.Long.parseLong(value);
						setJMSTimestamp(timestamp);
					}
					catch (java.lang.NumberFormatException)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "_parseJmsFolder(String,boolean)", "Unexpected value for Tms element in the jms folder of the RFH2", value);
						}
						throwBadRFH2Exception();
					}
				}
				else if (value != null && elem.Equals("Dlv") && mdPersistence == 0)
				{
					// Only used when the persistence is not taken from the MQMD.

					if (value.Equals("1"))
					{
						// The usual values "1" and "2" are matched as strings without parsing. Any
						// other integer, e.g. "3", is parsed and passed on as is; a non-integer
						// throws JMSCMQ1050.
						setJMSDeliveryMode(1);
					}
					else if (value.Equals("2"))
					{
						setJMSDeliveryMode(2);
					}
					else
					{
						try
						{
							int delivery = java.lang.Integer.parseInt(value);
							setJMSDeliveryMode(delivery);
						}
						catch (java.lang.NumberFormatException)
						{
							if (Trace.isOn)
							{
								Trace.data(this, "_parseJmsFolder(String,boolean)", "Unexpected value for Dlv element in the jms folder of the RFH2", value);
							}
							throwBadRFH2Exception();
						}
					}
				}
				else if (elem.Equals("Rto"))
				{
					string rtn = (string) WMQMessageUtils.deformatTypedElement(10, value);
					setJMSReplyToAsString(rtn);
				}
				else if (value != null && elem.Equals("Exp"))
				{
					try
					{
						long expiration = java.lang.Long.parseLong(value);
						setJMSExpiration(expiration);
					}
					catch (java.lang.NumberFormatException)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "_parseJmsFolder(String,boolean)", "Unexpected value for Exp element in the jms folder of the RFH2", value);
						}
						throwBadRFH2Exception();
					}
				}
				else if (elem.Equals("Cid"))
				{
					setJMSCorrelationID((string) WMQMessageUtils.deformatTypedElement(10, value));
				}
				else if (elem.Equals("Uci"))
				{
					// the connection id is held as 48 hex characters
					if (value != null && value.Length == 48)
					{
						// Only the length is checked, not whether the 48 characters are valid hex;
						// a missing or shorter value throws JMSCMQ1050.
						setStringProperty("JMS_IBM_ConnectionID", value);
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.data(this, "_parseJmsFolder(String,boolean)", "Unexpected value for Uci element in the jms folder of the RFH2", value);
						}
						throwBadRFH2Exception();
					}
				}
				else if (elem.Equals("Gid"))
				{
					setObjectProperty("JMSXGroupID", WMQMessageUtils.deformatTypedElement(10, value));
				}
				else if (elem.Equals("Seq"))
				{
					try
					{
						// A conversion failure, signalled as a JMSException, is replaced with
						// JMSCMQ1050 so that all bad jms folders fail with one error.
						setObjectProperty("JMSXGroupSeq", WMQMessageUtils.deformatTypedElement(6, value));
					}
					catch (JMSException)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "_parseJmsFolder(String,boolean)", "Unexpected value for Seq element in the jms folder of the RFH2", value);
						}
						throwBadRFH2Exception();
					}
				}
			} // end while all member tags/values

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseJmsFolder(String,boolean)");
			}
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual void setTripletJms(Triplet t, bool persistenceFromMD)
		{
			// Triplet counterpart of _parseJmsFolder. The label must be "jms", and an empty
			// triplet changes nothing. Unlike the string parser, this method does not set a
			// default delivery mode, and a number that fails parseLong or parseInt is not caught
			// here.
			int mdPersistence = persistenceFromMD ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletJms(Triplet,boolean)", new object[] { t, java.lang.Boolean.valueOf(mdPersistence != 0) });
			}
			if (!"jms".Equals(t.getLabel()))
			{
				throwMsgCreateErrorException();
			}

			int size = t.size();

			if (size == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletJms(Triplet,boolean)", 1);
				}
				return;
			}

			string dest = null;
			string rtn = null;
			string ts = null;
			string exp = null;
			string cid = null;
			string dlv = null;
			string gid = null;
			string seq = null;
			byte[] conId = null;

			// Values are collected first and applied after the loop, so a later duplicate key wins
			// and the setters run in a fixed order. Only string entries (type 0) and byte-string
			// entries (type 2) are read.
			for (int ii = 0; ii < size; ii++)
			{
				string key = t.getKey(ii);
				int type = t.getType(ii);
				string strValue;

				if (type == 0) // string
				{
					strValue = (string) t.getValue(ii);
					// A string entry with a null key or value throws JMSCMQ1006.
					if (key == null || strValue == null)
					{
						throwInvalidTripletException(t);
					}
					switch (key[0])
					{
					case 'D':
						if (key.Equals("Dst"))
						{
							dest = strValue;
						}
						else if (key.Equals("Dlv"))
						{
							dlv = strValue;
						}
						break;
					case 'R':
						if (key.Equals("Rto"))
						{
							rtn = strValue;
						}
						break;
					case 'T':
						if (key.Equals("Tms"))
						{
							ts = strValue;
						}
						break;
					case 'E':
						if (key.Equals("Exp"))
						{
							exp = strValue;
						}
						break;
					case 'C':
						if (key.Equals("Cid"))
						{
							cid = strValue;
						}
						break;
					case 'G':
						if (key.Equals("Gid"))
						{
							gid = strValue;
						}
						break;
					case 'S':
						if (key.Equals("Seq"))
						{
							seq = strValue;
						}
						break;
					}
				}
				else if (type == 2) // byte string
				{
					byte[] byteValue = (byte[]) t.getValue(ii);
					// A byte-string entry with a null key or value throws JMSCMQ1006.
					if (key == null || byteValue == null)
					{
						throwInvalidTripletException(t);
					}
					if (key.Equals("Uci"))
					{
						conId = byteValue;
					}
				}
			} // end for each triplet

			if (dest != null) // <Dst>
			{
				setJMSDestinationAsString(dest);
			}
			if (rtn != null) // <Rto>
			{
				setJMSReplyToAsString(rtn);
			}
			if (ts != null) // <Tms>
			{
				long timestamp = java.lang.Long.parseLong(ts);
				setJMSTimestamp(timestamp);
			}
			if (exp != null) // <Exp>
			{
				long expiration = java.lang.Long.parseLong(exp);
				setJMSExpiration(expiration);
			}
			if (cid != null) // <Cid>
			{
				setJMSCorrelationID(cid); // correlationId
			}
			// Dlv is applied only when persistenceFromMD is false, matching the string parser.
			if (dlv != null && mdPersistence == 0)
			{
				// Only used when the persistence is not taken from the MQMD.
				if (dlv.Equals("1"))
				{
					setJMSDeliveryMode(1);
				}
				else if (dlv.Equals("2"))
				{
					setJMSDeliveryMode(2);
				}
				else
				{
					// size is reused to hold the parsed value because the loop that used it has
					// ended.
					size = java.lang.Integer.parseInt(dlv);
					setJMSDeliveryMode(size);
				}
			}
			// <Gid>
			if (gid != null)
			{
				// Stored directly as a string property, whereas the string parser first passes the
				// value through deformatTypedElement.
				setStringProperty("JMSXGroupID", gid);
			}
			// <Seq>
			if (seq != null)
			{
				// A non-numeric Seq makes parseInt throw, and that exception is not caught here.
				size = java.lang.Integer.parseInt(seq);
				setIntProperty("JMSXGroupSeq", size);
			}
			// <Uci>
			if (conId != null)
			{
				// Convert to a String result
				StringBuffer tmp = new StringBuffer(48);
				// Each byte becomes two upper-case hex digits, so a 24-byte id gives the 48
				// characters that _parseJmsFolder requires of Uci.
				WMQUtils.binToHexUpperCase(conId, 0, conId.Length, tmp);
				setStringProperty("JMS_IBM_ConnectionID", tmp.ToString());
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletJms(Triplet,boolean)", 2);
			}
		}

		// micro-parsing of the 'mqext' folders of RFH2 headers
		internal virtual void _parseMQExtFolder(string mqextFolder)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMQExtFolder(String)", new object[] { mqextFolder });
			}
			// Reads the Arm and Wrm elements into the two correlator properties; other elements
			// are skipped.
			if (rfh2FolderParser == null)
			{
				rfh2FolderParser = new WMQRFH2FolderParser();
			}

			rfh2FolderParser.setFolder(mqextFolder, "mqext");

			while (rfh2FolderParser.hasNext())
			{
				string elem = rfh2FolderParser.getNextElement();
				string value = rfh2FolderParser.getElementValue();

				if (elem.Equals("Arm"))
				{
					string correlator = (string) WMQMessageUtils.deformatTypedElement(10, value);
					setStringProperty("JMS_IBM_ArmCorrelator", correlator);
				}
				else if (elem.Equals("Wrm"))
				{
					string correlator = (string) WMQMessageUtils.deformatTypedElement(10, value);
					setStringProperty("JMS_IBM_RMCorrelator", correlator);
				}
			} // end while all member tags/values

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMQExtFolder(String)");
			}
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual void setTripletMqext(Triplet t)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMqext(Triplet)", new object[] { t });
			}
			// Triplet counterpart of _parseMQExtFolder; the label must be "mqext", and an empty
			// triplet changes nothing.
			if (!"mqext".Equals(t.getLabel()))
			{
				throwMsgCreateErrorException();
			}

			int size = t.size();

			if (size == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMqext(Triplet)", 1);
				}
				return;
			}

			string arm = null;
			string wrm = null;

			for (int ii = 0; ii < size; ii++)
			{
				string key = t.getKey(ii);
				int type = t.getType(ii);
				// Only string entries are read. A null key or value throws JMSCMQ1006, and a later
				// duplicate key wins.
				if (type == 0) // string
				{
					string strValue = (string) t.getValue(ii);
					if (key == null || strValue == null)
					{
						throwInvalidTripletException(t);
					}
					switch (key[0])
					{
					case 'A':
						if (key.Equals("Arm"))
						{
							arm = strValue;
						}
						break;
					case 'W':
						if (key.Equals("Wrm"))
						{
							wrm = strValue;
						}
						break;
					}
				}
			} // end for each triplet

			if (arm != null) // <Arm>
			{
				setStringProperty("JMS_IBM_ArmCorrelator", arm);
			}
			if (wrm != null) // <Wrm>
			{
				setStringProperty("JMS_IBM_RMCorrelator", wrm);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMqext(Triplet)", 2);
			}
		}

		// micro-parsing of the 'mqps' folders of RFH2 headers
		internal virtual void _parseMQPsFolder(string mqpsFolder)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMQPsFolder(String)", new object[] { mqpsFolder });
			}
			if (rfh2FolderParser == null)
			{
				rfh2FolderParser = new WMQRFH2FolderParser();
			}

			// Reads the Ret and Top elements; other elements are skipped.
			rfh2FolderParser.setFolder(mqpsFolder, "mqps");

			while (rfh2FolderParser.hasNext())
			{
				string elem = rfh2FolderParser.getNextElement();
				string value = rfh2FolderParser.getElementValue();

				if (elem.Equals("Ret"))
				{
					// Only the exact text "1" sets the retain property, and any other value leaves
					// it unset.
					if (value.Equals("1"))
					{
						setIntProperty("JMS_IBM_Retain", 1);
					}
				}
				else if (elem.Equals("Top"))
				{
					if (getJMSDestinationAsString() == null)
					{
						java.lang.StringBuilder sb = new java.lang.StringBuilder("topic://");
						sb.append(value);
						setJMSDestinationAsString(sb.ToString());
					}
				}
			} // end while all member tags/values

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseMQPsFolder(String)");
			}
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual void setTripletMqps(Triplet t)
		{
			// Triplet counterpart of _parseMQPsFolder, but only a boolean Ret entry (type 1) is
			// read; a Top entry has no effect here.
			bool yesnoValue = true;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMqps(Triplet)", new object[] { t });
			}
			if (!"mqps".Equals(t.getLabel()))
			{
				throwMsgCreateErrorException();
			}

			int size = t.size();

			if (size == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMqps(Triplet)", 1);
				}
				return;
			}

			java.lang.Boolean ret = null;

			for (int ii = 0; ii < size; ii++)
			{
				string key = t.getKey(ii);
				int type = t.getType(ii);
				if (type == 1) // boolean
				{
					java.lang.Boolean booleanValue = (java.lang.Boolean) t.getValue(ii);
					if (key == null || booleanValue == null)
					{
						throwInvalidTripletException(t);
					}
					if (key.Equals("Ret"))
					{
						ret = booleanValue;
					}
				}
			} // end for each triplet

			// The retain property is set only for a Ret value of true; false, or no Ret entry,
			// leaves it unset.
			if (ret != null && ret.booleanValue() == yesnoValue)
			{
				setIntProperty("JMS_IBM_Retain", 1);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletMqps(Triplet)", 2);
			}
		}

		// micro-parsing of the 'usr' folders of RFH2 headers
		internal virtual void _parseUsrFolder(string usrFolder)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseUsrFolder(String)", new object[] { usrFolder });
			}
			// Start of folder trims out irrelevant characters in the string.
			usrFolder = usrFolder.Trim();

			try
			{
				// Splitting on '<' keeps each tag's '>' inside its token. "<usr><a>1</a><b
				// dt='i4'>2</b></usr>" yields "usr>", "a>1", "/a>", "b dt='i4'>2", "/b>", "/usr>".
				// The first token is skipped without a check, and the loop stops at "/usr>".
				StringTokenizer tok = new StringTokenizer(usrFolder, "<");
				tok.nextToken();
				string element = tok.nextToken();

				while (!element.Equals("/usr>"))
				{
					/*
					 * First go through the sections and split off all of the
					 * elements from the values by splitting on the close pointy
					 * bracket. This allows for simple parsing of
					 * properties with their datatypes defined.
					 */
					// <property xsi:nil="true">

					bool nil = false;
					// For a nil element the property name ends at the earlier of " dt=" and "
					// xsi:nil". In `p dt="bin.hex" xsi:nil="true"/>`, " dt=" comes first, so the
					// name is "p".
					int index1 = element.IndexOf(" xsi:nil");
					if (index1 != -1)
					{
						// so we have a null property :
						// we need to be careful because of " dt="bin.hex"..."
						int index2 = element.IndexOf(" dt=");
						if (index2 != -1 && index2 < index1)
						{
							index1 = index2;
						}

						nil = true;
					}

					if (nil)
					{
						this.setObjectProperty(element.Substring(0, index1), null);

						/*
						 * If xsi-nil has been set, then we cannot guarantee that
						 * the next item in the tokenized string will be an end
						 * tag. So we need to tokenize on the next close tag as
						 * the closing tag will be a close pair e.g. />. If we
						 * find this, break out of the tag after resetting the
						 * element to the next token after the close pair of the
						 * nil element. If the next token is not a close element,
						 * throw an exception.
						 */
						StringTokenizer tmpTok = new StringTokenizer(element, ">");
						// The part before the first '>' ends in '/' only for a self-closing tag.
						// Otherwise the next token must be an end tag, or JMSCMQ1050 is thrown.
						string tmp = tmpTok.nextToken();
						if (tmp[tmp.Length - 1] == '/')
						{
							/*
							 * Break here if we tested on a close pair, e.g.
							 * <msd dt="bin.hex" xsi:nil="true"/>
							 */
						}
						else
						{
							/*
							 * Otherwise, read the next value, and check the
							 * next value is a close pair. If it is proceed,
							 * otherwise throw an exception
							 */
							element = tok.nextToken();
							if (element[0] != '/')
							{
								throwBadRFH2Exception();
							}
						}
					}
					else
					{
						/*
						 * If we don't have a null element, then parse the value
						 * between the start element's open and close brackets
						 * and parse the datatype and values accordingly.
						 */
						StringTokenizer tmp = new StringTokenizer(element, ">");
						// One token means nothing follows '>', as in "a>" from "<a></a>", so the
						// value is an empty string; two tokens mean text follows the tag.
						int count = tmp.countTokens();

						/*
						 * Tokenize on the close pointygoody bracket. Datatype
						 * value will be followed by a value between two tags or
						 * not at all.
						 */
						string name = tmp.nextToken();
						int localIsImmediateClose = name[name.Length - 1] == '/' ? 1 : 0;
						int attributeBreakPoint = name.IndexOf(" dt=");
						/*
						 * Get the datatype of the element by tokenising on the
						 * empty space between the data type and the element.
						 */
						string dataType;
						if (attributeBreakPoint != -1)
						{
							// Cuts out everything after " dt=", dropping a trailing '/' when the
							// tag closes itself. For `n dt='i4'` the data type is "'i4'", with its
							// quotes kept, which is why the default below is written as
							// "'string'"; the name is cut at the first space.
							dataType = name.Substring(attributeBreakPoint + 4, name.Length - (localIsImmediateClose == 0 ? 0 : 1) - (attributeBreakPoint + 4));
							name = name.Substring(0, name.IndexOf(' '));
						}
						else
						{
							if (localIsImmediateClose != 0)
							{
								name = name.Substring(0, name.Length - 1);
							}
							// default to dataType string if not otherwise specified.
							dataType = "'string'";
						}

						if (localIsImmediateClose != 0)
						{
							// A self-closing element gets the deformatted empty string, and no end
							// tag is read for it.
							setObjectProperty(name, WMQMessageUtils.deformatElement(dataType, ""));
						}
						else
						{
							if (count == 1)
							{
								setObjectProperty(name, WMQMessageUtils.deformatElement(dataType, ""));
							}
							else
							{
								string value = tmp.nextToken();
								setObjectProperty(name, WMQMessageUtils.deformatElement(dataType, value));
							}
							element = tok.nextToken();
							// Only the leading '/' of the end tag is checked, not its name.
							if (element[0] != '/')
							{
								throwBadRFH2Exception();
							}
						}
					}
					// Moves to the next start tag, or to "/usr>" which ends the loop. Running out
					// of tokens raises an exception that the catch below wraps.
					element = tok.nextToken();
				}
			} // try
			catch (Exception ex)
			{
				// Any Java exception in the parse, such as running out of tokens, a bad substring
				// or a conversion failure, is wrapped in a new JMSCMQ1050 linked to the cause.
				// JMSCMQ1050 errors thrown inside the try are wrapped again the same way.
				// Exceptions that do not map to a Java exception are rethrown unchanged.
				java.lang.Exception e = ikvm.runtime.Util.mapException(ex) as java.lang.Exception;
				if (e == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseUsrFolder(String)", e, 2);
				}
				JMSException jmse = (JMSException) NLSServices.createException("JMSCMQ1050", null);
				jmse.setLinkedException(e);

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseUsrFolder(String)", jmse);
				}
				throw jmse;
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "_parseUsrFolder(String)");
			}
		}

		// micro-rebuilding of the folders of the RFH2 header
		internal virtual void setTripletUsr(Triplet t)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletUsr(Triplet)", new object[] { t });
			}
			// Triplet counterpart of _parseUsrFolder; the label must be "usr", and an empty
			// triplet changes nothing.
			if (!"usr".Equals(t.getLabel()))
			{
				throwMsgCreateErrorException();
			}

			int size = t.size();

			if (size == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletUsr(Triplet)", 1);
				}
				return;
			}

			for (int ii = 0; ii < size; ii++)
			{
				string key = t.getKey(ii);
				Object obj = t.getValue(ii);
				int type = t.getType(ii);

				// Entries are validated and applied one at a time, so properties set before an
				// invalid entry stay set when JMSCMQ1006 is thrown. A null value is allowed only
				// for the null type 9, which sets the property to null.
				if (key == null || type != 9 && obj == null) // 9 is the null type
				{
					throwInvalidTripletException(t);
				}

				// The stored object is passed through without conversion, keeping the type it had
				// in the triplet.
				setObjectProperty(key, obj);
			} // end for each triplet

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageBase", "setTripletUsr(Triplet)", 2);
			}
		}
	}
}
