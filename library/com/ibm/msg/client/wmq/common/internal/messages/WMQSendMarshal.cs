/*
 * Builds the IBM MQ message descriptor (MQMD) and the byte buffers that an outgoing JMS message is
 * sent as. A caller first hands over the owner, message and destination with
 * importProviderMessage. The first call to exportMQMD or exportMessageBuffers then fills in the
 * descriptor from the message's header fields and JMS properties and adjusts it for the
 * destination's priority and persistence settings. It then encodes an optional MQRFH2 properties
 * header followed by the body, and caches the result until the state is reset. After the put,
 * informSendMarshal copies the returned descriptor back into the message and clears the cached
 * state for the next message.
 */
using System;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using java.nio;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	/// <summary>
	/// Holds the cached send results per marshal instance; the header buffer and MQRFH2 object it
	/// uses are shared per thread through the owner's thread-local storage.
	/// </summary>
	public class WMQSendMarshal : WMQMarshal
	{
		/// <summary>
		/// Starts with no buffers and the exported flag cleared, the same values resetSendState
		/// restores.
		/// </summary>
		internal WMQSendMarshal()
		{
			this.messageBuffers = null;
			this.messageBuffersIndex = 0;
			this.exported = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "<init>()");
			}
		}

		/// <summary>
		/// When properties are required, the body's encoding and CCSID go into the MQRFH2 header,
		/// and the MQMD format is switched to the RFH2 format name. Otherwise the MQMD itself
		/// describes the body. The MQMD must already carry the body format, because writeMQRFH2
		/// copies it into the header before it is overwritten here.
		/// </summary>
		protected internal virtual void writeMessageProperties(int bodyEncoding, int bodyCcsid)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "writeMessageProperties(int,int)", new object[] { java.lang.Integer.valueOf(bodyEncoding), java.lang.Integer.valueOf(bodyCcsid) });
			}
			if (this.areMessagePropertiesRequired())
			{
				this.writeMQRFH2(bodyEncoding, bodyCcsid);
				this.mqmd.setFormat("MQHRF2  ");
			}
			else
			{
				this.mqmd.setEncoding(bodyEncoding);
				this.mqmd.setCodedCharSetId(bodyCcsid);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "writeMessageProperties(int,int)");
			}
		}

		/// <summary>
		/// Called once for every report mask with the same property name; only the call whose
		/// reportProperty matches does anything. The requested value is masked before being ORed
		/// in, so bits outside the mask are dropped and earlier report bits are kept. For example,
		/// with mask 1 and requested value 3, only bit 1 is added.
		/// </summary>
		private void updateMQMDReport(string propertyName, string reportProperty, int reportMask)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "updateMQMDReport(String,String,int)", new object[] { propertyName, reportProperty, java.lang.Integer.valueOf(reportMask) });
			}
			if (propertyName.Equals(reportProperty))
			{
				int report = this.mqmd.getReport();
				int requested = this.providerMessage.getIntProperty(reportProperty);
				int newReport = report | (requested & reportMask);
				this.mqmd.setReport(newReport);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "updateMQMDReport(String,String,int)");
			}
		}

		/// <summary>
		/// Builds a fresh MQMD from the message alone; destination overrides are applied afterwards
		/// by updateMQMD.
		/// </summary>
		private void constructMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "constructMQMD()");
			}
			this.mqmd = this.env.newMQMD();
			// The descriptor CCSID is fixed at 1208 here, so writeMQRFH2 always resolves its
			// static codepage from this value.
			this.mqmd.setCodedCharSetId(1208);
			this.mqmd.setPriority(this.providerMessage.getJMSPriority().intValue());

			// A byte correlation ID takes precedence. A text ID is UTF-8 encoded, and with neither
			// set the all-none constant is used.
			byte[] correlIdBytes = this.providerMessage.getJMSCorrelationIDAsBytes();
			if (correlIdBytes != null)
			{
				this.mqmd.setCorrelId(correlIdBytes);
			}
			else
			{
				string correlId = this.providerMessage.getJMSCorrelationID();
				if (correlId == null)
				{
					this.mqmd.setCorrelId(CMQC.MQCI_NONE);
				}
				else
				{
					byte[] correlIdFromText = WMQUtils.computeBytesFromText(correlId, "UTF8");
					this.mqmd.setCorrelId(correlIdFromText);
				}
			}

			// JMS delivery mode 1 maps to persistence 0 and mode 2 maps to persistence 1. Any
			// other value is reported through the ffst trace and leaves persistence unset.
			int deliveryMode = this.providerMessage.getJMSDeliveryMode().intValue();
			switch (deliveryMode)
			{
			case 1:
				this.mqmd.setPersistence(0);
				break;
			case 2:
				this.mqmd.setPersistence(1);
				break;
			default:
				{
					HashMap info = new HashMap();
					info.put("message", "Invalid DeliveryMode");
					info.put("DeliveryMode", java.lang.Integer.valueOf(deliveryMode));
					Trace.ffst(this, "constructMQMD()", "XN007004", info, ClassLiteral<JMSException>.Value);
					break;
				}
			}

			// Text, stream and map bodies are marked as string format, and every other type gets a
			// blank format name. A JMS_IBM_Format property processed later in this method replaces
			// either value.
			if (this.providerMessage is WMQTextMessage || this.providerMessage is WMQStreamMessage || this.providerMessage is WMQMapMessage)
			{
				this.mqmd.setFormat("MQSTR   ");
			}
			else
			{
				this.mqmd.setFormat("        ");
			}

			// JMS expiration is an absolute time in milliseconds, while the MQMD expiry is an
			// interval in tenths of a second. Zero means the message never expires and maps to -1.
			// If the timestamp is not positive, the current time is used as the start. Example:
			// with expiration = timestamp + 5000, expiry = 5000 / 100 = 50.
			long expiration = this.providerMessage.getJMSExpiration().longValue();
			if (expiration == 0L)
			{
				this.mqmd.setExpiry(-1);
			}
			else
			{
				java.lang.Long timestamp = this.providerMessage.getJMSTimestamp();
				if (!WMQSendMarshal.assertionsDisabled && timestamp == null)
				{
					throw new java.lang.AssertionError();
				}
				long expiry = expiration - (timestamp.longValue() <= 0L ? java.lang.System.currentTimeMillis() : timestamp.longValue());
				expiry /= 100L;
				// An interval that has already passed or is under a tenth of a second is clamped
				// to 1, so it is never sent as 0 or a negative value. An interval too large for an
				// int becomes -1, the same value used when no expiration is set.
				if (expiry < 1L)
				{
					this.mqmd.setExpiry(1);
				}
				else if (expiry < 2147483647L)
				{
					this.mqmd.setExpiry((int)expiry);
				}
				else
				{
					this.mqmd.setExpiry(-1);
				}
			}

			// A non-blank reply-to in domain 1 sets the reply queue and queue manager and message
			// type 1. A blank reply-to gives message type 8. A non-blank reply-to in another
			// domain leaves the message type untouched.
			string replyTo = this.providerMessage.getJMSReplyToAsString();
			if (replyTo != null && replyTo.Trim().Length > 0)
			{
				WMQDestinationURIParser replyToParser = new WMQDestinationURIParser(replyTo);
				if (replyToParser.getDomain() == 1)
				{
					string replyToQueue = replyToParser.getDestinationName();
					if (replyToQueue != null)
					{
						this.mqmd.setReplyToQ(replyToQueue);
					}
					string replyToQmgr = replyToParser.getQmName();
					if (replyToQmgr != null)
					{
						this.mqmd.setReplyToQMgr(replyToQmgr);
					}
					this.mqmd.setMsgType(1);
				}
			}
			else
			{
				this.mqmd.setMsgType(8);
			}

			// Only property names starting with "JMS" are examined. Because this loop runs after
			// the fields above are set, JMS_IBM_Format, JMS_IBM_MsgType and JMS_IBM_Feedback
			// override the format and message type chosen earlier.
			Enumeration propertyNames = this.providerMessage.getPropertyNames();
			WMQDestinationURIParser destinationParser = new WMQDestinationURIParser(this.providerMessage.getJMSDestinationAsString());
			bool isQueue = destinationParser.getDomain() == 1;
			while (propertyNames.hasMoreElements())
			{
				string name = (string)propertyNames.nextElement();
				if (!name.StartsWith("JMS", StringComparison.Ordinal))
				{
					continue;
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "constructMQMD()", "processing propery", name);
				}
				// Group fields are applied only when the destination is in domain 1. Setting a
				// group ID or a sequence number adds flag 8 to the message flags and raises the
				// MQMD to version 2.
				if (isQueue && name.Equals("JMSXGroupID"))
				{
					string groupId = this.providerMessage.getStringProperty("JMSXGroupID");
					if (groupId != null)
					{
						// An "ID:"-prefixed group ID is converted with stringToId; any other text
						// is UTF-8 encoded as the raw group ID bytes.
						if (groupId.StartsWith("ID:", StringComparison.Ordinal))
						{
							this.mqmd.setGroupId(WMQUtils.stringToId(groupId));
						}
						else
						{
							byte[] groupIdBytes = WMQUtils.computeBytesFromText(groupId, "UTF8");
							this.mqmd.setGroupId(groupIdBytes);
						}
						this.mqmd.setMsgFlags(this.mqmd.getMsgFlags() | 8);
						this.mqmd.setVersion(2);
					}
					else if (Trace.isOn)
					{
						Trace.traceData(this, "constructMQMD()", "Ignoring null jmsxGroupId", null);
					}
				}
				else if (isQueue && name.Equals("JMSXGroupSeq"))
				{
					try
					{
						int seqNumber = this.providerMessage.getIntProperty("JMSXGroupSeq");
						// A sequence number of zero or below is ignored and only traced. A
						// property value that cannot be read as an int is caught and traced, and
						// the MQMD is not changed.
						if (seqNumber > 0)
						{
							this.mqmd.setMsgSeqNumber(seqNumber);
							this.mqmd.setMsgFlags(this.mqmd.getMsgFlags() | 8);
							this.mqmd.setVersion(2);
						}
						else if (Trace.isOn)
						{
							Trace.traceData(this, "constructMQMD()", "Ignoring invalid seqNumber", java.lang.Integer.valueOf(seqNumber));
						}
					}
					catch (java.lang.NumberFormatException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "constructMQMD()", ex);
							string seqValue = this.providerMessage.getStringProperty("JMSXGroupSeq");
							Trace.traceData(this, "constructMQMD()", "Ignoring invalid value for JMSXGroupSeq property.", seqValue);
						}
					}
				}
				else if (name.StartsWith("JMS_IBM_", StringComparison.Ordinal))
				{
					if (name.Equals("JMS_IBM_Format"))
					{
						string format = this.providerMessage.getStringProperty("JMS_IBM_Format");
						this.mqmd.setFormat(format);
					}
					else if (name.Equals("JMS_IBM_MsgType"))
					{
						int msgType = this.providerMessage.getIntProperty("JMS_IBM_MsgType");
						this.mqmd.setMsgType(msgType);
					}
					else if (name.Equals("JMS_IBM_Feedback"))
					{
						this.mqmd.setFeedback(this.providerMessage.getIntProperty("JMS_IBM_Feedback"));
					}
					else if (isQueue && name.Equals("JMS_IBM_Last_Msg_In_Group"))
					{
						// The last-in-group flag 16 is only ever added here, never cleared; a
						// false property value leaves the flags as they are.
						if (this.providerMessage.getBooleanProperty("JMS_IBM_Last_Msg_In_Group"))
						{
							this.mqmd.setMsgFlags(this.mqmd.getMsgFlags() | 16);
						}
					}
					else if (name.StartsWith("JMS_IBM_Report", StringComparison.Ordinal))
					{
						// Each report property is checked against every mask in turn.
						// updateMQMDReport ignores the calls whose name does not match, so exactly
						// one mask applies per property.
						this.updateMQMDReport(name, "JMS_IBM_Report_Exception", 117440512);
						this.updateMQMDReport(name, "JMS_IBM_Report_Expiration", 14680064);
						this.updateMQMDReport(name, "JMS_IBM_Report_COA", 1792);
						this.updateMQMDReport(name, "JMS_IBM_Report_COD", 14336);
						this.updateMQMDReport(name, "JMS_IBM_Report_PAN", 1);
						this.updateMQMDReport(name, "JMS_IBM_Report_NAN", 2);
						this.updateMQMDReport(name, "JMS_IBM_Report_Pass_Msg_ID", 128);
						this.updateMQMDReport(name, "JMS_IBM_Report_Pass_Correl_ID", 64);
						this.updateMQMDReport(name, "JMS_IBM_Report_Discard_Msg", 134217728);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "constructMQMD()");
			}
		}

		/// <summary>
		/// Applies destination-level overrides after constructMQMD, so the MQMD and message fields
		/// it sets win over those derived from the message.
		/// </summary>
		private void updateMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "updateMQMD()");
			}
			int priority = this.destination.getIntProperty("priority");
			// A destination priority of -1 leaves the MQMD priority at -1 and sets the message's
			// JMS priority to 4.
			if (priority == -1)
			{
				this.providerMessage.setJMSPriority(4);
				this.mqmd.setPriority(-1);
			}
			int persistence = this.destination.getIntProperty("deliveryMode");
			// Values -2, 1 and 2 keep the persistence chosen from the message. A value of -1 sets
			// persistence 2 in the MQMD and delivery mode -2 on the message.
			switch (persistence)
			{
			case -2:
			case 1:
			case 2:
				break;
			case -1:
				this.providerMessage.setJMSDeliveryMode(-2);
				this.mqmd.setPersistence(2);
				break;
			case 3:
				// The check for value 3 runs once per destination, and its outcome is cached with
				// setNPHighSupported. Later sends reuse the cached outcome without looking at the
				// connection.
				if (!this.destination.isNPHighCheckDone())
				{
					WMQCommonConnection connection = this.owner.getConnection();
					if (connection == null)
					{
						HashMap info = new HashMap();
						info.put("methodName", "updateMD()");
						info.put("message", "Connection is null");
						info.put("destination", this.destination);
						info.put("MQMD", this.mqmd);
						info.put("WMQMessage", this.providerMessage);
						Trace.ffst(this, "updateMD()", "XN00L002", info, ClassLiteral<JMSException>.Value);
					}
					// If the connection is null, persistenceFromMD stays true, which forces the
					// unsupported outcome.
					bool persistenceFromMD = true;
					if (connection != null)
					{
						persistenceFromMD = connection.getPersistenceFromMD();
					}
					bool nonJmsTarget = this.destination.getIntProperty("targetClient") == 1;
					// Support requires that persistence is not taken from the MQMD, that
					// targetClient is not 1, and that isNPMClassHigh reports true.
					if (!persistenceFromMD && !nonJmsTarget && WMQUtils.isNPMClassHigh(this.owner, this.destination))
					{
						this.destination.setNPHighSupported(true);
					}
					else
					{
						this.destination.setNPHighSupported(false);
					}
				}
				// When support is cached as true, persistence becomes 0; otherwise the value from
				// constructMQMD stays.
				if (this.destination.getNPHighSupported())
				{
					this.mqmd.setPersistence(0);
				}
				break;
			default:
				{
					HashMap info = new HashMap();
					info.put("methodName", "updateMD()");
					info.put("message", "Invalid value for WMQ_PERSISTENCE");
					info.put("destination", this.destination);
					info.put("persistence", java.lang.Integer.valueOf(persistence));
					info.put("MQMD", this.mqmd);
					info.put("WMQMessage", this.providerMessage);
					Trace.ffst(this, "updateMD()", "XN00L003", info, ClassLiteral<JMSException>.Value);
					break;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "updateMQMD()");
			}
		}

		/// <summary>
		/// Encodes the header and body in that order into a two-slot array, then trims it to the
		/// slots actually filled.
		/// </summary>
		private void constructMessageBuffers()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "constructMessageBuffers()");
			}
			int bodyEncoding = WMQMarshalUtils.calculateMessageBodyEncoding(this.destination, this.providerMessage);
			int bodyCcsid = WMQMarshalUtils.calculateMessageBodyCcsid(this.env, this.destination, this.providerMessage);
			// Two slots are enough because at most one MQRFH2 header and one body are ever added.
			// The header must be written first so it lands at index 0, ahead of the body.
			this.messageBuffers = new ByteBuffer[2];
			this.messageBuffersIndex = 0;
			this.writeMessageProperties(bodyEncoding, bodyCcsid);
			string characterSet = WMQUtils.getCharacterSetString(this.env, bodyCcsid, bodyEncoding);
			// If no Java character set name is found for the CCSID and encoding, the body is
			// encoded as UTF-8.
			if (characterSet == null)
			{
				characterSet = "UTF-8";
			}
			// Text bodies are exported through the owner's thread-local storage; every other type
			// exports a byte array that is wrapped.
			if (this.providerMessage is WMQTextMessage)
			{
				WMQThreadLocalStorage tls = this.owner.getThreadLocalStorage();
				WMQTextMessage textMessage = (WMQTextMessage)this.providerMessage;
				ByteBuffer body = textMessage._exportBodyUsingTls(bodyEncoding, characterSet, tls);
				if (body != null)
				{
					this.messageBuffers[this.messageBuffersIndex++] = body;
					if (Trace.isOn)
					{
						Trace.data(this, "constructMessageBuffers()", "Body of the message", body);
					}
				}
			}
			else
			{
				byte[] body = this.providerMessage._exportBody(bodyEncoding, characterSet);
				if (body != null)
				{
					this.messageBuffers[this.messageBuffersIndex++] = ByteBuffer.wrap(body);
					if (Trace.isOn)
					{
						Trace.data(this, "constructMessageBuffers()", "Body of the message", body);
					}
				}
			}
			// The result array is sized exactly to the buffers written. With a header and a body
			// it holds 2 entries. If neither was produced, the field becomes null, and
			// exportMessageBuffers returns null.
			if (this.messageBuffersIndex > 0)
			{
				ByteBuffer[] buffers = new ByteBuffer[this.messageBuffersIndex];
				for (int i = 0; i < this.messageBuffersIndex; i++)
				{
					ByteBuffer buffer = this.messageBuffers[i];
					if (buffer != null)
					{
						buffers[i] = buffer;
					}
				}
				this.messageBuffers = buffers;
			}
			else
			{
				this.messageBuffers = null;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "constructMessageBuffers()");
			}
		}

		/// <summary>
		/// Runs the whole build once and then reuses it until resetSendState clears exported. This
		/// is why exportMQMD and exportMessageBuffers can be called in either order and still
		/// return parts of the same build.
		/// </summary>
		private void exportMQMDAndMessageBuffers()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "exportMQMDAndMessageBuffers()");
			}
			if (!this.exported)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "exportMQMDAndMessageBuffers()", "Preparing MQMD and Message Buffers for export", null);
				}
				if (!this.imported)
				{
					Trace.ffst(this, "exportMQMDAndMessageBuffers()", "XM006001", null, null);
				}
				// The redelivered flag and the delivery count are reset on the message before the
				// MQMD is built.
				this.providerMessage.setJMSRedelivered(false);
				this.providerMessage.setIntProperty("JMSXDeliveryCount", 0);
				// The order matters. constructMQMD creates the descriptor, updateMQMD overrides it
				// for the destination, and constructMessageBuffers reads the final format and
				// encoding. The header override step then runs on the finished MQMD.
				this.constructMQMD();
				this.updateMQMD();
				this.constructMessageBuffers();
				WMQMarshalUtils.overrideHeaderFromMQMDProps(this.destination, this.providerMessage, this.mqmd);
				this.exported = true;
			}
			else if (Trace.isOn)
			{
				Trace.data(this, "exportMQMDAndMessageBuffers()", "Using earlier exported MQMD and Message Buffers", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "exportMQMDAndMessageBuffers()");
			}
		}

		/// <summary>
		/// Clears the base marshal state together with the cached buffers, so the next export
		/// rebuilds everything from the current message.
		/// </summary>
		protected internal virtual void resetSendState()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "resetSendState()");
			}
			this.resetState();
			this.messageBuffers = null;
			this.messageBuffersIndex = 0;
			this.exported = false;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "resetSendState()");
			}
		}

		/// <summary>
		/// A folder equal to emptyFolder is stored as null, just as a null folder is, so the folder
		/// is left out of the header. For example, a user folder of "&lt;usr&gt;&lt;/usr&gt;" is
		/// stored as null. With a null emptyFolder, only a null folder gives null.
		/// </summary>
		private void setRfhFolder(MQRFH rfh, int folderIndex, string emptyFolder, string folder)
		{
			string value = null;
			if (folder != null)
			{
				value = folder;
				if (folder.Equals(emptyFolder))
				{
					value = null;
				}
			}
			rfh.setNameValueData(folderIndex, value);
		}

		/// <summary>
		/// A messageBody of 0 requires properties and 1 does not. A value of 2 defers to
		/// targetClient, where 0 requires them and 1 does not. Any other value in either property
		/// is reported through ffst and leaves the default of true.
		/// </summary>
		protected internal virtual bool areMessagePropertiesRequired()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "areMessagePropertiesRequired()");
			}
			bool required = true;
			int messageBody = this.destination.getIntProperty("messageBody");
			switch (messageBody)
			{
			case 2:
				{
					int targetClient = this.destination.getIntProperty("targetClient");
					if (targetClient == 0)
					{
						required = true;
					}
					else if (targetClient == 1)
					{
						required = false;
					}
					else
					{
						HashMap info = new HashMap();
						info.put("targetClient", java.lang.Integer.valueOf(targetClient));
						Trace.ffst(this, "areMessagePropertiesRequired()", "XN00L004", info, ClassLiteral<JMSException>.Value);
					}
					break;
				}
			case 0:
				required = true;
				break;
			case 1:
				required = false;
				break;
			default:
				{
					HashMap info = new HashMap();
					info.put("messageBody", java.lang.Integer.valueOf(messageBody));
					Trace.ffst(this, "areMessagePropertiesRequired()", "XN00L005", info, ClassLiteral<JMSException>.Value);
					break;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "areMessagePropertiesRequired()", java.lang.Boolean.valueOf(required));
			}
			return required;
		}

		private void writeMQRFH2(int bodyEncoding, int bodyCcsid)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "writeMQRFH2(int,int)", new object[] { java.lang.Integer.valueOf(bodyEncoding), java.lang.Integer.valueOf(bodyCcsid) });
			}
			// The MQRFH object is created once per thread with version 2 and then reused. Folders
			// 0 to 3 are rewritten on every call, so values from the previous message do not carry
			// over.
			bool persistenceFromMD = WMQMarshalUtils.getPersistenceFromMD(this.owner);
			string bodyFormat = this.mqmd.getFormat();
			JmqiSystemEnvironment sysEnv = (JmqiSystemEnvironment)this.env;
			WMQThreadLocalStorage tls = this.owner.getThreadLocalStorage();
			JmqiTls jmqiTls = sysEnv.getJmqiTls(tls);
			MQRFH rfh;
			if (tls.mqrfh == null)
			{
				rfh = this.env.newMQRFH(5);
				rfh.setVersion(2);
				tls.mqrfh = rfh;
			}
			else
			{
				rfh = tls.mqrfh;
			}
			rfh.setEncoding(bodyEncoding);
			rfh.setCodedCharSetId(bodyCcsid);
			rfh.setFormat(bodyFormat);
			this.setRfhFolder(rfh, 0, null, this.providerMessage._getMcdFolder());
			this.setRfhFolder(rfh, 1, null, this.providerMessage._getJmsFolder(persistenceFromMD));
			this.setRfhFolder(rfh, 2, null, this.providerMessage._getMQExtFolder());
			this.setRfhFolder(rfh, 3, "<usr></usr>", this.providerMessage._getUsrFolder());
			bool swap = false;
			// Byte swapping is chosen from the low four bits of the MQMD encoding, not from
			// bodyEncoding.
			if ((this.mqmd.getEncoding() & 15) == 2)
			{
				swap = true;
			}
			int ptrSize = 0;
			JmqiMQ jmqiMQ = this.owner.getJmqiMQ();
			// The codepage is cached in a static field shared by all instances and threads,
			// resolved from the MQMD CCSID the first time a header is written. A CCSID that cannot
			// be resolved throws through throwBadCcsidException.
			if (WMQSendMarshal.cachedJmqiCodepage == null)
			{
				WMQSendMarshal.cachedJmqiCodepage = JmqiCodepage.getJmqiCodepage(this.env, this.mqmd.getCodedCharSetId());
				if (WMQSendMarshal.cachedJmqiCodepage == null)
				{
					WMQMarshalUtils.throwBadCcsidException(this.mqmd.getCodedCharSetId());
				}
			}
			int size = 0;
			try
			{
				// The thread's header buffer only grows, when the required size exceeds its
				// current length, and is otherwise reused.
				size = rfh.getRequiredBufferSize(jmqiMQ, ptrSize, WMQSendMarshal.cachedJmqiCodepage, swap);
				if (size > tls.rfhBuffer.Length)
				{
					tls.rfhBuffer = new byte[size];
				}
				rfh.writeToBuffer(tls.rfhBuffer, 0, ptrSize, swap, WMQSendMarshal.cachedJmqiCodepage, jmqiTls);
			}
			catch (JmqiException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "writeMQRFH2(int,int)", ex);
				}
				HashMap info = new HashMap();
				info.put("messageBodyEncoding", java.lang.Integer.valueOf(bodyEncoding));
				info.put("messageBodyCcsid", java.lang.Integer.valueOf(bodyCcsid));
				info.put("messageBodyFormat", bodyFormat);
				info.put("swap", java.lang.Boolean.valueOf(swap));
				info.put("size", java.lang.Integer.valueOf(size));
				info.put("MQMD", this.mqmd == null ? "mqmd is null" : this.mqmd.toString());
				info.put("MQRFH", rfh == null ? "rfh is null" : rfh.toString());
				info.put("JmqiCodepage", WMQSendMarshal.cachedJmqiCodepage == null ? "jmqiCodePage is null" : WMQSendMarshal.cachedJmqiCodepage.toString());
				info.put("rfhBuffer length", tls.rfhBuffer == null ? "rfhBuffer is null" : "" + tls.rfhBuffer.Length);
				info.put("WMQMessage", this.providerMessage == null ? "providerMessage is null" : this.providerMessage.toString());
				info.put("WMQDestination", this.destination == null ? "destination is null" : this.destination.toURI());
				WMQMarshalUtils.addInfo(ex, info);
				Trace.ffst(this, com.ibm.mq.jmqi.@internal.JmqiTools.getExSumm(ex), "XN00L006", info, ClassLiteral<JMSException>.Value);
			}
			// The ByteBuffer wraps the thread-local array without copying, limited to the first
			// size bytes. Its contents stay valid only until the same thread writes another
			// header.
			if (tls.rfhBuffer != null)
			{
				this.messageBuffers[this.messageBuffersIndex++] = ByteBuffer.wrap(tls.rfhBuffer, 0, size);
			}
			if (Trace.isOn)
			{
				byte[] header = new byte[size];
				Array.Copy(tls.rfhBuffer, 0, header, 0, size);
				Trace.data(this, "constructMessageBuffers()", "MQRFH2 header for the message", header);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "writeMQRFH2(int,int)");
			}
		}

		/// <summary>
		/// Takes the MQMD returned after the put, adopts it as the current descriptor, and lets the
		/// base class copy its fields back into the message.
		/// </summary>
		private void updateProviderMessageFromMQMD(MQMD md)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "updateProviderMessageFromMQMD(MQMD)", new object[] { md });
			}
			if (md == null)
			{
				Trace.ffst(this, "updateProviderMessageFromMQMD(MQMD)", "XN007002", null, ClassLiteral<JMSException>.Value);
			}
			this.mqmd = md;
			base.updateProviderMessageFromMQMD();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "updateProviderMessageFromMQMD(MQMD)");
			}
		}

		/// <summary>
		/// Triggers the one-time build if it has not run yet and returns the cached array, or null
		/// when there is neither a header nor a body.
		/// </summary>
		public virtual ByteBuffer[] exportMessageBuffers()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "exportMessageBuffers()");
			}
			this.exportMQMDAndMessageBuffers();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "exportMessageBuffers()", this.messageBuffers);
			}
			return this.messageBuffers;
		}

		/// <summary>
		/// Shares the build with exportMessageBuffers, so the MQMD returned already reflects the
		/// header format and destination overrides.
		/// </summary>
		public virtual MQMD exportMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "exportMQMD()");
			}
			this.exportMQMDAndMessageBuffers();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "exportMQMD()", this.mqmd);
			}
			return this.mqmd;
		}

		/// <summary>
		/// Must be called before either export method. If any argument is null, the problem is
		/// reported and the method returns without changing the marshal's state.
		/// </summary>
		public virtual void importProviderMessage(WMQConsumerOwner anOwner, WMQMessage message, WMQDestination aDestination)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "importProviderMessage(WMQConsumerOwner,WMQMessage,WMQDestination)", new object[] { anOwner, message, aDestination });
			}
			if (anOwner == null || message == null || aDestination == null)
			{
				HashMap info = new HashMap();
				info.put("anOwner", anOwner);
				info.put("message", message);
				info.put("aDestination", aDestination);
				Trace.ffst(this, "importProviderMessage(WMQConsumerOwner,WMQMessage,WMQDestination)", "XN007001", info, null);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "importProviderMessage(WMQConsumerOwner,WMQMessage,WMQDestination)", 1);
				}
				return;
			}
			// The reset happens before the new references are stored, so an export made afterwards
			// rebuilds for this message instead of returning an earlier result.
			this.resetSendState();
			this.imported = true;
			this.owner = anOwner;
			this.providerMessage = message;
			this.destination = aDestination;
			this.env = this.owner.getJmqiEnvironment();
			if (this.env == null)
			{
				Trace.ffst(this, "importProviderMessage(WMQConsumerOwner,WMQMessage,WMQDestination)", "XN00L001", null, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "importProviderMessage(WMQConsumerOwner,WMQMessage,WMQDestination)", 2);
			}
		}

		/// <summary>
		/// Call this after the put with the descriptor returned from it. The message is updated
		/// from that descriptor first, and then the send state is cleared so the marshal can take
		/// the next message.
		/// </summary>
		public virtual void informSendMarshal(MQMD md)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "informSendMarshal(MQMD)", new object[] { md });
			}
			this.updateProviderMessageFromMQMD(md);
			this.resetSendState();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "informSendMarshal(MQMD)");
			}
		}

		// Class set-up hook that subclasses call first; the static constructor does the work.
		public static void zp()
		{
		}

		/// <summary>
		/// Records whether assertions are enabled for this class; constructMQMD checks that flag
		/// before asserting that the timestamp is set.
		/// </summary>
		static WMQSendMarshal()
		{
			WMQSendMarshal.assertionsDisabled = !ClassLiteral<WMQSendMarshal>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQSendMarshal", "static", "SCCS id", WMQSendMarshal.sccsid1);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQSendMarshal.java";

		/// <summary>
		/// Shared by every instance and thread once it is set, and never cleared in this class.
		/// </summary>
		private static JmqiCodepage cachedJmqiCodepage;

		/// <summary>
		/// Holds the header and body buffers in send order: the MQRFH2 header, if present, followed
		/// by the body.
		/// </summary>
		private ByteBuffer[] messageBuffers;

		/// <summary>
		/// Next free slot while the buffers are being filled; after trimming it equals the array
		/// length.
		/// </summary>
		private int messageBuffersIndex;

		/// <summary>
		/// Set once the MQMD and buffers are built; cleared by resetSendState.
		/// </summary>
		private bool exported;

		internal static bool assertionsDisabled;
	}
}
