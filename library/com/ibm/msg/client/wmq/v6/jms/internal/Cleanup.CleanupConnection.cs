/*
 * Runs a cleanup pass against the queue manager behind a connection, resolves that queue manager's
 * name, and fixes the class-wide defaults when the type is first used. Both instance paths take
 * the connection's initial queue manager and fall back to a new non-XA one when there is none. The
 * static constructor settles cleanupProperty from the com.ibm.mq.jms.cleanup property before any
 * method runs.
 */
namespace com.ibm.msg.client.wmq.v6.@jms.@internal
{
	using com.ibm.msg.client.commonservices.trace;
	using com.ibm.msg.client.wmq.v6.@base.@internal;
	using System;

	public partial class Cleanup
	{
		/// <summary>
		/// Level 0 is refused with an IllegalStateException carrying message MQJMS3044; any other
		/// level goes to performCleanup unchanged.
		/// </summary>
		public virtual void cleanup(MQConnection conn)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "cleanup(MQConnection)", new object[] { conn });
			}
			MQQueueManager mQQueueManager;
			try
			{
				mQQueueManager = conn.getInitialQM();
				if (mQQueueManager == null)
				{
					mQQueueManager = conn.createQMNonXA();
				}
				int cleanupLevel = getCleanupLevel();
				if (cleanupLevel == 0)
				{
					string message = ConfigEnvironment.getMessage("MQJMS3044");
					javax.jms.IllegalStateException ex = new javax.jms.IllegalStateException(message);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "cleanup(MQConnection)", ex, 1);
					}
					throw ex;
				}
				performCleanup(mQQueueManager, cleanupLevel);
			}
			catch (javax.jms.JMSException ex3)
			{
				// javax.jms.IllegalStateException is a JMSException, so the level-0 error also
				// lands here and is traced again, with index 2, before being rethrown.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "cleanup(MQConnection)", ex3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "cleanup(MQConnection)", ex3, 2);
				}
				throw ex3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "cleanup(MQConnection)");
			}
		}

		public static string resolveQMName(MQConnection conn)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "resolveQMName(MQConnection)", new object[] { conn });
			}
			string text = null;
			MQQueueManager mQQueueManager = conn.getInitialQM();
			if (mQQueueManager == null)
			{
				mQQueueManager = conn.createQMNonXA();
			}
			// Returns null when neither getInitialQM nor createQMNonXA yields a queue manager;
			// otherwise returns what Utils.inquireString gives for 2015.
			if (mQQueueManager != null)
			{
				text = Utils.inquireString(mQQueueManager, 2015);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "resolveQMName(MQConnection)", text);
			}
			return text;
		}

		public virtual void setPrintWriter(java.io.PrintWriter pw)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "setPrintWriter(PrintWriter)", "setter", pw);
			}
			printWriter = pw;
		}

		static Cleanup()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "static", "SCCS id", sccsid);
			}
			assumeOld = 60000L;
			dummyArray = new byte[32]
			{
				77, 81, 32, 74, 77, 83, 32, 67, 108, 101,
				97, 110, 117, 112, 32, 84, 101, 109, 112, 111,
				114, 97, 114, 121, 32, 77, 101, 115, 115, 97,
				103, 101
			};
			dummyMessageText = java.nio.ByteBuffer.wrap(dummyArray);
			defaultNDQueues = new string[2] { "SYSTEM.JMS.ND.SUBSCRIBER.QUEUE", "SYSTEM.JMS.ND.CC.SUBSCRIBER.QUEUE" };
			blankMessageId = new byte[24];
			// -1 marks the property as unset until the parsing below; -2 later marks an
			// unrecognised value.
			cleanupProperty = -1;
			invalidCleanupValue = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "static()");
			}
			string text = "com.ibm.mq.jms.cleanup";
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(text, "");
			string stringProperty = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty(text);
			// Null and empty are treated alike, so both leave cleanupProperty at -1.
			if (stringProperty != null && stringProperty.Length > 0)
			{
				// Upper-casing makes the match case-insensitive: "strong" becomes "STRONG" and
				// gives 2, "none" gives 0, "safe" gives 1.
				stringProperty = stringProperty.ToUpper();
				if (stringProperty.Equals("NONE"))
				{
					cleanupProperty = 0;
				}
				else if (stringProperty.Equals("SAFE"))
				{
					cleanupProperty = 1;
				}
				else if (stringProperty.Equals("STRONG"))
				{
					cleanupProperty = 2;
				}
				else
				{
					// The rejected text is kept in its upper-cased form, and -2 is not replaced by
					// the default below.
					cleanupProperty = -2;
					invalidCleanupValue = stringProperty;
				}
			}
			// Only the unset case defaults to SAFE (1).
			if (cleanupProperty == -1)
			{
				cleanupProperty = 1;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "static()");
			}
		}
	}
}
