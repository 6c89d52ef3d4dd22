/*
 * Turns a received message (a message descriptor plus a byte buffer) into a provider message
 * object for a JMS-style consumer. A caller first hands over the descriptor, destination, owner
 * and buffer through importMQMDMesageBuffer, then calls exportProviderMessage. The export walks
 * the chained headers at the start of the buffer, gathering name/value folders and the body's
 * encoding, CCSID and format. It then fills any header fields still unset from the descriptor and
 * finally imports the body bytes from the offset where the headers end. Code-page lookups go
 * through two single-entry static caches keyed by CCSID, which all instances share.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.jms;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	/// <summary>
	/// Keeps per-message receive state in instance fields, so one instance handles one message at a
	/// time; each import resets that state before storing the new inputs.
	/// </summary>
	public class WMQReceiveMarshal : WMQMarshal
	{
		/// <summary>
		/// The array behind the imported ByteBuffer; bufferStart and bufferEnd index into it.
		/// </summary>
		protected internal byte[] buffer;
		
		/// <summary>
		/// Exclusive end of message data, or -1 meaning the data runs to the end of the array (see
		/// getSafeBufferEnd).
		/// </summary>
		private int bufferEnd;
		
		/// <summary>
		/// Index in buffer where the first header or the body begins.
		/// </summary>
		protected internal int bufferStart;
		
		/// <summary>
		/// CCSID announced by the last header before the body; the body is decoded with it unless
		/// the body style makes the descriptor's values apply.
		/// </summary>
		protected internal int ccsidFromLastHeaderBeforeBody;
		
		protected internal int encodingFromLastHeaderBeforeBody;
		
		/// <summary>
		/// Format of the last header read, which names the body's format when the body follows the
		/// headers.
		/// </summary>
		protected internal string formatFromLastHeaderBeforeBody;
		
		/// <summary>
		/// Set when a header carrying name/value folders was read; updateProviderMessageFromMQMD
		/// uses it to decide whether to append the targetClient option to a reply-to built from the
		/// descriptor.
		/// </summary>
		protected internal bool hasMessageProperties;
		
		/// <summary>
		/// Reply-to style used when the destination's own style is 0; starts at 1 and is replaced
		/// from WMQMarshalUtils in the constructor.
		/// </summary>
		private int defaultReplyToStyle;
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQReceiveMarshal.java";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Single-entry cache for the code page of the descriptor's CCSID; cachedCcsid1 holds its
		/// key.
		/// </summary>
		private static com.ibm.mq.jmqi.system.JmqiCodepage cachedJmqiCodepage1;
		
		/// <summary>
		/// Single-entry cache for the code page used to read each header in the chain; it is read
		/// and written only under codepageCacheLock.
		/// </summary>
		private static com.ibm.mq.jmqi.system.JmqiCodepage cachedJmqiCodepage2;
		
		private static int cachedCcsid1;
		
		private static int cachedCcsid2;
		
		/// <summary>
		/// Guards the check-then-update of cachedCcsid2 and cachedJmqiCodepage2 so a key and its
		/// code page are always replaced together.
		/// </summary>
		private static readonly object codepageCacheLock = new object();
		
		/// <summary>
		/// Starts both caches empty with key -1, so the first lookup for any CCSID always misses
		/// and fills them.
		/// </summary>
		static WMQReceiveMarshal()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "static", "SCCS id", sccsid);
			}
			cachedJmqiCodepage1 = null;
			cachedJmqiCodepage2 = null;
			cachedCcsid1 = - 1;
			cachedCcsid2 = - 1;
		}
		
		/// <summary>
		/// Builds an empty marshaller; buffer stays null and nothing can be exported until
		/// importMQMDMesageBuffer has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WMQReceiveMarshal()
		{
			this.buffer = null;
			this.bufferEnd = - 1;
			this.bufferStart = 0;
			this.ccsidFromLastHeaderBeforeBody = 0;
			this.encodingFromLastHeaderBeforeBody = 0;
			this.formatFromLastHeaderBeforeBody = null;
			this.hasMessageProperties = false;
			this.defaultReplyToStyle = 1;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "<init>()");
			}
			this.defaultReplyToStyle = WMQMarshalUtils.getDefaultReplyToStyle();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "<init>()");
			}
		}
		
		/// <summary>
		/// Walks the header chain from bufferStart and returns the offset where the body starts.
		/// While walking it collects the first mcd, usr, jms, mqext and mqps folder it finds, then
		/// builds providerMessage from them. It also records the body's encoding, CCSID and format
		/// in the FromLastHeaderBeforeBody fields. Example: with bufferStart 0 and one header whose
		/// struc length is 180, the loop runs once and 180 is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private int constructProviderMessageFromRFH2(int messageBodyStyle)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", new object[]{java.lang.Integer.valueOf(messageBodyStyle)});
			}
			int offset = this.bufferStart;
			string mcdFolder = null;
			string usrFolder = null;
			string jmsFolder = null;
			string mqextFolder = null;
			string mqpsFolder = null;
			bool jmsFolderFound = false;
			// Pointer size handed to every header read; it stays 4 for the whole walk.
			int ptrSize = 4;
			// Cleared first so a header read on this call alone can set it.
			this.hasMessageProperties = false;
			try
			{
				com.ibm.mq.jmqi.system.JmqiSystemEnvironment jmqiSystemEnvironment = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment) this.env;
				WMQThreadLocalStorage threadLocalStorage = this.owner.getThreadLocalStorage();
				com.ibm.mq.jmqi.system.JmqiTls jmqiTls = jmqiSystemEnvironment.getJmqiTls(threadLocalStorage);
				// One reusable header object; each loop pass reads the next header into it, so
				// after the loop it still holds the last header's fields.
				com.ibm.mq.jmqi.MQRFH mQRFH = this.env.newMQRFH(10);
				com.ibm.mq.jmqi.MQHeader mqHeader = mQRFH.getMqHeader();
				// The descriptor's format describes the first part of the buffer, so the walk
				// begins from it.
				mqHeader.setFormat(this.mqmd.getFormat());
				int encoding = this.mqmd.getEncoding();
				// Seeded with the connection's CCSID so a -2 CCSID on the first header can fall
				// back to it.
				int previousCcsid = this.owner.getHconn().getCcsid();
				int ccsid = this.mqmd.getCodedCharSetId();
				// Resolves the descriptor's CCSID only on a cache miss; an unknown CCSID makes
				// throwBadCcsidException run instead of caching a null code page.
				if (!(WMQReceiveMarshal.cachedCcsid1 == ccsid && WMQReceiveMarshal.cachedJmqiCodepage1 != null))
				{
					com.ibm.mq.jmqi.system.JmqiCodepage jmqiCodepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
					if (jmqiCodepage == null)
					{
						WMQMarshalUtils.throwBadCcsidException(ccsid);
					}
					WMQReceiveMarshal.cachedCcsid1 = ccsid;
					WMQReceiveMarshal.cachedJmqiCodepage1 = jmqiCodepage;
				}
				// Format names are converted to a numeric value using the connection's code page,
				// not the message's.
				com.ibm.mq.jmqi.system.JmqiCodepage connectionCodepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, this.owner.getHconn().getCcsid());
				if (connectionCodepage == null)
				{
					WMQMarshalUtils.throwBadCcsidException(this.owner.getHconn().getCcsid());
				}
				long formatLong = com.ibm.mq.jmqi.MQHeader.convertFormatToLong(this.env, connectionCodepage, this.mqmd.getFormat());
				// The mask clears the low 40 bits, so headerType keeps only the leading part of
				// the format value and one test matches a whole family of header formats.
				long headerType = formatLong & - 1099511627776L;
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "Format:    " + this.mqmd.getFormat());
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "formatLong:" + java.lang.Long.toHexString(formatLong));
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "mqheader:  " + java.lang.Long.toHexString(headerType));
				}
				// Each pass reads one header; the loop stops once the next part's format no longer
				// matches either header-type value, and that part is taken as the body.
				while (headerType == 5571313378871214080L || headerType == - 3109515640373772288L)
				{
					// A CCSID of -2 is replaced by the one used for the previous part. Example:
					// descriptor CCSID 1208, first header declares -2, so the second header is
					// also read with 1208.
					if (ccsid == - 2)
					{
						ccsid = previousCcsid;
					}
					com.ibm.mq.jmqi.system.JmqiCodepage codepage;
					lock (WMQReceiveMarshal.codepageCacheLock)
					{
						if (WMQReceiveMarshal.cachedCcsid2 == ccsid && WMQReceiveMarshal.cachedJmqiCodepage2 != null)
						{
							codepage = WMQReceiveMarshal.cachedJmqiCodepage2;
						}
						else
						{
							codepage = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
							if (codepage == null)
							{
								WMQMarshalUtils.throwBadCcsidException(ccsid);
							}
							WMQReceiveMarshal.cachedCcsid2 = ccsid;
							WMQReceiveMarshal.cachedJmqiCodepage2 = codepage;
						}
					}
					// Byte order comes from the low four bits of the encoding: 546 & 15 = 2 gives
					// swapped reads, 273 & 15 = 1 does not.
					bool swap = (encoding & 15) == 2;
					int bodyOffset = mqHeader.readFromBuffer(this.buffer, offset, ptrSize, swap, codepage, jmqiTls, false);
					// Only these two full format values hold name/value data; other headers are
					// skipped over without reading their folders.
					if (formatLong == 5571313732236222496L || formatLong == - 3109514705028104128L)
					{
						this.hasMessageProperties = true;
						mQRFH.readBodyFromBuffer(this.buffer, bodyOffset, ptrSize, swap, codepage, jmqiTls);
						int nameValueDataLength = mQRFH.getNameValueDataLength();
						// A folder kind is taken from its first occurrence; later strings starting
						// with the same tag, and strings with no known tag, are ignored.
						for (int i = 0; i < nameValueDataLength; i++)
						{
							string nameValueData = mQRFH.getNameValueData(i);
							if (mcdFolder == null && nameValueData.StartsWith("<mcd>", StringComparison.Ordinal))
							{
								mcdFolder = nameValueData;
							}
							else if (usrFolder == null && nameValueData.StartsWith("<usr>", StringComparison.Ordinal))
							{
								usrFolder = nameValueData;
							}
							else if (jmsFolder == null && nameValueData.StartsWith("<jms>", StringComparison.Ordinal))
							{
								jmsFolder = nameValueData;
							}
							else if (mqextFolder == null && nameValueData.StartsWith("<mqext>", StringComparison.Ordinal))
							{
								mqextFolder = nameValueData;
							}
							else if (mqpsFolder == null && nameValueData.StartsWith("<mqps>", StringComparison.Ordinal))
							{
								mqpsFolder = nameValueData;
							}
						}
					}
					// The next header or the body starts right after this header's structure, so
					// offset accumulates each struc length.
					offset += mqHeader.getStrucLength();
					// Each header describes the encoding, CCSID and format of the part that
					// follows it, so these become the values for the next pass or for the body.
					encoding = mqHeader.getEncoding();
					previousCcsid = ccsid;
					ccsid = mqHeader.getCodedCharSetId();
					formatLong = mqHeader.getFormatLong(codepage);
					headerType = formatLong & - 1099511627776L;
				}
				// Read by addBodyToProviderMessage when the body style takes the body from the end
				// of the headers.
				this.encodingFromLastHeaderBeforeBody = encoding;
				this.ccsidFromLastHeaderBeforeBody = ccsid;
				this.formatFromLastHeaderBeforeBody = mqHeader.getFormat();
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", "All of the headers have been processed");
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", "Format of last header in message: " + this.formatFromLastHeaderBeforeBody);
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", "CCSID of message body: " + this.ccsidFromLastHeaderBeforeBody);
					Trace.data(this, "com.ibm.msg.client.wmq.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", "Encoding of message body: " + this.encodingFromLastHeaderBeforeBody);
				}
				string defaultMessageType;
				// The body format decides the default type: one of two text format values gives
				// jms_text, anything else jms_bytes.
				if (formatLong == 5571325835654209568L || formatLong == - 3109486074469007296L)
				{
					defaultMessageType = "jms_text";
				}
				else
				{
					defaultMessageType = "jms_bytes";
				}
				string forcedMessageType = null;
				// Body style 1 forces a bytes message whatever the format says.
				if (messageBodyStyle == 1)
				{
					forcedMessageType = "jms_bytes";
				}
				// An mcd folder wins when choosing the message class. Without one, an unforced
				// message becomes a null message when no bytes remain after the headers, a text
				// message for a text format, and a bytes message otherwise.
				if (mcdFolder != null)
				{
					this.providerMessage = WMQMessageBase._parseMcdFolder(mcdFolder, defaultMessageType, forcedMessageType);
				}
				else if (forcedMessageType == null)
				{
					// Example: with bufferEnd -1 and a 180-byte array fully taken by one 180-byte
					// header, offset 180 >= 180, so a null message is built.
					if (offset >= this.getSafeBufferEnd())
					{
						this.providerMessage = new WMQNullMessage();
						this.providerMessage.isNullMessage = true;
					}
					else if (formatLong == 5571325835654209568L || formatLong == - 3109486074469007296L)
					{
						this.providerMessage = new WMQTextMessage();
						this.providerMessage.isNullMessage = false;
					}
					else
					{
						this.providerMessage = new WMQBytesMessage();
					}
				}
				else if (forcedMessageType == "jms_bytes")
				{
					this.providerMessage = new WMQBytesMessage();
				}
				// Folders are parsed into the message only after its class has been chosen, jms
				// first, then usr, mqext and mqps.
				if (jmsFolder != null)
				{
					bool persistenceFromMD = WMQMarshalUtils.getPersistenceFromMD(this.owner);
					this.providerMessage._parseJmsFolder(jmsFolder, persistenceFromMD);
					jmsFolderFound = true;
				}
				if (usrFolder != null)
				{
					this.providerMessage._parseUsrFolder(usrFolder);
				}
				if (mqextFolder != null)
				{
					this.providerMessage._parseMQExtFolder(mqextFolder);
				}
				if (mqpsFolder != null)
				{
					this.providerMessage._parseMQPsFolder(mqpsFolder);
				}
				// Without a jms folder the delivery mode is set to -3 instead of a value parsed
				// from the folder.
				if (!jmsFolderFound)
				{
					((WMQMessageHeader) this.providerMessage).setJMSDeliveryMode(- 3);
				}
			}
			catch (System.Exception exception)
			{
				// Only exceptions that map to java.lang.Exception are wrapped; anything else is
				// rethrown unchanged.
				java.lang.Exception ex = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(exception, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
				if (ex == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", ex);
				}
				// The log entry and the new exception carry the message and correlation IDs in
				// hex, the offset reached in the header walk and the whole buffer, so a bad header
				// can be located.
				byte[] id = this.mqmd.getMsgId();
				string msgIdHex = com.ibm.msg.client.commonservices.Utils.bytesToHex(id).toString();
				byte[] correlId = this.mqmd.getCorrelId();
				string correlIdHex = com.ibm.msg.client.commonservices.Utils.bytesToHex(correlId).toString();
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("XMSC_MESSAGE_ID", msgIdHex);
				hashMap.put("XMSC_CORRELATION_ID", correlIdHex);
				hashMap.put("XMSC_MESSAGE_BUFFER_POSITION", java.lang.Integer.valueOf(offset));
				hashMap.put("XMSC_MESSAGE_BUFFER", this.buffer);
				// The original error is linked to the JMSException so its cause is kept for the
				// caller.
				Log.log(this, "constructProviderMessageFromRFH2(int)", "JMSCMQ0018", hashMap);
				javax.jms.JMSException jmsException = (javax.jms.JMSException) NLSServices.createException("JMSCMQ1000", hashMap);
				jmsException.setLinkedException(ex);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", jmsException);
				}
				throw jmsException;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "constructProviderMessageFromRFH2(int)", java.lang.Integer.valueOf(offset));
			}
			// This offset is where the body begins and becomes offsetForBody for
			// addBodyToProviderMessage.
			return offset;
		}
		
		/// <summary>
		/// Returns the exclusive end of message data, using the array length when bufferEnd is -1.
		/// Example: bufferEnd -1 with a 500-byte array gives 500; bufferEnd 320 gives 320.
		/// </summary>
		protected internal virtual int getSafeBufferEnd()
		{
			int safeBufferEnd;
			if (this.bufferEnd != - 1)
			{
				safeBufferEnd = this.bufferEnd;
			}
			else
			{
				safeBufferEnd = this.buffer.Length;
			}
			return safeBufferEnd;
		}
		
		/// <summary>
		/// Overridable entry point for building the message from headers; here it delegates to the
		/// header walk and passes its body offset through.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int constructProviderMessageFromProperties(int messageBodyStyle)
		{
			return this.constructProviderMessageFromRFH2(messageBodyStyle);
		}
		
		/// <summary>
		/// Fills the provider message from the descriptor after the header folders have been
		/// parsed. Correlation ID, timestamp and expiration are only taken from the descriptor when
		/// the folders left them unset. Redelivery, delivery count, message type, feedback, report
		/// and group flags are always derived from the descriptor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void updateProviderMessageFromMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "updateProviderMessageFromMQMD()");
			}
			// Runs the base class update first; the steps below only fill fields it and the
			// folders left empty or add further properties.
			base.updateProviderMessageFromMQMD();
			// Correlation ID from a jms folder takes precedence; the descriptor's bytes are used
			// only when none was set.
			if (((WMQMessageHeader) this.providerMessage).getJMSCorrelationID() == null)
			{
				byte[] correlId = this.mqmd.getCorrelId();
				if (correlId != null)
				{
					((WMQMessageHeader) this.providerMessage).setJMSCorrelationIDAsBytes(correlId);
				}
				else if (Trace.isOn)
				{
					Trace.data(this, "updateProviderMessageFromMQMD()", "byte[] value for MQMD.CorrelId is null", null);
				}
			}
			if (((WMQMessageHeader)this.providerMessage).getJMSTimestamp() == null)
			{
				string putTime = this.mqmd.getPutTime();
				string putDate = this.mqmd.getPutDate();
				// A timestamp is built only when both put time and put date are non-blank after
				// trimming.
				if (putTime != null && java.lang.String.instancehelper_trim(putTime) != "" && putDate != null && java.lang.String.instancehelper_trim(putDate) != "")
				{
					long num = WMQDateConverter.mqDateTimeToMillis(putTime, putDate);
					((WMQMessageHeader) this.providerMessage).setJMSTimestamp(num);
				}
				else if (Trace.isOn)
				{
					Trace.data(this, "updateProviderMessageFromMQMD()", "String value for MQMD.PutTime is null or empty", putTime);
				}
			}
			// An expiration of 0 means none was set, and an expiry of 0 or less in the descriptor
			// adds none. Example: expiry 50 gives now plus 5000 ms.
			if (((WMQMessageHeader) this.providerMessage).getJMSExpiration().longValue() == 0L)
			{
				int expiry = this.mqmd.getExpiry();
				if (expiry > 0)
				{
					((WMQMessageHeader) this.providerMessage).setJMSExpiration(java.lang.System.currentTimeMillis() + expiry * 100L);
				}
				else if (Trace.isOn)
				{
					Trace.data(this, "updateProviderMessageFromMQMD()", "Unexpected value for MQMD.Expiry", java.lang.Integer.valueOf(expiry));
				}
			}
			// Example: backout count 2 marks the message redelivered and sets JMSXDeliveryCount to
			// 3; a count of 0 gives delivery count 1.
			int backoutCount = this.mqmd.getBackoutCount();
			if (backoutCount > 0)
			{
				((WMQMessageHeader) this.providerMessage).setJMSRedelivered(true);
			}
			((WMQMessageProps) this.providerMessage).setIntProperty("JMSXDeliveryCount", backoutCount + 1);
			// The descriptor's reply-to queue is used when the destination asks for style 1, or
			// asks for 0 and the default style is 1.
			int replyToStyle = this.destination.getIntProperty("XMSC_WMQ_REPLYTO_STYLE");
			bool useMqmdReplyTo = false;
			if ((replyToStyle == 0 && this.defaultReplyToStyle == 1) || replyToStyle == 1)
			{
				useMqmdReplyTo = true;
			}
			// A reply-to from the folders is kept unless a non-blank descriptor reply-to queue
			// replaces it below.
			string jMSReplyToAsString = ((WMQMessageHeader) this.providerMessage).getJMSReplyToAsString();
			bool replyToNotSetFromRfh2 = jMSReplyToAsString == null;
			if (Trace.isOn)
			{
				Trace.data(this, "updateProviderMessageFromMQMD()", "ReplyTo not set from RFH2", java.lang.Boolean.valueOf(replyToNotSetFromRfh2));
			}
			string replyToQ = this.mqmd.getReplyToQ();
			// Trimmed first so a queue name made only of blanks counts as empty and is ignored.
			replyToQ = (replyToQ != null) ? java.lang.String.instancehelper_trim(replyToQ) : null;
			if (Trace.isOn)
			{
				Trace.data(this, "updateProviderMessageFromMQMD()", "String value for MQMD.ReplyTo", replyToQ);
			}
			if (useMqmdReplyTo && replyToQ != null && replyToQ != "")
			{
				string replyToQMgr = this.mqmd.getReplyToQMgr();
				replyToQMgr = (replyToQMgr != null) ? java.lang.String.instancehelper_trim(replyToQMgr) : "";
				if (Trace.isOn)
				{
					Trace.data(this, "updateProviderMessageFromMQMD()", "String value for MQMD.ReplyToQMgr", replyToQMgr);
				}
				java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer("queue://");
				stringBuffer.append(replyToQMgr).append("/").append(replyToQ);
				string replyToOptions = null;
				if (jMSReplyToAsString != null)
				{
					int optionsStart = jMSReplyToAsString.IndexOf('?');
					if (optionsStart > 0)
					{
						replyToOptions = jMSReplyToAsString.Substring(optionsStart);
					}
				}
				else
				{
					// Target client matching counts as on when the owner has no connection.
					bool targetClientMatching = true;
					WMQCommonConnection connection = this.owner.getConnection();
					if (connection != null)
					{
						targetClientMatching = connection.getBooleanProperty("XMSC_WMQ_TARGET_CLIENT_MATCHING");
					}
					// A message that arrived without name/value folders, with matching on, gets
					// "?targetClient=1" added to its reply-to.
					if (!this.hasMessageProperties && targetClientMatching)
					{
						if (Trace.isOn)
						{
							Trace.data(this, "updateProviderMessageFromMQMD()", "Messages sent to ReplyTo will not contain RFH2 header", null);
						}
						replyToOptions = "?targetClient=1";
					}
				}
				if (replyToOptions != null)
				{
					stringBuffer.append(replyToOptions);
				}
				((WMQMessageHeader) this.providerMessage).setJMSReplyToAsString(stringBuffer.toString());
			}
			// Message type is always copied; feedback only when non-zero.
			int msgType = this.mqmd.getMsgType();
			((WMQMessageProps) this.providerMessage).setIntProperty("JMS_IBM_MsgType", msgType);
			int feedback = this.mqmd.getFeedback();
			if (feedback != 0)
			{
				((WMQMessageProps) this.providerMessage).setIntProperty("JMS_IBM_Feedback", feedback);
			}
			else if (Trace.isOn)
			{
				Trace.data(this, "updateProviderMessageFromMQMD()", "Numeric value for MQMD.Feedback is MQFB_NONE", java.lang.Integer.valueOf(feedback));
			}
			int report = this.mqmd.getReport();
			// Each report property gets just the bits of the report value under its own mask, and
			// is skipped when those bits are all zero.
			if (report != 0)
			{
				this.updateFromMQMDReport("JMS_IBM_Report_Exception", report, 117440512);
				this.updateFromMQMDReport("JMS_IBM_Report_Expiration", report, 14680064);
				this.updateFromMQMDReport("JMS_IBM_Report_COA", report, 1792);
				this.updateFromMQMDReport("JMS_IBM_Report_COD", report, 14336);
				this.updateFromMQMDReport("JMS_IBM_Report_PAN", report, 1);
				this.updateFromMQMDReport("JMS_IBM_Report_NAN", report, 2);
				this.updateFromMQMDReport("JMS_IBM_Report_Pass_Msg_ID", report, 128);
				this.updateFromMQMDReport("JMS_IBM_Report_Pass_Correl_ID", report, 64);
				this.updateFromMQMDReport("JMS_IBM_Report_Discard_Msg", report, 134217728);
			}
			// Only the group flag tested with 16 is turned into a property; other bits of MsgFlags
			// set nothing here.
			int msgFlags = this.mqmd.getMsgFlags();
			if (msgFlags != 0)
			{
				if ((msgFlags & 16) != 0)
				{
					((WMQMessageProps) this.providerMessage).setBooleanProperty("JMS_IBM_Last_Msg_In_Group", true);
				}
			}
			else if (Trace.isOn)
			{
				Trace.data(this, "updateProviderMessageFromMQMD()", "Numeric value for MQMD.MsgFlags is MQMF_NONE", java.lang.Integer.valueOf(msgFlags));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "updateProviderMessageFromMQMD()");
			}
		}
		
		/// <summary>
		/// Imports the body into the provider message and records its character set, encoding and
		/// format as properties. Styles 0 and 2 take the body from the offset returned by the
		/// header walk and use the last header's values. Style 1 starts at bufferStart, so the
		/// headers become part of the body, and uses the descriptor's values.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void addBodyToProviderMessage(int providerMessageForBody, int messageBodyStyleProp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "addBodyToProviderMessage(int,int)", new object[]{java.lang.Integer.valueOf(providerMessageForBody), java.lang.Integer.valueOf(messageBodyStyleProp)});
			}
			int offsetForBody = - 1;
			int ccsidForBody = 0;
			int encodingForBody = 0;
			string formatForBody = null;
			string characterSet = null;
			switch (messageBodyStyleProp)
			{
			case 0:
			case 2:
				ccsidForBody = this.ccsidFromLastHeaderBeforeBody;
				encodingForBody = this.encodingFromLastHeaderBeforeBody;
				formatForBody = this.formatFromLastHeaderBeforeBody;
				characterSet = WMQUtils.getCharacterSetString(this.env, ccsidForBody, encodingForBody);
				offsetForBody = providerMessageForBody;
				break;
			case 1:
				ccsidForBody = this.mqmd.getCodedCharSetId();
				encodingForBody = this.mqmd.getEncoding();
				formatForBody = this.mqmd.getFormat();
				characterSet = WMQUtils.getCharacterSetString(this.env, ccsidForBody, encodingForBody);
				offsetForBody = this.bufferStart;
				break;
			// An unknown body style leaves offsetForBody at -1 and records a failure report
			// through Trace.ffst.
			default:
			{
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("messageBody", java.lang.Integer.valueOf(messageBodyStyleProp));
				Trace.ffst(this, "addBodyToProviderMessage(int,int)", "XN00K001", hashMap, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
				break;
			}
			}
			// The body offset must lie between 0 and the safe buffer end inclusive; an offset
			// equal to the end means an empty body.
			if (offsetForBody < 0 || offsetForBody > this.getSafeBufferEnd())
			{
				java.util.HashMap hashMap2 = new java.util.HashMap();
				hashMap2.put("offsetForBody", java.lang.Integer.valueOf(offsetForBody));
				Trace.ffst(this, "addBodyToProviderMessage(int,int)", "XN00K002", hashMap2, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
			}
			this.providerMessage._importBody(this.buffer, offsetForBody, this.bufferEnd, encodingForBody, characterSet);
			// The character set property is set only for a positive CCSID; the encoding property
			// is always set.
			if (ccsidForBody > 0)
			{
				((WMQMessageProps) this.providerMessage).setStringProperty("JMS_IBM_Character_Set", characterSet);
			}
			else if (Trace.isOn)
			{
				Trace.data(this, "addBodyToProviderMessage(int,int)", "Unexpected value for ccsidForBody", java.lang.Integer.valueOf(ccsidForBody));
			}
			((WMQMessageProps) this.providerMessage).setIntProperty("JMS_IBM_Encoding", encodingForBody);
			if (encodingForBody <= 0 && Trace.isOn)
			{
				Trace.data(this, "addBodyToProviderMessage(int,int)", "Unexpected value for encodingForBody", java.lang.Integer.valueOf(encodingForBody));
			}
			if (formatForBody != null)
			{
				((WMQMessageProps) this.providerMessage).setStringProperty("JMS_IBM_Format", formatForBody);
			}
			else if (Trace.isOn)
			{
				Trace.data(this, "addBodyToProviderMessage(int,int)", "formatForBody is null", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "addBodyToProviderMessage(int,int)");
			}
		}
		
		/// <summary>
		/// Builds the message in an order the later steps depend on: the header walk creates
		/// providerMessage, sets hasMessageProperties and returns the body offset. The descriptor
		/// update reads and adds to the fields the walk filled. The body import then uses the
		/// values the walk recorded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private WMQMessage createProviderMessage(bool exportHeadersOnly)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "createProviderMessage(boolean)", new object[]{java.lang.Boolean.valueOf(exportHeadersOnly)});
			}
			// The destination's messageBody property chooses the body style used by both the
			// header walk and the body import.
			int intProperty = this.destination.getIntProperty("messageBody");
			int offsetForBody = this.constructProviderMessageFromProperties(intProperty);
			this.updateProviderMessageFromMQMD();
			// With exportHeadersOnly the body bytes are not imported, but headers and properties
			// are still filled.
			if (!exportHeadersOnly)
			{
				this.addBodyToProviderMessage(offsetForBody, intProperty);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "createProviderMessage(boolean)", this.providerMessage);
			}
			return this.providerMessage;
		}
		
		/// <summary>
		/// Clears the previous message's inputs and results so nothing from it leaks into the next
		/// import.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void resetReceiveState()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "resetReceiveState()");
			}
			this.resetState();
			this.buffer = null;
			this.bufferStart = 0;
			this.bufferEnd = - 1;
			this.hasMessageProperties = false;
			this.encodingFromLastHeaderBeforeBody = 0;
			this.ccsidFromLastHeaderBeforeBody = 0;
			this.formatFromLastHeaderBeforeBody = null;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "resetReceiveState()");
			}
		}
		
		/// <summary>
		/// Sets the named int property to the masked bits of the report value, not to a boolean.
		/// Example: mask 1 with report 3 stores 1; with report 2 the result is 0 and nothing is
		/// set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void updateFromMQMDReport(string jmsIntPropertyName, int mqmdReportValue, int maskValue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "updateFromMQMDReport(String,int,int)", new object[]{jmsIntPropertyName, java.lang.Integer.valueOf(mqmdReportValue), java.lang.Integer.valueOf(maskValue)});
			}
			int num = mqmdReportValue & maskValue;
			if (num != 0)
			{
				((WMQMessageProps) this.providerMessage).setIntProperty(jmsIntPropertyName, num);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "updateFromMQMDReport(String,int,int)");
			}
		}
		
		/// <summary>
		/// Returns null until importMQMDMesageBuffer has run; otherwise it builds a new provider
		/// message from the imported data on every call and returns it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual WMQMessage exportProviderMessage(bool exportHeadersOnly)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "exportProviderMessage(boolean)", new object[]{java.lang.Boolean.valueOf(exportHeadersOnly)});
			}
			if (!this.imported)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "exportProviderMessage(boolean)", null, 1);
				}
				return null;
			}
			this.createProviderMessage(exportHeadersOnly);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "exportProviderMessage(boolean)", this.providerMessage, 2);
			}
			return this.providerMessage;
		}
		
		/// <summary>
		/// Stores the inputs that exportProviderMessage later reads. A null owner, descriptor,
		/// buffer or destination records a failure report and returns without changing any state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void importMQMDMesageBuffer(WMQConsumerOwner anOwner, WMQDestination destination, com.ibm.mq.jmqi.MQMD mqmd, java.nio.ByteBuffer buffer, int dataStart, int dataEnd)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", new object[]{anOwner, destination, mqmd, buffer, java.lang.Integer.valueOf(dataStart), java.lang.Integer.valueOf(dataEnd)});
			}
			if (anOwner == null || mqmd == null || buffer == null || destination == null)
			{
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("anOwner", anOwner);
				hashMap.put("mqmd", mqmd);
				hashMap.put("buffer", buffer);
				hashMap.put("destination", destination);
				Trace.ffst(this, "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", "XN006001", hashMap, null);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", 1);
				}
				return;
			}
			// A dataEnd of -1 means the data runs to the end of the array; any other end below the
			// start is reported.
			if (dataEnd != - 1 && dataEnd < dataStart)
			{
				java.util.HashMap hashMap2 = new java.util.HashMap();
				hashMap2.put("start", java.lang.Integer.valueOf(dataStart));
				hashMap2.put("end", java.lang.Integer.valueOf(dataEnd));
				Trace.ffst(this, "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", "XN006002", hashMap2, null);
			}
			// State is reset before the new inputs are stored, so data from an earlier message is
			// not carried over.
			this.resetReceiveState();
			this.imported = true;
			this.owner = anOwner;
			this.destination = destination;
			this.mqmd = mqmd;
			// Offsets are used against the array behind the ByteBuffer, so dataStart and dataEnd
			// must index into that array.
			this.buffer = buffer.array();
			this.bufferStart = dataStart;
			this.bufferEnd = dataEnd;
			// The environment comes from the owner and is needed for code-page and format
			// conversions; a null value is reported here.
			this.env = this.owner.getJmqiEnvironment();
			if (this.env == null)
			{
				Trace.ffst(this, "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", "XN00K003", null, null);
			}
			if (Trace.isOn)
			{
				Trace.data(this, "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", "Imported/received buffer", buffer);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQReceiveMarshal", "importMQMDMesageBuffer(WMQConsumerOwner,WMQDestination,MQMD,ByteBuffer,int,int)", 2);
			}
		}
	}
}
