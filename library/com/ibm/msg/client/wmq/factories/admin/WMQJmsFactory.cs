#pragma warning disable 109
using System;

namespace com.ibm.msg.client.wmq.factories.admin
{
	/// <summary>
	/// Provider factory that builds queue, topic and generic destinations and the plain, XA and RRS
	/// connection factories, tracing entry and exit of each call when tracing is on.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.provider.ProviderJmsFactory" })]
	public class WMQJmsFactory : global::java.lang.Object, global::com.ibm.msg.client.provider.ProviderJmsFactory
	{
		// Only stored as a field; nothing in this class reads it.
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	
		// Holds the inverse of the class's desired assertion status, so false means the checks are
		// active.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static bool assertionsDisabled;
	
		// Runs once, before the type is first used; besides caching the assertion status it writes
		// a one-time identifying trace record.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			4, 149, 103, 187
		})]
		static WMQJmsFactory()
		{
			// Cached once at type load; it decides whether createDestination checks its argument
			// for null.
			assertionsDisabled = !global::ikvm.@internal.ClassLiteral<WMQJmsFactory>.Value.desiredAssertionStatus();
			// Tracing that is switched on after type load never produces this record, because the
			// static constructor does not run again.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/admin/WMQJmsFactory.java");
		}
	
		// The constructor only traces, since the class has no instance fields, so any two
		// instances behave the same.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			23, 104, 103, 176, 103, 146
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public WMQJmsFactory()
		{
			// Entry and exit each check the trace flag on their own, so tracing that is switched
			// on between them can log an exit with no matching entry.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "<init>()");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "<init>()");
		}
	
		// Empty static method; calling it has no effect except making sure the static constructor
		// above has already run.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void _Init_()
		{
		}
	
		// Traces the argument, builds the queue with either the name-taking or the no-argument
		// constructor, and returns it; createDestination and createQueue(string, session) both
		// build their queues here.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			96, 103, 250, 69, 99, 102, 130, 167, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsQueue createQueue(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createQueue(String)", new object[1]
			{
                name
            });
			global::com.ibm.mq.jms.MQQueue val2;
			// A null name builds an unnamed queue instead of failing, so callers may set the name
			// later.
			if (name == null)
			{
				val2 = new global::com.ibm.mq.jms.MQQueue();
			}
			else
			{
				val2 = new global::com.ibm.mq.jms.MQQueue(name);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The created object goes into the exit record so the result can be seen in the
				// trace.
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createQueue(String)", val2);
			}
			return val2;
		}
	
		// Topic counterpart of createQueue(string), with the same null handling and tracing.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 80, 103, 250, 69, 99, 102, 130, 167, 103,
			177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsTopic createTopic(string name)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createTopic(String)", new object[1]
			{
                name
            });
			global::com.ibm.mq.jms.MQTopic val2;
			// A null name builds an unnamed topic instead of failing.
			if (name == null)
			{
				val2 = new global::com.ibm.mq.jms.MQTopic();
			}
			else
			{
				val2 = new global::com.ibm.mq.jms.MQTopic(name);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createTopic(String)", val2);
			}
			return val2;
		}
	
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			61, 103, 250, 70, 191, 7, 110, 104, 98, 110,
			104, 162, 167, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsDestination createDestination(string name)
		{
			// The name is traced before the null check, so a null argument still shows up in the
			// entry record.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createDestination(String)", new object[1]
			{
                name
            });
			// Only checked when assertions are enabled for this class; with them disabled a null
			// name reaches startsWith and fails there instead of raising the assertion.
			if (!assertionsDisabled && name == null)
			{
				// The AssertionError text is the return value of Trace.ffstAssertion, which
				// receives this object, the method name and an identifier.
				string text = global::com.ibm.msg.client.commonservices.trace.Trace.ffstAssertion(this, "createDestination()", "XN00C001", null);
				throw new global::java.lang.AssertionError(text);
			}
			object obj;
			if (global::java.lang.String.instancehelper_startsWith(name, "queue://"))
			{
				// The nested call writes its own entry and exit records between this method's
				// pair.
				obj = createQueue(name);
			}
			else if (global::java.lang.String.instancehelper_startsWith(name, "topic://"))
			{
				obj = createTopic(name);
			}
			else
			{
				// Names without either prefix are kept whole in a destination that is neither a
				// queue nor a topic.
				obj = new global::com.ibm.mq.jms.MQDestination(name);
			}
			object val2 = obj;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createDestination(String)", val2);
			}
			global::com.ibm.msg.client.jms.JmsDestination result;
			// The value is always non-null here, so this branch and the type check below only
			// guard the conversion from object to JmsDestination.
			if (val2 == null)
			{
				result = null;
			}
			else
			{
				result = val2 as global::com.ibm.msg.client.jms.JmsDestination;
				if (result == null)
				{
					throw new global::java.lang.IncompatibleClassChangeError();
				}
			}
			return result;
		}
	
		// Each of these factory methods returns a new, unconfigured instance on every call;
		// nothing is cached or shared.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			40, 103, 208, 134, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsConnectionFactory createConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createConnectionFactory()");
			// Plain, non-XA factory; createJmsObject builds the same type for flag 0x14, which is
			// 0x10 plus domain bit 4.
			global::com.ibm.mq.jms.MQConnectionFactory val = new global::com.ibm.mq.jms.MQConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createConnectionFactory()", val);
			}
			return val;
		}
	
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			123, 103, 208, 134, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsQueueConnectionFactory createQueueConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createQueueConnectionFactory()");
			// Same type that createJmsObject produces for flag 0x11.
			global::com.ibm.mq.jms.MQQueueConnectionFactory val = new global::com.ibm.mq.jms.MQQueueConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createQueueConnectionFactory()", val);
			}
			return val;
		}
	
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 107, 103, 208, 134, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsTopicConnectionFactory createTopicConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createTopicConnectionFactory()");
			// Same type that createJmsObject produces for flag 0x12.
			global::com.ibm.mq.jms.MQTopicConnectionFactory val = new global::com.ibm.mq.jms.MQTopicConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createTopicConnectionFactory()", val);
			}
			return val;
		}
	
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 128, 103, 208, 134, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsXAConnectionFactory createXAConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createXAConnectionFactory()");
			// Same type that createJmsObject produces for flag 0x54, which is 0x10 plus 0x40 plus
			// 4.
			global::com.ibm.mq.jms.MQXAConnectionFactory val = new global::com.ibm.mq.jms.MQXAConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createXAConnectionFactory()", val);
			}
			return val;
		}
	
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 148, 103, 208, 134, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsXAQueueConnectionFactory createXAQueueConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createXAQueueConnectionFactory()");
			// Same type that createJmsObject produces for flag 0x51.
			global::com.ibm.mq.jms.MQXAQueueConnectionFactory val = new global::com.ibm.mq.jms.MQXAQueueConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createXAQueueConnectionFactory()", val);
			}
			return val;
		}
	
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 168, 103, 208, 134, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsXATopicConnectionFactory createXATopicConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createXATopicConnectionFactory()");
			// Same type that createJmsObject produces for flag 0x52.
			global::com.ibm.mq.jms.MQXATopicConnectionFactory val = new global::com.ibm.mq.jms.MQXATopicConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createXATopicConnectionFactory()", val);
			}
			return val;
		}
	
		// Decodes a bit flag into a connection factory or a destination. Bit 0x10 selects
		// connection factories and 0x20 selects destinations. Bits 1, 2 and 4 pick queue, topic or
		// the domain-independent kind, and 0x40 or 0x100 add the XA or RRS variant. The parameter
		// is used only as a destination's name.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			159, 68, 98, 103, 223, 4, 130, 107, 102, 104,
			102, 101, 110, 102, 133, 134, 101, 102, 104, 102,
			101, 110, 102, 133, 134, 101, 105, 104, 102, 101,
			110, 102, 130, 134, 130, 104, 102, 113, 98, 102,
			209, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsPropertyContext createJmsObject(short flag, object parameter)
		{
			// The flag is widened once to int for the first group tests and the trace call; later
			// tests use the short directly, which gives the same result for these small masks.
			int num = flag;
			// The flag is boxed through Short.valueOf for the trace argument array; casting back
			// to short is exact because num came from a short.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createJmsObject(short,Object)", new object[2]
			{
				global::java.lang.Short.valueOf((short)num),
				parameter
			});
			// Typed as the shared implementation type so that the object from every branch fits in
			// it; it is returned as JmsPropertyContext.
			global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl val = null;
			// The 0x10 group builds connection factories and takes precedence over 0x20, so a flag
			// with both bits set never yields a destination. Within a group the domain bits are
			// tested in order 1, 2, 4, so the first set bit wins; for example 0x10|1|2 = 0x13
			// gives a queue connection factory.
			if ((num & 0x10) == 0x10)
			{
				// With 0x10 set but none of bits 1, 2 or 4, for example 0x50, no branch below
				// matches and the method returns null.
				if ((flag & 1) == 1)
				{
					// 0x40 is tested before 0x100, so a flag carrying both builds the XA factory
					// rather than the RRS one. With neither bit set the plain factory is built.
					if ((flag & 0x40) == 0x40)
					{
						val = new global::com.ibm.mq.jms.MQXAQueueConnectionFactory();
					}
					else if ((flag & 0x100) == 0x100)
					{
						// For example, 0x111 (0x10|0x100|1) lands here, while 0x151 also carries
						// 0x40 and takes the XA branch above.
						val = new global::com.ibm.mq.jms.MQRRSQueueConnectionFactory();
					}
					else
					{
						val = new global::com.ibm.mq.jms.MQQueueConnectionFactory();
					}
				}
				else if ((flag & 2) == 2)
				{
					if ((flag & 0x40) == 0x40)
					{
						val = new global::com.ibm.mq.jms.MQXATopicConnectionFactory();
					}
					else if ((flag & 0x100) == 0x100)
					{
						val = new global::com.ibm.mq.jms.MQRRSTopicConnectionFactory();
					}
					else
					{
						val = new global::com.ibm.mq.jms.MQTopicConnectionFactory();
					}
				}
				else if ((flag & 4) == 4)
				{
					// Reached only when neither bit 1 nor bit 2 is set; for example, 0x54 builds
					// the XA domain-independent factory here.
					if ((flag & 0x40) == 0x40)
					{
						val = new global::com.ibm.mq.jms.MQXAConnectionFactory();
					}
					else if ((flag & 0x100) == 0x100)
					{
						val = new global::com.ibm.mq.jms.MQRRSConnectionFactory();
					}
					else
					{
						val = new global::com.ibm.mq.jms.MQConnectionFactory();
					}
				}
			}
			else if ((num & 0x20) == 0x20)
			{
				// Only bits 1 and 2 are honoured here; bit 4, or no domain bit, leaves the result
				// null, as does a flag with neither 0x10 nor 0x20. Callers must expect a null
				// return rather than an exception for unmatched flags.
				if ((flag & 1) == 1)
				{
					// This static call runs before the constructor on every queue created through
					// this path; keep the order when editing.
					global::com.ibm.mq.jms.MQQueue.jo();
					// The parameter is cast straight to string, so anything else throws
					// InvalidCastException, while a null parameter reaches the constructor that
					// takes a name rather than the no-argument one used by createQueue(string).
					val = new global::com.ibm.mq.jms.MQQueue((string)parameter);
				}
				else if ((flag & 2) == 2)
				{
					// Same order and cast rules as the queue branch: the static call comes first,
					// then the constructor that takes the parameter as a string.
					global::com.ibm.mq.jms.MQTopic.km();
					// For example, flag 0x22 with parameter "a/b" arrives here, but 0x23 takes the
					// queue branch instead because bit 1 is tested first.
					val = new global::com.ibm.mq.jms.MQTopic((string)parameter);
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createJmsObject(short,Object)", val);
			}
			return val;
		}
	
		// Builds through createQueue(string), so a null name still gives an unnamed queue, and
		// then copies two session properties onto it.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			160, 242, 103, 190, 200, 108, 99, 204, 182, 103,
			177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsQueue createQueue(string name, global::com.ibm.msg.client.jms.JmsSession session)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createQueue(String,JmsSession)", new object[2]
			{
                name,
                session
            });
			// The queue is created first and then takes settings from the session, so values on
			// the session override whatever the name-based constructor set.
			global::com.ibm.msg.client.jms.JmsQueue val = createQueue(name);
			// The property is read by the literal key CCSID; null means the session has no value
			// for it.
			string stringProperty = session.getStringProperty("CCSID");
			// CCSID is copied only when the session has one, leaving the queue's own default
			// otherwise; failIfQuiesce is always copied.
			if (stringProperty != null)
                val.setStringProperty("CCSID", stringProperty);
            // Copied without a check, so whatever int the session reports replaces the queue's
            // value.
            val.setIntProperty("failIfQuiesce", session.getIntProperty("failIfQuiesce"));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createQueue(String,JmsSession)", val);
			return val;
		}
	
		// Topic counterpart of the queue overload. It also copies brokerVersion and
		// wildcardFormat, for four properties in all, two of them conditional.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 11, 103, 190, 232, 69, 108, 100, 204, 108,
			99, 204, 214, 182, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsTopic createTopic(string name, global::com.ibm.msg.client.jms.JmsSession session)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createTopic(String,JmsSession)", new object[2]
				{
                    name,
                    session
                });
			global::com.ibm.msg.client.jms.JmsTopic val = createTopic(name);
			// For example, a session reporting 2 sets the topic's broker version to 2, while -1
			// leaves the value the constructor gave.
			int intProperty = session.getIntProperty("brokerVersion");
			// -1 from the session is treated as "not set" and leaves the topic's own broker
			// version unchanged.
			if (intProperty != -1)
			{
                val.setIntProperty("brokerVersion", intProperty);
			}
			// Same CCSID rule as the queue overload: a null from the session leaves the topic's
			// own value.
			string stringProperty = session.getStringProperty("CCSID");
			if (stringProperty != null)
                val.setStringProperty("CCSID", stringProperty);
            val.setIntProperty("failIfQuiesce", session.getIntProperty("failIfQuiesce"));
            // Always copied, like failIfQuiesce.
            val.setIntProperty("wildcardFormat", session.getIntProperty("wildcardFormat"));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createTopic(String,JmsSession)", val);
			return val;
		}
	
		// Applies the topic overload's four settings plus the publish queue to whatever concrete
		// type createDestination(string) chose, even a queue.
		[global::IKVM.Attributes.LineNumberTable(new byte[] {
			161, 47, 103, 190, 200, 214, 108, 100, 204, 108,
			99, 204, 214, 182, 103, 177
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::com.ibm.msg.client.jms.JmsDestination createDestination(string name, global::com.ibm.msg.client.jms.JmsSession session)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createDestination(String,JmsSession)", new object[2]
				{
                    name,
                    session
                });
			// Delegates prefix routing to createDestination(string), so the same null and prefix
			// rules apply before the session settings are copied.
			global::com.ibm.msg.client.jms.JmsDestination val = createDestination(name);
            // Copied without a check, so a null from the session is passed straight to
            // setStringProperty instead of being skipped as CCSID is.
            val.setStringProperty("XMSC_WMQ_BROKER_PUBQ", session.getStringProperty("XMSC_WMQ_BROKER_PUBQ"));
			// Same -1 "not set" rule as in createTopic(string, session).
			int intProperty = session.getIntProperty("brokerVersion");
			if (intProperty != -1)
			{
                val.setIntProperty("brokerVersion", intProperty);
			}
			string stringProperty = session.getStringProperty("CCSID");
			if (stringProperty != null)
                val.setStringProperty("CCSID", stringProperty);
            val.setIntProperty("failIfQuiesce", session.getIntProperty("failIfQuiesce"));
            // No type check comes before these settings, so they are applied whether the result is
            // a queue, a topic or a generic destination.
            val.setIntProperty("wildcardFormat", session.getIntProperty("wildcardFormat"));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.factories.admin.WMQJmsFactory", "createDestination(String,JmsSession)", val);
			return val;
		}
	}
}
