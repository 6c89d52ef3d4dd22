/*
 * Converts between a JMS message and the MQ message that carries it. On the way out, write and
 * writeRFH first copy the JMS header into the MQMD, then chain headers whose format fields each
 * name what follows (RFH, then RFH2, then the body format), and finally append the exported body.
 * On the way in, createJMSMessage rewinds, peels off an RFH and then an RFH2, cuts the mcd, jms,
 * usr and mqext folders out of the RFH2 name/value text, builds the JMS message from them, and
 * then overlays MQMD values and imports the remaining bytes as the body.
 */
using System;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;
	using MQSESSION = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage;
	using CMQC = com.ibm.mq.constants.CMQC.__Fields;
	using ProviderDestination = com.ibm.msg.client.provider.ProviderDestination;
	using ProviderSession = com.ibm.msg.client.provider.ProviderSession;
	using JMSException = javax.jms.JMSException;

	/// <summary>
	/// A v6 MQ message that carries a JMS message: the JMS header goes to the MQMD, the JMS
	/// folders to an MQRFH2 (and a publish/subscribe command to an MQRFH) ahead of the body.
	/// </summary>
	public class MQJMSMessage : MQMsg2
	{
		private const string CLASS = "com.ibm.msg.client.wmq.v6.jms.internal.MQJMSMessage";
		// Formats of the headers, as the producer names them ("MQHRF2  " for the RFH2, "MQHRF   " for the RFH).
		private const string FORMAT_RFH2 = "MQHRF2  ";
		private const string FORMAT_RFH = "MQHRF   ";

		/// <summary>
		/// Read only by buildRFH2 when it builds the jms folder; it is false until
		/// setPersistenceFromMD is called. On the inbound side the session's own flag is used
		/// instead.
		/// </summary>
		private bool persistenceFromMD;

		public MQJMSMessage() : base()
		{
		}

		/// <summary>The Java character set name of a CCSID (encoding as the MQMD gives it).</summary>
		public static string getCharacterSetString(int ccsid, int encoding)
		{
			JmqiCodepage cp = JmqiCodepage.getJmqiCodepage(MQSESSION.getJmqiEnv(), ccsid);
			// An unknown CCSID, or one with no Java charset, throws UnsupportedEncodingException
			// with the CCSID as its text.
			if (cp == null || cp.charsetId == null)
			{
				throw new java.io.UnsupportedEncodingException(java.lang.Integer.toString(ccsid));
			}
			return cp.charsetId;
		}

		/// <summary>The CCSID of a character set name, 0 when the name is not recognised.</summary>
		public static int getCCSID(string characterSet)
		{
			if (characterSet == null)
			{
				return 0;
			}
			JmqiCodepage cp = JmqiCodepage.getJmqiCodepage(MQSESSION.getJmqiEnv(), characterSet);
			// An unrecognised name gives 0, the same as a null name.
			return cp == null ? 0 : cp.ccsid;
		}

		public virtual void setPersistenceFromMD(bool persistenceFromMD)
		{
			this.persistenceFromMD = persistenceFromMD;
		}

		/// <summary>After a put: the header fields the queue manager set go back to the JMS message.</summary>
		public virtual void setHeaderFromMQMD(com.ibm.msg.client.provider.ProviderMessage providerMessage)
		{
			JMSMessage message = (JMSMessage)providerMessage;
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "setHeaderFromMQMD(ProviderMessage)", new object[] { providerMessage });
			}
			// The message id and put time are read from the MQMD, where the put has left them.
			message._setJMSMessageIDAsBytes(getMessageId());
			message.setJMSTimestamp(getPutTimeMillis());
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "setHeaderFromMQMD(ProviderMessage)");
			}
		}

		/// <summary>Fills the MQMD from the JMS header, then writes an RFH2 (when required) and the body.</summary>
		public virtual void write(JMSMessage message, bool rfh2Required, int ccsid, ProviderDestination destination)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "write(JMSMessage,boolean,int,ProviderDestination)", new object[] { message, java.lang.Boolean.valueOf(rfh2Required), java.lang.Integer.valueOf(ccsid), destination });
			}
			setHeaderFromMessage(message);
			// Text messages get a string body format and every other kind gets none; the MQMD
			// encoding is reused so the headers and the body declare the same encoding.
			string bodyFormat = (message is JMSTextMessage) ? CMQC.MQFMT_STRING : CMQC.MQFMT_NONE;
			int bodyEncoding = getEncoding();
			// With an RFH2, the MQMD format names the RFH2 and the RFH2 carries the body format
			// and CCSID; without one, the MQMD names the body format and carries the CCSID itself.
			if (rfh2Required)
			{
				RFH2 rfh2 = buildRFH2(message, bodyFormat, bodyEncoding, ccsid);
				setFormat(FORMAT_RFH2);
				rfh2.write(this);
			}
			else
			{
				setFormat(bodyFormat);
				setCharacterSet(ccsid);
			}
			writeBody(message, bodyEncoding, ccsid);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "write(JMSMessage,boolean,int,ProviderDestination)");
			}
		}

		/// <summary>Writes an RFH carrying the publish/subscribe command, then the message as write does.</summary>
		public virtual void writeRFH(string psCmd, JMSMessage message, bool rfh2Required, int ccsid, ProviderDestination destination)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "writeRFH(String,JMSMessage,boolean,int,ProviderDestination)", new object[] { psCmd, message, java.lang.Boolean.valueOf(rfh2Required), java.lang.Integer.valueOf(ccsid), destination });
			}
			setHeaderFromMessage(message);
			string bodyFormat = (message is JMSTextMessage) ? CMQC.MQFMT_STRING : CMQC.MQFMT_NONE;
			int bodyEncoding = getEncoding();
			// The RFH's format points at whatever follows it. For example, a text message with
			// rfh2Required false gives MQMD "MQHRF   ", then the RFH naming MQFMT_STRING, then the
			// body.
			RFH rfh = newRFH(psCmd, rfh2Required ? FORMAT_RFH2 : bodyFormat, bodyEncoding, ccsid);
			setFormat(FORMAT_RFH);
			rfh.write(this);
			if (rfh2Required)
			{
				buildRFH2(message, bodyFormat, bodyEncoding, ccsid).write(this);
			}
			writeBody(message, bodyEncoding, ccsid);
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "writeRFH(String,JMSMessage,boolean,int,ProviderDestination)");
			}
		}

		/// <summary>The bytes of an RFH with the command, followed by an RFH2, for the producer to cache.</summary>
		public virtual byte[] buildCacheableRFH(string psCmd, int ccsid, int encoding)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "buildCacheableRFH(String,int,int)", new object[] { psCmd, java.lang.Integer.valueOf(ccsid), java.lang.Integer.valueOf(encoding) });
			}
			// A scratch message is used so this message's data stays untouched, and its encoding
			// is set before the RFH is written into it. The next format is always RFH2, so the
			// cached bytes suit only messages that follow them with an RFH2.
			MQJMSMessage scratch = new MQJMSMessage();
			scratch.setEncoding(encoding);
			newRFH(psCmd, FORMAT_RFH2, encoding, ccsid).write(scratch);
			byte[] result = scratch.getMessageData();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "buildCacheableRFH(String,int,int)", result);
			}
			return result;
		}

		/// <summary>Builds the JMS message this MQ message carries.</summary>
		public virtual JMSMessage createJMSMessage(ProviderSession session, ProviderDestination destination)
		{
			return createJMSMessage(session, destination, 0);
		}

		/// <summary>
		/// Builds the JMS message this MQ message carries; dataQuantity 1 asks for the header only
		/// (the body is left unread).
		/// </summary>
		public virtual JMSMessage createJMSMessage(ProviderSession session, ProviderDestination destination, int dataQuantity)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, CLASS, "createJMSMessage(ProviderSession,ProviderDestination,int)", new object[] { session, destination, java.lang.Integer.valueOf(dataQuantity) });
			}
			MQSession mqSession = session as MQSession;
			// Rewinding makes the headers parse from the start even if the data was read before.
			resetReadPosition();
			string format = getFormat();
			int bodyEncoding = getEncoding();
			int bodyCcsid = getCharacterSet();
			string mcd = null;
			string jms = null;
			string usr = null;
			string mqext = null;
			// The RFH is checked before the RFH2 because writeRFH puts it first. Each header found
			// replaces the format, encoding and CCSID, so after both checks they describe the
			// body.
			if (FORMAT_RFH.Equals(format))
			{
				RFH rfh = new RFH(this);
				format = rfh.getFormat();
				bodyEncoding = rfh.getEncoding();
				bodyCcsid = rfh.getCodedCharSetId();
			}
			if (FORMAT_RFH2.Equals(format))
			{
				RFH2 rfh2 = new RFH2(this);
				format = rfh2.getFormat();
				bodyEncoding = rfh2.getEncoding();
				bodyCcsid = rfh2.getCodedCharSetId();
				string nv = rfh2.getNameValueString();
				if (nv != null)
				{
					mcd = folder(nv, "mcd");
					jms = folder(nv, "jms");
					usr = folder(nv, "usr");
					mqext = folder(nv, "mqext");
				}
			}
			// Chosen from the body format, this class name is handed to _parseMcdFolder together
			// with the mcd folder, which is null when no RFH2 was present.
			string fbClass = CMQC.MQFMT_STRING.Equals(format) ? "jms_text" : "jms_bytes";
			JMSMessage message = JMSMessage._parseMcdFolder(session, MQSession.jmsStrings, mcd, fbClass, false);
			if (jms != null)
			{
				// Persistence comes from the MQMD only when the session is an MQSession whose flag
				// is set; any other session gives false.
				message._parseJmsFolder(mqSession, jms, mqSession != null && mqSession.getPersistenceFromMD());
			}
			if (usr != null)
			{
				message._parseUsrFolder(usr);
			}
			if (mqext != null)
			{
				message._parseMQExtFolder(mqext);
			}
			// Runs after the folders are parsed, so any field also set there ends up with the MQMD
			// value.
			setMessageFromHeader(message);
			if (dataQuantity != 1)
			{
				// read hands over the bytes after the headers read above: the body.
				byte[] rest = new byte[getMessageDataLength()];
				int count = read(rest);
				byte[] body = new byte[count < 0 ? 0 : count];
				global::System.Array.Copy(rest, body, body.Length);
				// The body is decoded with the encoding and CCSID of the last header read.
				message._importBody(body, 0, bodyEncoding, getCharacterSetString(bodyCcsid, bodyEncoding));
			}
			message._setReadOnly();
			if (Trace.isOn)
			{
				Trace.exit(this, CLASS, "createJMSMessage(ProviderSession,ProviderDestination,int)", message);
			}
			return message;
		}

		/// <summary>
		/// Returns the first ordinal match including its own tags, or null when either tag is
		/// missing. For example, "&lt;jms&gt;&lt;Dst&gt;x&lt;/Dst&gt;&lt;/jms&gt;" with "jms" gives
		/// start 0 and end 17, so the length is 17+3+3−0 = 23, the whole string.
		/// </summary>
		private static string folder(string nameValues, string name)
		{
			string open = "<" + name + ">";
			int start = nameValues.IndexOf(open, StringComparison.Ordinal);
			if (start < 0)
			{
				return null;
			}
			int end = nameValues.IndexOf("</" + name + ">", start, StringComparison.Ordinal);
			return end < 0 ? null : nameValues.Substring(start, end + name.Length + 3 - start);
		}

		private void setHeaderFromMessage(JMSMessage message)
		{
			// Only JMS fields that are set overwrite the MQMD; unset ones leave the MQMD's current
			// values. Any delivery mode other than PERSISTENT becomes non-persistent.
			byte[] correlId = message.getJMSCorrelationIDAsBytes();
			if (correlId != null)
			{
				setCorrelationId(correlId);
			}
			java.lang.Integer priority = message.getJMSPriority();
			if (priority != null)
			{
				setPriority(priority.intValue());
			}
			java.lang.Integer deliveryMode = message.getJMSDeliveryMode();
			if (deliveryMode != null)
			{
				setPersistence(deliveryMode.intValue() == javax.jms.DeliveryMode.__Fields.PERSISTENT ? CMQC.MQPER_PERSISTENT : CMQC.MQPER_NOT_PERSISTENT);
			}
		}

		private void setMessageFromHeader(JMSMessage message)
		{
			message._setJMSMessageIDAsBytes(getMessageId());
			byte[] correlId = getCorrelationId();
			if (correlId != null)
			{
				message.setJMSCorrelationIDAsBytes(correlId);
			}
			message.setJMSPriority(getPriority());
			message.setJMSDeliveryMode(getPersistence() == CMQC.MQPER_PERSISTENT ? javax.jms.DeliveryMode.__Fields.PERSISTENT : javax.jms.DeliveryMode.__Fields.NON_PERSISTENT);
			message.setJMSTimestamp(getPutTimeMillis());
			// The backout count drives both values: 0 gives not redelivered with delivery count 1,
			// while 2 gives redelivered with count 3.
			message.setJMSRedelivered(getBackoutCount() > 0);
			message._setJMSXDeliveryCountFromInt(getBackoutCount() + 1);
			message._setJMSXUserIDFromBytes(getUserIdAsBytes());
			message._setJMSXPutAppIDFromBytes(getPutApplicationNameAsBytes());
			message._setJMSIBMPutApplTypeFromInt(getPutApplicationType());
			message._setJMSIBMPutDateFromBytes(getPutDateAsBytes());
			message._setJMSIBMPutTimeFromBytes(getPutTimeAsBytes());
			message._setJMSIBMMsgTypeFromInt(getMessageType());
			message._setJMSIBMFeedbackFromInt(getFeedback());
			message._setJMSXGroupSeqFromInt(getMessageSequenceNumber());
			message._setCcsidForStrings(_getCcsid(), _getIsCcsidAscii(), _doStringsNeedCcsidConversion());
		}

		private RFH2 buildRFH2(JMSMessage message, string bodyFormat, int bodyEncoding, int ccsid)
		{
			RFH2 rfh2 = new RFH2();
			rfh2.setFormat(bodyFormat);
			rfh2.setEncoding(bodyEncoding);
			rfh2.setCodedCharSetId(ccsid);
			// Folders are added in a fixed order, and null or empty ones are skipped so no empty
			// folder is written.
			addFolder(rfh2, message._getMcdFolder());
			addFolder(rfh2, message._getJmsFolder(persistenceFromMD));
			addFolder(rfh2, message._getUsrFolder());
			addFolder(rfh2, message._getPscFolder());
			addFolder(rfh2, message._getMQExtFolder());
			return rfh2;
		}

		private static void addFolder(RFH2 rfh2, string content)
		{
			if (content != null && content.Length > 0)
			{
				rfh2.addFolder(new RFH2Folder(content));
			}
		}

		private static RFH newRFH(string psCmd, string nextFormat, int encoding, int ccsid)
		{
			RFH rfh = new RFH();
			// The name/value string of the RFH carries the publish/subscribe command.
			rfh.setNameValueString(psCmd);
			rfh.setFormat(nextFormat);
			rfh.setEncoding(encoding);
			rfh.setCodedCharSetId(ccsid);
			return rfh;
		}

		private void writeBody(JMSMessage message, int encoding, int ccsid)
		{
			// An unknown CCSID throws here, after the headers have already been written. A null
			// body appends nothing, so the data ends after the headers.
			byte[] body = message._exportBody(encoding, getCharacterSetString(ccsid, encoding));
			if (body != null)
			{
				appendByteArray(body);
			}
		}
	}
}
