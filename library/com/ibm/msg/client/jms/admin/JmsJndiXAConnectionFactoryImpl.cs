/*
 * Declares an XA-capable JMS connection factory as Referenceable and Serializable. Its
 * getReference always throws UnsupportedOperationException, so storing it in JNDI by reference
 * only works through a subclass that overrides getReference. The constructors delegate to
 * JmsXAConnectionFactoryImpl and add entry and exit tracing. The identity string is held in the
 * public constant sccsid, which the static constructor passes to trace.
 */
using System;
using System.Resources;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using javax.naming;
namespace com.ibm.msg.client.jms.admin
{
	[Implements(new string[] { "javax.naming.Referenceable", "java.io.Serializable" })]
	[global::System.Serializable]
	public class JmsJndiXAConnectionFactoryImpl : JmsXAConnectionFactoryImpl, Referenceable, Serializable.__Interface
	{
		// Fixed Java serialization version; altering it breaks deserialization of streams written
		// with the previous value.
		private const long serialVersionUID = -7054032339712581L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Being const, the value is copied into any compiled code that reads it, rather than
		// looked up at run time.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsJndiXAConnectionFactoryImpl.java";

		[LineNumberTable(new byte[]
		{
			45, 104, 103, 176,
			103, 146
		})]
		public JmsJndiXAConnectionFactoryImpl() : base()
		{
			// Trace calls run only while Trace.isOn is true, so tracing costs nothing when
			// disabled.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "<init>()");
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			58, 105, 103, 186,
			103, 178
		})]
		protected internal JmsJndiXAConnectionFactoryImpl(string connectionTypeName) : base(connectionTypeName)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "<init>(String)", new object[] { connectionTypeName });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "<init>(String)");
			}
		}

		// .NET serialization constructor; it adds no fields of its own and lets the base class
		// restore state.
		[HideFromJava]
		protected JmsJndiXAConnectionFactoryImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context) : base(info, context)
		{
		}

		[Throws(new string[] { "javax.naming.NamingException" })]
		[LineNumberTable(new byte[]
		{
			77, 103, 176, 139,
			103, 177
		})]
		public virtual Reference getReference()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "getReference()");
			}
			// The exception is created before tracing, so Trace.throwing records the same instance
			// that is thrown.
			java.lang.UnsupportedOperationException ex = new java.lang.UnsupportedOperationException("Internal Error: Provider should override to provide the reference");
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "getReference()", ex);
			}
			throw ex;
		}

		// Runs once, when the type is first initialised, and sends sccsid to trace only if tracing
		// is on.
		static JmsJndiXAConnectionFactoryImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "static", "SCCS id", sccsid);
			}
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "static()");
			}
			if (Trace.isOn)
			{
				Trace.data("JmsJndiXAConnectionFactoryImpl", "static", "SCCS id", sccsid);
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.jms.admin.JmsJndiXAConnectionFactoryImpl", "static()");
			}
		}
	}
}
