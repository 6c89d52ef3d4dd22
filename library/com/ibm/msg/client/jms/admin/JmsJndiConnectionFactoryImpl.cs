/*
 * Makes a JMS connection factory storable in a JNDI naming service by turning it into a
 * javax.naming.Reference. The reference names the object's runtime class and JmsJndiObjectFactory
 * as the factory that rebuilds it. It carries one StringRefAddr for each property that
 * getPropertyNames reports, with the value in string form. The constructors only pass through to
 * JmsConnectionFactoryImpl and trace entry and exit, so all property state lives in the base
 * class.
 */
using System;
using System.Resources;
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
	[Implements(new string[] { "javax.naming.Referenceable", "java.io.Serializable" })]
	[global::System.Serializable]
	public class JmsJndiConnectionFactoryImpl : JmsConnectionFactoryImpl, Referenceable, Serializable.__Interface
	{
		// Fixed Java serialization version; changing it makes streams written with the old value
		// fail to deserialize into this class.
		private const long serialVersionUID = -805797469951126943L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[LineNumberTable(new byte[]
		{
			31, 104, 103, 144,
			103, 146
		})]
		public JmsJndiConnectionFactoryImpl() : base()
		{
			// Each trace call is guarded by Trace.isOn, so argument arrays and strings are only
			// built while tracing is enabled.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "<init>()");
			}
		}

		[LineNumberTable(new byte[]
		{
			42, 105, 103, 186,
			103, 178
		})]
		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal JmsJndiConnectionFactoryImpl(string connectionTypeName) : base(connectionTypeName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "<init>(String)", new object[] { connectionTypeName });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "<init>(String)");
			}
		}

		// .NET serialization constructor; it adds no fields and lets the base class restore all
		// state.
		[HideFromJava]
		protected JmsJndiConnectionFactoryImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		[Throws(new string[] { "javax.naming.NamingException" })]
		[LineNumberTable(new byte[]
		{
			60, 103, 240, 70,
			252, 69, 103, 104,
			108, 200, 99, 114,
			130, 173, 244, 73,
			226, 57, 98, 103,
			242, 71, 103, 177
		})]
		public virtual Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "getReference()");
			}
			// Using the runtime class name means a subclass records its own type. The null factory
			// location leaves the factory class to be found locally rather than from a codebase.
			Reference reference = new Reference(java.lang.Object.instancehelper_getClass(this).getName(), ClassLiteral<JmsJndiObjectFactory>.Value.getName(), null);
			// A JMSException from reading properties is only traced, not rethrown, so the
			// reference is still returned with the addresses added before the failure.
			try
			{
				Enumeration propertyNames = getPropertyNames();
				while (propertyNames.hasMoreElements())
				{
					string text = (string)propertyNames.nextElement();
					object objectProperty = getObjectProperty(text);
					if (objectProperty != null)
					{
						reference.add(new StringRefAddr(text, java.lang.Object.instancehelper_toString(objectProperty)));
					}
					else
					{
						// A null value still adds an address with null content, so the property
						// name is kept in the reference.
						reference.add(new StringRefAddr(text, null));
					}
				}
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "getReference()", ex);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "getReference()", reference);
			}
			return reference;
		}

		// Writes the class identity string to trace once, when the type is first initialised and
		// tracing is on.
		static JmsJndiConnectionFactoryImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.admin.JmsJndiConnectionFactoryImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsJndiConnectionFactoryImpl.java");
			}
		}
	}
}
