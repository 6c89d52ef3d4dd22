/*
 * Builds a queue connection factory that sets its connection mode property to 0 and its admin
 * object type property to 273. The private initialiser is shared by the default constructor and by
 * Java deserialization, so both paths apply the same type value after the base initialisation. The
 * copy constructor first runs the default constructor, then overlays another factory's properties
 * and ORs 256 into the admin type. getReference rebuilds the base JNDI reference under this
 * class's names.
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
	public class MQRRSQueueConnectionFactory : MQQueueConnectionFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Java serialization stream identifier for this class.
		/// </summary>
		public const long serialVersionUID = -6348569792245910556L;

		/// <summary>
		/// Runs the shared initialiser before setting the connection mode. A JMSException from
		/// setting the mode is not rethrown; it is traced and reported through ffst, so the object
		/// is still constructed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQRRSQueueConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "<init>()");
			}
			initialiseMQRRSQueueConnectionFactory();
			try
			{
				setIntProperty("XMSC_WMQ_CONNECTION_MODE", 0);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "<init>()", ex);
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "c.i.mq.jms.MQRRSQueueConnectionFactory", "<init>()", ex);
				}
				Trace.ffst(this, "MQRRSQueueConnectionFactory()", "XF006001", null, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "<init>()");
			}
		}

		/// <summary>
		/// Runs the base initialisation, then sets the admin type to 273. A JMSException here is
		/// reported through ffst and not rethrown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialiseMQRRSQueueConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "initialiseMQRRSQueueConnectionFactory()");
			}
			initialiseMQConnectionFactory();
			try
			{
				setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 273);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "initialiseMQRRSQueueConnectionFactory()", ex);
				}
				Trace.ffst(this, "initialiseMQRRSQueueConnectionFactory()", "XF006002", null, null);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "initialiseMQRRSQueueConnectionFactory()");
			}
		}

		/// <summary>
		/// this() runs first, so every default is in place before cf's properties are copied over
		/// them. settingDefaults stays true only during putAll, and the finally block clears it
		/// even if putAll throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MQRRSQueueConnectionFactory(MQQueueConnectionFactory cf) : this()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "<init>(MQQueueConnectionFactory)", new object[]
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
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "<init>(MQQueueConnectionFactory)");
				}
				settingDefaults = false;
			}
			// putAll may have replaced the admin type with cf's value, so 256 is ORed in rather
			// than assigned. For example, 1 becomes 257, while 273 stays 273 because that bit is
			// already set.
			setShortProperty("XMSC_ADMIN_OBJECT_TYPE", (short)(getShortProperty("XMSC_ADMIN_OBJECT_TYPE") | 256));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "<init>(MQQueueConnectionFactory)");
			}
		}

		/// <summary>
		/// Restores the serialized fields first, then reruns the initialiser so the admin type is
		/// set again after reading.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(java.io.ObjectInputStream stream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "readObject(java.io.ObjectInputStream)", new object[]
				{
					stream
				});
			}
			stream.defaultReadObject();
			initialiseMQRRSQueueConnectionFactory();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "readObject(java.io.ObjectInputStream)");
			}
		}

		/// <summary>
		/// The new Reference uses the runtime class name and MQRRSQueueConnectionFactoryFactory as
		/// the factory class, with a null factory location. Each address from the base reference is
		/// then added in enumeration order, so the result carries the base's properties under this
		/// class's names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "getReference()");
			}
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ClassLiteral<MQRRSQueueConnectionFactoryFactory>.Value.getName(), null);
			Reference baseReference = base.getReference();
			java.util.Enumeration addresses = baseReference.getAll();
			while (addresses.hasMoreElements())
			{
				RefAddr address = (RefAddr)addresses.nextElement();
				reference.add(address);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRRSQueueConnectionFactory", "getReference()", reference);
			}
			return reference;
		}

		/// <summary>
		/// When tracing is on at class initialisation, writes an identification string to the
		/// trace.
		/// </summary>
		static MQRRSQueueConnectionFactory()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQRRSQueueConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQRRSQueueConnectionFactory.java");
			}
		}

		/// <summary>
		/// This .NET serialization constructor only delegates to the base constructor; it does not
		/// call the RRS initialiser.
		/// </summary>
		[HideFromJava]
		protected MQRRSQueueConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
