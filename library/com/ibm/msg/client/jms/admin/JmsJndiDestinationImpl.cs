/*
 * Makes a JMS destination storable in a JNDI naming service by turning it into a
 * javax.naming.Reference. getReference builds it the same way as the connection factory: the
 * runtime class name, JmsJndiObjectFactory as the rebuilding factory, and one string address per
 * property. The three constructors hand the connection type name, and optionally the destination
 * name, to JmsDestinationImpl and add only entry and exit tracing. The static constructor records
 * identity data to trace when tracing is on.
 */
using System;
using System.Resources;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.util;
using javax.jms;
using javax.naming;
namespace com.ibm.msg.client.jms.admin
{
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsDestination", "javax.naming.Referenceable", "java.io.Serializable" })]
	[global::System.Serializable]
	public class JmsJndiDestinationImpl : JmsDestinationImpl, JmsDestination, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, Destination, Referenceable
	{
		// Fixed Java serialization version; changing it makes streams written with the old value
		// fail to deserialize into this class.
		private const long serialVersionUID = -8412850935846832190L;

		// Runs the class initialiser; the subclasses' static constructors call it first.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void rv()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[LineNumberTable(new byte[]
		{
			46, 104, 103, 144,
			103, 146
		})]
		public JmsJndiDestinationImpl() : base()
		{
			// Trace calls are guarded by Trace.isOn, so no trace strings or argument arrays are
			// built while tracing is off.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "<init>()");
			}
		}

		[LineNumberTable(new byte[]
		{
			64, 105, 103, 218,
			103, 146
		})]
		public JmsJndiDestinationImpl(string connectionTypeName) : base(connectionTypeName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "<init>(String)", new object[] { connectionTypeName });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "<init>(String)");
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			84, 106, 103, 190,
			103, 178
		})]
		public JmsJndiDestinationImpl(string connectionTypeName, string name) : base(connectionTypeName, name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "<init>(String,String)", new object[] { connectionTypeName, name });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "<init>(String,String)");
			}
		}

		// .NET serialization constructor; it adds no fields, so the base class restores all state.
		[HideFromJava]
		protected JmsJndiDestinationImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		[Throws(new string[] { "javax.naming.NamingException" })]
		[LineNumberTable(new byte[]
		{
			101, 103, 240, 70,
			252, 69, 103, 104,
			108, 120, 242, 73,
			226, 57, 98, 103,
			242, 71, 103, 177
		})]
		public virtual Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "getReference()");
			}
			// The runtime class name is recorded, so a subclass instance is rebuilt as that
			// subclass. The null factory location means no codebase is given for loading
			// JmsJndiObjectFactory.
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ClassLiteral<JmsJndiObjectFactory>.Value.getName(), null);
			// The try block covers the whole loop. If a JMSException is thrown, it is only traced,
			// and the method returns the reference with whatever addresses were added before the
			// failure.
			try
			{
				// For properties A = 1 and B = null, the reference gets two addresses: A with
				// content "1" and B with null content.
				Enumeration propertyNames = getPropertyNames();
				while (propertyNames.hasMoreElements())
				{
					string text = (string)propertyNames.nextElement();
					// Addresses follow the order of getPropertyNames; each non-null value is stored in
					// its string form (a null value as a null address), which is all the object
					// factory receives back.
					object value = getObjectProperty(text);
					reference.add(new StringRefAddr(text, (value == null) ? null : java.lang.Object.instancehelper_toString(value)));
				}
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "getReference()", ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "getReference()", reference);
			}
			return reference;
		}

		// Runs once, when the type is first initialised. Each trace call checks Trace.isOn
		// separately, so nothing is emitted while tracing is off.
		static JmsJndiDestinationImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsJndiDestinationImpl.java");
			}
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "static()");
			}
			if (Trace.isOn)
			{
				Trace.data("JmsJndiConnectionFactoryImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsJndiDestinationImpl.java");
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.jms.admin.JmsJndiDestinationImpl", "static()");
			}
		}
	}
}
