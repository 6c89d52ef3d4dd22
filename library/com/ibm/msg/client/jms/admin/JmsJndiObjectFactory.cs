/*
 * Rebuilds JMS connection factories and destinations from JNDI references. getObjectInstance reads
 * a connection type name to pick a JmsFactoryFactory, then decodes a numeric admin-object type
 * into a queue, topic or generic factory or destination. It then copies every address in the
 * reference onto the new object as a property. Input it cannot match yields null rather than an
 * exception, and the class keeps no instance state.
 */
namespace com.ibm.msg.client.jms.admin
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"javax.naming.spi.ObjectFactory"
	})]
	public class JmsJndiObjectFactory : global::java.lang.Object, global::javax.naming.spi.ObjectFactory
	{
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			190,
			103,
			249,
			73,
			103,
			143,
			103,
			153,
			103,
			239,
			69,
			103,
			143,
			167,
			103,
			145
		})]
		static JmsJndiObjectFactory()
		{
			// Runs only when tracing is on. It records the sccsid twice, once under the full class
			// name and once under the short name, plus two entry/exit pairs, and sets no state.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "static", "SCCS id", global::com.ibm.msg.client.jms.admin.JmsJndiObjectFactory.sccsid);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "static()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("JmsJndiObjectFactory", "static", "SCCS id", global::com.ibm.msg.client.jms.admin.JmsJndiObjectFactory.sccsid);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "static()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "static()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "static()");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(46)]
		public JmsJndiObjectFactory() : base()
		{
		}

		[global::IKVM.Attributes.Throws(new string[]
		{
			"java.lang.Exception"
		})]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			59,
			103,
			255,
			8,
			69,
			162,
			139,
			167,
			113,
			102,
			140,
			200,
			114,
			103,
			243,
			69,
			103,
			102,
			104,
			101,
			102,
			104,
			101,
			102,
			104,
			130,
			199,
			151,
			102,
			106,
			98,
			102,
			234,
			73,
			99,
			104,
			105,
			174,
			127,
			16,
			98,
			162,
			103,
			244,
			70,
			162,
			103,
			244,
			69,
			162,
			103,
			244,
			72,
			103,
			177
		})]
		public virtual object getObjectInstance(object obj, global::javax.naming.Name name, global::javax.naming.Context nameCtx, global::java.util.Hashtable environment)
		{
			// The name, nameCtx and environment arguments are used only for this trace record, so
			// the result depends on obj alone.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "getObjectInstance(Object,Name,Context,Hashtable)", new object[]
				{
					obj,
					name,
					nameCtx,
					environment
				});
			}
			object result = null;
			// Anything other than a Reference skips all of this and returns null, which is how a
			// JNDI object factory signals that it does not handle the object.
			if (obj is global::javax.naming.Reference)
			{
				global::javax.naming.Reference reference = (global::javax.naming.Reference)obj;
				global::javax.naming.StringRefAddr stringRefAddr;
				if ((stringRefAddr = (global::javax.naming.StringRefAddr)reference.get("XMSC_CONNECTION_TYPE_NAME")) != null)
				{
					// The content is cast to string, so this address must be a StringRefAddr. Its
					// value chooses which factory-factory builds the object.
					string str = (string)stringRefAddr.getContent();
					com.ibm.msg.client.jms.JmsFactoryFactory jmsFactoryFactory = global::com.ibm.msg.client.jms.JmsFactoryFactory.getInstance(str);
					global::javax.naming.StringRefAddr stringRefAddr2;
					if ((stringRefAddr2 = (global::javax.naming.StringRefAddr)reference.get("XMSC_ADMIN_OBJECT_TYPE")) != null)
					{
						// The type is a set of bit flags: 16 marks a connection factory and 32 a
						// destination. Within either, 1 means queue and 2 means topic, and 4 means
						// a generic factory. A non-numeric value makes parseShort throw.
						int num = global::java.lang.Short.parseShort((string)stringRefAddr2.getContent());
						// 16 is tested before 32, so a value such as 48 is treated as a factory.
						// Within a branch the lowest set kind bit wins: 17 gives a queue
						// connection factory, 23 (16|4|2|1) still gives a queue one, and 20 gives
						// a plain connection factory.
						if ((num & 16) != 0)
						{
							if ((num & 1) != 0)
							{
								result = jmsFactoryFactory.createQueueConnectionFactory();
							}
							else
							{
								if ((num & 2) != 0)
								{
									result = jmsFactoryFactory.createTopicConnectionFactory();
								}
								else
								{
									if ((num & 4) != 0)
									{
										result = jmsFactoryFactory.createConnectionFactory();
									}
								}
							}
						}
						else
						{
							if ((num & 32) != 0)
							{
								// This is read without a null check, so every destination
								// reference must carry this address. A value of 36 (32|4) reads
								// the name but creates nothing, since 4 has no destination meaning
								// here.
								string destinationName = (string)reference.get("XMSC_DESTINATION_NAME").getContent();
								if ((num & 1) != 0)
								{
									result = jmsFactoryFactory.createQueue(destinationName);
								}
								else
								{
									if ((num & 2) != 0)
									{
										result = jmsFactoryFactory.createTopic(destinationName);
									}
								}
							}
						}
						if (result != null)
						{
							// Every address is copied, including the connection type name, the
							// admin-object type and the destination name. Each address type
							// becomes the property name and its content the value, and a
							// non-string address fails the cast.
							global::java.util.Enumeration all = reference.getAll();
							while (all.hasMoreElements())
							{
								global::javax.naming.StringRefAddr stringRefAddr3 = (global::javax.naming.StringRefAddr)all.nextElement();
								object target = result;
								global::com.ibm.msg.client.jms.JmsPropertyContext jmsPropertyContext;
								if (target != null)
								{
									// A created object that is not a JmsPropertyContext raises
									// IncompatibleClassChangeError instead of being returned
									// without its properties.
									if ((jmsPropertyContext = (target as global::com.ibm.msg.client.jms.JmsPropertyContext)) == null)
									{
										throw new global::java.lang.IncompatibleClassChangeError();
									}
								}
								else
								{
									jmsPropertyContext = null;
								}
								jmsPropertyContext.setObjectProperty(stringRefAddr3.getType(), stringRefAddr3.getContent());
							}
						}
						else
						{
							// Flags that match no branch end here with a null result, for example
							// a value with neither 16 nor 32 set.
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "getObjectInstance(Object,Name,Context,Hashtable)", "Object does not represent a Connection Factory or Destination. Returning null");
							}
						}
					}
					else
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "getObjectInstance(Object,Name,Context,Hashtable)", "object type not found");
						}
					}
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "getObjectInstance(Object,Name,Context,Hashtable)", "No connection type name found");
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsJndiObjectFactory", "getObjectInstance(Object,Name,Context,Hashtable)", result);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void rw()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// The static constructor writes this value to trace.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsJndiObjectFactory.java";
	}
}
