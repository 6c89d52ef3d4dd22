/*
 * Defines a connection factory that starts from the base factory setup, then marks itself with its
 * own admin object type and a connection mode of 0. The default constructor, the copying
 * constructor and deserialization all go through initialiseMQRRSConnectionFactory, so each path
 * sets that type. getReference rebuilds the base JNDI reference so that it names this class and
 * MQRRSConnectionFactoryFactory, keeping every address the base reference holds.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Serializable]
	public class MQRRSConnectionFactory : MQConnectionFactory
	{
		/// <summary>
		/// Writes the source identification string to trace once at class load, only when tracing
		/// is on.
		/// </summary>
		static MQRRSConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQRRSConnectionFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQRRSConnectionFactory.java");
			}
		}

		/// <summary>
		/// Property errors during setup are reported and then ignored, so this constructor never
		/// throws JMSException.
		/// </summary>
		[LineNumberTable(18), MethodImpl(MethodImplOptions.NoInlining)]
		public MQRRSConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "<init>()");
			}
			// Base initialisation and the admin object type must be set before the connection
			// mode, which is stored on top of them.
			this.initialiseMQRRSConnectionFactory();
			try
			{
				this.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 0);
			}
			catch (global::javax.jms.JMSException ex)
			{
				// The same exception is traced twice under a long and a short class name before
				// the failure record.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "<init>()", ex);
				}
				global::javax.jms.JMSException e = ex;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "c.i.mq.jms.MQRRSConnectionFactory", "<init>()", e);
				}
				// Trace.ffst records the failure with probe id XF005001 and does not rethrow, so
				// the object is returned even if the connection mode was not set.
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "MQRRSConnectionFactory()", "XF005001", null, null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "<init>()");
			}
		}

		/// <summary>
		/// Shared by the constructors and readObject: it runs initialiseMQConnectionFactory, then
		/// sets XMSC_ADMIN_OBJECT_TYPE to 276, which overwrites any value set before.
		/// </summary>
		[LineNumberTable(80), MethodImpl(MethodImplOptions.NoInlining)]
		private void initialiseMQRRSConnectionFactory()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "initialiseMQRRSConnectionFactory()");
			}
			this.initialiseMQConnectionFactory();
			try
			{
				this.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 276);
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "initialiseMQRRSConnectionFactory()", ex);
				}
				// The failure is recorded with probe id XF005002 and not rethrown, so callers
				// cannot tell that the admin type was not set.
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "initialiseMQRRSConnectionFactory()", "XF005002", null, null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "initialiseMQRRSConnectionFactory()");
			}
		}

		/// <summary>
		/// Unlike the default constructor, this one lets JMSException from putAll or the property
		/// calls reach the caller.
		/// </summary>
		[LineNumberTable(56), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public MQRRSConnectionFactory(global::com.ibm.mq.jms.MQConnectionFactory cf) : this()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "<init>(MQConnectionFactory)", new object[] { cf });
			}
			// Runs after this(), so the properties from cf are applied on top of the defaults,
			// including cf's own admin object type.
			this.putAll(cf);
			// ORs bit 256 into the copied type: a copied value of 20 becomes 276, while a value
			// that already has the bit, such as 276, stays the same.
			this.setShortProperty("XMSC_ADMIN_OBJECT_TYPE", (short)(this.getShortProperty("XMSC_ADMIN_OBJECT_TYPE") | 256));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "<init>(MQConnectionFactory)");
			}
		}

		/// <summary>
		/// Java deserialization hook: after the default fields are read, the initialise step runs
		/// again and resets the admin object type to 276; the connection mode setting from the
		/// default constructor is not repeated here.
		/// </summary>
		[LineNumberTable(120), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		private void readObject(global::java.io.ObjectInputStream stream)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "readObject(java.io.ObjectInputStream)", new object[] { stream });
			}
			stream.defaultReadObject();
			this.initialiseMQRRSConnectionFactory();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "readObject(java.io.ObjectInputStream)");
			}
		}

		[LineNumberTable(new byte[] { 160, 81, 103, 208, 220, 103, 103, 104, 108, 103, 130, 103, 145 }), Throws(new string[] { "javax.naming.NamingException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public override global::javax.naming.Reference getReference()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "getReference()");
			}
			// A new Reference is made so that the class name and factory class name are this type
			// and MQRRSConnectionFactoryFactory, with no factory location.
			global::javax.naming.Reference reference = new global::javax.naming.Reference(global::java.lang.Object.instancehelper_getClass(this).getName(), ClassLiteral<global::com.ibm.mq.jms.MQRRSConnectionFactoryFactory>.Value.getName(), null);
			global::javax.naming.Reference reference2 = base.getReference();
			// Every address from the base reference is copied in order, so the new reference holds
			// the same properties under the new factory name.
			global::java.util.Enumeration all = reference2.getAll();
			while (all.hasMoreElements())
			{
				global::javax.naming.RefAddr address = (global::javax.naming.RefAddr)all.nextElement();
				reference.add(address);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQRRSConnectionFactory", "getReference()", reference);
			}
			return reference;
		}

		/// <summary>
		/// Used by .NET serialization; it passes the stored data to the base class and does not run
		/// initialiseMQRRSConnectionFactory.
		/// </summary>
		[HideFromJava]
		protected MQRRSConnectionFactory(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Java serialization checks this value when reading objects of this class, so it must stay
		/// the same for stored objects to load.
		/// </summary>
		public const long serialVersionUID = -5457485831235701676L;
	}
}
