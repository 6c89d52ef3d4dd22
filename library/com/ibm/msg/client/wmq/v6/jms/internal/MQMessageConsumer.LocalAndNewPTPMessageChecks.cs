/*
 * Decides whether a message this consumer has just received should be skipped. isLocalMessage
 * reads the connection ID stamped in the message's RFH1 or RFH2 header and reports whether it
 * matches the session's connection ID. isNewPTPMessage checks the message's ID against two
 * generations of seen-ID maps. Both read the shared baseMessage field, so it must already hold the
 * received message; isNewPTPMessage also records skipped IDs in nextGenSeenList.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.message;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.v6.common.messages.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using javax.jms;
using MQSESSION = com.ibm.msg.client.wmq.v6.@base.@internal.MQSESSION;
using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class MQMessageConsumer : WMQPropertyContext, ProviderMessageConsumer, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		/// <summary>
		/// Returns true only when the message carries a UNIQUE_CONNECTION_ID equal to
		/// session.getConnectionID(). A missing ID, or an RFH1 header that can't be parsed, gives
		/// false. An unrecognised format or an RFH2 parse failure throws MQJMS1087.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException", "javax.jms.JMSException" })]
		[LineNumberTable(new byte[] { 173, 86, 103, 240, 70, 98, 226, 72, byte.MaxValue, 36, 79, 237, 51, 98, 103, 211, 140, 103, 179, 223, 
			11, 99, 120, 103, 236, 69, 114, 100, byte.MaxValue, 9, 84, byte.MaxValue, 38, 47, 98, 103, 211, 103, 236, 74, 
			byte.MaxValue, 20, 57, 130, 103, 243, 70, 159, 12, 123, 103, 236, 72, 103, 103, 110, 139, 109, 109, 109, 109, 
			131, 107, 132, 227, 69, 107, 169, 146, 150, 159, 5, 102, 164, 102, 171, 106, 150, 125, 116, 105, 105, 139, 110, 110, 
			106, 112, 226, 57, 232, 76, 108, 105, 100, 105, 107, 110, byte.MaxValue, 8, 93, byte.MaxValue, 38, 37, 98, 103, 179, 103, 
			179, 159, 19, 98, 103, 211, 140, 103, 159, 3, 103, 179, byte.MaxValue, 11, 70, 140, 103, 179, 191, 11, 100, 106, 
			108, 133, 116, 103, 191, 43, 98, 130, 103, 191, 39, 226, 71, 139, 103, 159, 2, 103, 182, 159, 11, 98, 103, 179, 
			103, 179, 136, 98, 103, 179, 103, 179})]
		private bool isLocalMessage() 
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()");
			}
			// Stays false unless the IDs match, so every path that finds no ID returns false.
			bool value = false;
			long format;
			string left;
			try
			{
				try
				{
					// Any failure reading the format is reported as MQJMS1087 rather than the
					// underlying exception.
					format = baseMessage.getFormatAsLong();
				}
				catch (Exception exception)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", exception, 1);
					}
					javax.jms.JMSException formatException = ConfigEnvironment.newException("MQJMS1087");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", formatException, 1);
					}
					throw formatException;
				}
				// Null means no connection ID found yet; it also ends the RFH2 header walk below
				// once set.
				left = null;
				// The trace labels these two format values as RFH1.
				if (format == 5571313732235042848L || format == -3109514705039769536L)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Received message has RFH1 header", null);
					}
					try
					{
						// A JMSException or NoSuchElementException from parsing or lookup is only
						// traced, leaving left null so the method returns false.
						RFH val20 = new RFH(baseMessage);
						if (val20 != null)
						{
							left = val20.getValue("UNIQUE_CONNECTION_ID");
						}
					}
					catch (javax.jms.JMSException val21)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", val21, 2);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "couldn't create an RFH from the incoming message", null);
						}
					}
					catch (java.util.NoSuchElementException ex)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", ex, 3);
						}
					}
				}
				else if (format == MQRFH2_ASCII || format == MQRFH2_EBCDIC)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Received message has RFH2 header", null);
					}
					try
					{
						JmqiEnvironment jmqiEnv = MQSESSION.getJmqiEnv();
						JmqiSystemEnvironment jmqiSysEnv = MQSESSION.getJmqiSysEnv();
						// Thread-local JMQI state for this component is fetched because the header
						// readers below take it as a parameter.
						JmqiComponentTls componentTls = jmqiSysEnv.getComponentTls(MQSESSION.jmsv6CompId);
						JmqiTls jmqiTls = jmqiSysEnv.getJmqiTls(componentTls);
						int encoding = baseMessage.getEncoding();
						int num = baseMessage.getCharacterSet();
						// The mask keeps only the high-order 24 bits of the format value, so the
						// loop test compares that prefix against two constants rather than the
						// whole format.
						long num2 = format & -1099511627776L;
						byte[] messageData = baseMessage.getMessageData();
						int num3 = 0;
						// num4 holds the character set of the previous header and num5 that of the
						// header about to be read; both start as the message's own character set.
						int num4 = num;
						JmqiCodepage jmqiCodepage = JmqiCodepage.getJmqiCodepage(jmqiEnv, num);
						int num5 = num;
						// One MQRFH and its MQHeader are reused for each header in the chain; each
						// pass overwrites them from the next offset.
						MQRFH mQRFH = jmqiEnv.newMQRFH(10);
						MQHeader mqHeader = mQRFH.getMqHeader();
						mqHeader.setFormat(baseMessage.getFormat());
						long num6 = MQHeader.convertFormatToLong(jmqiEnv, jmqiCodepage, baseMessage.getFormat());
						// Walks the chained headers from offset 0, stopping when the next format
						// no longer matches the masked prefix or once the ID has been found.
						while ((num2 == 5571313378871214080L || num2 == -3109515640373772288L) && left == null)
						{
							// A header character set of -2 reuses the previous header's character
							// set, and a codepage is looked up only when the set actually changes.
							if (num5 == -2)
							{
								num5 = num4;
							}
							if (num5 != num4)
							{
								jmqiCodepage = JmqiCodepage.getJmqiCodepage(jmqiEnv, num5);
							}
							// Numeric fields are converted only when the low four bits of the
							// current encoding equal 2.
							bool convertNumeric = (encoding & 0xF) == 2;
							int num7 = mqHeader.readFromBuffer(messageData, num3, 4, convertNumeric, jmqiCodepage, jmqiTls, false);
							// Only headers whose full format equals the RFH2 values have their
							// name/value data searched; other matching-prefix headers are just
							// stepped over.
							if (num6 == MQRFH2_ASCII || num6 == MQRFH2_EBCDIC)
							{
								mQRFH.readBodyFromBuffer(messageData, num7, 4, convertNumeric, jmqiCodepage, jmqiTls);
								int nameValueDataLength = mQRFH.getNameValueDataLength();
								for (int i = 0; i < nameValueDataLength; i++)
								{
									string nameValueData = mQRFH.getNameValueData(i);
									int num8 = java.lang.String.instancehelper_indexOf(nameValueData, "<UNIQUE_CONNECTION_ID>");
									int num9 = java.lang.String.instancehelper_indexOf(nameValueData, "</UNIQUE_CONNECTION_ID>");
									if (num8 != -1 && num9 != -1)
									{
										// 22 is the length of the opening tag, so the substring
										// starts just after it. For
										// "<UNIQUE_CONNECTION_ID>abc</UNIQUE_CONNECTION_ID>", num8
										// is 0 and num9 is 25, which yields "abc".
										left = java.lang.String.instancehelper_substring(nameValueData, num8 + 22, num9);
										break;
									}
								}
							}
							// The offset advances by this header's length, and the encoding,
							// character set and format for the next pass come from the header just
							// read.
							num3 += mqHeader.getStrucLength();
							encoding = mqHeader.getEncoding();
							num4 = num5;
							num5 = mqHeader.getCodedCharSetId();
							num6 = mqHeader.getFormatLong(jmqiCodepage);
							num2 = num6 & -1099511627776L;
						}
					}
					catch (java.lang.RuntimeException ex2)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", ex2, 4);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", ex2, 2);
						}
						// Runtime exceptions are traced and rethrown unchanged, while the next
						// catch turns every other failure into MQJMS1087.
						throw ex2;
					}
					catch (Exception ex3)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", ex3, 5);
						}
						javax.jms.JMSException headerException = ConfigEnvironment.newException("MQJMS1087");
						if (Trace.isOn)
						{
							Trace.traceData(this, "Create and Throwing " + headerException, null);
						}
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", headerException, 3);
						}
						throw headerException;
					}
				}
				else
				{
					// Formats that are neither RFH1 nor RFH2 cannot carry the connection ID, so
					// they are rejected instead of being treated as non-local.
					javax.jms.JMSException unknownFormatException = ConfigEnvironment.newException("MQJMS1087");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", unknownFormatException, 4);
					}
					throw unknownFormatException;
				}
				if (left == null)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "No UNIQUE_CONNECTION_ID in message", null);
					}
				}
				else if (java.lang.String.instancehelper_equals(left, session.getConnectionID()))
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "IDs match (" + left + ")" + ", therefore " + "the message is local, and needs to be " + "discarded. Setting retry=true", null);
					}
					// A match means the message came from this same connection, and the caller is
					// expected to discard it and retry.
					value = true;
				}
				else
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "IDs don't match. Incoming=" + left + ", ProviderConnection=" + session.getConnectionID() + ". ProviderMessage is non-local, therefore valid", null);
					}
					value = false;
				}
				// Rewinds baseMessage's read position so later reads start from the beginning.
				// This is not reached when an exception leaves the method.
				baseMessage.resetReadPosition();
				if (Trace.isOn)
				{
					Trace.traceData(this, "isLocalMessage returning " + new java.lang.Boolean(value), null);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", new java.lang.Boolean(value));
				}
				return value;
			}
			catch (javax.jms.JMSException exception3)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", exception3, 6);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", exception3, 5);
				}
				// MQJMS1087 exceptions thrown above are JMSExceptions too, so they pass through
				// this catch and are traced a second time before being rethrown.
				throw exception3;
			}
			catch (com.ibm.mq.MQException exception4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", exception4, 7);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isLocalMessage()", exception4, 6);
				}
				throw exception4;
			}
		}

		/// <summary>
		/// Returns false only when the message ID is in prevGenSeenList but not yet in
		/// nextGenSeenList, and then copies it into nextGenSeenList. A null ID, an ID unseen in the
		/// previous generation, or one already in the next generation all give true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 175, 30, 103, 240, 70, 98, 141, 159, 5, 99, 103, 204, 179, 103, 183, 162, 103, 140, 103, 183 })]
		private bool isNewPTPMessage()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isNewPTPMessage()");
			}
			string iDFromMessage = getIDFromMessage(baseMessage);
			// The condition is evaluated left to right, so a null ID never reaches the map
			// lookups.
			int num = ((iDFromMessage != null && prevGenSeenList.containsKey(iDFromMessage) && !nextGenSeenList.containsKey(iDFromMessage)) ? 1 : 0);
			if (num != 0)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "message found in seen list. Skipping.", null);
				}
				// Recording the ID means a second call for the same ID finds it in nextGenSeenList
				// and returns true.
				nextGenSeenList.put(iDFromMessage, nullValue);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isNewPTPMessage()", new java.lang.Boolean(false), 1);
				}
				return false;
			}
			if (Trace.isOn)
			{
				Trace.traceData(this, "isNewPTPMessage returning true", null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "isNewPTPMessage()", new java.lang.Boolean(true), 2);
			}
			// Nothing is added to either map on this path.
			return true;
		}
	}
}
