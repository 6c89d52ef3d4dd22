/*
 * Turns the consumer's syncPoint field into two option bitmasks used when getting messages.
 * getSyncPointOptions maps syncPoint 1, 2 or 3 to one flag value and rejects any other value with
 * an IntErrorException after writing a failure record. getSPIOptions builds a second mask that
 * stays zero unless setForPubSub is true, the session supports inherited options and syncPoint is
 * not 3; only then does it fold in the session's acknowledge mode, commit state, process duration
 * and receive isolation. Both methods only read fields and session state, trace entry and exit
 * when tracing is on, and trace any failure before rethrowing it.
 */
namespace com.ibm.msg.client.wmq.v6.jms.@internal {
	using System;
	using System.Diagnostics;
	using IKVM.Attributes;
	using IKVM.Runtime;
	using ikvm.@internal;
	using System.Runtime.CompilerServices;
	
	
	public partial class MQMessageConsumer : com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, com.ibm.msg.client.provider.ProviderMessageConsumer, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map {
		
		/// <summary>
		/// Returns the get-options flag for the current syncPoint value, which the trace text
		/// labels SYNCPOINT (1), SPIP (2) and NO_SYNCPOINT (3); any other value is a failure, not a
		/// default.
		/// </summary>
		[LineNumberTable(new byte[] {
                172, 175, 103, 208, 103, 172, 130, 158, 103, 140, 
                100, 101, 104, 133, 103, 140, 100, 101, 104, 133, 103, 
                140, 104, 101, 101, 197, 103, 236, 71, 155, 102, 
                113, 109, 182, 102, 105, 106, 103, 179, 200, 103, 182, 
                188, 98, 103, 178, 103, 179})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
                "com.ibm.msg.client.wmq.v6.jms.internal.IntErrorException"})]
		private int getSyncPointOptions() {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSyncPointOptions()");
			}
			try  {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "getSyncPointOptions", null);
				}
				// Starting from zero means the clearing steps in each case find nothing to clear,
				// so the result is exactly 2, 4 or 4096.
				int returnValue = 0;
				switch (syncPoint)
				{
					case 1:
					
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting for SYNCPOINT", null);
						}
						returnValue = (returnValue | 2);
						// -5 is the complement of 4 and -4097 the complement of 4096, so these
						// masks drop the flags the other cases set and leave one flag per case.
						returnValue = (returnValue & -5);
						returnValue = (returnValue & -4097);
						break;
					
					case 3:
					
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting for NO_SYNCPOINT", null);
						}
						returnValue = (returnValue | 4);
						returnValue = (returnValue & -3);
						returnValue = (returnValue & -4097);
						break;
					
					case 2:
					
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Setting for SPIP", null);
						}
						returnValue = (returnValue | 4096);
						returnValue = (returnValue & -5);
						returnValue = (returnValue & -3);
						break;
					
					// An unknown value is reported through both a failure record and the thrown
					// exception, and both carry the same MQJMS1006 insert naming syncPoint and its
					// value.
					default:
					
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unrecognized syncPoint setting. About to log the error", null);
						}
						string strInsert = ConfigEnvironment.getMessage("MQJMS1006", "syncPoint", java.@lang.String.valueOf(syncPoint));
						java.util.HashMap logVariables = new java.util.HashMap();
						logVariables.put("Message", "MQJMS1016");
						logVariables.put("Comment", strInsert);
						com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getSyncPointOptions()", PROBE_03, logVariables, ikvm.@internal.ClassLiteral<IntErrorException>.Value);
						string errorCode = "MQJMS1016";
						string errorMsg = ConfigEnvironment.getErrorMessage(errorCode, strInsert);
						com.ibm.msg.client.wmq.v6.jms.@internal.IntErrorException errEx = new com.ibm.msg.client.wmq.v6.jms.@internal.IntErrorException(errorMsg, errorCode);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSyncPointOptions()", errEx, 1);
						}
						throw errEx;
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSyncPointOptions()", java.lang.Integer.valueOf(returnValue));
				}
				return returnValue;
			} catch (com.ibm.msg.client.wmq.v6.jms.@internal.IntErrorException ex) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSyncPointOptions()", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSyncPointOptions()", ex, 2);
				}
				throw;
			}
		}
		
		/// <summary>
		/// Builds the second option mask; asyncHint only matters when a commit is required, where
		/// any positive value selects the asynchronous commit flag.
		/// </summary>
		[LineNumberTable(new byte[] {
                171, 251, 103, 223, 0, 226, 77, 117, 103, 140, 
                98, 103, 183, 199, 140, 106, 102, 155, 102, 130, 102, 
                130, 102, 130, 166, 255, 23, 70, 140, 251, 72, 109, 
                103, 236, 76, 149, 103, 140, 100, 162, 132, 226, 82, 
                98, 226, 90, 110, 101, 110, 196, 130, 103, 204, 103, 
                183, 155, 98, 103, 178, 103, 178})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] {
                "javax.jms.JMSException"})]
		private int getSPIOptions(int asyncHint) {
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSPIOptions(int)", new object[] {
                            java.lang.Integer.valueOf(asyncHint)});
			}
			try  {
				int spiOptions = 0;
				// Either condition failing returns 0 at once, before syncPoint or any session
				// setting is read.
				if (!setForPubSub || !session.supportsInherited()) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Not enabling SPI options.", null);
					}
					spiOptions = 0;
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSPIOptions(int)", java.lang.Integer.valueOf(spiOptions), 1);
					}
					return spiOptions;
				}
				// With syncPoint 3 the mask stays 0; values 1, 2 and any invalid value all go on
				// to the session checks.
				if (syncPoint != 3) {
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
						// This label is built only for the trace line; an out-of-range syncPoint
						// is shown as Invalid here and does not fail.
						string syncPointText;
						switch (syncPoint)
						{
							case 1:
							
								syncPointText = "SYNCPOINT";
								break;
							
							case 2:
							
								syncPointText = "SPIP";
								break;
							
							case 3:
							
								syncPointText = "NO_SYNCPOINT";
								break;
							
							default:
							
								syncPointText = "Invalid";
								break;
						}
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, new java.lang.StringBuilder().append("syncpoint = ").append(syncPointText).append(", durable = ").append(durable).toString(), null);
					}
					// Ack modes 1 and 3 can add a commit flag, while 0 and 2 contribute nothing;
					// any other mode matches no case and leaves the mask at 0.
					int ackMode = session.getAcknowledgeMode();
					switch (ackMode)
					{
						
						case 1: 
							
						case 3: 
						
							if (session.getCommitRequired()) {
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
									com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Commit required, using spiGETOPT_COMMIT", null);
								}
								// The asynchronous form is chosen for ack mode 3 without outcome
								// notification, or for any positive asyncHint in either mode.
								if ((ackMode == 3 && !session.getOutcomeNotification()) || asyncHint > 0) {
									if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
										com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "DUPS_OK and outcomeNotification(false). Using spiGETOPT_COMMIT_ASYNC", null);
									}
									// Each value added (8 or 2, then 16, then 1) is a distinct bit
									// added at most once, so addition acts like a bitwise OR here.
									spiOptions = (spiOptions + 8);
								}
								else {
									spiOptions = (spiOptions + 2);
								}
							}
							break;
						
						// The mask is still 0 at this point, so this assignment keeps it 0.
						case 0: 
							
						case 2: 
						
							spiOptions = 0;
							break;
					}
					// Process duration 1 adds 16 regardless of ack mode, and receive isolation
					// adds 1 only under that condition. For example, ack mode 1 with a commit
					// required and asyncHint 0 gives 2, then 2 + 16 + 1 = 19.
					if (session.getProcessDuration() == 1) {
						spiOptions = (spiOptions + 16);
						if (session.getReceiveIsolation() == 1) {
							spiOptions = (spiOptions + 1);
						}
					}
				}
				 else if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Not operating under syncpoint, no point in using spiGet", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSPIOptions(int)", java.lang.Integer.valueOf(spiOptions), 2);
				}
				return spiOptions;
			} catch (javax.jms.JMSException ex) {
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSPIOptions(int)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageConsumer", "getSPIOptions(int)", ex);
				}
				throw;
			}
		}
	}
}
