/*
 * Represents a point-to-point JMS queue whose queue name and queue manager name are kept in a
 * property delegate inherited from MQDestination, under the keys XMSC_DESTINATION_NAME and
 * XMSC_WMQ_QUEUE_MANAGER. The constructors set these names through the base class and
 * setBaseQueueManagerName, and the getters read them back for display, JNDI references and Java
 * serialization. getReference flattens the destination into string addresses, and setFromReference
 * restores them: shared settings go through the base class first, then the two names. writeObject
 * and readObject carry only the two names, in the serial fields the static constructor declares.
 * Trace calls are guarded by Trace.isOn, so with tracing off no argument arrays are built.
 */
using System;
namespace com.ibm.mq.jms
{
	/// <summary>
	/// Declares the Java interfaces this type presents, so Java-side code can treat it as a JMS
	/// Queue, a property map and a JNDI Referenceable.
	/// </summary>
	[global::IKVM.Attributes.Implements(new string[]
	{
		"javax.jms.Queue",
		"com.ibm.msg.client.jms.JmsQueue",
		"javax.naming.Referenceable",
		"java.io.Serializable"
	})]
	[Serializable]
	public class MQQueue : MQDestination, javax.jms.Queue, javax.jms.Destination, com.ibm.msg.client.jms.JmsQueue, com.ibm.msg.client.jms.JmsDestination, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.util.Map, javax.naming.Referenceable, java.io.Serializable.__Interface
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void jo()
		{
		}
		// Stores the queue manager name in the shared property delegate under
		// XMSC_WMQ_QUEUE_MANAGER. Any JMSException from the delegate reaches the caller, and the
		// two-argument constructor relies on this to fail construction.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			88,
			103,
			182,
			147
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setBaseQueueManagerName(string qmName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQQueue", "setBaseQueueManagerName(String)", "setter", qmName);
			}
            propertyDelegate.setStringProperty("XMSC_WMQ_QUEUE_MANAGER", qmName);
		}
		// Returns the name kept by the base class through getName, not a direct lookup of
		// XMSC_DESTINATION_NAME in the delegate.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			106,
			103,
			103,
			150
		})]
		public virtual string getBaseQueueName()
		{
			string name = base.getName();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQQueue", "getBaseQueueName()", "getter", name);
			}
			return name;
		}
		// Reads XMSC_WMQ_QUEUE_MANAGER from the property delegate. A JMSException is traced and
		// turned into a null return, so getReference and writeObject treat a failed read the same
		// as an unset name.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			77,
			103,
			208,
			113,
			103,
			146,
			151,
			97,
			103,
			145,
			103,
			146
		})]
		public virtual string getBaseQueueManagerName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "getBaseQueueManagerName()");
			}
			string text;
			try
			{
				text = propertyDelegate.getStringProperty("XMSC_WMQ_QUEUE_MANAGER");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "getBaseQueueManagerName()", text, 1);
				}
				return text;
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getBaseQueueManagerName()", e);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "getBaseQueueManagerName()", null, 2);
				}
			}
			// Reached only after the delegate threw. The exit trace above records this null with
			// exit index 2, which tells it apart from the normal exit 1.
			return null;
		}
		// Writes the queue name under XMSC_DESTINATION_NAME. Unlike getBaseQueueManagerName, this
		// method does not catch delegate errors, so they propagate to the caller.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			103,
			103,
			150,
			147
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setBaseQueueName(string qName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQQueue", "setBaseQueueName(String)", "setter", qName);
			}
            propertyDelegate.setStringProperty("XMSC_DESTINATION_NAME", qName);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			132,
			103,
			140,
			103,
			150
		})]
		public override string getQueueName()
		{
			string text = this.toURI();
			string value = ((text == null) ? "queue:///" : text);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQQueue", "getQueueName()", "getter", value);
			}
			return value;
		}
		// Creates a queue with no name set here; the names can be filled in later through the
		// setters, setFromReference or readObject.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			41,
			104,
			103,
			176,
			103,
			146
		})]
		public MQQueue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "<init>()");
			}
		}
		// Wraps an existing JmsDestination by handing it to MQDestination. The protected internal
		// access limits this to subclasses and code in the same assembly.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			54,
			105,
			103,
			218,
			103,
			146
		})]
		protected internal MQQueue(com.ibm.msg.client.jms.JmsDestination @delegate) : base(@delegate)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "<init>(JmsDestination)", new object[]
				{
					@delegate
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "<init>(JmsDestination)");
			}
		}
		// Passes the queue name to MQDestination, which is declared to throw JMSException. This
		// constructor sets no queue manager name itself.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			93,
			105,
			103,
			186,
			103,
			146
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public MQQueue(string queueName) : base(queueName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "<init>(String)", new object[]
				{
					queueName
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "<init>(String)");
			}
		}
		// The base constructor always runs before this body, so the queue name is in place before
		// setBaseQueueManagerName writes to the property delegate.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			112,
			105,
			103,
			254,
			69,
			249,
			74,
			226,
			56,
			97,
			103,
			145,
			103,
			145,
			135,
			103,
			144
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public MQQueue(string queueManagerName, string queueName) : base(queueName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "<init>(String,String)", new object[]
				{
					queueManagerName,
					queueName
				});
			}
			// If storing the queue manager name fails, the error is traced and rethrown unchanged,
			// so construction fails and the caller never receives a partly named queue.
			try
			{
				this.setBaseQueueManagerName(queueManagerName);
			}
			catch (javax.jms.JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "<init>(String,String)", ex);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.MQQueue", "<init>(String,String)", ex);
				}
				throw;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "<init>(String,String)");
			}
		}
		// Builds a JNDI Reference that names MQQueue as the class and MQQueueFactory as the
		// factory, so a naming service can rebuild the queue from string addresses. Addresses are
		// added in this order: settings that are always present, then the optional ones, then QU
		// and QMGR, then every address from MQDestination's own reference.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160,
			149,
			103,
			144,
			98,
			155,
			155,
			103,
			99,
			177,
			123,
			123,
			123,
			123,
			123,
			123,
			187,
			255,
			14,
			72,
			226,
			60,
			97,
			103,
			242,
			69,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			210,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			210,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			210,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			210,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			242,
			69,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			242,
			69,
			255,
			16,
			72,
			226,
			60,
			97,
			103,
			210,
			103,
			99,
			177,
			103,
			99,
			209,
			104,
			100,
			105,
			105,
			110,
			104,
			162,
			103,
			145
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.naming.NamingException"
		})]
		public override javax.naming.Reference getReference()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "getReference()");
			}
			// A null factory location tells JNDI to load the factory class from the local class
			// path.
			javax.naming.Reference reference = new javax.naming.Reference(global::ikvm.@internal.ClassLiteral<global::com.ibm.mq.jms.MQQueue>.Value.getName(), global::ikvm.@internal.ClassLiteral<global::com.ibm.mq.jms.MQQueueFactory>.Value.getName(), null);
			// Each setting is stored as its String.valueOf text, because StringRefAddr carries
			// only strings.
			reference.add(new javax.naming.StringRefAddr("VER", java.lang.String.valueOf(base.getVersion())));
			string description = base.getDescription();
			// DESC is added only when a description exists.
			if (description != null)
			{
				reference.add(new javax.naming.StringRefAddr("DESC", description));
			}
			reference.add(new javax.naming.StringRefAddr("EXP", java.lang.String.valueOf(base.getExpiry())));
			reference.add(new javax.naming.StringRefAddr("PRI", java.lang.String.valueOf(base.getPriority())));
			reference.add(new javax.naming.StringRefAddr("PER", java.lang.String.valueOf(base.getPersistence())));
			reference.add(new javax.naming.StringRefAddr("CCS", java.lang.String.valueOf(base.getCCSID())));
			reference.add(new javax.naming.StringRefAddr("TC", java.lang.String.valueOf(base.getTargetClient())));
			reference.add(new javax.naming.StringRefAddr("ENC", java.lang.String.valueOf(base.getEncoding())));
			reference.add(new javax.naming.StringRefAddr("FIQ", java.lang.String.valueOf(base.getFailIfQuiesce())));
			// These getters can throw JMSException. Each one is wrapped in its own try, so a
			// failing getter drops only its own address. The trace index, 1 to 8, shows which
			// getter failed.
			try
			{
				reference.add(new javax.naming.StringRefAddr("WCFMT", java.lang.String.valueOf(base.getWildcardFormat())));
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e, 1);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("MBODY", java.lang.String.valueOf(base.getMessageBodyStyle())));
			}
			catch (javax.jms.JMSException e2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e2, 2);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("MDR", java.lang.String.valueOf(base.getMQMDReadEnabled())));
			}
			catch (javax.jms.JMSException e3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e3, 3);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("MDW", java.lang.String.valueOf(base.getMQMDWriteEnabled())));
			}
			catch (javax.jms.JMSException e4)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e4, 4);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("MDCTX", java.lang.String.valueOf(base.getMQMDMessageContext())));
			}
			catch (javax.jms.JMSException e5)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e5, 5);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("RACP", java.lang.String.valueOf(base.getReadAheadClosePolicy())));
			}
			catch (javax.jms.JMSException e6)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e6, 6);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("RAALD", java.lang.String.valueOf(base.getReadAheadAllowed())));
			}
			catch (javax.jms.JMSException e7)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e7, 7);
				}
			}
			try
			{
				reference.add(new javax.naming.StringRefAddr("PAALD", java.lang.String.valueOf(base.getPutAsyncAllowed())));
			}
			catch (javax.jms.JMSException e8)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "getReference()", e8, 8);
				}
			}
			// QU and QMGR are skipped when null. Because getBaseQueueManagerName also returns null
			// after a read error, that case leaves QMGR out as well.
			string baseQueueName = this.getBaseQueueName();
			if (baseQueueName != null)
			{
				reference.add(new javax.naming.StringRefAddr("QU", baseQueueName));
			}
			baseQueueName = this.getBaseQueueManagerName();
			if (baseQueueName != null)
			{
				reference.add(new javax.naming.StringRefAddr("QMGR", baseQueueName));
			}
			// The base class's addresses are appended after this class's own, in the order the
			// base reference enumerates them.
			javax.naming.Reference content = base.getReference();
			if (content != null)
			{
				java.util.Enumeration all = content.getAll();
				while (all.hasMoreElements())
				{
					javax.naming.RefAddr content2 = (javax.naming.RefAddr)all.nextElement();
					reference.add(content2);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "getReference()", reference);
			}
			return reference;
		}
		// Restores the two names from the stream. A field reported as defaulted, meaning the
		// stream has no value for it, is skipped, so the queue keeps its current name. Both
		// setters share one try, so a failure to set the queue manager name also skips the queue
		// name. The error is then traced and swallowed, and deserialization continues.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			26,
			103,
			250,
			74,
			231,
			84,
			109,
			183,
			109,
			255,
			10,
			74,
			226,
			57,
			97,
			103,
			241,
			71,
			103,
			144
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		private void readObject(java.io.ObjectInputStream objinput)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "readObject(java.io.ObjectInputStream)", new object[]
				{
					objinput
				});
			}
			java.io.ObjectInputStream.GetField fields = objinput.readFields();
			try
			{
				if (!fields.defaulted("baseQueueManagerName"))
				{
					this.setBaseQueueManagerName((string)fields.get("baseQueueManagerName", null));
				}
				if (!fields.defaulted("baseQueueName"))
				{
					this.setBaseQueueName((string)fields.get("baseQueueName", null));
				}
			}
			catch (javax.jms.JMSException e)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQQueue", "readObject(java.io.ObjectInputStream)", e);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "readObject(java.io.ObjectInputStream)");
			}
		}
		// Applies a Reference built by getReference back onto this queue. It calls
		// setCommonFromReference first, then handles QMGR and QU. A missing address leaves that
		// name unchanged.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			116,
			103,
			250,
			72,
			231,
			72,
			108,
			99,
			108,
			99,
			134,
			167,
			108,
			99,
			103,
			99,
			204,
			103,
			146
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		internal virtual void setFromReference(javax.naming.Reference reference)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "setFromReference(Reference)", new object[]
				{
					reference
				});
			}
			base.setCommonFromReference(reference);
			javax.naming.RefAddr refAddr = reference.get("QMGR");
			if (refAddr != null)
			{
				// A QMGR address whose content is null is stored as an empty string. A QU address
				// with null content, by contrast, is skipped below and the queue name keeps its
				// value.
				string text = (string)refAddr.getContent();
				if (text == null)
				{
					text = "";
				}
				this.setBaseQueueManagerName(text);
			}
			refAddr = reference.get("QU");
			if (refAddr != null)
			{
				object content = refAddr.getContent();
				if (content != null)
				{
					this.setBaseQueueName((string)content);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "setFromReference(Reference)");
			}
		}
		// Writes only the two names as serial fields. A null from either getter is written as a
		// null value. Because the field is present and not defaulted, readObject later passes that
		// null to the setter.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			158,
			103,
			250,
			72,
			231,
			69,
			113,
			241,
			69,
			134,
			103,
			146
		})]
		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void writeObject(java.io.ObjectOutputStream objoutput)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQQueue", "writeObject(java.io.ObjectOutputStream)", new object[]
				{
					objoutput
				});
			}
			java.io.ObjectOutputStream.PutField fields = objoutput.putFields();
			fields.put("baseQueueManagerName", this.getBaseQueueManagerName());
			fields.put("baseQueueName", this.getBaseQueueName());
			// writeFields must follow the puts, because the values buffered in PutField reach the
			// stream only through this call.
			objoutput.writeFields();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQQueue", "writeObject(java.io.ObjectOutputStream)");
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			161,
			193,
			103
		})]
		public override string toString()
		{
			return this.getQueueName();
		}
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			129,
			69,
			103,
			249,
			91
		})]
		static MQQueue()
		{
			global::com.ibm.mq.jms.MQDestination.ht();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQQueue", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueue.java");
			}
			// These field names must match the strings used in readObject and writeObject, because
			// Java serialization rejects lookups of names not declared here.
			global::com.ibm.mq.jms.MQQueue.serialPersistentFields = new java.io.ObjectStreamField[]
			{
				new java.io.ObjectStreamField("baseQueueManagerName", global::ikvm.@internal.ClassLiteral<java.lang.String>.Value),
				new java.io.ObjectStreamField("baseQueueName", global::ikvm.@internal.ClassLiteral<java.lang.String>.Value)
			};
		}
		// Lets an MQQueue be passed where the java.io.Serializable wrapper struct is expected, by
		// storing the reference in the wrapper's field.
		[global::IKVM.Attributes.HideFromJava]
		public static implicit operator java.io.Serializable(global::com.ibm.mq.jms.MQQueue value)
		{
			java.io.Serializable result;
			result.__n419d09ce27d40ccf8a2fb2a7 = value;
			return result;
		}
		// .NET serialization constructor that passes the serialization info to MQDestination and
		// adds no state of its own.
		[global::IKVM.Attributes.HideFromJava]
		protected MQQueue(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}
		// Java serialization uses this array in place of the class's actual fields. Only these two
		// String fields are written and read, whatever other state the object holds.
		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::java.io.ObjectStreamField[] serialPersistentFields;
		// Java serialization compares this value with the one recorded in a stream. Changing it
		// makes queues serialized earlier fail to deserialize with InvalidClassException.
		internal const long serialVersionUID = 8412792851006107464L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
