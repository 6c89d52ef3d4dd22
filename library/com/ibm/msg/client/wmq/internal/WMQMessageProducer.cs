/*
 * Implements the provider-side message producer for MQ destinations. The outer object holds the
 * session's connection handle, JMQI environment and one shared pair of completion and reason code
 * holders, and hands each send and close to a nested shadow object. The constructor picks the
 * shadow by whether a destination was supplied: an identified shadow opens the destination once in
 * initialise and puts to that handle, while an unidentified one builds an object descriptor on
 * every send and uses a single put1 call. Each send marshals the message, computes the put
 * options, puts, and then notifies the session, in that order. Failed JMQI calls become a
 * JMSException through checkJmqiCallSuccess, which also drives the connection's exception listener
 * when the connection is broken.
 */
using System.Runtime.CompilerServices;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.system.zrfp;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.common.@internal.messages;
using ikvm.@internal;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.nio;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.@internal
{
	/// <summary>
	/// Holds the state the shadows share (session, env, hconn, mq, mqSPI, cc, rc). Of the instance
	/// fields, only isClosed and session are not marked NonSerialized.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.provider.ProviderMessageProducer"
	})]
	[System.Serializable]
	public class WMQMessageProducer : WMQPropertyContext, Serializable.__Interface, ProviderMessageProducer, JmsPropertyContext, JmsReadablePropertyContext, Map
	{
		// Checks the producer's shared cc and rc holders, so it must be called straight after the
		// JMQI call that wrote outer.cc and outer.rc. Any JMQI call made in between through the
		// same holders would overwrite the result being checked.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			163, 132, 103, 223, 3, 117, 103, 178
		})]
		private void checkJmqiCallSuccess(string methodName, WMQDestination dest, string traceLabel)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "checkJmqiCallSuccess(String,WMQDestination,String)", new object[]
				{
					methodName,
					dest,
					traceLabel
				});
			}
			checkJmqiCallSuccess(methodName, dest, traceLabel, cc, rc);
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "checkJmqiCallSuccess(String,WMQDestination,String)");
			}
		}

		// Treats the call as failed when the reason is not MQRC_NONE or the completion code is not
		// MQCC_OK. In that case it always throws a JMSException that uses methodName as the
		// message id. It returns normally only on success.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			163, 156, 103, 255, 13, 69, 117, 117, 102, 109,
			114, 110, 110, 114, 146, 110, 127, 1, 183, 102,
			114, 124, 103, 177, 135, 103, 178
		})]
		private void checkJmqiCallSuccess(string methodName, WMQDestination dest, string traceLabel, Pint cc, Pint rc)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "checkJmqiCallSuccess(String,WMQDestination,String,Pint,Pint)", new object[]
				{
					methodName,
					dest,
					traceLabel,
					cc,
					rc
				});
			}
			if (rc.x != com.ibm.mq.constants.CMQC.MQRC_NONE || cc.x != com.ibm.mq.constants.CMQC.MQCC_OK)
			{
				// For reason and completion pairs that Reason classes as impossible, an FFST
				// record is written first. The exception below is still built and thrown
				// afterwards.
				if (Reason.isImpossibleReason(rc.x, cc.x))
				{
					HashMap hashMap = new HashMap();
					hashMap.put("messageid", methodName);
					hashMap.put("destination name", dest.getName());
					hashMap.put("reason", rc);
					hashMap.put("compcode", cc);
					hashMap.put("hconn", this.hconn);
					Trace.ffst(this, "checkJmqiCallSuccess", traceLabel, hashMap, ClassLiteral<JMSException>.Value);
				}
				// A broken connection is also passed to the connection's exception listener as a
				// JMSWMQ1107 exception, whatever the caller then does with the exception thrown
				// here.
				if (Reason.isConnectionBroken(rc.x))
				{
					JMSException driveException = Reason.createException("JMSWMQ1107", null, rc.x, cc.x, this.env);
					((WMQConnection)this.session.getConnection()).driveExceptionListener(driveException, true);
				}
				// The XMSC_DESTINATION_NAME insert lets the message text for methodName name the
				// destination.
				HashMap hashMap2 = new HashMap();
				hashMap2.put("XMSC_DESTINATION_NAME", dest.getName());
				JMSException ex = Reason.createException(methodName, hashMap2, rc.x, cc.x, this.env);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "checkJmqiCallSuccess(String,WMQDestination,String,Pint,Pint)", ex);
				}
				throw ex;
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "checkJmqiCallSuccess(String,WMQDestination,String,Pint,Pint)");
			}
		}

		// Reports a null required object through an FFST tagged XN005001 that names the method and
		// the object. It does nothing for non-null input.
		[LineNumberTable(new byte[]
		{
			163, 243, 99, 102, 109, 109, 113, 152
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void ensureNonNull(string methodName, string objName, object obj)
		{
			if (obj == null)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("methodName", methodName);
				hashMap.put("object", objName);
				hashMap.put("message", "Object is null");
				Trace.ffst(this, "ensureNonNull(String,String,Object)", "XN005001", hashMap, ClassLiteral<JMSException>.Value);
			}
		}

		// Registers with WMQFFSTInfo first, then reads env, hconn and mq from the session and
		// checks each with ensureNonNull. cc and rc are created once and reused by every later
		// JMQI call of this producer and its shadow that writes outer.cc and outer.rc. The shadow
		// comes last because its initialise reads outer.env, hconn, mqSPI, cc and rc. An open
		// failure there propagates out of the constructor.
		[LineNumberTable(new byte[]
		{
			163, 85, 233, 23, 231, 70, 167, 231,
			73, 167, 231, 72, 231, 77, 103, 255,
			3, 70, 134, 103, 150, 108, 150, 108,
			150, 108, 113, 150, 113, 145, 141, 139,
			103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal WMQMessageProducer(WMQSession sess, WMQDestination dest, JmsPropertyContext propertyContext) : base(propertyContext)
		{
			this.cc = null;
			this.hconn = null;
			this.isClosed = false;
			this.rc = null;
			this.session = null;
			this.shadow = null;
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "<init>(WMQSession,WMQDestination,JmsPropertyContext)", new object[]
				{
					sess,
					dest,
					propertyContext
				});
			}
			WMQFFSTInfo.addProducer(this);
			this.session = sess;
			this.ensureNonNull("ctor", "Producer's session", this.session);
			this.env = sess.getJmqiEnvironment();
			this.ensureNonNull("ctor", "Session's JmqiEnvironment", this.env);
			this.hconn = sess.getHconn();
			this.ensureNonNull("ctor", "Session's Hconn", this.hconn);
			this.mq = sess.getJmqiMQ();
			// mqSPI is the same object as mq, seen through JmqiSP, which supplies spiOpen and the
			// jmqiPut family the shadows use.
			this.mqSPI = (JmqiSP)this.mq;
			this.ensureNonNull("ctor", "Session's JmqiMQ", this.mq);
			this.cc = this.env.newPint();
			this.rc = this.env.newPint();
			this.shadow = this.getShadowInstance(dest);
			this.shadow.initialise();
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "<init>(WMQSession,WMQDestination,JmsPropertyContext)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 0, 103, 187
		})]
		protected internal virtual WMQSession getSession()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "getSession()", "getter", this.session);
			}
			return this.session;
		}

		// Casts the provider types to their MQ implementations and leaves destination handling to
		// the shadow. A null destAtSendCall makes an identified shadow use the destination it
		// opened.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			164, 35, 103, 222, 151, 103, 178
		})]
		public virtual void send(ProviderDestination destAtSendCall, ProviderMessage message)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "send(ProviderDestination,ProviderMessage)", new object[]
				{
					destAtSendCall,
					message
				});
			}
			this.shadow.send((WMQDestination)destAtSendCall, (WMQMessage)message);
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "send(ProviderDestination,ProviderMessage)");
			}
		}

		// A second call returns early without touching the shadow. isClosed is set only after
		// shadow.close returns, so if that close throws, the producer stays open and a later close
		// tries again. The finally block runs on every path, including the early return, so
		// WMQFFSTInfo.removeProducer is called each time close is called.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			158, 129, 162, 103, 255, 0, 70, 104,
			103, 145, 103, 247, 74, 103, 208, 102,
			229, 58, 103, 208, 102, 225, 54, 107,
			171, 103, 208, 102, 227, 58, 226, 70,
			130, 103, 145
		})]
		public virtual void close(bool closingFromSession)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "close(boolean)", new object[]
				{
					Boolean.valueOf(closingFromSession)
				});
			}
			try
			{
				if (this.isClosed)
				{
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.data(this, "close()", "Producer already closed. Early return.", null);
					}
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "close(boolean)", 1);
					}
					return;
				}
				this.shadow.close();
				this.isClosed = true;
			}
			finally
			{
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "close(boolean)");
				}
				WMQFFSTInfo.removeProducer(this);
			}
			isOn = Trace.isOn;
			if (isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "close(boolean)", 2);
			}
		}

		// A null destination means the destination arrives with each send and nothing is opened.
		// Otherwise the destination is fixed and opened once, in initialise.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 18, 130, 136, 99, 104, 130, 136
		})]
		private WMQMessageProducer.ProducerShadow getShadowInstance(WMQDestination dest)
		{
			WMQMessageProducer.ProducerShadow result;
			if (dest == null)
			{
				result = new WMQMessageProducer.SpiUnidentifiedProducerShadow(this, dest);
			}
			else
			{
				result = new WMQMessageProducer.SpiIdentifiedProducerShadow(this, dest);
			}
			return result;
		}

		// Builds a diagnostic table. The session is shown as its class name plus its hex hash code
		// rather than through its own toString.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 54, 102, 113, 104, 112, 130, 159,
			39, 113, 150
		})]
		public override string toString()
		{
			TableBuilder tableBuilder = new TableBuilder();
			tableBuilder.append("Instance", base.toString());
			if (this.session == null)
			{
				tableBuilder.append("Parent Session", "<null>");
			}
			else
			{
				tableBuilder.append("Parent Session", new StringBuilder().append(session.getClass().getName()).append('@').append(Integer.toHexString(session.hashCode())).toString());
			}
			tableBuilder.append("shadow", this.shadow);
			tableBuilder.append("isClosed", Boolean.valueOf(this.isClosed));
			return tableBuilder.toString();
		}

		// Returns true only for -1. Any other priority, such as 4, returns false.
		[LineNumberTable(new byte[]
		{
			164, 75, 103, 223, 0, 100, 103, 183,
			226, 69, 103, 183
		})]
		public virtual bool providerPriorityValidate(int priority)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "providerPriorityValidate(int)", new object[]
				{
					Integer.valueOf(priority)
				});
			}
			bool flag = -1 == priority;
			bool result;
			if (flag)
			{
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "providerPriorityValidate(int)", Boolean.valueOf(true), 1);
				}
				result = true;
			}
			else
			{
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "providerPriorityValidate(int)", Boolean.valueOf(false), 2);
				}
				result = false;
			}
			return result;
		}

		// Returns true only for -2. Any other time-to-live, including 0 or -1, returns false.
		[LineNumberTable(new byte[]
		{
			164, 104, 103, 191, 0, 102, 103, 183,
			130, 103, 183
		})]
		public virtual bool providerTimeToLiveValidate(long timeToLive)
		{
			bool isOn = Trace.isOn;
			if (isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "providerTimeToLiveValidate(long)", new object[]
				{
					Long.valueOf(timeToLive)
				});
			}
			bool flag = -2L == timeToLive;
			bool result;
			if (flag)
			{
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "providerTimeToLiveValidate(long)", Boolean.valueOf(true), 1);
				}
				result = true;
			}
			else
			{
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.WMQMessageProducer", "providerTimeToLiveValidate(long)", Boolean.valueOf(false), 2);
				}
				result = false;
			}
			return result;
		}

		// Writes the source identifier to trace when the class is first initialised, if tracing is
		// on.
		[LineNumberTable(new byte[]
		{
			159, 125, 133, 103, 187
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		static WMQMessageProducer()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.internal.WMQMessageProducer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQMessageProducer.java");
			}
		}

		// Completion-code holder written by the JMQI calls that pass outer.cc and read by the
		// three-argument checkJmqiCallSuccess. rc is its reason-code partner.
		[System.NonSerialized]
		private Pint cc;

		[System.NonSerialized]
		private JmqiEnvironment env;

		[System.NonSerialized]
		private Hconn hconn;

		// Guards close so the shadow is closed at most once. It is set only after a shadow close
		// that did not throw.
		private bool isClosed;

		[System.NonSerialized]
		private JmqiMQ mq;

		[System.NonSerialized]
		private JmqiSP mqSPI;

		[System.NonSerialized]
		private Pint rc;

		private WMQSession session;

		// Chosen once in the constructor by getShadowInstance and never replaced.
		[System.NonSerialized]
		private WMQMessageProducer.ProducerShadow shadow;

		private const long serialVersionUID = 2752307110812311630L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-L82, 5724-L26         (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) com.ibm.msg.client.wmq/src/com/ibm/msg/client/wmq/internal/WMQMessageProducer.java, jmscc.wmq, k000 1.92 09/05/28 16:07:17";

		// Per-producer send strategy. It keeps the destination, the cached put options and the
		// marshal across sends. Subclasses decide how the destination is opened, put to and
		// closed, through initialise, sendInternal and close.
		[SourceFile("WMQMessageProducer.java")]
		internal abstract class ProducerShadow : Object
		{
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal abstract void sendInternal(MQMD md, ByteBuffer[] messageData, Triplet[] triplets);

			/// <summary>
			/// Maps the destination's mdMessageContext property to an option bit: 1 gives 1024, 2
			/// gives 2048, and any other value gives 0. The same result is OR-ed into both the open
			/// options in initialise and the put options in computePMO, so the two agree.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				160, 251, 103, 176, 98, 113, 132, 102,
				98, 132, 102, 162, 130, 103, 182
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal virtual int computeMessageContextOptions()
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "computeMessageContextOptions()");
				}
				int intProperty = this.destination.getIntProperty("mdMessageContext");
				int num;
				if (intProperty == 1)
				{
					num = 1024;
				}
				else if (intProperty == 2)
				{
					num = 2048;
				}
				else
				{
					num = 0;
				}
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "computeMessageContextOptions()", Integer.valueOf(num));
				}
				return num;
			}

			[LineNumberTable(new byte[]
			{
				85, 103, 250, 70, 104, 246, 72, 177,
				226, 76, 114, 103, 145, 100, 130, 103,
				145, 228, 76, 145, 182, 103, 145, 104,
				165, 103, 145, 104, 226, 69, 109, 103,
				145, 100, 162, 103, 145, 228, 78, 145,
				100, 103, 145, 104, 130, 103, 145, 232,
				70, 103, 164, 103, 214, 172, 236, 83,
				98, 147, 173, 98, 162, 130, 162, 130,
				108, 99, 101, 130, 133, 236, 73, 141,
				109, 108, 100, 103, 145, 108, 104, 236,
				72, 231, 70, 141, 110, 204, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal virtual void computePMO(WMQMessage msg)
			{
				// The destination-level options (syncpoint, response type, fail-if-quiesce,
				// context) are rebuilt only when destination differs from lastUsedDestination, so
				// repeated sends to one destination reuse them. The per-message bits (64 and
				// retain) are applied on every call on top of whatever pmo already holds. send
				// must set destination before this runs.
				bool flag = true;
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "computePMO(WMQMessage)", new object[]
					{
						msg
					});
				}
				if (this.pmo == null)
				{
					this.pmo = this.outer.env.newMQPMO();
				}
				// For example, a transacted session with putAsyncAllowed 1, failIfQuiesce 1 and
				// mdMessageContext 0 gives 2 | 65536 | 8192 = 73730.
				if (this.destination != this.lastUsedDestination)
				{
					int num = 0;
					// Bit 2 is used for transacted sessions and bit 4 otherwise. informSession
					// later reads bit 2 back to tell the session whether the put was under
					// syncpoint.
					if (this.outer.session.getTransacted())
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Put under syncpoint = true", null);
						}
						num |= 2;
					}
					else
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Put under syncpoint = false", null);
						}
						num |= 4;
					}
					int intProperty = this.destination.getIntProperty("putAsyncAllowed");
					// Values other than 0 and 1 add no response bit, leaving the choice to the
					// queue or topic definition. informSession then falls back to
					// defaultPutResponseType.
					switch (intProperty)
					{
					case 0:
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Sync or Async put = MQPMO_SYNC_RESPONSE", null);
						}
						num |= 131072;
						break;
					case 1:
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Sync or Async put = MQPMO_ASYNC_RESPONSE", null);
						}
						num |= 65536;
						break;
					default:
						if (this.destination.isTopic())
						{
							isOn = Trace.isOn;
							if (isOn)
							{
								Trace.data(this, "computePMO()", "Sync or Async put = MQPMO_RESPONSE_AS_TOPIC_DEF", null);
							}
							num |= 0;
						}
						else
						{
							isOn = Trace.isOn;
							if (isOn)
							{
								Trace.data(this, "computePMO()", "Sync or Async put = MQPMO_RESPONSE_AS_Q_DEF", null);
							}
							num |= 0;
						}
						break;
					}
					int intProperty2 = this.destination.getIntProperty("failIfQuiesce");
					if (intProperty2 == 1)
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Put fail-if-quiesce = yes", null);
						}
						num |= 8192;
					}
					else
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Put fail-if-quiesce = no", null);
						}
						num &= -8193;
					}
					int num2 = this.computeMessageContextOptions();
					num |= num2;
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.data(this, "computePMO()", "PMO options", Integer.valueOf(num));
					}
					this.pmo.setOptions(num);
					this.lastUsedDestination = this.destination;
				}
				// Bit 64 is cleared only when mdWriteEnabled is true and the message already
				// carries JMS_IBM_MQMD_MsgId. In every other case it is set. Because it is
				// re-applied on each call, the previous message's choice never carries over.
				bool flag6 = this.destination.getBooleanProperty("mdWriteEnabled") == flag;
				int num3;
				if (flag6)
				{
					if (((WMQMessageProps)msg).propertyExists("JMS_IBM_MQMD_MsgId"))
					{
						num3 = 0;
					}
					else
					{
						num3 = 1;
					}
				}
				else
				{
					num3 = 1;
				}
				int num4 = this.pmo.getOptions();
				if (num3 != 0)
				{
					num4 |= 64;
				}
				else
				{
					num4 &= -65;
				}
				this.pmo.setOptions(num4);
				// Retained publications add 2097152 for this put only. Resetting
				// lastUsedDestination to null forces the next call to rebuild the base options,
				// which drops the retain bit.
				if (this.destination.isTopic() && ((WMQMessageProps)msg).propertyExists("JMS_IBM_Retain"))
				{
					int intProperty3 = ((WMQMessageProps)msg).getIntProperty("JMS_IBM_Retain");
					if (intProperty3 == 1)
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "computePMO()", "Retained publication: using MQPMO_RETAIN", null);
						}
						num4 = this.pmo.getOptions();
						num4 |= 2097152;
						this.pmo.setOptions(num4);
						this.lastUsedDestination = null;
					}
				}
				// Messages from the WMQSendMarshalMH marshal are put with triplets, and the PMO is
				// raised to at least version 3 for them. The version is never lowered here.
				if (this.sendMarshal is WMQSendMarshalMH)
				{
					if (this.pmo.getVersion() < 3)
					{
						this.pmo.setVersion(3);
					}
				}
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "computePMO(WMQMessage)");
				}
			}

			/// <summary>
			/// Reports the last put to the session as sync or async, and whether it was under
			/// syncpoint. It reads the options computePMO left in pmo, so it must follow the put.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				161, 25, 103, 208, 140, 103, 214, 167,
				98, 142, 102, 98, 142, 102, 98, 229,
				69, 105, 102, 226, 72, 230, 70, 178,
				103, 191, 1, 103, 146
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal virtual void informSession()
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "informSession()");
				}
				int options = this.pmo.getOptions();
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.data(this, "informSession()", "PMO options read", Integer.valueOf(options));
				}
				int num = ((options & 2) == 2) ? 1 : 0;
				WMQConsumerOwner.Operation operation = null;
				if ((options & 131072) == 131072)
				{
					operation = WMQConsumerOwner.Operation.SYNCPUT;
				}
				else
				{
					if ((options & 65536) == 65536)
					{
						operation = WMQConsumerOwner.Operation.ASYNCPUT;
					}
					else
					{
						// This test holds for any options value, so this branch runs whenever
						// neither response bit is set. The choice then rests on
						// defaultPutResponseType from the open: 1 gives SYNCPUT, anything else
						// gives ASYNCPUT. An unidentified shadow keeps -1 and so always reports
						// ASYNCPUT here.
						if ((options & 0) == 0)
						{
							if (this.defaultPutResponseType == 1)
							{
								operation = WMQConsumerOwner.Operation.SYNCPUT;
							}
							else
							{
								operation = WMQConsumerOwner.Operation.ASYNCPUT;
							}
						}
					}
				}
				this.outer.session.operationPerformed(operation, num != 0);
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.data(this, "informSession()", (operation == WMQConsumerOwner.Operation.SYNCPUT) ? "Heuristic says last put was sync" : "Heuristic says last put was Async", null);
				}
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "informSession()");
				}
			}

			/// <summary>
			/// Fills mqod from the current destination. Queues get object type 1 plus the name and
			/// queue manager. Topics get version 4, type 8 and an object string with a 10240-byte
			/// buffer. Any other destination type is reported as an FFST tagged XN005007.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				161, 194, 103, 208, 113, 108, 204, 109,
				103, 155, 108, 118, 123, 101, 112, 103,
				155, 108, 172, 123, 213, 145, 109, 140,
				162, 102, 113, 113, 114, 182, 103, 146
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal virtual void updateMQOD()
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "updateMQOD()");
				}
				// A non-empty queue manager property is applied first, for any destination type.
				// For queues it is then set again from the same property, without the emptiness
				// check.
				string stringProperty = this.destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				if (stringProperty != null && stringProperty.Length > 0)
				{
					this.mqod.setObjectQMgrName(stringProperty);
				}
				if (this.destination.isQueue())
				{
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.data(this, "updateMQOD()", "Messaging style for this send: Point-to-point", this.destination.toURI());
					}
					this.mqod.setObjectType(1);
					this.mqod.setObjectName(this.destination.getName());
					this.mqod.setObjectQMgrName(this.destination.getStringProperty("XMSC_WMQ_QUEUE_MANAGER"));
				}
				else
				{
					if (this.destination.isTopic())
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.data(this, "updateMQOD()", "Messaging style for this send: Publish/Subscribe", this.destination.toURI());
						}
						this.mqod.setVersion(4);
						this.mqod.setObjectType(8);
						this.mqod.getObjectString().setVsString(this.destination.getName());
						this.mqod.getObjectString().setVsBufSize(10240);
						// The object name is set to the configured broker publication queue only
						// when that name differs from SYSTEM.BROKER.DEFAULT.STREAM. Otherwise it
						// is left as the descriptor had it.
						string stringProperty2 = this.outer.getStringProperty("XMSC_WMQ_BROKER_PUBQ");
						if (!stringProperty2.Equals("SYSTEM.BROKER.DEFAULT.STREAM"))
						{
							this.mqod.setObjectName(stringProperty2);
						}
					}
					else
					{
						HashMap hashMap = new HashMap();
						hashMap.put("methodName", "updateMQOD()");
						hashMap.put("message", "destination type is unexpected");
						hashMap.put("destination", this.destination);
						Trace.ffst(this, "updateMQOD()", "XN005007", hashMap, ClassLiteral<JMSException>.Value);
					}
				}
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "updateMQOD()");
				}
			}

			/// <summary>
			/// defaultPutResponseType starts at -1 and is replaced only by an identified shadow's
			/// initialise. pmo and sendMarshal are created on first use, and mqod is created by the
			/// subclass before updateMQOD runs.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				47, 175, 231, 70, 167, 167, 199, 167
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ProducerShadow(WMQMessageProducer outer)
			{
				this.outer = outer;
				this.destination = null;
				this.lastUsedDestination = null;
				this.mqod = null;
				this.pmo = null;
				this.sendMarshal = null;
				this.defaultPutResponseType = -1;
			}

			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal abstract void close();

			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal abstract void initialise();

			/// <summary>
			/// Runs the send pipeline: settle the destination, tag topic messages with the
			/// connection id, marshal, compute put options, put, then notify the session and the
			/// marshal. computePMO needs the destination and the marshal type, and informSession
			/// needs the options of the put just done, so the order matters.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				161, 104, 103, 222, 168, 108, 102, 114,
				109, 118, 226, 69, 167, 205, 118, 118,
				214, 104, 215, 189, 108, 182, 172, 99,
				109, 109, 233, 69, 167, 170, 230, 69,
				140, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal virtual void send(WMQDestination dest, WMQMessage msg)
			{
				bool flag = Trace.isOn;
				if (flag)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "send(WMQDestination,WMQMessage)", new object[]
					{
						dest,
						msg
					});
				}
				// An identified shadow accepts a null dest or its own destination; any other
				// destination is reported as an FFST tagged XN005006. An unidentified shadow takes
				// whatever dest is passed, replacing its destination on each send.
				if (this.identified)
				{
					if (dest != null && this.destination != dest)
					{
						HashMap hashMap = new HashMap();
						hashMap.put("destination at instantiation time", this.destination);
						hashMap.put("destination at send call", dest);
						Trace.ffst(this, "send(WMQDestination,WMQMessage)", "XN005006", hashMap, ClassLiteral<JMSException>.Value);
					}
				}
				else
				{
					this.destination = dest;
				}
				// Topic messages get the connection id, taken from the connection's hconn, as the
				// JMS_IBM_ConnectionID property.
				if (this.destination.isTopic())
				{
					WMQConnection wmqconnection = (WMQConnection)this.outer.session.getConnection();
					this.outer.ensureNonNull("send", "producer's connection", wmqconnection);
					((WMQMessageProps)msg).setStringProperty("JMS_IBM_ConnectionID", wmqconnection.getHconn().getConnectionIdAsString());
				}
				// The marshal is created on the first send and reused for every later message of
				// this producer.
				if (this.sendMarshal == null)
				{
					this.sendMarshal = WMQMarshal.newSendMarshal(outer.session, false);
				}
				this.sendMarshal.importProviderMessage(this.outer.session, msg, this.destination);
				MQMD mqmd = this.sendMarshal.exportMQMD();
				this.outer.ensureNonNull("send", "MD for message to put", mqmd);
				ByteBuffer[] messageBuffers = this.sendMarshal.exportMessageBuffers();
				Triplet[] triplets = null;
				if (this.sendMarshal is WMQSendMarshalMH)
				{
					WMQSendMarshalMH wmqsendMarshalMH = (WMQSendMarshalMH)this.sendMarshal;
					triplets = wmqsendMarshalMH.getTriplets();
				}
				this.computePMO(msg);
				this.sendInternal(mqmd, messageBuffers, triplets);
				this.informSession();
				// The marshal receives the MD only after the put has completed.
				this.sendMarshal.informSendMarshal(mqmd);
				flag = Trace.isOn;
				if (flag)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.ProducerShadow", "send(WMQDestination,WMQMessage)");
				}
			}

			/// <summary>
			/// The current target. It is fixed for identified shadows and replaced on each send for
			/// unidentified ones.
			/// </summary>
			internal WMQDestination destination;

			internal bool identified;

			/// <summary>
			/// The destination the base options in pmo were computed for. Null forces computePMO to
			/// recompute them.
			/// </summary>
			internal WMQDestination lastUsedDestination;

			internal MQOD mqod;

			internal MQPMO pmo;

			private WMQSendMarshal sendMarshal;

			internal int defaultPutResponseType;

			internal WMQMessageProducer outer;
		}

		// Shadow for a producer created with a destination. It opens the destination once, keeps
		// the object handle, and puts every message to that handle.
		[SourceFile("WMQMessageProducer.java")]
		internal sealed class SpiIdentifiedProducerShadow : WMQMessageProducer.ProducerShadow
		{
			[LineNumberTable(new byte[]
			{
				162, 5, 240, 57, 231, 72, 103, 186,
				103, 103, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SpiIdentifiedProducerShadow(WMQMessageProducer outer, WMQDestination dest) : base(outer)
			{
				this.destinationHobj = null;
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "<init>(WMQDestination)", new object[]
					{
						dest
					});
				}
				this.identified = true;
				this.destination = dest;
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "<init>(WMQDestination)");
				}
			}

			/// <summary>
			/// Closes the object handle while holding the session's hconn lock, with the session's
			/// async service suspended. It uses its own cc and rc holders rather than outer.cc and
			/// outer.rc, and checks them after leaving the lock.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				162, 23, 103, 176, 226, 70, 113, 145,
				113, 172, 240, 69, 152, 210, 191, 16,
				103, 240, 70, 144, 100, 176, 117, 246,
				50, 105, 240, 70, 144, 100, 176, 117,
				112, 183, 127, 18, 103, 176
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal override void close()
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "close()");
				}
				int num = 0;
				Pint pint = this.outer.env.newPint();
				Pint pint2 = this.outer.env.newPint();
				Phobj phobj = this.outer.env.newPhobj();
				phobj.setHobj(this.destinationHobj);
				// The close counter is raised before the lock is taken and lowered in the finally
				// block, so it stays balanced even if MQCLOSE throws.
				this.outer.session.incrementCloseCounter();
				lock (this.outer.session.getHconnLock())
				{
					bool suspended = this.outer.session.suspendAsyncService();
					try
					{
						this.outer.mq.MQCLOSE(this.outer.hconn, phobj, num, pint, pint2);
					}
					finally
					{
						isOn = Trace.isOn;
						if (isOn)
						{
							Trace.finallyBlock(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "close()");
						}
						this.outer.session.decrementCloseCounter();
						// The async service is resumed only if this call is the one that suspended
						// it.
						if (suspended)
						{
							this.outer.session.resumeAsyncService();
						}
						// Notifies one waiter on the hconn lock once the close has finished.
						Object.instancehelper_notify(this.outer.session.getHconnLock());
					}
				}
				// Failures throw JMSWMQ2000 for queues and JMSWMQ2003 for other destinations.
				this.outer.checkJmqiCallSuccess(!this.destination.isQueue() ? "JMSWMQ2003" : "JMSWMQ2000", this.destination, "XN005002", pint, pint2);
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "close()");
				}
			}

			[LineNumberTable(new byte[]
			{
				162, 84, 103, 208, 182, 134, 98, 162,
				227, 74, 145, 100, 103, 145, 104, 162,
				103, 145, 232, 70, 103, 132, 145, 119,
				168, 191, 32, 255, 16, 69, 127, 11,
				159, 38, 191, 20, 103, 120, 159, 0,
				103, 178, 232, 69, 108, 155, 141, 103,
				178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal override void initialise()
			{
				// Open options start at 16, then take the fail-if-quiesce bit and the same context
				// bit computePMO uses. For example, failIfQuiesce 1 and mdMessageContext 2 give 16
				// | 8192 | 2048 = 10256.
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "initialise()");
				}
				this.mqod = this.outer.env.newMQOD();
				this.updateMQOD();
				int num = 16;
				int intProperty = this.destination.getIntProperty("failIfQuiesce");
				if (intProperty == 1)
				{
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.data(this, "initialise()", "Open fail-if-quiesce = yes", null);
					}
					num |= 8192;
				}
				else
				{
					isOn = Trace.isOn;
					if (isOn)
					{
						Trace.data(this, "initialise()", "Open fail-if-quiesce = no", null);
					}
					num &= -8193;
				}
				int num2 = this.computeMessageContextOptions();
				num |= num2;
				Phobj phobj = this.outer.env.newPhobj();
				SpiOpenOptions spiOpenOptions = ((JmqiSystemEnvironment)this.outer.env).newSpiOpenOptions();
				spiOpenOptions.setOptions(num);
				this.outer.mqSPI.spiOpen(this.outer.hconn, this.mqod, spiOpenOptions, phobj, this.outer.cc, this.outer.rc);
				// spiOpen writes outer.cc and outer.rc, so they are checked immediately. Failures
				// throw JMSWMQ2008 for queues and JMSWMQ2006 otherwise.
				this.outer.checkJmqiCallSuccess(this.destination.isQueue() ? "JMSWMQ2008" : "JMSWMQ2006", this.destination, "XN005003");
				// If a queue open resolved to an object name other than the destination's name
				// (the returned name is trimmed of padding before comparing), the handle is closed
				// again and JMSWMQ2022 is thrown. The producer therefore keeps no handle to a
				// differently named queue.
				if (this.outer.rc.x == com.ibm.mq.constants.CMQC.MQRC_NONE && this.outer.cc.x == com.ibm.mq.constants.CMQC.MQCC_OK && this.destination.isQueue() && this.destination.getName() != null && !this.destination.getName().Equals(this.mqod.getObjectName().Trim()))
				{
					this.outer.mq.MQCLOSE(this.outer.hconn, phobj, 0, this.outer.cc, this.outer.rc);
					HashMap hashMap = new HashMap();
					hashMap.put("XMSC_DESTINATION_NAME", this.destination.getName());
					JMSException ex = Reason.createException("JMSWMQ2022", hashMap, 2152, 2, this.outer.env);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "initialise()", ex);
					}
					throw ex;
				}
				this.destinationHobj = phobj.getHobj();
				this.outer.ensureNonNull("initialise", "Destination hobj after MQOPEN", this.destinationHobj);
				// Read from the open options after the call. informSession uses it when the PMO
				// leaves the response type to the definition.
				this.defaultPutResponseType = spiOpenOptions.getDefPutResponseType();
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "initialise()");
				}
			}

			/// <summary>
			/// Puts to the handle opened in initialise, using jmqiPutWithTriplets when the marshal
			/// produced triplets. outer.cc and outer.rc are checked straight after, and failures
			/// throw JMSWMQ2007.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				162, 179, 103, 255, 3, 69, 99, 127,
				32, 130, 223, 33, 155, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal override void sendInternal(MQMD md, ByteBuffer[] messageBuffers, Triplet[] triplets)
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "sendInternal(MQMD,ByteBuffer [ ],Triplet [ ])", new object[]
					{
						md,
						messageBuffers,
						triplets
					});
				}
				if (triplets == null)
				{
					this.outer.mqSPI.jmqiPut(this.outer.hconn, this.destinationHobj, md, this.pmo, messageBuffers, this.outer.cc, this.outer.rc);
				}
				else
				{
					this.outer.mqSPI.jmqiPutWithTriplets(this.outer.hconn, this.destinationHobj, md, this.pmo, messageBuffers, triplets, this.outer.cc, this.outer.rc);
				}
				this.outer.checkJmqiCallSuccess("JMSWMQ2007", this.destination, "XN005004");
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiIdentifiedProducerShadow", "sendInternal(MQMD,ByteBuffer [ ],Triplet [ ])");
				}
			}

			/// <summary>
			/// Handle obtained in initialise. It is passed to every put and to close.
			/// </summary>
			private Hobj destinationHobj;
		}

		// Shadow for a producer created without a destination. Nothing is opened, so initialise
		// and close only trace, and each send names its own destination.
		[SourceFile("WMQMessageProducer.java")]
		internal sealed class SpiUnidentifiedProducerShadow : WMQMessageProducer.ProducerShadow
		{
			[LineNumberTable(new byte[]
			{
				162, 214, 112, 103, 186, 103, 103, 103,
				178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal SpiUnidentifiedProducerShadow(WMQMessageProducer outer, WMQDestination dest) : base(outer)
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "<init>(WMQDestination)", new object[]
					{
						dest
					});
				}
				this.identified = false;
				this.destination = dest;
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "<init>(WMQDestination)");
				}
			}

			[LineNumberTable(new byte[]
			{
				162, 232, 103, 208, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal override void close()
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "close()");
				}
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "close()");
				}
			}

			[LineNumberTable(new byte[]
			{
				162, 248, 103, 208, 103, 178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal override void initialise()
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "initialise()");
				}
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "initialise()");
				}
			}

			/// <summary>
			/// Puts with a single put1 call, which opens the object, puts the message and closes it
			/// again. Failures throw JMSWMQ2007, with FFST tag XN005005 used for impossible reason
			/// codes.
			/// </summary>
			[LineNumberTable(new byte[]
			{
				163, 12, 103, 255, 3, 70, 182, 166,
				99, 127, 32, 130, 223, 33, 155, 103,
				178
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			[Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			internal override void sendInternal(MQMD md, ByteBuffer[] messageBuffers, Triplet[] triplets)
			{
				bool isOn = Trace.isOn;
				if (isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "sendInternal(MQMD,ByteBuffer [ ],Triplet [ ])", new object[]
					{
						md,
						messageBuffers,
						triplets
					});
				}
				// A new descriptor is built on each send because updateMQOD sets only some fields
				// per destination type. Reusing one could let a topic's version or object string
				// carry over to a later queue send.
				this.mqod = this.outer.env.newMQOD();
				this.updateMQOD();
				if (triplets == null)
				{
					this.outer.mqSPI.jmqiPut1(this.outer.hconn, this.mqod, md, this.pmo, messageBuffers, this.outer.cc, this.outer.rc);
				}
				else
				{
					this.outer.mqSPI.jmqiPut1WithTriplets(this.outer.hconn, this.mqod, md, this.pmo, messageBuffers, triplets, this.outer.cc, this.outer.rc);
				}
				this.outer.checkJmqiCallSuccess("JMSWMQ2007", this.destination, "XN005005");
				isOn = Trace.isOn;
				if (isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.internal.SpiUnidentifiedProducerShadow", "sendInternal(MQMD,ByteBuffer [ ],Triplet [ ])");
				}
			}
		}
	}
}
