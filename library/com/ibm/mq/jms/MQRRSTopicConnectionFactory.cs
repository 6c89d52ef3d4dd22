/*
 * Builds a topic connection factory that sets its connection mode property to 0 and its admin
 * object type property to 274. The private initialiser runs from the default constructor and again
 * after Java deserialization, each time after the base initialisation. The copy constructor builds
 * a default instance, copies another topic factory's properties into it, and ORs 256 into the
 * admin type. getReference returns the base reference's addresses under this class's name and its
 * factory's name.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using javax.jms;
using javax.naming;

namespace com.ibm.mq.jms
{
	[Serializable]
	public class MQRRSTopicConnectionFactory : MQTopicConnectionFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Java serialization stream identifier for this class.
		/// </summary>
		public const long serialVersionUID = -2479792768681414391L;

		/// <summary>
		/// The initialiser runs before the connection mode is set to 0. If setting the mode throws
		/// a JMSException, it is traced and reported through ffst with its own probe code, and
		/// construction continues.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQRRSTopicConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "<init>()");
			}
			initialiseMQRRSTopicConnectionFactory();
			try
			{
				setIntProperty("XMSC_WMQ_CONNECTION_MODE", 0);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "<init>()", ex);
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "c.i.mq.jms.MQRRSTopicConnectionFactory", "<init>()", ex);
				}
				Trace.ffst(this, "MQRRSTopicConnectionFactory()", "XF007001", null, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "<init>()");
			}
		}

		/// <summary>
		/// Runs the base initialisation, then sets the admin type to 274. A failure to set it is
		/// reported through ffst and not thrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialiseMQRRSTopicConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "initialiseMQRRSTopicConnectionFactory()");
			}
			initialiseMQConnectionFactory();
			try
			{
				setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 274);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "initialiseMQRRSTopicConnectionFactory()", ex);
				}
				Trace.ffst(this, "initialiseMQRRSTopicConnectionFactory()", "XF007002", null, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "initialiseMQRRSTopicConnectionFactory()");
			}
		}

		/// <summary>
		/// Chaining to this() means cf's properties are laid over a fully initialised instance. The
		/// finally block clears settingDefaults whether or not putAll succeeds.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQRRSTopicConnectionFactory(MQTopicConnectionFactory cf) : this()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "<init>(MQTopicConnectionFactory)", new object[]
				{
					cf
				});
			}
			try
			{
				settingDefaults = true;
				putAll(cf);
			}
			finally
			{
				settingDefaults = false;
			}
			// The admin type read back here may be cf's value rather than 274, so 256 is added
			// with OR. For example, 2 becomes 258, and 274 stays 274 because the bit is already
			// present.
			setShortProperty("XMSC_ADMIN_OBJECT_TYPE", (short)(getShortProperty("XMSC_ADMIN_OBJECT_TYPE") | 256));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "<init>(MQTopicConnectionFactory)");
			}
		}

		/// <summary>
		/// defaultReadObject must run first so the initialiser works on the restored fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(java.io.ObjectInputStream stream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "readObject(java.io.ObjectInputStream)", new object[]
				{
					stream
				});
			}
			stream.defaultReadObject();
			initialiseMQRRSTopicConnectionFactory();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "readObject(java.io.ObjectInputStream)");
			}
		}

		/// <summary>
		/// Because getClass is evaluated at run time, a subclass's reference carries the subclass
		/// name. All of the base reference's addresses are copied in the order the enumeration
		/// yields them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "getReference()");
			}
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ClassLiteral<MQRRSTopicConnectionFactoryFactory>.Value.getName(), null);
			Reference baseReference = base.getReference();
			java.util.Enumeration addresses = baseReference.getAll();
			while (addresses.hasMoreElements())
			{
				RefAddr address = (RefAddr)addresses.nextElement();
				reference.add(address);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSTopicConnectionFactory", "getReference()", reference);
			}
			return reference;
		}

		/// <summary>
		/// When tracing is on at class initialisation, writes an identification string to the
		/// trace.
		/// </summary>
		static MQRRSTopicConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQRRSTopicConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQRRSTopicConnectionFactory.java");
			}
		}

		/// <summary>
		/// This .NET serialization constructor does nothing beyond the base constructor.
		/// </summary>
		[HideFromJava]
		protected MQRRSTopicConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
