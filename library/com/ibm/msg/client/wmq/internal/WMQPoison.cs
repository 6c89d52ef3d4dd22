/*
 * Handles messages that a consumer could not process. On construction it reads the queue manager's
 * dead-letter queue name (QmAttrs) and the destination's backout threshold and requeue queue
 * (DestinationAttrs); DestinationAttrs follows a base queue name one level further when one is
 * reported. A consumer checks a backout count with shouldMessageBeRequeued and then calls one of
 * the handlePoisonMessage overloads. Each overload wraps its input as a PoisonMessage and passes
 * it to the three-argument form, which requeues the message, or dead-letters it with a header and
 * sends an exception report when the original asked for one. The session, consumersHobj and
 * isBrowser fields are shared state, set before or during that call and read by put, computePMO
 * and PoisonMessage marshalling.
 */
using com.ibm.mq;
using com.ibm.mq.constants;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Pint = com.ibm.mq.jmqi.handles.Pint;
using MQMD = com.ibm.mq.jmqi.MQMD;
using MQOD = com.ibm.mq.jmqi.MQOD;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using IKVM.Attributes;
using java.lang;
using java.nio;
using java.util;
using javax.jms;
using ikvm.@internal;

namespace com.ibm.msg.client.wmq.@internal
{
	public partial class WMQPoison : Object
	{
		static WMQPoison()
		{
			// Assertions in sendReport and PoisonMessage.duplicate only run when the runtime
			// enables them for this class.
			WMQPoison.assertionsDisabled = !ClassLiteral<WMQPoison>.Value.desiredAssertionStatus();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.internal.WMQPoison", "static", "SCCS id", sccsid);
			}
			WMQPoison.jmsDeadLetterStyleProperty = "com.ibm.msg.client.tuning.JmsDeadLetterStyle";
			WMQPoison.V7_JMS_DEAD_LETTER_STYLE = "V7";
			WMQPoison.V6_JMS_DEAD_LETTER_STYLE = "V6";
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.internal.WMQPoison", "static()");
			}
			// Registers the dead-letter style property with V6 as its default. Unless it is
			// configured otherwise, the constructor reads V6, and deadletter then keeps the
			// message in its own format; only a value equal to V7, ignoring case, converts the
			// message to a BytesMessage.
			PropertyStore.register(WMQPoison.jmsDeadLetterStyleProperty, WMQPoison.V6_JMS_DEAD_LETTER_STYLE, false);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.internal.WMQPoison", "static()");
			}
		}

		/// <summary>
		/// Caches the owner's environment, MQ interface and connection handle, then builds both
		/// attribute holders. QmAttrs and DestinationAttrs open and inquire objects through mq and
		/// hconn while they are being constructed, so these fields must be assigned before the
		/// holders are created. A failed open or inquiry surfaces here as a JMSException.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal WMQPoison(WMQConsumerOwner owner, WMQDestination destination, Hobj consumersHobj, string subscriptionQueue)
		{
			this.jmsDeadLetterStyle = null;
			this.isBrowser = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "<init>(WMQConsumerOwner,WMQDestination,Hobj,String)", new object[]
				{
					owner,
					destination,
					consumersHobj,
					subscriptionQueue
				});
			}
			this.owner = owner;
			this.destination = destination;
			this.subscriptionQueue = subscriptionQueue;
			this.env = owner.getJmqiEnvironment();
			this.mq = owner.getJmqiMQ();
			// The same MQ object must also be a JmqiSP, because jmqiGet and jmqiPut are called
			// through sp; any other type makes this cast throw.
			this.sp = (JmqiSP)this.mq;
			this.hconn = owner.getHconn();
			// For destinations that DestinationAttrs does not open itself, this handle is used for
			// its inquiry. computePMO later uses it as the put context, so it must not be null
			// once a put happens.
			this.consumersHobj = consumersHobj;
			// Read once per instance, so a change to the property only affects WMQPoison objects
			// created afterwards.
			this.jmsDeadLetterStyle = PropertyStore.getStringProperty(WMQPoison.jmsDeadLetterStyleProperty);
			this.qmAttrs = new WMQPoison.QmAttrs(this);
			this.destAttrs = new WMQPoison.DestinationAttrs(this);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "<init>(WMQConsumerOwner,WMQDestination,Hobj,String)");
			}
		}

		/// <summary>
		/// A true value makes handlePoisonMessage get the browsed message destructively by its
		/// token, commit, and close the queue handle it opened for that.
		/// </summary>
		public virtual void setBrowser(bool isBrowser)
		{
			int b = isBrowser ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "setBrowser(boolean)", new object[]
                {
                    new Boolean(b != 0)
                });
			}
			this.isBrowser = (b != 0);
		}

		/// <summary>
		/// Decides on the backout threshold read from the destination. A threshold of 0 turns
		/// handling off; otherwise the result is true once poisonThresh has reached it. Example:
		/// BOThresh 3 gives false for 2, and true for 3 or 5.
		/// </summary>
		internal virtual bool shouldMessageBeRequeued(int poisonThresh)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "shouldMessageBeRequeued(int)", new object[]
				{
					Integer.valueOf(poisonThresh)
				});
			}
			// A zero threshold can come from the queue itself, from useDefaultBOValues, or from a
			// NOT_AUTHORIZED inquiry on a base queue.
			if (this.destAttrs.BOThresh == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "shouldMessageBeRequeued(int)", Boolean.valueOf(false), 1);
				}
				return false;
			}
			// Inclusive comparison, so a count equal to the threshold already counts as poison.
			int num = (this.destAttrs.BOThresh <= poisonThresh) ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "shouldMessageBeRequeued(int)", Boolean.valueOf(num != 0), 2);
			}
			return num != 0;
		}

		/// <summary>
		/// Variant with no get-message options. In browse mode getBrowsedMessage therefore has no
		/// token, sets a no-message-available reason, and the handling ends in a JMSException.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual ProviderMessage handlePoisonMessage(MQMD mqmd, ByteBuffer[] buffers)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(MQMD,ByteBuffer [ ])", new object[]
				{
					mqmd,
					buffers
				});
			}
			ProviderMessage result = this.handlePoisonMessage(mqmd, buffers, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(MQMD,ByteBuffer [ ])", result);
			}
			return result;
		}

		/// <summary>
		/// Wraps the descriptor and buffers as a PoisonMessage, which tries to parse them into a
		/// provider message at once. It passes 0 as the report bits so that backoutRequeue chooses
		/// the outcome.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual ProviderMessage handlePoisonMessage(MQMD mqmd, ByteBuffer[] buffers, MQGMO gmo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(MQMD,ByteBuffer [ ],MQGMO)", new object[]
				{
					mqmd,
					buffers,
					gmo
				});
			}
			// The buffers are kept by reference, not copied, so later rewinds and edits touch the
			// caller's buffers.
			WMQPoison.PoisonMessage poisonMessage = new WMQPoison.PoisonMessage(this, mqmd, buffers);
			ProviderMessage result = this.handlePoisonMessage(poisonMessage, 0, gmo);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(MQMD,ByteBuffer [ ],MQGMO)", result);
			}
			return result;
		}

		// Moves the poison message off its queue: a browsed message is first got by its token,
		// then it goes to the backout requeue queue (or, with a reason, to the dead letter queue,
		// with an exception report to the sender if asked for). Nothing is left to deliver.
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual ProviderMessage handlePoisonMessage(WMQPoison.PoisonMessage message, int reportExcBits, MQGMO gmo)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(PoisonMessage,int,MQGMO)", new object[]
				{
					message,
					Integer.valueOf(reportExcBits),
					gmo
				});
			}
			// Records whether a temporary session was created here, so that the finally block
			// closes it. A session owner is reused and left open. The session field must be set
			// before put, getBrowsedMessage or PoisonMessage marshalling runs, because they all
			// read it. An owner that is neither kind leaves the field at its previous value.
			int ownSession = 0;
			if (this.owner is WMQSession)
			{
				this.session = (WMQSession)this.owner;
			}
			else if (this.owner is WMQConnection)
			{
				WMQConnection wmqconnection = (WMQConnection)this.owner;
				// Sets these properties on the connection before createSession, so the temporary
				// session is created with them.
				wmqconnection.setIntProperty("XMSC_ACKNOWLEDGE_MODE", 1);
				wmqconnection.setBooleanProperty("XMSC_TRANSACTED", false);
				this.session = (WMQSession)wmqconnection.createSession(wmqconnection);
				ownSession = 1;
			}
			// openedQueueHobj is only filled when getBrowsedMessage opens the queue. The finally
			// block compares it with MQHO_NONE so that it closes only a handle that was actually
			// opened.
			Phobj openedQueueHobj = this.env.newPhobj();
			Pint cc = this.env.newPint();
			Pint rc = this.env.newPint();
			try
			{
				if (this.isBrowser)
				{
					// The message passed in is replaced by the one got destructively by its token.
					// consumersHobj is switched to the new handle so that computePMO uses it as
					// the put context for the puts that follow.
					message = this.getBrowsedMessage(gmo, rc, openedQueueHobj);
					this.consumersHobj = openedQueueHobj.getHobj();
				}
				// With zero report bits, backoutRequeue decides: a successful requeue returns
				// MQRC_NONE, so nothing more happens. No requeue queue returns
				// MQRC_BACKOUT_THRESHOLD_REACHED, which leads to dead-lettering and a report.
				// Nonzero caller bits skip the requeue and serve both as the dead-letter reason
				// and as the report feedback.
				int reason = (reportExcBits == 0) ? this.backoutRequeue(message) : reportExcBits;
				if (reason != 0)
				{
					// The header records the original destination name as the intended target,
					// with no queue manager name.
					this.deadletter(message, this.destination.getName(), null, reason);
					// sendReport only sends when the message's report field asks for an exception
					// report; otherwise it returns at once.
					this.sendReport(message, reason);
				}
				if (this.isBrowser)
				{
					// Commits only in browse mode, after the destructive get and the puts. A
					// failed commit becomes a JMSException before the finally block runs.
					this.mq.MQCMIT(this.hconn, cc, rc);
					this.checkJmqiCallSuccess("MQCMIT", "JMSWMQ0030", this.destination.getName(), cc, rc, "XN00S011");
				}
			}
			finally
			{
				// Runs on both success and failure. The close result is ignored, so a failing
				// close cannot replace an exception already in flight.
				if (this.isBrowser && openedQueueHobj.getHobj() != CMQC.jmqi_MQHO_NONE)
				{
					this.mq.MQCLOSE(this.hconn, openedQueueHobj, 0, this.env.newPint(), this.env.newPint());
				}
				if (ownSession != 0)
				{
					this.session.close(false);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(PoisonMessage,int,MQGMO)", null);
			}
			return null;
		}

		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual void handlePoisonMessage(WMQMessage message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(WMQMessage)", new object[]
				{
					message
				});
			}
			// Passes 0 so that a requeue is tried first.
			this.handlePoisonMessage(message, 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(WMQMessage)");
			}
		}

		/// <summary>
		/// Replaces the handle used as put context in computePMO. It does not reread
		/// DestinationAttrs, which were inquired through the old handle.
		/// </summary>
		internal virtual void setHobj(Hobj newhobj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "setHobj(Hobj)", "setter", newhobj);
			}
			this.consumersHobj = newhobj;
		}

		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual void handlePoisonMessage(WMQMessage message, int reportExcBits)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(WMQMessage,int)", new object[]
				{
					message,
					Integer.valueOf(reportExcBits)
				});
			}
			// The provider message is only marshalled into a descriptor and buffers when a later
			// step asks for them.
			WMQPoison.PoisonMessage poisonMessage = new WMQPoison.PoisonMessage(this, message);
			this.handlePoisonMessage(poisonMessage, reportExcBits, null);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "handlePoisonMessage(WMQMessage,int)");
			}
		}

		/// <summary>
		/// Gathers this object's fields into a map for failure data capture. The destination name
		/// is added only when a destination is present, so a null destination does not throw here.
		/// </summary>
		private HashMap ffstInfo()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "ffstInfo()");
			}
			HashMap hashMap = new HashMap();
			hashMap.put("this", this);
			hashMap.put("env", this.env);
			hashMap.put("mq", this.mq);
			hashMap.put("hconn", this.hconn);
			hashMap.put("consumersHobj", this.consumersHobj);
			hashMap.put("owner", this.owner);
			hashMap.put("destination", this.destination);
			if (null != this.destination)
			{
				hashMap.put("destination name", this.destination.getName());
			}
			hashMap.put("destAttrs", this.destAttrs);
			hashMap.put("qmAttrs", this.qmAttrs);
			hashMap.put("subscriptionQueue", this.subscriptionQueue);
			hashMap.put("session", this.session);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "ffstInfo()", hashMap);
			}
			return hashMap;
		}

		/// <summary>
		/// Normalises fixed-length names read from the queue manager or from a descriptor. Null,
		/// empty, blank-only and asterisk-only strings all give null; anything else is returned
		/// with surrounding whitespace removed. Example: "  Q1  " gives "Q1", while "   " and "***"
		/// both give null.
		/// </summary>
		private static string trim(string @string)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.internal.WMQPoison", "trim(String)", new object[]
				{
					@string
				});
			}
			if (@string == null || @string.Length == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.internal.WMQPoison", "trim(String)", null, 1);
				}
				return null;
			}
			// Java trim removes leading and trailing characters up to and including space, so
			// padded names come back bare.
			string text = String.instancehelper_trim(@string);
			if (text.Length == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.internal.WMQPoison", "trim(String)", null, 2);
				}
				return null;
			}
			// Returns as soon as one character is not an asterisk, so "*A" is returned unchanged.
			// Only a string made entirely of asterisks falls through to null.
			for (int i = 0; i < text.Length; i++)
			{
				if (text[i] != '*')
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.internal.WMQPoison", "trim(String)", text, 3);
					}
					return text;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.internal.WMQPoison", "trim(String)", null, 4);
			}
			return null;
		}

		/// <summary>
		/// Turns a failed MQI result into a JMSException. A warning completion code with reason
		/// MQRC_NONE also throws, because either field being non-default counts as failure. The
		/// exception carries the message key, the method name and, when given, the destination
		/// name. Reasons classed as impossible record failure data first; a broken connection also
		/// drives the connection's exception listener before the throw.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void checkJmqiCallSuccess(string method, string msg, string dest, Pint cc, Pint rc, string exceptionInfoString)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "checkJmqiCallSuccess(String,String,String,Pint,Pint,String)", new object[]
				{
					method,
					msg,
					dest,
					cc,
					rc,
					exceptionInfoString
				});
			}
			if (rc.x != CMQC.MQRC_NONE || cc.x != CMQC.MQCC_OK)
			{
				HashMap hashMap;
				// Failure data is recorded in addition to the throw below, not instead of it.
				if (Reason.isImpossibleReason(rc.x, cc.x))
				{
					hashMap = this.ffstInfo();
					hashMap.put("method", method);
					hashMap.put("reason", rc);
					hashMap.put("compcode", cc);
					hashMap.put("target destination", dest);
					hashMap.put("hconn", this.hconn);
					com.ibm.msg.client.commonservices.trace.Trace.ffst("WMQPoison", "checkJmqiCallSuccess", exceptionInfoString, hashMap, ClassLiteral<JMSException>.Value);
				}
				if (Reason.isConnectionBroken(rc.x))
				{
					// The owner's connection must be a WMQConnection, otherwise this cast throws
					// and replaces the JMSException being built.
					JMSException notification = Reason.createException("JMSWMQ1107", null, rc.x, cc.x, this.env);
					((WMQConnection)this.owner.getConnection()).driveExceptionListener(notification, true);
				}
				hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_METHOD", method);
				// Queue-manager calls from QmAttrs pass a null destination, so no destination
				// insert is added for them.
				if (dest != null)
				{
					hashMap.put("XMSC_DESTINATION_NAME", dest);
				}
				JMSException ex = Reason.createException(msg, hashMap, rc.x, cc.x, this.env);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "checkJmqiCallSuccess(String,String,String,Pint,Pint,String)", ex);
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "checkJmqiCallSuccess(String,String,String,Pint,Pint,String)", ex, 1);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "checkJmqiCallSuccess(String,String,String,Pint,Pint,String)", 2);
			}
		}

		/// <summary>
		/// Builds an object descriptor for objectName with object type 1. The queue manager name is
		/// only set when one is given, so null leaves the descriptor's default in place.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private MQOD computeOD(string objectName, string objectQmName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "computeOD(String,String)", new object[]
				{
					objectName,
					objectQmName
				});
			}
			MQOD mqod = this.env.newMQOD();
			if (null != objectQmName)
			{
				mqod.setObjectQMgrName(objectQmName);
			}
			mqod.setObjectType(1);
			mqod.setObjectName(objectName);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "computeOD(String,String)", mqod);
			}
			return mqod;
		}

		/// <summary>
		/// Opens the destination by name on a new handle, which is returned through openedQueueHobj
		/// for the caller to commit against and close, and gets the browsed message by the token in
		/// gmo. If gmo is null or its token equals the zero-filled array, no get is made. Instead
		/// rc is set to no-message-available, so the check that follows throws. On any JMSException
		/// the handle is closed here and the exception is rethrown.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private WMQPoison.PoisonMessage getBrowsedMessage(MQGMO gmo, Pint rc, Phobj openedQueueHobj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)");
			}
			Pint pint = this.env.newPint();
			Pint pint2 = this.env.newPint();
			WMQPoison.PoisonMessage poisonMessage;
			try
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)", "Message got using browser, now attempting to re-get message from queue");
				}
				MQOD mqod = this.env.newMQOD();
				mqod.setObjectType(1);
				mqod.setObjectName(this.destination.getName());
				int options = 8322;
				this.mq.MQOPEN(this.hconn, mqod, options, openedQueueHobj, pint, pint2);
				this.checkJmqiCallSuccess("MQOPEN", "JMSWMQ0030", this.destination.getName(), pint, pint2, "XN00S00F");
				MQGMO mqgmo = this.env.newMQGMO();
				// Raises the options structure to version 3 at least before the match options and
				// message token are set on it.
				if (mqgmo.getVersion() < 3)
				{
					mqgmo.setVersion(3);
				}
				int options2 = 8194;
				mqgmo.setOptions(options2);
				// A fresh 16-byte array, filled with zeros, that the caller's token is compared
				// against.
				byte[] array = new byte[16];
				Arrays.fill(array, 0);
				Pint compCode = this.env.newPint();
				MQMD mqmd = this.env.newMQMD();
				PbyteBuffer pbyteBuffer = this.env.newPbyteBuffer();
				ByteBuffer byteBuffer = null;
				if (gmo != null && !Arrays.equals(gmo.getMsgToken(), array))
				{
					mqgmo.setMatchOptions(32);
					mqgmo.setMsgToken(gmo.getMsgToken());
					Pint datalength = this.env.newPint();
					Pint reasonCode = this.env.newPint();
					// The get writes into the local descriptor and returns the body buffer. The
					// session is told about the GET before the result is checked.
					byteBuffer = this.sp.jmqiGet(this.hconn, openedQueueHobj.getHobj(), mqmd, mqgmo, -1, int.MaxValue, pbyteBuffer, datalength, reasonCode, compCode, rc);
					this.session.operationPerformed(WMQConsumerOwner.Operation.GET, true);
				}
				else
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)", "Unable to obtain message as msgToken is unavailable, aborting poison message handling");
					}
					rc.x = CMQC.MQRC_NO_MSG_AVAILABLE;
				}
				// In both branches rc now holds either the get's reason or the forced no-message
				// reason, so a failure in either path stops here.
				this.checkJmqiCallSuccess("jmqiGet", "JMSWMQ0030", this.destination.getName(), compCode, rc, "XN00S010");
				poisonMessage = new WMQPoison.PoisonMessage(this, mqmd, new ByteBuffer[]
				{
					byteBuffer
				});
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)", "Set consumersHobj to new hobj " + openedQueueHobj.getHobj());
				}
			}
			catch (JMSException ex)
			{
				// Closes the handle opened above before rethrowing, so a failed get does not leave
				// it open.
				Pint pint3 = this.env.newPint();
				Pint pint4 = this.env.newPint();
				this.mq.MQCLOSE(this.hconn, openedQueueHobj, 0, pint3, pint4);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)", ex);
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)", ex, 1);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "getBrowsedMessage(MQGMO,Pint,Phobj)", poisonMessage, 2);
			}
			return poisonMessage;
		}

		/// <summary>
		/// Tries to put the message on the backout requeue queue and returns a reason code instead
		/// of throwing a JMSException. It returns MQRC_BACKOUT_THRESHOLD_REACHED when no requeue
		/// queue is known. When a put failure links an MQException with a nonzero reason, it logs
		/// and returns that reason; any other JMSException gives MQRC_UNEXPECTED_ERROR. After a
		/// successful put it returns the reason that put left, which has passed the checks in put.
		/// </summary>
		private int backoutRequeue(WMQPoison.PoisonMessage message)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", new object[]
				{
					message
				});
			}
			Pint pint = this.env.newPint();
			Pint pint2 = this.env.newPint();
			if (this.destAttrs.BORQName == null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", Integer.valueOf(CMQC.MQRC_BACKOUT_THRESHOLD_REACHED), 1);
				}
				return CMQC.MQRC_BACKOUT_THRESHOLD_REACHED;
			}
			try
			{
				// Used only if the message is still a provider message without a JMS destination,
				// when calculateMqmdAndBuffers fills one in before marshalling.
				message.setTargetDestination(this.destAttrs.BORQDestination);
				this.put(message, this.destAttrs.BORQName, null, false, pint, pint2);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", ex);
				}
				Exception linkedException = ex.getLinkedException();
				if (null != linkedException && linkedException is MQException)
				{
					MQException mqex = (MQException)linkedException;
					int reason = mqex.getReason();
					if (reason != CMQC.MQRC_NONE)
					{
						// The log sits in its own try so that a failure while reading the message
						// ID cannot hide the reason code returned below.
						try
						{
							HashMap hashMap = new HashMap();
							string jmsmessageID = message.getWMQMessage().getJMSMessageID();
							hashMap.put("XMSC_INSERT_MESSAGE_ID", jmsmessageID);
							hashMap.put("XMSC_INSERT_DESTINATION_NAME", this.destAttrs.BORQName);
							hashMap.put("XMSC_INSERT_REASON", Integer.toString(reason));
							Log.log(this, "backoutRequeue(PoisonMessage)", "JMSWMQ1120", hashMap);
						}
						catch (JMSException ex2)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", ex2, 2);
							}
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", Integer.valueOf(reason), 2);
						}
						return reason;
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", Integer.valueOf(CMQC.MQRC_UNEXPECTED_ERROR), 3);
				}
				return CMQC.MQRC_UNEXPECTED_ERROR;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "backoutRequeue(PoisonMessage)", Integer.valueOf(pint2.x), 4);
			}
			return pint2.x;
		}

		/// <summary>
		/// Puts a copy of the message, with a dead-letter header in front, on the queue manager's
		/// dead-letter queue. With no dead-letter queue it logs JMSWMQ0032 and throws it. Any
		/// failure while copying, converting or putting is logged as JMSWMQ0035 and rethrown as
		/// JMSWMQ1079, with the cause linked.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void deadletter(WMQPoison.PoisonMessage message, string targetDestName, string targetQMgrName, int reasonCode)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", new object[]
				{
					message,
					targetDestName,
					targetQMgrName,
					Integer.valueOf(reasonCode)
				});
			}
			Pint pint = this.env.newPint();
			Pint pint2 = this.env.newPint();
			if (this.qmAttrs.deadLetterQ == null || this.qmAttrs.deadLetterQ.Length == 0)
			{
				Log.log(this, "driveExceptionListener(JMSException, boolean)", "JMSWMQ0032", null);
				JMSException ex = (JMSException)NLSServices.createException("JMSWMQ0032", null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", ex, 1);
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", ex, 1);
				}
				throw ex;
			}
			try
			{
				// Works on a deep copy. Converting it and prepending the header changes only the
				// copy, so the original descriptor and buffers stay usable for the report sent
				// afterwards.
				WMQPoison.PoisonMessage poisonMessage = (WMQPoison.PoisonMessage)message.clone();
				poisonMessage.setTargetDestination(this.qmAttrs.deadLetterQDestination);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn && poisonMessage.wmqMsg == null)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", "message does not contain a provider message");
				}
				// Converts only in V7 style, and only when the copy still holds a parsed provider
				// message; a copy that could not be parsed is dead-lettered in its wire form.
				if (string.Equals(this.jmsDeadLetterStyle, WMQPoison.V7_JMS_DEAD_LETTER_STYLE, System.StringComparison.OrdinalIgnoreCase) && poisonMessage.wmqMsg != null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", "com.ibm.msg.client.tuning.JmsDeadLetterStyle is set to " + this.jmsDeadLetterStyle + ". Dead lettering message as a BytesMessage");
					}
					poisonMessage.convertToBytesMessage();
				}
				else if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceInfo(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", "dead lettering message in it's original format");
				}
				// The header is built after any conversion, so it copies the descriptor fields of
				// the data that follows it.
				MQDLH mqdlh = this.computeDLH(poisonMessage, targetDestName, targetQMgrName, reasonCode);
				poisonMessage.chainInDLH(mqdlh);
				// Passing true makes computePMO add the feedback option to the put.
				this.put(poisonMessage, this.qmAttrs.deadLetterQ, null, true, pint, pint2);
			}
			catch (Exception ex2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", ex2);
				}
				HashMap hashMap = new HashMap();
				string jmsmessageID = message.getWMQMessage().getJMSMessageID();
				hashMap.put("XMSC_INSERT_MESSAGE_ID", jmsmessageID);
				hashMap.put("XMSC_INSERT_DESTINATION_NAME", this.qmAttrs.deadLetterQ);
				hashMap.put("XMSC_INSERT_EXCEPTION", ex2);
				Log.log(this, "driveExceptionListener(JMSException, boolean)", "JMSWMQ0035", hashMap);
				JMSException ex3 = (JMSException)NLSServices.createException("JMSWMQ1079", null);
				ex3.setLinkedException(ex2);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", ex3, 2);
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", ex3, 2);
				}
				throw ex3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "deadletter(PoisonMessage,String,String,int)", 3);
			}
		}

		/// <summary>
		/// Sends an exception report to the original sender's reply-to queue when the message's
		/// report field asks for one. The message's descriptor is replaced by a report descriptor
		/// whose feedback is reportExcBits. The reply-to names are read from the original
		/// descriptor, which is obtained before the replacement. A missing reply-to queue
		/// dead-letters the report with reason 2085.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void sendReport(WMQPoison.PoisonMessage message, int reportExcBits)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "sendReport(PoisonMessage,int)", new object[]
				{
					message,
					Integer.valueOf(reportExcBits)
				});
			}
			int report = message.getReport();
			// Only the report bits selected by this mask matter. Their exact combination also
			// chooses the truncation in generateReportMessage.
			int num = report & 117440512;
			if (num == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "sendReport(PoisonMessage,int)", 1);
				}
				return;
			}
			MQMD mqmd = message.getMQMD();
			MQMD mqmd2 = this.generateReportMQMD(mqmd, reportExcBits);
			message.setMQMD(mqmd2);
			string replyToQMgr = WMQPoison.trim(mqmd.getReplyToQMgr());
			string text = WMQPoison.trim(mqmd.getReplyToQ());
			if (null == text)
			{
				// The header records the reply-to queue manager as the target; the queue name is
				// left null because none was given.
				this.deadletter(message, null, replyToQMgr, 2085);
				return;
			}
			WMQPoison.PoisonMessage poisonMessage = null;
			Pint pint = this.env.newPint();
			Pint pint2 = this.env.newPint();
			try
			{
				// True when bit 128 is absent from the original report field. It is passed to put
				// as its dead-letter flag, which adds the feedback option to the put.
				int num2 = ((report & 128) != 128) ? 1 : 0;
				StringBuffer stringBuffer = new StringBuffer("queue://");
				if (replyToQMgr != null)
				{
					stringBuffer.append(replyToQMgr);
				}
				stringBuffer.append("/");
				stringBuffer.append(text);
				string destination = stringBuffer.ToString();
				// Checked only when assertions are enabled. Without them, an owner that is not a
				// JmsPropertyContext fails at the cast on the next line.
				if (!WMQPoison.assertionsDisabled && !(this.owner is JmsPropertyContext))
				{
					throw new AssertionError();
				}
				WMQDestination replyToDestination = new WMQDestination(1, destination, (JmsPropertyContext)this.owner);
				poisonMessage = this.generateReportMessage(message, replyToDestination, num);
				// The caller's pint and pint2 receive the open and put results, so the catch below
				// can see the reason.
				this.put(poisonMessage, text, replyToQMgr, num2 != 0, pint, pint2);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "sendReport(PoisonMessage,int)", ex);
				}
				// A nonzero reason from the failed open or put dead-letters the report with that
				// reason. When the failure came before any MQI call, the reason is still 0 and the
				// failure becomes JMSWMQ0029 with the cause linked.
				if (pint2.x != 0)
				{
					this.deadletter(poisonMessage, text, replyToQMgr, pint2.x);
				}
				else
				{
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_DESTINATION_NAME", text);
					JMSException ex2 = (JMSException)NLSServices.createException("JMSWMQ0029", hashMap);
					ex2.setLinkedException(ex);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "sendReport(PoisonMessage,int)", ex2);
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "sendReport(PoisonMessage,int)", ex2, 2);
					}
					throw ex2;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "sendReport(PoisonMessage,int)", 3);
			}
		}

		/// <summary>
		/// Opens the target queue, puts the descriptor and buffers, closes the queue, and only then
		/// checks the put and close results. Closing before the put check means a failed put does
		/// not leave the handle open. A failed open throws before anything is put. The caller's
		/// compCode and reasonCode keep the open or put result for callers such as sendReport. The
		/// session is told a synchronous put was performed.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void put(WMQPoison.PoisonMessage message, string objectName, string objectQmName, bool deadletter, Pint compCode, Pint reasonCode)
		{
			int num = deadletter ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "put(PoisonMessage,String,String,boolean,Pint,Pint)", new object[]
				{
					message,
					objectName,
					objectQmName,
					Boolean.valueOf(num != 0),
					compCode,
					reasonCode
				});
			}
			MQOD od = this.computeOD(objectName, objectQmName);
			int num2 = 8208;
			if (null == this.subscriptionQueue)
			{
				// The same 512 bit is added to the put options in computePMO when there is no
				// subscription queue.
				num2 |= 512;
			}
			Phobj phobj = this.env.newPhobj();
			this.mq.MQOPEN(this.hconn, od, num2, phobj, compCode, reasonCode);
			this.checkJmqiCallSuccess("MQOPEN", "JMSWMQ0030", objectName, compCode, reasonCode, "XN00S003");
			MQPMO pmo = this.computePMO(num != 0);
			MQMD mqmd = message.getMQMD();
			ByteBuffer[] byteBuffers = message.getByteBuffers();
			// Each buffer is rewound so the whole content is written, even if earlier parsing or
			// copying moved its position.
			if (byteBuffers != null)
			{
				for (int i = 0; i < byteBuffers.Length; i++)
				{
					byteBuffers[i].rewind();
				}
			}
			this.sp.jmqiPut(this.hconn, phobj.getHobj(), mqmd, pmo, byteBuffers, compCode, reasonCode);
			Pint pint = this.env.newPint();
			Pint pint2 = this.env.newPint();
			// The close uses its own result holders, so the put result in compCode and reasonCode
			// is not overwritten before it is checked.
			this.mq.MQCLOSE(this.hconn, phobj, 0, pint, pint2);
			this.checkJmqiCallSuccess("MQPUT", "JMSWMQ0030", objectName, compCode, reasonCode, "XN00S004");
			this.checkJmqiCallSuccess("MQCLOSE", "JMSWMQ0030", objectName, pint, pint2, "XN00S005");
			this.session.operationPerformed(WMQConsumerOwner.Operation.SYNCPUT, true);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "put(PoisonMessage,String,String,boolean,Pint,Pint)");
			}
		}

		/// <summary>
		/// Builds the dead-letter header with the message's current character set, encoding and
		/// format, so it describes the data that follows it; chainInDLH then marks the descriptor
		/// itself as carrying a header. The put time is now in GMT. The month is incremented
		/// because java.util.Calendar counts months from zero, so January is stored as 1.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private MQDLH computeDLH(WMQPoison.PoisonMessage message, string targetDestName, string targetQMgrName, int reasonCode)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "computeDLH(PoisonMessage,String,String,int)", new object[]
				{
					message,
					targetDestName,
					targetQMgrName,
					Integer.valueOf(reasonCode)
				});
			}
			MQMD mqmd = message.getMQMD();
			MQDLH mqdlh = this.env.newMQDLH();
			mqdlh.setCodedCharSetId(mqmd.getCodedCharSetId());
			mqdlh.setEncoding(mqmd.getEncoding());
			mqdlh.setFormat(mqmd.getFormat());
			mqdlh.setDestQMgrName(targetQMgrName);
			mqdlh.setDestQName(targetDestName);
			mqdlh.setPutApplName("MQ JMS ConnectionConsumer");
			mqdlh.setPutApplType(28);
			GregorianCalendar gregorianCalendar = new GregorianCalendar(TimeZone.getTimeZone("GMT"));
			int year = gregorianCalendar.get(1);
			int num = gregorianCalendar.get(2) + 1;
			int dayOfMonth = gregorianCalendar.get(5);
			int hourOfDay = gregorianCalendar.get(11);
			int minute = gregorianCalendar.get(12);
			int second = gregorianCalendar.get(13);
			int millisecond = gregorianCalendar.get(14);
			mqdlh.setPutDateAndTime(year, num, dayOfMonth, hourOfDay, minute, second, millisecond);
			mqdlh.setReason(reasonCode);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "computeDLH(PoisonMessage,String,String,int)", mqdlh);
			}
			return mqdlh;
		}

		/// <summary>
		/// Combines the base option 2 with 512 when there is no subscription queue and with 64 when
		/// feedback is requested. Example: no subscription queue and feedback requested give 2 |
		/// 512 | 64 = 578. The put context is the integer handle of consumersHobj, which in browse
		/// mode is the handle opened by getBrowsedMessage.
		/// </summary>
		private MQPMO computePMO(bool generateFeedback)
		{
			int num = generateFeedback ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "computePMO(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			MQPMO mqpmo = this.env.newMQPMO();
			int num2 = 2;
			if (null == this.subscriptionQueue)
			{
				num2 |= 512;
			}
			if (num != 0)
			{
				num2 |= 64;
			}
			mqpmo.setOptions(num2);
			mqpmo.setContext(this.consumersHobj.getIntegerHandle());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "computePMO(boolean)", mqpmo);
			}
			return mqpmo;
		}

		/// <summary>
		/// Builds a fresh report descriptor rather than editing the original one. Priority,
		/// persistence, encoding, character set and format are copied, and feedback carries the
		/// reason. The message ID is copied only when bit 128 is set in the original report field,
		/// and the correlation ID is copied only when bit 64 is set. Example: a report field
		/// without either bit gives MQMI_NONE as the message ID and the original message ID as the
		/// correlation ID.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private MQMD generateReportMQMD(MQMD discardedMsg, int feedback)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "generateReportMQMD(MQMD,int)", new object[]
				{
					discardedMsg,
					Integer.valueOf(feedback)
				});
			}
			MQMD mqmd = this.env.newMQMD();
			mqmd.setVersion(2);
			mqmd.setReport(0);
			mqmd.setMsgType(4);
			mqmd.setExpiry(-1);
			mqmd.setFeedback(feedback);
			mqmd.setEncoding(discardedMsg.getEncoding());
			mqmd.setCodedCharSetId(discardedMsg.getCodedCharSetId());
			mqmd.setFormat(discardedMsg.getFormat());
			mqmd.setPriority(discardedMsg.getPriority());
			mqmd.setPersistence(discardedMsg.getPersistence());
			int report = discardedMsg.getReport();
			if ((report & 128) == 128)
			{
				mqmd.setMsgId(discardedMsg.getMsgId());
			}
			else
			{
				mqmd.setMsgId(CMQC.MQMI_NONE);
			}
			if ((report & 64) == 64)
			{
				mqmd.setCorrelId(discardedMsg.getCorrelId());
			}
			else
			{
				mqmd.setCorrelId(discardedMsg.getMsgId());
			}
			mqmd.setBackoutCount(0);
			mqmd.setReplyToQ("");
			// The owner's connection must be a WMQConnection; its queue manager name becomes the
			// reply-to queue manager, with an empty reply-to queue.
			mqmd.setReplyToQMgr(((WMQConnection)this.owner.getConnection()).getQueueManagerName());
			mqmd.setPutApplType(28);
			mqmd.setPutApplName("MQ JMS Connection Consumer");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "generateReportMQMD(MQMD,int)", mqmd);
			}
			return mqmd;
		}

		/// <summary>
		/// Changes the message in place and returns it. The body is emptied when the masked report
		/// bits equal 16777216, and cut to at most 100 bytes when they equal 50331648. It is left
		/// whole when they equal 117440512. Any other combination records failure data and the
		/// message is sent unchanged.
		/// </summary>
		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		private WMQPoison.PoisonMessage generateReportMessage(WMQPoison.PoisonMessage origMessage, WMQDestination replyTo, int reportExcBits)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "generateReportMessage(PoisonMessage,WMQDestination,int)", new object[]
				{
					origMessage,
					replyTo,
					Integer.valueOf(reportExcBits)
				});
			}
			switch (reportExcBits)
			{
			case 16777216:
				origMessage.truncateBody(0);
				break;
			case 50331648:
				origMessage.truncateBody(100);
				break;
			case 117440512:
				break;
			default:
				{
					HashMap hashMap = this.ffstInfo();
					hashMap.put("poison message", origMessage);
					hashMap.put("replyto", replyTo);
					hashMap.put("reportExcBits", new Integer(reportExcBits));
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "generateReportMessage", "XN00S007", hashMap, ClassLiteral<JMSException>.Value);
					break;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQPoison", "generateReportMessage(PoisonMessage,WMQDestination,int)", origMessage);
			}
			return origMessage;
		}

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQPoison.java";

		private static string jmsDeadLetterStyleProperty;

		private static string V7_JMS_DEAD_LETTER_STYLE;

		private static string V6_JMS_DEAD_LETTER_STYLE;

		private string jmsDeadLetterStyle;

		private JmqiEnvironment env;

		private JmqiMQ mq;

		private JmqiSP sp;

		private Hconn hconn;

		private Hobj consumersHobj;

		private WMQConsumerOwner owner;

		private WMQDestination destination;

		private WMQPoison.DestinationAttrs destAttrs;

		private WMQPoison.QmAttrs qmAttrs;

		private bool isBrowser;

		private string subscriptionQueue;

		private const string useDefaultBOValues = "com.ibm.mq.jms.useDefaultBOValues";

		private WMQSession session;

		internal static bool assertionsDisabled;

		internal sealed class DestinationAttrs : Object
		{
			/// <summary>
			/// Reads attributes for the consumer's own destination at depth 1, which allows one
			/// further step to a base queue.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal DestinationAttrs(WMQPoison poison) : this(poison, poison.destination.getName(), poison.destination.isQueue(), poison.destination.isManagedQueue(), 1)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>()");
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>()");
				}
			}

			/// <summary>
			/// Prints "&lt;null&gt;" for absent names so the trace output stays readable.
			/// </summary>
			public override string toString()
			{
				StringBuffer stringBuffer = new StringBuffer(base.toString());
				stringBuffer.append(" BOThresh:" + this.BOThresh);
				stringBuffer.append(" BORQName:" + ((this.BORQName != null) ? this.BORQName : "<null>"));
				stringBuffer.append(" baseQName:" + ((this.baseQName != null) ? this.baseQName : "<null>"));
				return stringBuffer.ToString();
			}

			/// <summary>
			/// Inquires four attributes into two integers and 96 bytes. For a queue that is not
			/// managed, it opens the destination on its own handle; for anything else it reuses
			/// consumersHobj. Reason 2068 from the inquiry is accepted; any other failure throws.
			/// The first integer becomes BOThresh, and bytes 0–47 and 48–95 become the requeue and
			/// base queue names, trimmed so that blank names become null.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			private DestinationAttrs(WMQPoison poison, string destName, bool isQueue, bool isManagedQueue, int depth)
			{
				int num = 0;
				if (isQueue)
				{
					num = 1;
				}
				int num2 = 0;
				if (isManagedQueue)
				{
					num2 = 1;
				}
				this.outer = poison;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,boolean,int)", new object[]
					{
						destName,
						new Boolean(num != 0),
						new Boolean(num2 != 0),
						new Integer(depth)
					});
				}
				Phobj phobj = null;
				Pint compCode = poison.env.newPint();
				Pint reasonCode = poison.env.newPint();
				MQOD od;
				int options;
				Hobj hobj;
				if (num != 0 && num2 == 0)
				{
					phobj = poison.env.newPhobj();
					od = poison.computeOD(destName, null);
					// This handle is only opened to inquire; it is closed after the names are
					// decoded.
					options = 8224;
					poison.mq.MQOPEN(poison.hconn, od, options, phobj, compCode, reasonCode);
					poison.checkJmqiCallSuccess("MQOPEN", "JMSWMQ0030", destName, compCode, reasonCode, "XN00S008");
					hobj = phobj.getHobj();
				}
				else
				{
					hobj = poison.consumersHobj;
				}
				int[] array = new int[]
				{
					22,
					20,
					2019,
					2002
				};
				int[] array2 = new int[2];
				byte[] array3 = new byte[48 * 2];
				poison.mq.MQINQ(poison.hconn, hobj, array.Length, array, array2.Length, array2, array3.Length, array3, compCode, reasonCode);
				// Reason 2068 is not treated as a failure, so the values that were returned are
				// used as they are.
				if (reasonCode.x != CMQC.MQRC_NONE && reasonCode.x != 2068)
				{
					poison.checkJmqiCallSuccess("MQINQ", "JMSWMQ0030", destName, compCode, reasonCode, "XN00S009");
				}
				int num3 = array2[1];
				// When the second integer equals 7, the object is reopened with options 8225
				// instead of 8224 and the inquiry is repeated, so the following checks use the
				// second result.
				if (num3 == 7)
				{
					poison.mq.MQCLOSE(poison.hconn, phobj, 0, compCode, reasonCode);
					phobj = poison.env.newPhobj();
					MQOD od2 = poison.computeOD(destName, null);
					int options2 = 8225;
					poison.mq.MQOPEN(poison.hconn, od2, options2, phobj, compCode, reasonCode);
					poison.checkJmqiCallSuccess("MQOPEN", "JMSWMQ0030", destName, compCode, reasonCode, "XN00S008");
					hobj = phobj.getHobj();
					poison.mq.MQINQ(poison.hconn, hobj, array.Length, array, array2.Length, array2, array3.Length, array3, compCode, reasonCode);
					if (reasonCode.x != CMQC.MQRC_NONE && reasonCode.x != 2068)
					{
						poison.checkJmqiCallSuccess("MQINQ", "JMSWMQ0030", destName, compCode, reasonCode, "XN00S009");
					}
					num3 = array2[1];
				}
				// A threshold of 0 turns poison handling off in shouldMessageBeRequeued.
				this.BOThresh = array2[0];
				int ccsid = 0;
				try
				{
					ccsid = poison.hconn.getCcsid();
					this.BORQName = JmqiUtils.qmgrBytesToString(poison.env, poison.hconn, array3, 0, 48);
					this.BORQName = WMQPoison.trim(this.BORQName);
					// A destination object is created even when BORQName is null; backoutRequeue
					// checks the name, not this object.
					this.BORQDestination = new WMQDestination(1, this.BORQName, null);
					this.baseQName = JmqiUtils.qmgrBytesToString(poison.env, poison.hconn, array3, 48, 48);
					this.baseQName = WMQPoison.trim(this.baseQName);
				}
				catch (Exception ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", ex, 1);
					}
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_DESTINATION_NAME", destName);
					hashMap.put("CCSID", new Integer(ccsid));
					JMSException ex2 = (JMSException)NLSServices.createException("JMSWMQ0033", hashMap);
					ex2.setLinkedException(ex);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", ex2, 1);
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", ex2, 1);
					}
					throw ex2;
				}
				// Closes only a handle opened here. A reused consumersHobj is left open for the
				// consumer.
				if (phobj != null)
				{
					poison.mq.MQCLOSE(poison.hconn, phobj, 0, compCode, reasonCode);
					poison.checkJmqiCallSuccess("MQCLOSE", "JMSWMQ0030", destName, compCode, reasonCode, "XN00S00A");
				}
				// When the second integer equals 3 and a base name was read, the backout values
				// are taken from the base queue instead. The depth check stops this after one
				// level. With useDefaultBOValues true, the threshold is set to 0 and the base
				// queue is not queried.
				if (num3 == 3 && this.baseQName != null && depth == 1)
				{
					try
					{
						PropertyStore.register("com.ibm.mq.jms.useDefaultBOValues", false);
						if (PropertyStore.getBooleanPropertyObject("com.ibm.mq.jms.useDefaultBOValues").booleanValue())
						{
							this.BOThresh = 0;
							if (Trace.isOn)
							{
								Trace.traceData(this, "useDefaultBOValues = TRUE, using the default values of BOThresh and BORQ\nBOThresh = " + this.BOThresh + " BORQName = " + this.BORQName, null);
							}
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.data(this, "DestinationAttrs", "useDefaultBOValues = false. So querying BO values from the target queue", "attrs", this);
							}
							// The nested read runs at depth 2, so it cannot follow a further base
							// name. Only its threshold and requeue name are copied here.
							WMQPoison.DestinationAttrs destinationAttrs2 = new WMQPoison.DestinationAttrs(poison, this.baseQName, num != 0, num2 != 0, depth + 1);
							this.BORQName = destinationAttrs2.BORQName;
							this.BOThresh = destinationAttrs2.BOThresh;
							this.BORQDestination = new WMQDestination(1, this.BORQName, null);
						}
					}
					catch (JMSException ex3)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", ex3, 2);
						}
						// The linked exception must be an MQException or null. A null link, or any
						// reason other than NOT_AUTHORIZED, rethrows the original exception.
						MQException ex4 = (MQException)ex3.getLinkedException();
						if (null != ex4 && ex4.reasonCode == CMQC.MQRC_NOT_AUTHORIZED)
						{
							// Lack of authority on the base queue turns poison handling off rather
							// than failing consumer creation.
							this.BOThresh = 0;
							if (Trace.isOn)
							{
								Trace.traceWarning(this, "com.ibm.msg.client.wmq.internal.WMQPoison.DestinationAttrs", "MQRC_NOT_AUTHORIZED error returned when inquiring backout details from queue referenced by alias queue", ex3);
							}
							HashMap hashMap2 = new HashMap();
							hashMap2.put("XMSC_INSERT_COMP_CODE", ex4.getErrorCode());
							hashMap2.put("XMSC_INSERT_REASON", new Integer(ex4.getReason()));
							hashMap2.put("XMSC_INSERT_EXCEPTION", ex4);
							Log.log(this, "DestinationAttrs(String,Boolean,int)", "MQRC_NOT_AUTHORIZED error returned when inquiring backout details from queue referenced by alias queue", hashMap2);
						}
						else
						{
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", ex3, 2);
								Trace.exit(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", ex3, 2);
							}
							throw ex3;
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.data(this, "DestinationAttrs", "<init>", "attrs", this);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.DestinationAttrs", "<init>(String,boolean,int)", 3);
				}
			}

			/// <summary>
			/// Compared with the backout count in shouldMessageBeRequeued; 0 means no handling.
			/// </summary>
			internal int BOThresh;

			/// <summary>
			/// Null when no requeue queue is defined; backoutRequeue then returns
			/// MQRC_BACKOUT_THRESHOLD_REACHED.
			/// </summary>
			internal string BORQName;

			internal WMQDestination BORQDestination;

			private string baseQName;

			internal WMQPoison outer;
		}

		/// <summary>
		/// Holds the message either parsed as a provider message (wmqMsg) or in wire form as a
		/// descriptor plus byte buffers. Each accessor forces the form it needs and discards the
		/// other, so the order of calls decides which form carries edits. Example: truncateBody
		/// edits the parsed form, and the next getMQMD marshals it back into a descriptor and
		/// buffers.
		/// </summary>
		internal sealed class PoisonMessage : Object, Cloneable.__Interface
		{
			static PoisonMessage()
			{
				WMQPoison.PoisonMessage.assertionsDisabled = !ClassLiteral<WMQPoison>.Value.desiredAssertionStatus();
			}

			/// <summary>
			/// Allocates the sum of the capacities, copies each buffer from position 0 to its
			/// limit, then limits the result to the sum of the limits. Example: a buffer with
			/// capacity 10 and limit 6 plus one with capacity 8 and limit 8 gives a 14-byte message
			/// in an 18-byte buffer. The rewind also resets the position of each input buffer.
			/// </summary>
			private ByteBuffer mergeByteBuffers(ByteBuffer[] buffers)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "mergeByteBuffers(ByteBuffer [ ])", new object[]
					{
						buffers
					});
				}
				int num = 0;
				int num2 = 0;
				for (int i = 0; i < buffers.Length; i++)
				{
					buffers[i].rewind();
					num += buffers[i].capacity();
					num2 += buffers[i].limit();
				}
				ByteBuffer merged = ByteBuffer.allocate(num);
				for (int j = 0; j < buffers.Length; j++)
				{
					merged.put(buffers[j]);
				}
				merged.limit(num2);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "mergeByteBuffers(ByteBuffer [ ])", merged);
				}
				return merged;
			}

			/// <summary>
			/// Converts the parsed form into a descriptor and buffers, and does nothing when there
			/// is no parsed form. An empty JMS destination is filled from targetDestination, or
			/// from a queue named x when none was set, and the old wire form is dropped so it is
			/// marshalled again. Afterwards wmqMsg is null and the wire form holds the message.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			private void calculateMqmdAndBuffers()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "calculateMqmdAndBuffers()");
				}
				if (null != this.wmqMsg)
				{
					if (null == this.wmqMsg.getJMSDestinationAsString() || this.wmqMsg.getJMSDestinationAsString().Equals(""))
					{
						if (null == this.targetDestination)
						{
							this.targetDestination = new WMQDestination(1, "x", null);
						}
						this.wmqMsg.setJMSDestinationAsString(this.targetDestination.toURI());
						this.mqmd = null;
						this.buffers = null;
					}
					if (this.buffers == null || null == this.mqmd)
					{
						WMQSendMarshal wmqsendMarshal = WMQMarshal.newSendMarshal();
						// Marshalling needs the outer session, so it only works after
						// handlePoisonMessage has set that field.
						wmqsendMarshal.importProviderMessage(this.outer.session, this.wmqMsg, this.outer.destination);
						this.mqmd = wmqsendMarshal.exportMQMD();
						// Puts the provider message's JMS message ID into the descriptor, so the
						// marshalled copy keeps the original message ID.
						this.mqmd.setMsgId(WMQUtils.stringToId(this.wmqMsg.getJMSMessageID()));
						this.buffers = wmqsendMarshal.exportMessageBuffers();
					}
					this.wmqMsg = null;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "calculateMqmdAndBuffers()");
				}
			}

			/// <summary>
			/// Forces the wire form, copies each descriptor field into a new descriptor, and gives
			/// the clone its own byte copies of the buffers. This object's buffers are then
			/// replaced with a second copy, so neither message shares byte arrays with the other.
			/// On a JMSException it records failure data and returns null.
			/// </summary>
			public override object clone()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "clone()");
				}
				WMQPoison.PoisonMessage poisonMessage = null;
				try
				{
					this.calculateMqmdAndBuffers();
					MQMD modd = this.outer.env.newMQMD();
					modd.setAccountingToken(this.mqmd.getAccountingToken());
					modd.setApplIdentityData(this.mqmd.getApplIdentityData());
					modd.setApplOriginData(this.mqmd.getApplOriginData());
					modd.setBackoutCount(this.mqmd.getBackoutCount());
					modd.setCodedCharSetId(this.mqmd.getCodedCharSetId());
					modd.setCorrelId(this.mqmd.getCorrelId());
					modd.setEncoding(this.mqmd.getEncoding());
					modd.setExpiry(this.mqmd.getExpiry());
					modd.setFeedback(this.mqmd.getFeedback());
					modd.setFormat(this.mqmd.getFormat());
					modd.setGroupId(this.mqmd.getGroupId());
					modd.setMsgFlags(this.mqmd.getMsgFlags());
					modd.setMsgId(this.mqmd.getMsgId());
					modd.setMsgSeqNumber(this.mqmd.getMsgSeqNumber());
					modd.setMsgType(this.mqmd.getMsgType());
					modd.setOffset(this.mqmd.getOffset());
					modd.setOriginalLength(this.mqmd.getOriginalLength());
					modd.setPersistence(this.mqmd.getPersistence());
					modd.setPriority(this.mqmd.getPriority());
					modd.setPutApplName(this.mqmd.getPutApplName());
					modd.setPutApplType(this.mqmd.getPutApplType());
					modd.setPutDate(this.mqmd.getPutDate());
					modd.setPutTime(this.mqmd.getPutTime());
					modd.setReplyToQ(this.mqmd.getReplyToQ());
					modd.setReplyToQMgr(this.mqmd.getReplyToQMgr());
					modd.setReport(this.mqmd.getReport());
					modd.setUserIdentifier(this.mqmd.getUserIdentifier());
					modd.setVersion(this.mqmd.getVersion());
					ByteBuffer[] duplicate = this.duplicate(this.buffers);
					poisonMessage = new WMQPoison.PoisonMessage(this.outer, modd, duplicate);
					duplicate = this.duplicate(this.buffers);
					this.buffers = duplicate;
				}
				catch (JMSException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "clone()", ex);
					}
					HashMap hashMap = this.outer.ffstInfo();
					hashMap.put("exception", ex);
					Trace.ffst(this, "clone", "XN00S00E", hashMap, null);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "clone()", poisonMessage);
				}
				return poisonMessage;
			}

			/// <summary>
			/// Keeps the provider message as it is; the wire form is produced only when first asked
			/// for.
			/// </summary>
			internal PoisonMessage(WMQPoison poison, WMQMessage message)
			{
				this.outer = poison;
				this.wmqMsg = null;
				this.mqmd = null;
				this.buffers = null;
				this.targetDestination = null;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "<init>(WMQMessage)", new object[]
					{
						message
					});
				}
				this.wmqMsg = message;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "<init>(WMQMessage)");
				}
			}

			/// <summary>
			/// Keeps the given descriptor and buffers by reference and also tries to parse them
			/// into a provider message. Parsing needs a session: the owner session, or a temporary
			/// one created from a connection owner and closed in the finally block. Any parsing
			/// exception is traced and ignored, which leaves wmqMsg null and only the wire form
			/// available.
			/// </summary>
			internal PoisonMessage(WMQPoison poison, MQMD mqmd, ByteBuffer[] buffers)
			{
				this.outer = poison;
				this.wmqMsg = null;
				this.mqmd = null;
				this.buffers = null;
				this.targetDestination = null;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "<init>(MQMD,ByteBuffer [ ])", new object[]
					{
						mqmd,
						buffers
					});
				}
				WMQSession wmqsession = null;
				int num = 0;
				try
				{
					ByteBuffer byteBuffer = this.mergeByteBuffers(buffers);
					if (poison.owner is WMQSession)
					{
						wmqsession = (WMQSession)poison.owner;
					}
					else if (poison.owner is WMQConnection)
					{
						WMQConnection wmqconnection = (WMQConnection)poison.owner;
						wmqconnection.setIntProperty("XMSC_ACKNOWLEDGE_MODE", 1);
						wmqconnection.setBooleanProperty("XMSC_TRANSACTED", false);
						wmqsession = (WMQSession)wmqconnection.createSession(wmqconnection);
						num = 1;
					}
					else
					{
						// An owner that is neither a session nor a connection records failure
						// data; parsing then goes on with a null session.
						Trace.ffst(this, "PoisonMessage<init>", "XN00S001", poison.ffstInfo(), ClassLiteral<JMSException>.Value);
					}
					WMQReceiveMarshal wmqreceiveMarshal = WMQMarshal.newReceiveMarshal(wmqsession, byteBuffer, 0);
					wmqreceiveMarshal.importMQMDMesageBuffer(wmqsession, poison.destination, mqmd, byteBuffer, 0, byteBuffer.limit());
					this.wmqMsg = wmqreceiveMarshal.exportProviderMessage(false);
				}
				catch (Exception ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "<init>(MQMD,ByteBuffer [ ])", ex);
					}
				}
				finally
				{
					if (Trace.isOn)
					{
						Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "Constructor(MQMD,buffer)", "Ensure MQMD is copied", null);
					}
					// Assigned in the finally block, so the wire form is kept whether or not
					// parsing succeeded.
					this.mqmd = mqmd;
					this.buffers = buffers;
					if (num != 0)
					{
						Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "Constructor(MQMD,buffer)", "Closing temporary session: ", wmqsession);
						try
						{
							wmqsession.close(false);
						}
						catch (JMSException ex2)
						{
							Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "Constructor(MQMD,buffer)", "Caught exception closing tmpSession: ", ex2.getStackTrace());
						}
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "<init>(MQMD,ByteBuffer [ ])");
				}
			}

			/// <summary>
			/// Parses the wire form into a provider message if it has not been parsed yet, using
			/// the outer session, then drops the descriptor and buffers so the parsed form holds
			/// the message. Callers that change the returned message therefore change what will
			/// later be marshalled.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal WMQMessage getWMQMessage()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "getWMQMessage()");
				}
				if (null == this.wmqMsg)
				{
					ByteBuffer byteBuffer = this.mergeByteBuffers(this.buffers);
					WMQReceiveMarshal wmqreceiveMarshal = WMQMarshal.newReceiveMarshal(this.outer.session, byteBuffer, 0);
					wmqreceiveMarshal.importMQMDMesageBuffer(this.outer.session, this.outer.destination, this.mqmd, byteBuffer, 0, byteBuffer.limit());
					this.wmqMsg = wmqreceiveMarshal.exportProviderMessage(false);
				}
				this.mqmd = null;
				this.buffers = null;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "getWMQMessage()", this.wmqMsg);
				}
				return this.wmqMsg;
			}

			internal void setTargetDestination(WMQDestination targetDestination)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "setTargetDestination(WMQDestination)", "setter", targetDestination);
				}
				this.targetDestination = targetDestination;
			}

			/// <summary>
			/// Deep-copies each buffer's whole backing array and keeps the same limit. array()
			/// requires buffers backed by an accessible array.
			/// </summary>
			private ByteBuffer[] duplicate(ByteBuffer[] buffers)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "duplicate(ByteBuffer [ ])", new object[]
					{
						buffers
					});
				}
				ByteBuffer[] array = new ByteBuffer[buffers.Length];
				for (int i = 0; i < buffers.Length; i++)
				{
					ByteBuffer copy = ByteBuffer.allocate(buffers[i].capacity());
					buffers[i].rewind();
					byte[] array2 = buffers[i].array();
					byte[] array3 = new byte[array2.Length];
					System.Array.Copy(array2, 0, array3, 0, array2.Length);
					copy.put(array3);
					copy.limit(buffers[i].limit());
					array[i] = copy;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "duplicate(ByteBuffer [ ])", array);
				}
				return array;
			}

			/// <summary>
			/// Copies properties, JMS header fields and body from one message to another. The body
			/// is exported and imported using the source's JMS_IBM_Encoding and
			/// JMS_IBM_Character_Set properties.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			private void duplicate(WMQMessage msg1, WMQMessage msg2)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "duplicate(WMQMessage,WMQMessage)", new object[]
					{
						msg1,
						msg2
					});
				}
				Enumeration propertyNames = msg1.getPropertyNames();
				while (propertyNames.hasMoreElements())
				{
					string text = (string)propertyNames.nextElement();
					object objectProperty = msg1.getObjectProperty(text);
					msg2.setObjectProperty(text, objectProperty);
				}
				msg2.setJMSCorrelationID(msg1.getJMSCorrelationID());
				msg2.setJMSDeliveryMode(msg1.getJMSDeliveryMode().intValue());
				msg2.setJMSDestinationAsString(msg1.getJMSDestinationAsString());
				Long jmsexpiration = msg1.getJMSExpiration();
				if (!WMQPoison.PoisonMessage.assertionsDisabled && jmsexpiration == null)
				{
					throw new AssertionError();
				}
				msg2.setJMSExpiration(jmsexpiration.longValue());
				msg2.setJMSMessageID(msg1.getJMSMessageID());
				Integer jmspriority = msg1.getJMSPriority();
				if (!WMQPoison.PoisonMessage.assertionsDisabled && jmspriority == null)
				{
					throw new AssertionError();
				}
				msg2.setJMSPriority(jmspriority.intValue());
				Boolean jmsredelivered = msg1.getJMSRedelivered();
				if (!WMQPoison.PoisonMessage.assertionsDisabled && jmsredelivered == null)
				{
					throw new AssertionError();
				}
				msg2.setJMSRedelivered(jmsredelivered.booleanValue());
				msg2.setJMSReplyToAsString(msg1.getJMSReplyToAsString());
				Long jmstimestamp = msg1.getJMSTimestamp();
				if (!WMQPoison.PoisonMessage.assertionsDisabled && jmstimestamp == null)
				{
					throw new AssertionError();
				}
				msg2.setJMSTimestamp(jmstimestamp.longValue());
				msg2.setJMSType(msg1.getJMSType());
				int intProperty = msg1.getIntProperty("JMS_IBM_Encoding");
				string stringProperty = msg1.getStringProperty("JMS_IBM_Character_Set");
				byte[] bodyData = msg1._exportBody(intProperty, stringProperty);
				msg2._importBody(bodyData, 0, -1, intProperty, stringProperty);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "duplicate(WMQMessage,WMQMessage)");
				}
			}

			/// <summary>
			/// Replaces only the descriptor and leaves the buffers alone. sendReport uses this to
			/// put the report descriptor in front of the original body.
			/// </summary>
			internal void setMQMD(MQMD mqmd)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "setMQMD(MQMD)", "setter", mqmd);
				}
				this.mqmd = mqmd;
			}

			/// <summary>
			/// Marshals the parsed form first if it is still present, so the descriptor returned
			/// matches its current content.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal MQMD getMQMD()
			{
				this.calculateMqmdAndBuffers();
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "getMQMD()", "getter", this.mqmd);
				}
				return this.mqmd;
			}

			/// <summary>
			/// Forces the wire form, as getMQMD does; the returned array is the live one, not a
			/// copy.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal ByteBuffer[] getByteBuffers()
			{
				this.calculateMqmdAndBuffers();
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "getByteBuffers()", "getter", this.buffers);
				}
				return this.buffers;
			}

			/// <summary>
			/// Forces the wire form and reads the report field from the descriptor.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal int getReport()
			{
				this.calculateMqmdAndBuffers();
				int report = this.mqmd.getReport();
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "getReport()", "getter", new Integer(report));
				}
				return report;
			}

			/// <summary>
			/// Works on the parsed form. 0 clears the body; any other length keeps the first
			/// newLength bytes of the exported body when the body is longer. Example: a 250-byte
			/// body cut to 100 keeps bytes 0–99, and an 80-byte body is left unchanged. The length
			/// is counted in exported bytes, not in characters.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal void truncateBody(int newLength)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "truncateBody(int)", new object[]
					{
						Integer.valueOf(newLength)
					});
				}
				this.getWMQMessage();
				if (newLength == 0)
				{
					this.wmqMsg.clearBody();
					// Drops any wire form left over so the cleared body is what gets marshalled
					// next.
					this.mqmd = null;
					this.buffers = null;
				}
				else
				{
					int intProperty = this.wmqMsg.getIntProperty("JMS_IBM_Encoding");
					string stringProperty = this.wmqMsg.getStringProperty("JMS_IBM_Character_Set");
					byte[] array = this.wmqMsg._exportBody(intProperty, stringProperty);
					if (array.Length > newLength)
					{
						byte[] array2 = new byte[newLength];
						System.Array.Copy(array, 0, array2, 0, newLength);
						this.wmqMsg.clearBody();
						this.wmqMsg._importBody(array2, 0, -1, intProperty, stringProperty);
					}
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "truncateBody(int)");
				}
			}

			/// <summary>
			/// Forces the wire form, sets the descriptor format to the 8-character dead-letter
			/// value, writes the header in the descriptor's encoding and character set, and puts
			/// the header buffer in front of the body buffers. If no codepage exists for that
			/// character set, both the descriptor and the header use 1208 instead. The header
			/// itself keeps the format and character set copied in computeDLH, so it still
			/// describes the original body.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException",
				"com.ibm.mq.jmqi.JmqiException"
			})]
			internal void chainInDLH(MQDLH mqdlh)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "chainInDLH(MQDLH)", new object[]
					{
						mqdlh
					});
				}
				this.calculateMqmdAndBuffers();
				this.mqmd.setFormat("MQDEAD  ");
				int num = ((this.mqmd.getEncoding() & 15) == 2) ? 1 : 0;
				int codedCharSetId = this.mqmd.getCodedCharSetId();
				JmqiCodepage jmqiCodepage = JmqiCodepage.getJmqiCodepage(this.outer.env, codedCharSetId);
				if (null == jmqiCodepage)
				{
					int num2 = 1208;
					Trace.data(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "chainInDLH(MQDLH)", "Unable to encode Dead Letter Header in requested CCSID: " + codedCharSetId + " , defaulting to CCSID: " + num2);
					this.mqmd.setCodedCharSetId(num2);
					jmqiCodepage = JmqiCodepage.getJmqiCodepage(this.outer.env, num2);
				}
				// The header buffer is exactly the size reported by MQDLH.getSize, so the body
				// buffers follow straight after it.
				int size = MQDLH.getSize(this.outer.env, 1, 0);
				byte[] b = new byte[size];
				mqdlh.writeToBuffer(b, 0, 0, num != 0, jmqiCodepage, this.outer.mq);
				ByteBuffer byteBuffer = ByteBuffer.allocate(size);
				byteBuffer.put(b);
				ByteBuffer[] array = new ByteBuffer[this.buffers.Length + 1];
				System.Array.Copy(this.buffers, 0, array, 1, this.buffers.Length);
				array[0] = byteBuffer;
				this.buffers = array;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "chainInDLH(MQDLH)");
				}
			}

			/// <summary>
			/// Forces the parsed form. A BytesMessage is left as it is; any other type is copied
			/// into a new WMQBytesMessage, which replaces it, so later marshalling produces a bytes
			/// message.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal void convertToBytesMessage()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "convertToBytesMessage()");
				}
				this.getWMQMessage();
				if (this.wmqMsg is WMQBytesMessage)
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "convertToBytesMessage()", 1);
					}
				}
				else
				{
					WMQBytesMessage wmqbytesMessage = new WMQBytesMessage();
					this.duplicate(this.wmqMsg, wmqbytesMessage);
					this.wmqMsg = wmqbytesMessage;
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.PoisonMessage", "convertToBytesMessage()", 2);
					}
				}
			}

			/// <summary>
			/// Any exception while building the text gives "Unknown" appended, so tracing a message
			/// cannot throw.
			/// </summary>
			public override string toString()
			{
				StringBuffer stringBuffer = new StringBuffer();
				try
				{
					stringBuffer.append(base.toString());
					stringBuffer.append(" mqmd=" + ((this.mqmd != null) ? this.mqmd.toString() : "<null>"));
					stringBuffer.append(" buffers=" + ((this.buffers != null) ? Arrays.asList(buffers).ToString() : "<null>"));
					stringBuffer.append(" wmqMsg=" + ((this.wmqMsg != null) ? this.wmqMsg.toString() : "<null>"));
					stringBuffer.append(" targetDestination=" + ((this.targetDestination != null) ? this.targetDestination.toURI() : "<null>"));
				}
				catch (Exception)
				{
					stringBuffer.append("Unknown");
				}
				return stringBuffer.ToString();
			}

			/// <summary>
			/// Null while the wire form holds the message; deadletter reads it to decide whether a
			/// V7 conversion applies.
			/// </summary>
			internal WMQMessage wmqMsg;

			private MQMD mqmd;

			private ByteBuffer[] buffers;

			private WMQDestination targetDestination;

			internal WMQPoison outer;

			internal static bool assertionsDisabled;
		}

		/// <summary>
		/// Holds the queue manager's dead-letter queue name, which is null when the queue manager
		/// reports none.
		/// </summary>
		internal sealed class QmAttrs : Object
		{
			public override string toString()
			{
				StringBuffer stringBuffer = new StringBuffer(base.toString());
				stringBuffer.append(" deadLetterQ:" + ((this.deadLetterQ != null) ? this.deadLetterQ : "<null>"));
				return stringBuffer.ToString();
			}

			/// <summary>
			/// Opens the queue manager object (type 5), inquires one character attribute into 48
			/// bytes, decodes it with the connection's character set and trims it. It then closes
			/// the object. A failed decode throws JMSWMQ0034 carrying the CCSID. Open, inquiry and
			/// close failures throw through checkJmqiCallSuccess with no destination name.
			/// </summary>
			[ThrowsAttribute(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal QmAttrs(WMQPoison poison)
			{
				this.outer = poison;
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.QmAttrs", "<init>()");
				}
				Phobj phobj = poison.env.newPhobj();
				MQOD od = poison.env.newMQOD();
				od.setObjectType(5);
				Pint compCode = poison.env.newPint();
				Pint reasonCode = poison.env.newPint();
				int options = 8224;
				poison.mq.MQOPEN(poison.hconn, od, options, phobj, compCode, reasonCode);
				poison.checkJmqiCallSuccess("MQOPEN", "JMSWMQ0031", null, compCode, reasonCode, "XN00S00B");
				int[] array = new int[]
				{
					2006
				};
				byte[] array2 = new byte[48];
				poison.mq.MQINQ(poison.hconn, phobj.getHobj(), array.Length, array, 0, null, array2.Length, array2, compCode, reasonCode);
				poison.checkJmqiCallSuccess("MQINQ", "JMSWMQ0031", null, compCode, reasonCode, "XN00S00C");
				int ccsid = 0;
				try
				{
					ccsid = poison.hconn.getCcsid();
					this.deadLetterQ = JmqiUtils.qmgrBytesToString(poison.env, poison.hconn, array2, 0, 48);
					this.deadLetterQ = WMQPoison.trim(this.deadLetterQ);
					// A destination object is created even when the name is null; deadletter
					// checks deadLetterQ itself before using it.
					this.deadLetterQDestination = new WMQDestination(1, this.deadLetterQ, null);
				}
				catch (Exception ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.internal.QmAttrs", "<init>()", ex);
					}
					HashMap hashMap = new HashMap();
					hashMap.put("CCSID", new Integer(ccsid));
					JMSException ex2 = (JMSException)NLSServices.createException("JMSWMQ0034", hashMap);
					ex2.setLinkedException(ex);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.internal.QmAttrs", "<init>()", ex2);
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.QmAttrs", "<init>()", ex2, 1);
					}
					throw ex2;
				}
				poison.mq.MQCLOSE(poison.hconn, phobj, 0, compCode, reasonCode);
				poison.checkJmqiCallSuccess("MQCLOSE", "JMSWMQ0031", null, compCode, reasonCode, "XN00S00D");
				if (Trace.isOn)
				{
					Trace.data(this, "QmAttrs", "<init>", "attrs", this);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.QmAttrs", "<init>()", 2);
				}
			}

			internal string deadLetterQ;

			internal WMQDestination deadLetterQDestination;

			internal WMQPoison outer;
		}
	}
}
