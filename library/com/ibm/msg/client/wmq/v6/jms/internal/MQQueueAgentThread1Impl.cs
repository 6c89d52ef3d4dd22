using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	internal sealed class MQQueueAgentThread1Impl : MQQueueAgentThread
	{
		internal const string copyright_notice = "Licensed Materials - Property of Contoso 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Contoso Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Contoso Corp.";

		private long EOQTimeout;
		/// <summary>
		/// This field is static, so every constructor call overwrites it for all instances.
		/// </summary>
		private static long sweepInterval;
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQQueueAgentThread1Impl.java";

		private long eoqTimeoutStart = 0L;
		private int headerDataSize = -1;
		private int messageBufferSize = 0;
		private int messageMQMDandRFH2Size = 0;

		/// <summary>
		/// Added to the RFH2 length to give how many bytes to browse for all headers.
		/// </summary>
		protected internal const int sizeofMQMDv2 = 364;

		// Data quantities of a browsed message
		private const int NO_DATA = 0;
		private const int HEADER_DATA = 1;
		private const int FULL_DATA = 2;

		// Get message options
		private const int MQGMO_WAIT = 1;
		private const int MQGMO_BROWSE_FIRST = 16;
		private const int MQGMO_BROWSE_NEXT = 32;
		private const int MQGMO_ACCEPT_TRUNCATED_MSG = 64;

		// Match options
		private const int MQMO_NONE = 0;
		private const int MQMO_MATCH_MSG_ID = 1;
		private const int MQMO_MATCH_CORREL_ID = 2;

		// Completion and reason codes
		private const int MQCC_FAILED = 2;
		private const int MQRC_NONE = 0;
		private const int MQRC_NO_MSG_AVAILABLE = 2033;
		private const int MQRC_TRUNCATED_MSG_ACCEPTED = 2079;

		// Minimum number of bytes browsed when only the headers are wanted
		private const int MIN_HEADER_BROWSE_SIZE = 400;

		// Message format "MQHRF2  " in ASCII and EBCDIC
		private const long RFH2_FORMAT_ASCII = 5571313732236222496L;
		private const long RFH2_FORMAT_EBCDIC = -3109514705028104128L;

		private MQMessageGroup seenLastSweep = new MQMessageGroup();

		private MQMessageGroup seenThisSweep = new MQMessageGroup();

		internal MQQueueAgentThread1Impl(MQQueueAgent a, MQConnection b, string c, string d) : base(a, b, c, d)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "<init>(MQQueueAgent,MQConnection,String,String)", new object[]{a, b, c, d});
			}

			// This default is overwritten straight away by the connection's setting.
			this.EOQTimeout = 3000L;

			EOQTimeout = b.getEoqTimeout();
			headerDataSize = b.getHeaderDataSize();
			sweepInterval = b.getSweepTime();

			if (Trace.isOn)
			{
				Trace.traceData(this, "MQQueueAgentThread1Impl: headerDataSize= " + headerDataSize + " sweepInterval: " + sweepInterval, null);
			}

			options = 8362;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "<init>(MQQueueAgent,MQConnection,String,String)");
			}
		}

		private MQMessageReference browseMsg(int a, bool b, int c)
		{
			// The bool is held as 0/1 only for the test and trace below.
			int newInt = Convert.ToInt32(b);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browseMsg(int,boolean,int)", new object[]{Convert.ToInt32(a), Convert.ToBoolean(newInt), Convert.ToInt32(c)});
			}
			try
			{
				if (newInt != 0)
				{
					// Clear Browse Next
					mqGMO.options &= ~MQGMO_BROWSE_NEXT;

					// Set Browse First
					mqGMO.options |= MQGMO_BROWSE_FIRST;
				}
				else
				{
					// Clear Browse First
					mqGMO.options &= ~MQGMO_BROWSE_FIRST;

					// Set Browse Next
					mqGMO.options |= MQGMO_BROWSE_NEXT;
				}

				// Should batched method still be used.
				int batching = a == 0 ? 1 : 0;

				// messageBufferSize is a field, so once set it stays in force for later header
				// browses too.
				if (a == HEADER_DATA && headerDataSize != -1)
				{
					// load custom headerDataSize.
					messageBufferSize = headerDataSize;
				}

				// Do we want to use the wait interval
				if (c == 0)
				{
					// No wait interval specifed 
					mqGMO.options &= ~MQGMO_WAIT;
				}
				else
				{
					// Set the wait value
					mqGMO.options |= MQGMO_WAIT;
					mqGMO.waitInterval = c;
				}

				// Create the message containers
				MQJMSMessage mqJMSMessage = new MQJMSMessage();

				if (Trace.isOn)
				{
					Trace.traceData(this, "About to browse message:", null);
					Trace.traceData(this, (mqGMO.options & MQGMO_BROWSE_NEXT) != 0 ? "- browsing next message" : "- browsing first message", null);
					Trace.traceData(this, (mqGMO.options & MQGMO_WAIT) != 0 ? ("- browsing with wait for " + mqGMO.waitInterval) : "- browsing without waiting", null);
					Trace.traceData(this, batching == 0 ? "- using non-batched get" : "- using batched-get", null);
				}

				int reason = MQRC_NONE;

				switch (a)
				{
					case NO_DATA:
						if (Trace.isOn)
						{
							Trace.traceData(this, "- browsing with NO_DATA", null);
						}

						// Handle NO_DATA

						// No data needs to be retrieved, but we want the message arrival event.
						mqGMO.options |= MQGMO_ACCEPT_TRUNCATED_MSG; /* Don't fail the GET if the message is larger
																	  * Than the buffer size.
																	  */
																	
						if (Trace.isOn)
						{
							Trace.traceData(this, "- browsing with truncation", null);
						}

						// A zero-length buffer with truncation accepted gives the message's
						// descriptor without its data.
						reason = mqQueue.spiBatchedGetNoExc(mqJMSMessage, mqGMO, 0);

						// A truncated message is expected here and counts as success.
						if (reason == MQRC_TRUNCATED_MSG_ACCEPTED)
						{
							reason = MQRC_NONE;
						}

						break;
					case HEADER_DATA:
						if (Trace.isOn)
						{
							Trace.traceData(this, "- browsing with HEADER_DATA", null);
						}
						
						reason = getMessageHeaderOnly(mqJMSMessage);

						break;
					case FULL_DATA:
						if (Trace.isOn)
						{
							Trace.traceData(this, "- browsing with FULL_DATA", null);
						}

						// Handle FULL_DATA

						if (Trace.isOn)
						{
							Trace.traceData(this, "- browsing with fulle message", null);
						}

						// Options carry over between calls, so truncation from an earlier NO_DATA
						// or HEADER_DATA browse has to be cleared here.
						mqGMO.options &= ~MQGMO_ACCEPT_TRUNCATED_MSG;

						reason = mqQueue.getMsg2NoExc(mqJMSMessage, mqGMO);

						break;
				}

				//----------------------------------------------------------
				// Deal with the case where no message is available
				//----------------------------------------------------------
				if (reason == MQRC_NO_MSG_AVAILABLE)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "MQRC_NO_MSG_AVAILABLE", null);
					}

					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browseMsg(int,boolean,int)", null, 1);
					}

					return null;
				}

				//----------------------------------------------------------
				// Anything other than these reason codes is an error.
				//----------------------------------------------------------
				if (reason != MQRC_NONE)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Unexpected reason code " + reason, null);
					}

					// Any other reason code becomes an MQException. browse wraps it as a
					// JMSException.
					com.ibm.mq.MQException mqe = new com.ibm.mq.MQException(MQCC_FAILED, reason, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browseMsg(int,boolean,int)", mqe, 1);
					}
					throw mqe;
				}

				if (Trace.isOn)
				{
					// Note that the length may not be accurate in the case of a GET with ACCEPT_TRUNCATION and HEADER_DATA.
					Trace.traceData(this, "Browsed message: length= " + mqJMSMessage.getMessageDataLength() + " dataQuantityHint= " + a, null);
				}

				/* Create a corresponding MQMessageReference */
				MQMessageReference msgRef = new MQMessageReference(jmsSession);
				msgRef.setDestination(mqQueueAgent.getProviderDestination());
				msgRef.setMQJMSMessage(mqJMSMessage, a, messageMQMDandRFH2Size);

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browseMsg(int,boolean,int)", msgRef, 2);
				}

				return msgRef;
			}
			catch (com.ibm.mq.MQException mqe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browseMsg(int,boolean,int)", mqe);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browseMsg(int,boolean,int)", mqe, 2);
				}
				throw mqe;
			}
		}

		/// <summary>
		/// Checks whether a message has been browsed on a previous sweep, and should 
		/// not be redelivered now.
		/// This opportunity is also used to update the BrowseTime of the message
		/// and to record its being seen on the present sweep.
		/// </summary>
		private MQMessageReference makeSuitableForDelivery(int a, MQMessageReference @in)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", new object[]{a, @in});
			}

			// the message already read for a new message reference, reused below
			MQJMSMessage mqJMSMessage = null;

			try
			{
				// Removing the match from last sweep's group means each previous entry can be
				// matched at most once per sweep.
				MQMessageReference newinseenLastSweep = seenLastSweep.removeMessage(@in);

				int suitable = 0;

				MQMessageReference outt;

				if (newinseenLastSweep == null)
				{
					// Message is not in the Group
					if (Trace.isOn)
					{
						Trace.traceData(this, "New message", null);
					}

					// It wasn't in the map so this is a new message, or has not been seen
					// since we do not have this reference available we should use the message
					// just retrieved from the browse
					outt = @in;

					// Update the BrowseTime of the messageReference this will
					// be the first time it should be delivered.
					@in.setBrowseTime(sweepStartedTime);

					// Keep the message already read so that it need not be read again later
					mqJMSMessage = @in.getMQJMSMessage();

					// We've never seen this message before, so add it to the browse list
					MQMessageReference toBeSeen = (MQMessageReference)@in.clone();
					// A copy goes into seenThisSweep, so the next sweep can compare against this
					// browse.
					seenThisSweep.addMessage(toBeSeen);

					suitable = 1;
				}
				else
				{
					// Message IS in the Group
					// Set up for different cases

					if (Trace.isOn)
					{
						Trace.traceData(this, "Previously seen message", null);
					}

					int oldBckCt = newinseenLastSweep.getBackoutCount();
					int newBckCt = @in.getBackoutCount();

					// Set a flag if the backoutCount has been checked and is altered
					int checkBkoCt = (newBckCt != oldBckCt)?1:0;

					int oldDtQt = newinseenLastSweep.getDataQuantity();
					int newDtQt = @in.getDataQuantity();

					// The old reference is reused when it already holds as much data as the new
					// browse, or more. That is the case when the quantities are equal and the old
					// one still has its message, when it had headers and the new browse had none,
					// or when it had the full message.
					if (((oldDtQt == newDtQt) &&
						(null != newinseenLastSweep.getMQJMSMessage())) ||
						((oldDtQt == HEADER_DATA) &&
						(newDtQt == NO_DATA)) ||
						(oldDtQt == FULL_DATA))
					{
						// We have read the message before
						// use the one in the list, do not replace it with the new one
						// this will allow us to be a bit more memory efficient and have less garbage collection
						if (Trace.isOn)
						{
							Trace.traceData(this, "using old MessageReference.", null);
						}

						outt = newinseenLastSweep;

						// Check the backoutCount here - we have a message which is BROWSED
						// which is then backedout, and gives a different backout count
						// We must update the local version of the msgref so that the back
						// out count matches those in the seenLastSweep map.
						if (checkBkoCt == 1)
						{
							outt.setBackoutCount(newBckCt);
						}
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "using new MessageReference.", null);
						}

						// The new MessageReference holds more data - we should keep it
						// so that if we need to redeliver it we have an updated copy to use

						// Preserve the browseTime as we don't want this messageReference
						// to be delivered again for SWEEP_INTERVAL
						@in.setBrowseTime(newinseenLastSweep.getBrowseTime());
						outt = @in;
					}

					MQMessageReference toBeSeen = (MQMessageReference)outt.clone();
					seenThisSweep.addMessage(toBeSeen);

					// if it was wanted (i.e. the application had previously called
					// receiveNoWait() etc. and hasn't yet received it)...
					if (newinseenLastSweep.isWanted())
					{
						// We've seen it before - it wasn't delivered - it should be redelivered
						// if its Backout Count has changed
						// or if the last time the messageRef was delivered was at least
						// REDELIVER_INTERVAL time ago
						if (checkBkoCt == 1 || (newinseenLastSweep.getBrowseTime() + REDELIVER_INTERVAL <= sweepStartedTime))
						{
							suitable = 1;
							outt.setBrowseTime(sweepStartedTime);
						}
						else
						{
							// The message is wanted but not yet due, so it is skipped this time.
							// It still stays in seenThisSweep.
							outt = null;
						}
					}
					else
					{
						// We've seen it before - it wasn't delivered - and the application does
						// not want it
						// No point in flagging it as suitable this sweep then 
						outt = null;
					}
				}

				if (Trace.isOn)
				{
					if (suitable != 0)
					{
						Trace.traceData(this, "ProviderMessage is suitable for delivery", null);
					}
					else
					{
						Trace.traceData(this, "ProviderMessage not suitable for delivery", null);
					}
				}

				if (suitable != 0)
				{
					// A NO_DATA browse carries no headers, and a FULL_DATA reference already has
					// them, so only the cases in between fetch headers.
					if (a != NO_DATA && outt.getDataQuantity() != FULL_DATA)
					{
						// If we are only using the 'header data' then we need to retrieve the rest of the headers.
						MQJMSMessage msg = outt.getMQJMSMessage();

						if (null == msg)
						{
							// The message read in this call is reused, so it does not have to be
							// browsed again.
							if (null != mqJMSMessage)
							{
								msg = mqJMSMessage;
							}
							else
							{
								// An empty message carrying only the ids is enough for the
								// match-by-id browse below.
								msg = new MQJMSMessage();
								msg.setMessageId(outt.getMessageId());
								msg.setCorrelationId(outt.getCorrelId());
							}
						}

						// The RFH2 length comes from the most recent header browse. If the bytes
						// held here are fewer than MQMD plus RFH2, the same message is browsed
						// again by id, truncated at exactly that size. Otherwise the held bytes
						// already cover the headers and are reused.
						if (this.messageMQMDandRFH2Size > msg.getMessageDataLength())
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "messageMQMDandRFH2Size is greater than message length: " + msg.getMessageDataLength(), null);
							}


							if (Trace.isOn)
							{
								Trace.traceData(this, "Browsing message with HEADER_DATA : " + outt.getHeaderLength(), null);
							}

							// browse the same message again, accepting truncation after the headers.
							mqGMO.options = MQGMO_ACCEPT_TRUNCATED_MSG | MQGMO_BROWSE_FIRST;

							// match on the message and correlation identifiers.
							mqGMO.matchOptions = MQMO_MATCH_MSG_ID | MQMO_MATCH_CORREL_ID;

							int temp_reason = mqQueue.getMsg2NoExc(msg, mqGMO, this.messageMQMDandRFH2Size);

							// reset match options
							mqGMO.matchOptions = MQMO_NONE;

							if (temp_reason == MQRC_TRUNCATED_MSG_ACCEPTED)
							{
								temp_reason = MQRC_NONE;

								if (Trace.isOn)
								{
									Trace.traceData(this, "Using truncated message.", null);
								}
							}

							if (temp_reason == MQRC_NONE)
							{
								//This would mean that we have succeeded with
								//the message retreival. Now we can copy the data
								//into the message reference.
								outt.setMQJMSMessage(msg, HEADER_DATA, this.messageMQMDandRFH2Size);
							}
							else if (temp_reason == MQRC_NO_MSG_AVAILABLE)
							{
								//This should not happen. Message should be there.
								if (Trace.isOn)
								{
									Trace.traceData(this, "MQRC_NO_MSG_AVAILABLE: message has been removed from queue", null);
								}

								// The message left the queue between the two browses, so it is
								// dropped instead of being delivered.
								outt = null;
							}
							else
							{
								//Any other reason is an error.
								com.ibm.mq.MQException mqe = new com.ibm.mq.MQException(MQCC_FAILED, temp_reason, this);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", mqe, 1);
								}
								throw mqe;
							}
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "messageMQMDandRFH2Size is not greater than message length: " + msg.getMessageDataLength(), null);
							}
							outt.setMQJMSMessage(msg, HEADER_DATA, this.messageMQMDandRFH2Size);
						}
					}
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", outt);
				}

				return outt;
			}
			catch (com.ibm.mq.MQException mqe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", mqe, 1);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "makeSuitableForDelivery.", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", mqe, 2);
				}
				throw mqe;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", jmse, 2);
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "makeSuitableForDelivery.", null);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "makeSuitableForDelivery(int,MQMessageReference)", jmse, 3);
				}
				throw jmse;
			}
			}

		private int getMessageHeaderOnly(MQJMSMessage mqJMSMessage)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", new object[]{mqJMSMessage});
			}

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", new object[]{mqJMSMessage});
			}

			int reason;

			// Handle HEADER_DATA
			mqGMO.options |= MQGMO_ACCEPT_TRUNCATED_MSG;

			if (Trace.isOn)
			{
				Trace.traceData(this, "- browsing with truncation", null);
			}

			int localHeaderDataSize = MIN_HEADER_BROWSE_SIZE;

			// At least 400 bytes are always browsed for headers. A configured headerDataSize only
			// takes effect when it is larger.
			if (MIN_HEADER_BROWSE_SIZE < messageBufferSize)
			{
				localHeaderDataSize = this.messageBufferSize; // use the larger configured size
			}

			reason = mqQueue.getMsg2NoExc(mqJMSMessage, mqGMO, localHeaderDataSize);

			if (reason == MQRC_NO_MSG_AVAILABLE)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "getMessageHeaderOnly - First browse. No message available ", null);
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", 1);
				}

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", Convert.ToInt32(reason), 1);
				}
				return reason;
			}

			if (Trace.isOn)
			{
				Trace.traceData(this, "Message: ", mqJMSMessage.ToString());
			}

			if (reason == MQRC_TRUNCATED_MSG_ACCEPTED)
			{
				reason = MQRC_NONE;
			}

			//extract message headers length from the browse buffer
			//------------------------------------------------------------
			try
			{
				long msgFormat = mqJMSMessage.getFormatAsLong();

				//verify if message carries an RFH2 header and move
				//pointer to read its length
				if ((msgFormat == RFH2_FORMAT_ASCII) || (msgFormat == RFH2_FORMAT_EBCDIC))
				{

					if (Trace.isOn)
					{
						Trace.traceData(this, "Message: ", mqJMSMessage.ToString());
					}

					int msgEncoding = mqJMSMessage.getEncoding();

					// skip the structure id and version (4 + 4 bytes)
					mqJMSMessage.skipReadingBytes(8);

					// Read the RFH2 length
					int RFH2_length = mqJMSMessage.readInt(msgEncoding);
					// The total length of the MQMD + RFH2
					 
					messageMQMDandRFH2Size =  RFH2_length + sizeofMQMDv2;

					if (Trace.isOn)
					{
						Trace.traceData(this, "MQMD + RFH2 length = " + messageMQMDandRFH2Size, null);
					}


				}
				else
				{
					//This is not a JMS type message - no RFH2 in here!
					if (Trace.isOn)
					{
						Trace.traceData(this, "getMessageHeaderOnly - Received message does not have RFH2", null);
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", 2);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", Convert.ToInt32(reason), 2);
					}
					// Without an RFH2 header, messageMQMDandRFH2Size keeps the value from an
					// earlier message.
					return reason;
				}
			}
			catch (Exception ebook)
			{
				{
					//An exception occured while fetching properties length. This could be
					//due to the size of the buffer retreived not being enough to extract
					//this info.
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", ebook);
					}

					// A failure to read the header length is reported as "no message". browseMsg
					// then returns null, which the sweep treats as the end of the queue.
					reason = MQRC_NO_MSG_AVAILABLE;

					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", ebook);
					}
				}
			}
			//------------------------------------------------------------


			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", 3);
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getMessageHeaderOnly(MQJMSMessage)", Convert.ToInt32(reason), 3);
			}

			return reason;
		}

		internal override MQMessageReference browse(int a, long b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browse(int,long)", new object[]{Convert.ToInt32(a), Convert.ToInt64(b)});
			}
			MQMessageReference msg = null;
			// used to keep the current time so we don't have the overhead of
			// re-getting the system time
			long current = 0L;

			try
			{
				// Note that this class handles JMS acknowledge, and doesn't use the custom acknowledge
				// methods of MQMessageConsumer
				// This allows us to skip past messages already delivered, instead of just skipping one
				// at the head of the queue

				bool firstBrowse = false;

				if (startSweep)
				{
					// Do the beginning-of-sweep stuff
					firstBrowse = true;
					current = java.lang.System.currentTimeMillis();
					sweepStartedTime = java.lang.System.currentTimeMillis();

					startSweep = false;

					// we have not yet done anything to cause a wait for a sweep to end
					sweepTimeoutStart = 0L;

					// the end-of-queue timer has not been started yet
					eoqTimeoutStart = -1L;

					// Swap the seen lists around
					MQMessageGroup swapList = seenLastSweep;
					// Swapping reuses the two groups instead of allocating new ones. What was seen
					// this sweep becomes the reference set for the next.
					seenLastSweep = seenThisSweep;
					seenThisSweep = swapList;

					// Clear them for the next browse
					seenThisSweep.clear();
				}

				//----------------------------------------------------------
				// Find a new message to deliver.
				//----------------------------------------------------------
				// Go through all messages in the queue until we have
				// found one which hasn't previously been browsed and
				// which we want to receive.
				bool found = false;

				while (!found)
				{
					// Only the first browse of a sweep starts at the head of the queue. Every
					// later one continues from the browse cursor.
					msg = browseMsg(a, firstBrowse, 0);

					// only the first browse of a sweep starts at the head of the queue.
					firstBrowse = false;

					if (msg != null)
					{
						// Have we seen this message before?
						msg = makeSuitableForDelivery(a, msg);
						if (msg != null)
						{
							found = true;
						}
					}
					else
					{
						// If we have run out of messages in the queue, then stop the loop
						found = true;
					}
				}
				//----------------------------------------------------------

				//----------------------------------------------------------
				//deliver any messages from the previous sweep that are not wanted;
				//this keeps the browse sufficiently ahead of any delivery being done by receiveNoWait()
				//----------------------------------------------------------
				if (msg == null)
				{
					// Whichever sweep we are in, deliver all previously received messages now,
					// since we are about to give up trying to find messages.
					// If we are in the first sweep, this will be a no-op, since no previous messages exist
					deliverNow();

					// get the system time
					long candidateTimeout = java.lang.System.currentTimeMillis();
					current = candidateTimeout;

					//If EOQTimeout is set and has elapsed since the end of the queue was
					//first reached, restart the sweep.
					//----------------------------------------------------------
					bool gotTimeout = false;
					if (EOQTimeout != -1L)
					{

						// has it elapsed?
						if (eoqTimeoutStart == -1L)
						{
							// if it hasn't started, start it.
							eoqTimeoutStart = candidateTimeout;
						}
						else if ((candidateTimeout - eoqTimeoutStart) >= EOQTimeout)
						{ // it's elapsed
							// record that we've hit the condition
							gotTimeout = true;
							// restart the sweep
							startSweep = true;
						}
					}


					while (!gotTimeout)
					{

						//----------------------------------------------------------
						//try to get another message using the remainder of readAheadTimeout
						//and if successful go on to do the "do we want it" checks
						//----------------------------------------------------------
						long time_remaining_now = b - (current - candidateTimeout);
						// `current` still equals `candidateTimeout` on the first pass, so the wait
						// starts as the whole budget `b`. Example: with b=5000 and
						// EOQTimeout=3000, the browse waits 3000 ms; with b=500, the floor below
						// raises it to 1000 ms.
						int wait_interval = (int)time_remaining_now;

						// if the end-of-queue timeout is enabled.
						if (EOQTimeout != -1L)
						{
							// then we should cap the remaining time now to <= EOQTimeout
							if (wait_interval > EOQTimeout)
							{
								wait_interval = (int)EOQTimeout;
							}
						}

						// Put a lower limit on here because of minimum timeout for browsing a specific message.
						if (wait_interval < 1000)
						{
							// The floor also applies when the budget is already spent or negative.
							// So every pass of this loop can wait at least one second.
							wait_interval = 1000; // use 1 sec minimum.
						}

						msg = browseMsg(a, false, wait_interval);

						// We've got a message - check to see if the message is suitable for browsing
						if (msg != null)
						{
							msg = makeSuitableForDelivery(a, msg);
							if (msg != null)
							{
								// if we've found a message which is 'suitable for delivery' then we should deliver it
								gotTimeout = true;
							}
							else
							{
								// otherwise it is not suitable; keep looking while time remains
								msg = null;

								// update current with the latest time
								current = java.lang.System.currentTimeMillis();

								// check the time remaining, if none is left then stop looping.
								if ((b - (current - candidateTimeout)) <= 0L)
								{
									gotTimeout = true;
								}
							}
						}
						else
						{
							// there was no message available on queue, stop looking.
							gotTimeout = true;
							msg = null;
						} // if (we've found a message to deliver)
						//----------------------------------------------------------

					}

					// loop until we're timeout.
				}
				//---------------------------------------------------------- 


				//----------------------------------------------------------
				//if this sweep has failed to find a new suitable message,
				//it's time to end current sweep and start a new one
				//----------------------------------------------------------
				if (msg == null)
				{
					// Deliver previously browsed messages.
					deliverNow();

					// Start a new sweep on the next browse.
					startSweep = true;
					//----------------------------------------------------------
				}

				//----------------------------------------------------------
				//else we must still be gathering messages to read in the current sweep 
				//(the sweepTimeoutStart is non-zero) so decide if we have waited too long
				//----------------------------------------------------------
				else if (sweepTimeoutStart != 0L)
				{

					// Perform time check here:
					if (current == 0L)
					{
						// Set current to the current system time
						current = java.lang.System.currentTimeMillis();
					}

					// The sweep is cut short once SWEEP_TIMEOUT has passed since the first message
					// of this sweep was returned, even while messages are still being found.
					if (current > sweepTimeoutStart + SWEEP_TIMEOUT)
					{
						// time for next sweep start as we have been haning around long enough.
						// deliver any remaining messages.
						deliverNow();

						//----------------------------------------------------------
						//then finish this sweep
						//----------------------------------------------------------
						startSweep = true;

						//----------------------------------------------------------
					} //else SWEEP_TIMEOUT has not yet popped
					//----------------------------------------------------------
				}
				else
				{
					// Need to start the sweepTimeout

					// Assign a start time so that we can time out if we don't find
					// a wanted message
					if (current == 0L)
					{
						// Set current to the current system time
						current = java.lang.System.currentTimeMillis();
					}

					// The timer starts at the first message returned in a sweep. startSweep resets
					// it to 0.
					sweepTimeoutStart = current;
					//----------------------------------------------------------
				}
				//----------------------------------------------------------

				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browse(int,long)", msg);
				}
				return msg;
			}
			catch (com.ibm.mq.MQException mqe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browse(int,long)", mqe, 1);
				}

				// MQ failures reach callers only as a JMSException with the MQException linked.
				javax.jms.JMSException e = ConfigEnvironment.newException("MQJMS1025");
				e.setLinkedException(mqe);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browse(int,long)", e, 1);
				}
				throw e;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browse(int,long)", jmse, 2);
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "browse(int,long)", jmse, 2);
				}

				throw jmse;
			}
		}

		/// <summary>
		/// Get method for EOQTimeout property
		/// </summary>
		internal long getEOQTimeout()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "getEOQTimeout()", "getter", Convert.ToInt64(EOQTimeout));
			}
			return EOQTimeout;
		}

		/// <summary>
		/// Set method for EOQTimeout property.
		/// </summary>
		internal void setEOQTimeout(long input)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "setEOQTimeout(long)", "setter", Convert.ToInt64(input));
			}

			// Out-of-range values are only traced and are still stored.
			if (input < -2L || input > SWEEP_TIMEOUT)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "timeout being set to possible invalid value: " + input, null);
				}
			}
			EOQTimeout = input;
		}

		// End Accessor methods
		//*******************************************************

		/// <summary>
		/// If we did a shape-changing update to the configuration, make sure we start the sweeps over.
		/// We do not need to start sweeps over if we did not do a shape-changing update,
		/// because we want to continue where we were up to.
		/// </summary>
		internal override bool updateConfig()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "updateConfig()");
			}

			// Check that we have not started browsing yet.
			if (startSweep == true)
			{
				// A new sweep is about to begin, so the seenThisSweep list is stale.
				seenThisSweep.clear();

				// Return shape change true.
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "updateConfig()", Convert.ToBoolean(true), 1);
				}
				return true;
			}

			// no shape change
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "updateConfig()", Convert.ToBoolean(false), 2);
			}
			return false;
		}

		static MQQueueAgentThread1Impl()
		{
			// ------------------------------------------------------------------
			// SCCS information
			// ------------------------------------------------------------------
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQQueueAgentThread1Impl", "static", "SCCS id", sccsid);
			}
			// Default sweep interval
			sweepInterval = SWEEP_TIMEOUT;
		}
	}
}
