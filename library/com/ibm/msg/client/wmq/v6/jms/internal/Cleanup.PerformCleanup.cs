/*
 * Sweeps the report queue named by reportQueueName on the given queue manager and decides, message
 * by message, what to act on and what to delete. The pass first opens the queue with options that
 * depend on the cleanup level. It then puts a dummy message and backs it out, only to read the
 * queue manager's clock. Next it browses every message, sorts it into a category from its broker
 * fields or header, and weighs its age against assumeOld. It passes chosen messages to
 * processMessage and removes those the rules select, and at level 4 it finishes with
 * cleanupNonDur. Errors surface as JMSException, and the queue is closed on every exit path.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public partial class Cleanup : Object
	{
		/// <summary>
		/// Runs one cleanup pass at the given level, from 0 to 4; any other value throws MQJMS1016
		/// before the queue is opened. The caller owns qMgr: the method backs out on it but never
		/// disconnects it. It closes only the queue it opened itself.
		/// </summary>
		[LineNumberTable(new byte[] {
			162, 121, 103, 223, 4, 98, 227, 69, 99, 103, 140, 103, 255, 10, 161, 249,
			103, 208, 99, 248, 72, 226, 59, 97, 103, 243, 69, 238, 48, 103, 208, 99,
			250, 72, 226, 59, 98, 103, 244, 69, 225, 158, 0, 103, 186, 102, 162, 102,
			162, 191, 17, 103, 243, 70, 200, 255, 2, 103, 244, 161, 175, 103, 208, 99,
			250, 72, 226, 59, 97, 103, 243, 69, 249, 158, 28, 98, 103, 243, 69, 113,
			135, 113, 105, 103, 179, 200, 113, 105, 103, 179, 200, 113, 105, 103, 179, 245,
			161, 176, 103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 232, 158, 74,
			103, 108, 108, 104, 103, 108, 138, 137, 249, 79, 244, 161, 141, 103, 208, 99,
			250, 72, 226, 59, 97, 103, 243, 69, 249, 158, 86, 98, 103, 211, 108, 105,
			103, 179, 245, 161, 142, 103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69,
			232, 158, 100, 103, 223, 3, 99, 103, 103, 247, 161, 132, 103, 208, 99, 250,
			72, 226, 59, 97, 103, 243, 69, 234, 158, 109, 103, 163, 108, 100, 112, 130,
			144, 168, 253, 86, 249, 161, 95, 103, 208, 99, 250, 72, 226, 59, 97, 103,
			243, 69, 254, 158, 125, 98, 103, 179, 142, 99, 194, 108, 105, 103, 179, 250,
			161, 97, 103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 234, 158, 147,
			100, 103, 236, 69, 131, 255, 0, 81, 249, 161, 67, 103, 208, 99, 250, 72,
			226, 59, 97, 103, 243, 69, 254, 158, 158, 98, 103, 211, 159, 8, 110, 105,
			103, 179, 245, 161, 68, 103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69,
			232, 158, 176, 131, 252, 76, 244, 161, 50, 103, 208, 99, 250, 72, 226, 59,
			97, 103, 243, 69, 249, 158, 180, 98, 103, 211, 103, 140, 248, 161, 51, 103,
			208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 234, 158, 193, 135, 110, 110,
			110, 142, 106, 127, 13, 127, 13, 191, 13, 255, 13, 81, 255, 16, 72, 146,
			103, 140, 99, 133, 103, 140, 131, 101, 177, 178, 115, 132, 103, 140, 99, 226,
			69, 103, 236, 78, 131, 133, 103, 140, 131, 162, 228, 69, 103, 140, 100, 100,
			98, 110, 99, 130, 131, 194, 103, 140, 247, 85, 244, 160, 161, 103, 208, 99,
			250, 72, 226, 59, 97, 103, 243, 69, 249, 159, 63, 98, 103, 243, 70, 127,
			13, 110, 105, 103, 179, 245, 160, 162, 103, 208, 99, 250, 72, 226, 59, 97,
			103, 243, 69, 232, 159, 82, 166, 125, 246, 82, 244, 160, 136, 103, 208, 99,
			250, 72, 226, 59, 97, 103, 243, 69, 249, 159, 90, 98, 103, 211, 127, 8,
			110, 105, 103, 180, 245, 160, 137, 103, 208, 99, 250, 72, 226, 59, 97, 103,
			243, 69, 232, 159, 107, 142, 103, 127, 3, 100, 108, 130, 204, 98, 154, 120,
			99, 133, 131, 165, 100, 99, 130, 131, 194, 99, 194, 127, 17, 103, 180, 200,
			98, 99, 100, 239, 75, 100, 99, 98, 100, 99, 98, 101, 99, 130, 163, 100,
			103, 204, 172, 254, 83, 249, 94, 103, 208, 99, 250, 72, 226, 59, 97, 103,
			243, 69, 254, 1, 98, 103, 179, 206, 108, 105, 103, 180, 168, 244, 93, 103,
			208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 237, 20, 103, 255, 1, 91,
			103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 234, 25, 234, 87, 103,
			208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 227, 27, 197, 100, 252, 80,
			103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 234, 48, 103, 208, 99,
			250, 72, 229, 59, 98, 103, 244, 69, 233, 36, 98, 103, 180, 103, 180, 168,
			103, 208, 99, 250, 72, 226, 59, 97, 103, 243, 69, 97, 103, 177
		})]
		[ThrowsAttribute(new string[] {
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void performCleanup(com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qMgr, int level)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", new object[2]
				{
					qMgr,
					Integer.valueOf(level)
				});
			}
			// Declared outside the try so the finally block can close the queue whatever happened.
			// It stays null if the open never succeeded or level was 0.
			com.ibm.msg.client.wmq.v6.@base.@internal.MQQueue queue = null;
			try
			{
				// Level 0 returns before anything is opened. The finally block still runs, but
				// with queue null it closes nothing.
				if (level == 0)
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "Cleanup level is NONE; skipping cleanup", null);
					}
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", 1);
					}
					return;
				}
				// The base open options are shared by all levels; the switch below adds one
				// level-specific bit to them.
				int openOptions = 8216;
				// Levels 1 and 2 add bit 2 and levels 3 and 4 add bit 4. That bit is tested again
				// when the open fails, to choose the error message.
				switch (level)
				{
				case 1:
				case 2:
					openOptions |= 2;
					break;
				case 3:
				case 4:
					openOptions |= 4;
					break;
				default:
				{
					JMSException badLevel = ConfigEnvironment.newException("MQJMS1016", "Bad level " + level + " encountered in Cleanup");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", badLevel, 1);
					}
					throw badLevel;
				}
				}
				try
				{
					// The open failure is caught separately so that the MQ reason code can pick a
					// specific JMS error.
					queue = qMgr.accessQueue(reportQueueName, openOptions);
				}
				catch (MQException accessException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", accessException, 1);
					}
					// Reason 2042 gives MQJMS3045 when bit 2 was set (levels 1 and 2) and
					// MQJMS3046 otherwise (levels 3 and 4). Any other reason gives MQJMS2008. All
					// three carry the MQException as the linked exception.
					if (accessException.reasonCode == 2042)
					{
						if ((openOptions & 2) == 2)
						{
							JMSException inUseShared = ConfigEnvironment.newException("MQJMS3045", reportQueueName);
							inUseShared.setLinkedException(accessException);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", inUseShared, 2);
							}
							throw inUseShared;
						}
						JMSException inUseExclusive = ConfigEnvironment.newException("MQJMS3046", reportQueueName);
						inUseExclusive.setLinkedException(accessException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", inUseExclusive, 3);
						}
						throw inUseExclusive;
					}
					JMSException openFailure = ConfigEnvironment.newException("MQJMS2008", reportQueueName);
					openFailure.setLinkedException(accessException);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", openFailure, 4);
					}
					throw openFailure;
				}
				long putTimeMillis;
				try
				{
					// The dummy message serves only to get the queue manager's timestamp, so the
					// age of a message is measured against the same clock that stamped it rather
					// than against the local clock.
					com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 dummyMessage = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2();
					dummyMessage.setMessageData(dummyMessageText);
					// The character set and persistence are fixed explicitly, so the dummy put
					// does not depend on the message defaults.
					dummyMessage.setCharacterSet(1208);
					dummyMessage.setPersistence(0);
					com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions putOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQPutMessageOptions();
					putOptions.options = 8194;
					queue.putMsg2(dummyMessage, putOptions);
					// The put time is read back from the message after putMsg2 has run, and it
					// becomes the reference clock for every age computed below.
					putTimeMillis = dummyMessage.getPutTimeMillis();
					// Backing out undoes the dummy put, so the dummy message is not left on the
					// report queue for the browse loop below to find. Any other uncommitted work
					// on qMgr is backed out as well.
					qMgr.backout();
				}
				catch (MQException putException)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", putException, 2);
					}
					JMSException putFailure = ConfigEnvironment.newException("MQJMS2007");
					putFailure.setLinkedException(putException);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", putFailure, 5);
					}
					throw putFailure;
				}
				if (Trace.isOn)
				{
					Trace.traceData(this, "Current MQ clock is " + putTimeMillis, null);
				}
				// done ends the loop only when the queue reports no message available. Every other
				// get failure throws instead.
				int done = 0;
				// The message and get-options objects are reused for every iteration and for the
				// destructive remove, so the remove acts on the message that was just browsed.
				com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2 message = new com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2();
				com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions getOptions = new com.ibm.msg.client.wmq.v6.@base.@internal.MQGetMessageOptions();
				// The first get of the pass uses option bit 16 and every later get uses bit 32.
				// The flag is cleared at the end of each loop pass, whether or not the message was
				// removed.
				int firstBrowse = 1;
				while (done == 0)
				{
					int category = 0;
					getOptions.options = 8704;
					if (firstBrowse != 0)
					{
						getOptions.options |= 16;
					}
					else
					{
						getOptions.options |= 32;
					}
					// Match options are reset to 0 on each pass, so each browse is not filtered by
					// any message identifier left over from the previous get.
					getOptions.matchOptions = 0;
					try
					{
						queue.getMsg2(message, getOptions);
					}
					catch (MQException getException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", getException, 3);
						}
						// An empty queue or the end of the browse is the normal way out: done is
						// set and continue leaves the loop. Because of this, firstBrowse is not
						// reset on this path.
						if (getException.reasonCode == com.ibm.mq.constants.CMQC.MQRC_NO_MSG_AVAILABLE)
						{
							done = 1;
							continue;
						}
						JMSException getFailure = ConfigEnvironment.newException("MQJMS2002");
						getFailure.setLinkedException(getException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", getFailure, 6);
						}
						throw getFailure;
					}
					if (Trace.isOn)
					{
						Trace.traceData(this, "Found message on report queue", null);
					}
					long age;
					try
					{
						// Age is the reference clock minus this message's put time, in
						// milliseconds. For example, a clock of 10000 and a put time of 4000 give
						// an age of 6000.
						age = putTimeMillis - message.getPutTimeMillis();
					}
					catch (MQException timeException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", timeException, 4);
						}
						string timeText = "Unexpected error from getPutTimeMillis (" + Throwable.instancehelper_toString(timeException) + ")";
						JMSException timeFailure = ConfigEnvironment.newException("MQJMS1016", timeText);
						timeFailure.setLinkedException(timeException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", timeFailure, 7);
						}
						throw timeFailure;
					}
					MQBrokerMessage brokerMessage = null;
					try
					{
						// If fromMessage throws, brokerMessage stays null and the message is
						// marked unrecognised. The field inspection below is then skipped, and
						// only the header test can still recategorise it.
						brokerMessage = MQBrokerMessage.fromMessage(message);
					}
					catch (JMSException notBrokerException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", notBrokerException, 5);
						}
						if (Trace.isOn)
						{
							Trace.traceData(this, "ProviderMessage is not a broker message", null);
						}
						category = CAT_UNRECOGNISED;
					}
					try
					{
						// Each branch below sets category from the command and the completion
						// code. A compCode of exactly "0" counts as success, and a null compCode
						// counts as failure for DeregSub and RegSub.
						if (brokerMessage != null)
						{
							string command = brokerMessage.get("MQPSCommand");
							string compCode = brokerMessage.get("MQPSCompCode");
							string reason = brokerMessage.get("MQPSReason");
							string reasonText = brokerMessage.get("MQPSReasonText");
							if (Trace.isOn)
							{
								Trace.traceData(this, "ProviderMessage has command '" + command + "'", null);
								Trace.traceData(this, "ProviderMessage has completion code '" + compCode + "'", null);
								Trace.traceData(this, "ProviderMessage has reason code '" + reason + "'", null);
								Trace.traceData(this, "ProviderMessage has reason text '" + reasonText + "'", null);
							}
							// A message counts as a deregistration reply if it has the DeregSub
							// command, or if it names the not-registered case, by name in its
							// reason text or by number (3073) in its reason.
							if (String.instancehelper_equals("DeregSub", command) || String.instancehelper_equals("MQRCCF_NOT_REGISTERED", reasonText) || String.instancehelper_equals(Integer.toString(3073), reason))
							{
								// Category 1 is a successful deregistration and category 6 is a
								// failed one. Category 6 is removed after processing even when
								// processMessage returns nonzero.
								if (compCode != null && String.instancehelper_equals(compCode, "0"))
								{
									if (Trace.isOn)
									{
										Trace.traceData(this, "ProviderMessage is response to dereg sub w. full data", null);
									}
									category = 1;
								}
								else
								{
									if (Trace.isOn)
									{
										Trace.traceData(this, "ProviderMessage is response to unsuccessful dereg sub", null);
									}
									category = 6;
								}
							}
							else if (String.instancehelper_equals("RegSub", command))
							{
								// Both outcomes of the PubOnReqOnly test set category 2, so for a
								// successful RegSub that option only changes the trace text. A
								// failed RegSub gets category 4.
								if (compCode != null && String.instancehelper_equals(compCode, "0"))
								{
									int pubOnReqOnly = brokerMessage.isOptionSet("MQPSRegOpts", "PubOnReqOnly") ? 1 : 0;
									if (pubOnReqOnly != 0)
									{
										if (Trace.isOn)
										{
											Trace.traceData(this, "ProviderMessage is response to reg sub w. poro", null);
										}
										category = 2;
									}
									else
									{
										if (Trace.isOn)
										{
											Trace.traceData(this, "ProviderMessage appears to be response to reg sub, setting to remove message and subs (CAT_SUCC_STOP)", null);
										}
										category = 2;
									}
								}
								else
								{
									if (Trace.isOn)
									{
										Trace.traceData(this, "ProviderMessage is response to unsuccessful reg sub", null);
									}
									category = 4;
								}
							}
							else if (command == null)
							{
								if (Trace.isOn)
								{
									Trace.traceData(this, "ProviderMessage has no command field", null);
								}
								// With no command field, compCode decides: null gives
								// CAT_UNRECOGNISED, "0" gives category 3, and any other value
								// gives category 4.
								category = ((compCode != null) ? ((!String.instancehelper_equals(compCode, "0")) ? 4 : 3) : CAT_UNRECOGNISED);
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.traceData(this, "ProviderMessage has unrecognised command field", null);
								}
								// A command other than DeregSub or RegSub, with no not-registered
								// reason, is treated as unrecognised.
								category = CAT_UNRECOGNISED;
							}
						}
					}
					catch (JMSException brokerException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", brokerException, 6);
						}
						string brokerText = "Error dealing with MQBrokerMessage (" + Throwable.instancehelper_toString(brokerException) + ")";
						JMSException brokerFailure = ConfigEnvironment.newException("MQJMS1016", brokerText);
						brokerFailure.setLinkedException(brokerException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", brokerFailure, 8);
						}
						throw brokerFailure;
					}
					try
					{
						// An unrecognised message can still be category 5 if its format is
						// "MQADMIN " (with the trailing space) and its message type is 2. This
						// test runs whether or not the broker parse succeeded.
						if (category == CAT_UNRECOGNISED && String.instancehelper_equals(message.getFormat(), "MQADMIN ") && message.getMessageType() == 2)
						{
							category = 5;
						}
					}
					catch (MQException headerException)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", headerException, 7);
						}
						string headerText = "Could not fetch header data from MQMsg2 (" + Throwable.instancehelper_toString(headerException) + ")";
						JMSException headerFailure = ConfigEnvironment.newException("MQJMS1016", headerText);
						headerFailure.setLinkedException(headerException);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", headerFailure, 9);
						}
						throw headerFailure;
					}
					// Messages exactly assumeOld milliseconds old count as old. With assumeOld at
					// 5000, the 6000 ms example above is old, while a message aged 4999 is not.
					int isOld = (age >= assumeOld) ? 1 : 0;
					if (Trace.isOn)
					{
						Trace.traceData(this, "ProviderMessage is of category " + category, null);
						if (isOld != 0)
						{
							Trace.traceData(this, "ProviderMessage is sufficiently old", null);
						}
						else
						{
							Trace.traceData(this, "ProviderMessage is not sufficiently old", null);
						}
					}
					int shouldProcess;
					// The level decides which messages reach processMessage. Level 1 takes only
					// old messages in categories 1, 2, 3 or 5, level 2 takes every old message,
					// and levels 3 and 4 take every message whatever its age.
					switch (level)
					{
					case 1:
					{
						if (isOld != 0)
						{
							int processCategory;
							// At level 1, categories 4, 6 and CAT_UNRECOGNISED are never
							// processed, however old they are.
							switch (category)
							{
							default:
								processCategory = 0;
								break;
							case 1:
							case 2:
							case 3:
							case 5:
								processCategory = 1;
								break;
							}
							shouldProcess = processCategory;
						}
						else
						{
							shouldProcess = 0;
						}
						break;
					}
					case 2:
						shouldProcess = ((isOld != 0) ? 1 : 0);
						break;
					case 3:
					case 4:
						shouldProcess = 1;
						break;
					default:
					{
						JMSException badLevelInLoop = ConfigEnvironment.newException("MQJMS1016", "Bad level " + level + " encountered in Cleanup");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", badLevelInLoop, 10);
						}
						throw badLevelInLoop;
					}
					}
					// The result defaults to 1 when processing is skipped. Without another reason,
					// a skipped message therefore stays on the queue.
					int processResult = 1;
					if (shouldProcess != 0)
					{
						processResult = processMessage(qMgr, message, brokerMessage, category);
					}
					int removeMessage;
					// Level 4 removes every browsed message. At the other levels a message is
					// removed when processMessage returned 0, or when it is category 6.
					if (level == 4)
					{
						removeMessage = 1;
					}
					else if (processResult == 0)
					{
						removeMessage = 1;
					}
					else
					{
						removeMessage = ((category == 6) ? 1 : 0);
					}
					if (removeMessage != 0)
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Removing message", null);
						}
						try
						{
							// These options switch from browsing to a destructive get of the
							// message just browsed, which reuses the same message and getOptions
							// objects.
							getOptions.options = 8512;
							queue.getMsg2(message, getOptions, 1);
						}
						catch (MQException removeException)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", removeException, 8);
							}
							// A truncated-message-accepted reason is ignored, because the message
							// is still removed and its content is no longer needed. Any other
							// failure throws MQJMS1016.
							if (removeException.reasonCode != com.ibm.mq.constants.CMQC.MQRC_TRUNCATED_MSG_ACCEPTED)
							{
								JMSException removeFailure = ConfigEnvironment.newException("MQJMS1016");
								removeFailure.setLinkedException(removeException);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", removeFailure, 11);
								}
								throw removeFailure;
							}
						}
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "Leaving message on queue", null);
						}
					}
					// Cleared after every handled message, so all later gets in this pass use the
					// follow-on browse option.
					firstBrowse = 0;
				}
				// cleanupNonDur runs only at level 4 and only after the whole queue has been
				// browsed. It receives the queue while it is still open, because the finally block
				// closes it afterwards.
				if (level == 4)
				{
					cleanupNonDur(qMgr, queue);
				}
			}
			catch (JMSException jmsException)
			{
				// JMSExceptions from any step above are traced and rethrown unchanged, so callers
				// see the specific MQJMS code chosen at the point of failure.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", jmsException, 9);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", jmsException, 12);
				}
				throw jmsException;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)");
				}
				try
				{
					// The null check covers level 0 and a failed open, where there is no queue to
					// close.
					if (null != queue)
					{
						queue.close();
					}
				}
				catch (MQException closeException)
				{
					// A failure to close is only traced and then swallowed, so it cannot hide a
					// JMSException already thrown from the try block.
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", closeException, 10);
					}
				}
			}
			// The trace exit with index 2 marks a complete pass, as opposed to the early return at
			// level 0.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "performCleanup(MQQueueManager,int)", 2);
			}
		}
	}
}
