/*
 * Maps JMS message calls onto the provider message held in providerMessage, checking names and
 * value types before any write. Property setters check, in order, that properties are writable,
 * that the name is a legal identifier or a listed IBM property, and that a JMS-prefixed name is
 * allowed and has its declared type. setObjectProperty can recover from a declared-type mismatch
 * by running the value through a converter table. Reply-to destinations are stored in the provider
 * message as a URI string, built from this client's destination objects or rebuilt from a foreign
 * queue or topic name. Each setter clears the cached toString text.
 */
using System;
using System.Runtime.CompilerServices;
using System.Security;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms.@internal
{
	public partial class JmsMessageImpl : JmsPropertyContextImpl, javax.jms.Message
	{
		/// <summary>
		/// Rebuilds sourceDest as a destination made by the factory for connectionTypeName, under
		/// the provider destination's name, then copies each property across.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private com.ibm.msg.client.jms.admin.JmsDestinationImpl createDestination(string connectionTypeName, com.ibm.msg.client.jms.admin.JmsDestinationImpl sourceDest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "createDestination(String,JmsDestinationImpl)", new object[]
				{
					connectionTypeName, 
					sourceDest
				});
			}
			// Starting from sourceDest keeps the result non-null: if sourceDest is neither a Queue
			// nor a Topic, no new object is made, and the loop below re-applies its properties to
			// itself.
			com.ibm.msg.client.jms.admin.JmsDestinationImpl jmsDestinationImpl = sourceDest;
			JmsFactoryFactory instance = JmsFactoryFactory.getInstance(connectionTypeName);
			com.ibm.msg.client.provider.ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination(sourceDest);
			string name = providerDestination.getName();
			// Queue is tested before Topic, so an object implementing both is rebuilt as a queue.
			if (sourceDest is javax.jms.Queue)
			{
				jmsDestinationImpl = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)instance.createQueue(name);
			}
			else
			{
				if (sourceDest is javax.jms.Topic)
				{
					jmsDestinationImpl = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)instance.createTopic(name);
				}
			}
			java.util.Enumeration propertyNames = sourceDest.getPropertyNames();
			while (propertyNames.hasMoreElements())
			{
				string text = (string)propertyNames.nextElement();
				// A property the new destination rejects is traced and skipped, so the copy holds
				// every property it accepts and the method still returns normally.
				try
				{
					jmsDestinationImpl.setObjectProperty(text, sourceDest.getObjectProperty(text));
				}
				catch (javax.jms.JMSException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "createDestination(String,JmsDestinationImpl)", ex);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "createDestination(String,JmsDestinationImpl)", jmsDestinationImpl);
			}
			return jmsDestinationImpl;
		}

		/// <summary>
		/// Keeps the given object in jmsReplyTo and stores only its URI form in the provider
		/// message; a null destination clears the stored string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setJMSReplyTo(javax.jms.Destination destination)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSReplyTo(Destination)", new object[]
				{
					destination
				});
			}
			// The cache is cleared and jmsReplyTo assigned before the connection-type check, so
			// both have already happened when that check throws.
			this.invalidateToStringCache();
			this.jmsReplyTo = destination;
			if (destination == null)
			{
				this.providerMessage.setJMSReplyToAsString(null);
			}
			else
			{
				if (destination is com.ibm.msg.client.jms.admin.JmsDestinationImpl)
				{
					com.ibm.msg.client.jms.admin.JmsDestinationImpl jmsDestinationImpl = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)destination;
					// A destination of this client's own type must share the message's connection
					// type; otherwise JMSCC0003 is thrown with the destination's type and the
					// field name JMSReplyTo as inserts.
					if (!jmsDestinationImpl.getStringProperty("XMSC_CONNECTION_TYPE_NAME").Equals(this.connectionTypeName))
					{
						java.util.HashMap hashMap = new java.util.HashMap();
						hashMap.put("XMSC_INSERT_VALUE", jmsDestinationImpl.getStringProperty("XMSC_CONNECTION_TYPE_NAME"));
						hashMap.put("XMSC_INSERT_NAME", "JMSReplyTo");
						javax.jms.JMSException ex = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0003", hashMap);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSReplyTo(Destination)", ex);
						}
						throw ex;
					}
					com.ibm.msg.client.provider.ProviderDestination providerDestination = JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "Setting ProviderDestination in providerMessage", providerDestination);
					}
					// The provider message receives a string made by the provider destination's
					// toURI, not the destination object.
					this.providerMessage.setJMSReplyToAsString(providerDestination.toURI());
				}
				else
				{
					// Any other Destination is foreign: a new destination of this message's
					// connection type is built from its queue or topic name.
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "object is a foreign Destination. Attempting to create a ProviderDestination", ikvm.runtime.Util.getClassFromObject(destination).getName());
					}
					// The name stays null when the object is neither a Queue nor a Topic, and that
					// null is passed to the constructor.
					string text = null;
					if (destination is javax.jms.Queue)
					{
						text = ((javax.jms.Queue)destination).getQueueName();
					}
					else
					{
						if (destination is javax.jms.Topic)
						{
							text = ((javax.jms.Topic)destination).getTopicName();
						}
					}
					// If building the destination or its URI fails with a Java exception, the
					// stored string is set to null. jmsReplyTo still references the foreign
					// object.
					try
					{
						com.ibm.msg.client.jms.admin.JmsDestinationImpl jmsDestinationImpl2 = new com.ibm.msg.client.jms.admin.JmsDestinationImpl(this.connectionTypeName, text);
						com.ibm.msg.client.provider.ProviderDestination providerDestination2 = JmsDestinationImplProxy.getProviderDestination(jmsDestinationImpl2);
						this.providerMessage.setJMSReplyToAsString(providerDestination2.toURI());
					}
					catch (Exception ex2)
					{
						java.lang.Exception ex3;
						// MapException turns the caught .NET exception into its Java form. When
						// there is no Java form, the result is null and the original exception is
						// rethrown unchanged.
						java.lang.Exception ex = ex3 = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex2, 0);
						if (ex3 == null)
						{
							throw;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.data(this, "Failed to create JMSReplyTo ProviderDestination from foreign Destination object.  The message will not contian a JMSReplyTo field", ex);
						}
						this.providerMessage.setJMSReplyToAsString(null);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSReplyTo(Destination)");
			}
		}

		/// <summary>
		/// Writes any property value. A type mismatch on a listed IBM property is repaired by
		/// conversion where a converter exists, and every other value must be of an allowed type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override void setObjectProperty(string name, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)", new object[]
				{
					name, 
					obj
				});
			}
			this.checkPropertiesWriteable("setObjectProperty");
			this.checkPropName(name, "setObjectProperty");
			// A null value is checked as java.lang.Object, so for a listed IBM property it counts
			// as a mismatch unless that property is declared as Object.
			java.lang.Class @class = (obj == null) ? ikvm.runtime.Util.getClassFromTypeHandle(typeof(object).TypeHandle) : ikvm.runtime.Util.getClassFromObject(obj);
			bool flag = false;
			try
			{
				// Of the errors this check can raise, only JMSCC0051 (a listed property given a
				// value of another class) is recovered below. Every other error is rethrown.
				this.checkSettablePropertyName(name, @class);
			}
			catch (javax.jms.JMSException ex)
			{
				string errorCode = ex.getErrorCode();
				if ("JMSCC0051".Equals(errorCode, StringComparison.OrdinalIgnoreCase))
				{
					java.lang.Class @class2 = (java.lang.Class)JmsMessageImpl.JMS_IBM_props.get(name);
					// Properties declared as byte[] are never converted: the mismatch error
					// propagates as is.
					if (@class2 == ikvm.runtime.Util.getClassFromTypeHandle(typeof(byte[]).TypeHandle))
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)", ex, 1);
						}
						throw ex;
					}
					// jmsPropertyValidators is a two-level table, keyed first by the declared
					// class and then by the class of the supplied value. If a property were
					// declared Integer and set with a String, the converter would be looked up
					// under Integer, then String.
					java.util.Map map = (java.util.Map)JmsMessageImpl.jmsPropertyValidators.get(@class2);
					// No entry for the declared class throws JMSCC0070, naming the property and
					// both classes.
					if (map == null)
					{
						java.util.HashMap hashMap = new java.util.HashMap();
						hashMap.put("XMSC_INSERT_PROPERTY", name);
						hashMap.put("XMSC_INSERT_TYPE", @class2);
						hashMap.put("XMSC_INSERT_OTHER_TYPE", @class);
						javax.jms.JMSException ex4 = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0070", hashMap);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)", ex4, 2);
						}
						throw ex4;
					}
					JMSMessagePropertyValueConverter jmsmessagePropertyValueConverter = (JMSMessagePropertyValueConverter)map.get(@class);
					// No converter for the supplied class throws JMSCC0068, with the same three
					// inserts.
					if (jmsmessagePropertyValueConverter == null)
					{
						java.util.HashMap hashMap2 = new java.util.HashMap();
						hashMap2.put("XMSC_INSERT_PROPERTY", name);
						hashMap2.put("XMSC_INSERT_TYPE", @class2);
						hashMap2.put("XMSC_INSERT_OTHER_TYPE", @class);
						javax.jms.JMSException ex5 = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0068", hashMap2);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)", ex5, 3);
						}
						throw ex5;
					}
					obj = jmsmessagePropertyValueConverter.convert(name, obj);
					// Marks the value as converted, so it skips the type whitelist below.
					flag = true;
				}
				else
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)", ex, 4);
					}
					throw ex;
				}
			}
			if (flag)
			{
                providerMessage.setObjectProperty(name, obj);
				this.invalidateToStringCache();
			}
			else
			{
				// Unconverted values pass only when null, a Boolean, any Number or a String.
				if (obj == null || obj is java.lang.Boolean || obj is java.lang.Number || obj is string)
				{
                    providerMessage.setObjectProperty(name, obj);
					this.invalidateToStringCache();
				}
				else
				{
					// A byte[] value is accepted only for these four MQMD names. Anything else
					// throws JMSCC0039 with the value's class.
					if (obj is byte[] && (name.Equals("JMS_IBM_MQMD_MsgId") || name.Equals("JMS_IBM_MQMD_CorrelId") || name.Equals("JMS_IBM_MQMD_AccountingToken") || name.Equals("JMS_IBM_MQMD_GroupId")))
					{
                        providerMessage.setObjectProperty(name, obj);
						this.invalidateToStringCache();
					}
					else
					{
						java.util.HashMap hashMap3 = new java.util.HashMap();
						hashMap3.put("XMSC_INSERT_PROPERTY", name);
						hashMap3.put("XMSC_INSERT_TYPE", @class);
						javax.jms.JMSException ex6 = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0039", hashMap3);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)", ex6, 5);
						}
						throw ex6;
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setObjectProperty(String,Object)");
			}
		}

		/// <summary>
		/// Clears cachedToString under cachedToStringLock, so text cached before a change is
		/// discarded. Each setter in this class calls it.
		/// </summary>
		internal virtual void invalidateToStringCache()
		{
			object obj = this.cachedToStringLock;
			lock (obj)
			{
				this.cachedToString = null;
			}
		}

		/// <summary>
		/// Turns a stored destination URI back into a destination through providerJmsFactory. Null,
		/// empty or whitespace-only input gives null: "  " trims to length 0 and skips the factory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private com.ibm.msg.client.jms.admin.JmsDestinationImpl providerDestToJmsDest(string destUri)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "providerDestToJmsDest(String)", new object[]
				{
					destUri
				});
			}
			com.ibm.msg.client.jms.admin.JmsDestinationImpl jmsDestinationImpl = null;
			if (destUri != null && destUri.Trim().Length > 0)
			{
				jmsDestinationImpl = (com.ibm.msg.client.jms.admin.JmsDestinationImpl)this.providerJmsFactory.createDestination(destUri);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "providerDestToJmsDest(String)", jmsDestinationImpl);
			}
			return jmsDestinationImpl;
		}

		/// <summary>
		/// Reads a property straight from the provider message. The read has no writable check and
		/// no identifier check, only a rejection of null or empty names with JMSCC0049.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override object getObjectProperty(string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getObjectProperty(String)", new object[]
				{
					name
				});
			}
			if (name == null || "".Equals(name))
			{
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("XMSC_INSERT_PROPERTY", name);
				javax.jms.JMSException ex = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0049", hashMap);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getObjectProperty(String)", ex);
				}
				throw ex;
			}
			object objectProperty = providerMessage.getObjectProperty(name);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getObjectProperty(String)", objectProperty);
			}
			return objectProperty;
		}

		/// <summary>
		/// Throws JMSCC0045 naming the calling setter when the message's properties are read-only.
		/// Setters call it first, so the name checks below are skipped then.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void checkPropertiesWriteable(string methodName)
		{
			if (this.propertiesReadOnly)
			{
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("XMSC_INSERT_METHOD", methodName);
				javax.jms.JMSException ex = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0045", hashMap);
				throw ex;
			}
		}

		/// <summary>
		/// Rejects a null or empty name with IllegalArgumentException JMSCC0043. A name listed in
		/// JMS_IBM_props skips the identifier rules; any other name must be a valid Java
		/// identifier.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"java.lang.IllegalArgumentException",
			"javax.jms.MessageFormatException"
		})]
		private void checkPropName(string name, string method)
		{
			if (name == null || "".Equals(name))
			{
				java.lang.IllegalArgumentException ex = (java.lang.IllegalArgumentException)JmsErrorUtils.createException("JMSCC0043", null);
				throw ex;
			}
			bool flag2 = JmsMessageImpl.JMS_IBM_props.containsKey(name);
			if (!flag2)
			{
				// The first character must be able to start a Java identifier and the rest must be
				// identifier parts. "1abc" fails at index 0 and "a-b" fails at index 1, each with
				// MessageFormatException JMSCC0049.
				if (!java.lang.Character.isJavaIdentifierStart(name[0]))
				{
					java.util.HashMap hashMap = new java.util.HashMap();
					hashMap.put("XMSC_INSERT_PROPERTY", name);
					javax.jms.MessageFormatException ex2 = (javax.jms.MessageFormatException)JmsErrorUtils.createException("JMSCC0049", hashMap);
					throw ex2;
				}
				int i = 1;
				while (i < name.Length)
				{
					if (!java.lang.Character.isJavaIdentifierPart(name[i]))
					{
						java.util.HashMap hashMap2 = new java.util.HashMap();
						hashMap2.put("XMSC_INSERT_PROPERTY", name);
						javax.jms.MessageFormatException ex3 = (javax.jms.MessageFormatException)JmsErrorUtils.createException("JMSCC0049", hashMap2);
						throw ex3;
					}
					i++;
				}
			}
		}

		/// <summary>
		/// Only names starting with "JMS" are restricted; others pass with any type. A listed IBM
		/// name needs exactly its declared class, compared by identity with no widening, so an
		/// Integer value for a Long property throws JMSCC0051.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		private void checkSettablePropertyName(string name, java.lang.Class type)
		{
			if (name.StartsWith("JMS", StringComparison.Ordinal))
			{
				if (JmsMessageImpl.JMS_IBM_props.containsKey(name))
				{
					java.lang.Class @class = (java.lang.Class)JmsMessageImpl.JMS_IBM_props.get(name);
					if (@class != type)
					{
						java.util.HashMap hashMap = new java.util.HashMap();
						hashMap.put("XMSC_INSERT_PROPERTY", name);
						hashMap.put("XMSC_INSERT_TYPE", @class.getName());
						hashMap.put("XMSC_INSERT_OTHER_TYPE", type.getName());
						javax.jms.JMSException ex = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0051", hashMap);
						throw ex;
					}
				}
				else
				{
					// Nine standard JMSX names always pass. Any other JMSX name must appear in the
					// provider metadata's list, and every remaining JMS-prefixed name is rejected
					// with JMSCC0050.
					if (name.StartsWith("JMSX", StringComparison.Ordinal))
					{
						if (!name.Equals("JMSXGroupID") && !name.Equals("JMSXGroupSeq") && !name.Equals("JMSXUserID") && !name.Equals("JMSXAppID") && !name.Equals("JMSXDeliveryCount") && !name.Equals("JMSXState") && !name.Equals("JMSXProducerTXID") && !name.Equals("JMSXConsumerTXID") && !name.Equals("JMSXRcvTimestamp"))
						{
							// The metadata list is fetched afresh on each call and consumed by the
							// scan, which stops at the first exact, case-sensitive match.
							this.jmsxPropertyNames = ((JmsFactoryFactoryImpl)JmsFactoryFactory.getInstance(this.connectionTypeName)).getProviderMetaData().getJMSXPropertyNames();
							bool flag7 = false;
							for (;;)
							{
								if (!this.jmsxPropertyNames.hasMoreElements())
								{
									break;
								}
								string text = (string)this.jmsxPropertyNames.nextElement();
								if (text.Equals(name))
								{
									flag7 = true;
									break;
								}
							}
							if (!flag7)
							{
								java.util.HashMap hashMap2 = new java.util.HashMap();
								hashMap2.put("XMSC_INSERT_PROPERTY", name);
								javax.jms.JMSException ex2 = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0050", hashMap2);
								throw ex2;
							}
						}
					}
					else
					{
						java.util.HashMap hashMap3 = new java.util.HashMap();
						hashMap3.put("XMSC_INSERT_PROPERTY", name);
						javax.jms.JMSException ex3 = (javax.jms.JMSException)JmsErrorUtils.createException("JMSCC0050", hashMap3);
						throw ex3;
					}
				}
			}
		}

		/// <summary>
		/// Applies the same three checks with String as the value class. Unlike setObjectProperty,
		/// it does not recover a JMSCC0051 mismatch by conversion.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override void setStringProperty(string name, string val)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setStringProperty(String,String)", new object[]
				{
					name, 
					val
				});
			}
			this.checkPropertiesWriteable("setStringProperty");
			this.checkPropName(name, "setStringProperty");
			this.checkSettablePropertyName(name, ikvm.runtime.Util.getClassFromTypeHandle(typeof(string).TypeHandle));
			// JMS_TOG_ARM_Correlator is stored under JMS_IBM_ArmCorrelator instead. It passes the
			// checks above only if JMS_IBM_props lists it with String as its class, since it
			// starts with "JMS" but not "JMSX".
			if (name.Equals("JMS_TOG_ARM_Correlator"))
			{
                providerMessage.setObjectProperty("JMS_IBM_ArmCorrelator", val);
			}
			else
			{
                providerMessage.setObjectProperty(name, val);
			}
			this.invalidateToStringCache();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setStringProperty(String,String)");
			}
		}

		/// <summary>
		/// Returns the provider message's type string as is, null included. It is traced as a
		/// single data record rather than as entry and exit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual string getJMSType()
		{
			string jMSType = this.providerMessage.getJMSType();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSType()", "getter", jMSType);
			}
			return jMSType;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual int getJMSDeliveryMode()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSDeliveryMode()");
			}
			// The provider keeps the mode as a boxed Integer. When that is null, the method falls
			// back to 2.
			java.lang.Integer jMSDeliveryMode = this.providerMessage.getJMSDeliveryMode();
			int intValue;
			if (jMSDeliveryMode != null)
			{
				intValue = jMSDeliveryMode.intValue();
			}
			else
			{
				intValue = 2;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSDeliveryMode()", java.lang.Integer.valueOf(intValue));
			}
			return intValue;
		}
	}
}
