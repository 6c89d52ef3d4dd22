/*
 * Picks and opens a provider connection from a property context, and supplies the JMQI component
 * hooks and property-key mapping for this factory. createProviderConnection reads the provider
 * version, connection mode, broker version and broker queue manager from the context. It may
 * rewrite the mode, provider version and cipher suite in that same context before it calls
 * createDirectConnection, createV7ProviderConnection or createV6ProviderConnection. A starting
 * mode of 8 is turned into mode 0 and flagged, so that certain failures can be retried once in
 * mode 1. mapFromCanonical and getCanonicalKey share the static propertyValidators table, and each
 * looks a key up as given and then in upper case.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using IKVM.Attributes;
using ikvm.@internal;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.factories
{
	public partial class WMQConnectionFactory : WMQPropertyContext, com.ibm.msg.client.provider.ProviderConnectionFactory, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, JmqiComponent
	{
		/// <summary>
		/// Builds the connection for one request and changes connectionProps in place, so after the
		/// call the caller sees the final mode, the provider version and possibly a removed cipher
		/// suite. Example: mode 8, no provider version, broker version 0. The mode becomes 0, the
		/// cipher suite is removed and held, and a V7 connection is tried. If its linked reason is
		/// 2058, 2059 or 2495, the mode becomes 1, the credentials and the held cipher suite are
		/// restored, and V7 is tried again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual ProviderConnection createProviderConnection(com.ibm.msg.client.jms.JmsPropertyContext connectionProps)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", new object[]
				{
					connectionProps
				});
			}
			// These values are read once. Later tests on intProperty use this original mode even
			// after the context's mode is rewritten below.
			string stringProperty = connectionProps.getStringProperty("XMSC_WMQ_PROVIDER_VERSION");
			int intProperty = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
			int intProperty2 = connectionProps.getIntProperty("brokerVersion");
			string stringProperty2 = connectionProps.getStringProperty("XMSC_WMQ_BROKER_QMGR");
			// Mode 1 is the only starting mode for which setConnectionCredentials runs before any
			// connection attempt.
			if (intProperty == 1)
			{
				this.setConnectionCredentials(connectionProps);
			}
			// A missing provider version is treated like the literal "unspecified", which selects
			// auto-detection further down.
			if (stringProperty == null)
			{
				stringProperty = "unspecified";
			}
			// A process-wide override from the property store replaces the requested version only
			// when validate accepts it. A JMSException from validate is traced and swallowed,
			// which leaves the earlier value in place.
			string stringProperty3 = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty("com.ibm.msg.client.wmq.overrideProviderVersion");
			if (stringProperty3 != null)
			{
				bool flag4 = false;
				try
				{
					flag4 = this.validate("XMSC_WMQ_PROVIDER_VERSION", stringProperty3);
				}
				catch (JMSException ex2)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex2, 1);
					}
				}
				if (flag4)
				{
					stringProperty = stringProperty3;
				}
			}
			// A CCDT URL with mode 0 switches the context to mode 1 and sets credentials.
			// intProperty still holds 0, so the mode 4/2 test below does not change.
			string stringProperty4 = connectionProps.getStringProperty("XMSC_WMQ_CCDTURL");
			if (stringProperty4 != null && intProperty == 0)
			{
				connectionProps.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 1);
				this.setConnectionCredentials(connectionProps);
			}
			// With no explicit version, broker version 1 and a non-blank broker queue manager pin
			// the version to 6.0.0.0. That skips auto-detection, and the numeric parse below then
			// sends it down the V6 path.
			if (java.lang.String.instancehelper_equalsIgnoreCase(stringProperty, "unspecified") && intProperty2 == 1 && stringProperty2 != null && !java.lang.String.instancehelper_equals(java.lang.String.instancehelper_trim(stringProperty2), ""))
			{
				stringProperty = "6.0.0.0";
			}
			string text = null;
			bool flag8 = false;
			// The mode is read again because the CCDT step may have changed it. Mode 8 is lowered
			// to 0 and its cipher suite is removed and kept in text, so the first attempt runs
			// without it. flag8 marks that a mode-1 retry is allowed.
			int intProperty3 = connectionProps.getIntProperty("XMSC_WMQ_CONNECTION_MODE");
			bool flag9 = intProperty3 == 8;
			ProviderConnection providerConnection;
			if (flag9)
			{
				flag8 = true;
				connectionProps.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 0);
				text = (string)connectionProps.remove("XMSC_WMQ_SSL_CIPHER_SUITE");
			}
			// Starting modes 4 and 2 skip version handling: provider version 7 is forced and a
			// direct connection is created.
			if (intProperty == 4 || intProperty == 2)
			{
				if (Trace.isOn)
				{
					Trace.traceData(this, "createProviderConnection(JmsPropertyContext)", "Direct IP connection required");
				}
				connectionProps.setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "7");
				providerConnection = this.createDirectConnection(connectionProps);
			}
			else
			{
				if (java.lang.String.instancehelper_equalsIgnoreCase(stringProperty, "unspecified"))
				{
					if (Trace.isOn)
					{
						Trace.traceData(this, "createProviderConnection(JmsPropertyContext)", "ProviderVersion is unset or set to 'unspecified' - auto-detecting QM level.");
					}
					try
					{
						// Version 7 is written into the context before the attempt and stays there
						// unless the V6 fallback below rewrites it to 6.
						connectionProps.setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "7");
						providerConnection = this.createV7ProviderConnection(connectionProps);
					}
					catch (JMSException ex4)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex4, 2);
						}
						// Without the mode 8 flag, any failure is rethrown unchanged.
						if (!flag8)
						{
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex4, 1);
							}
							throw ex4;
						}
						// The reason comes from the linked exception, JmqiException first and then
						// MQException. Any other linked type leaves 0, which is not in the retry
						// set, so the exception is rethrown.
						int num = 0;
						java.lang.Exception exception = ex4.getLinkedException();
						if (exception is JmqiException)
						{
							num = ((JmqiException)exception).getReason();
						}
						else
						{
							if (exception is MQException)
							{
								num = ((MQException)exception).getReason();
							}
						}
						int num2 = num;
						if (num2 != 2058 && num2 != 2059 && num2 != 2495)
						{
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex4, 2);
							}
							throw ex4;
						}
						// Retry in mode 1 with credentials and any saved cipher suite restored. A
						// failure of this second attempt propagates to the caller.
						connectionProps.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 1);
						this.setConnectionCredentials(connectionProps);
						if (text != null)
						{
							connectionProps.setStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE", text);
						}
						providerConnection = this.createV7ProviderConnection(connectionProps);
					}
					// The V7 connection is kept only if it passes checkConnectionPV7Capable,
					// called with false, and checkBrokerStatus for the given broker version.
					// Otherwise it is closed and replaced by a V6 connection, and version 6 is
					// written into the context.
					if (this.checkConnectionPV7Capable((com.ibm.msg.client.wmq.@internal.WMQConnection)providerConnection, stringProperty, false) && this.checkBrokerStatus((com.ibm.msg.client.wmq.@internal.WMQConnection)providerConnection, intProperty2))
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "createProviderConnection(JmsPropertyContext)", "Retaining connection for V7 QM.");
						}
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "createProviderConnection(JmsPropertyContext)", "creating V6 QM.");
						}
						providerConnection.close();
						connectionProps.setStringProperty("XMSC_WMQ_PROVIDER_VERSION", "6");
						providerConnection = this.createV6ProviderConnection(connectionProps);
					}
				}
				else
				{
					string[] array = java.lang.String.instancehelper_split(stringProperty, "\\.");
					if (array.Length == 0)
					{
						Trace.ffst(this, "createProviderConnection", "XT001002", null, ClassLiteral<JMSException>.Value);
					}
					int num3 = 6;
					try
					{
						num3 = Integer.parseInt(array[0]);
					}
					catch (NumberFormatException ex6)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex6, 3);
						}
						HashMap hashMap2 = new HashMap();
						hashMap2.put("ProviderVersionFirstElement", array[0]);
						Trace.ffst(this, "createProviderConnection", "XT001009", hashMap2, ClassLiteral<JMSException>.Value);
					}
					if (num3 >= 7)
					{
						// flag21 marks a V7 failure that may be retried in mode 1. That holds only
						// when flag8 is set and the linked exception is an MQException with reason
						// 2058 or 2059, or a JmqiException with reason 2495.
						bool flag21 = false;
						try
						{
							providerConnection = this.createV7ProviderConnection(connectionProps);
						}
						catch (JMSException ex8)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex8, 4);
							}
							if (!flag8)
							{
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex8, 3);
								}
								throw ex8;
							}
							java.lang.Exception exception2 = ex8.getLinkedException();
							if (exception2 is MQException)
							{
								int reason = ((MQException)exception2).getReason();
								if (reason == 2058 || reason == 2059)
								{
									flag21 = true;
								}
							}
							else
							{
								bool flag26 = !(exception2 is JmqiException);
								if (!flag26)
								{
									int reason2 = ((JmqiException)exception2).getReason();
									if (reason2 == 2495)
									{
										flag21 = true;
									}
								}
							}
							if (flag21)
							{
								connectionProps.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 1);
								this.setConnectionCredentials(connectionProps);
								if (text != null)
								{
									connectionProps.setStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE", text);
								}
								// The retry keeps the V7 path and only changes the mode,
								// credentials and cipher suite.
								providerConnection = this.createV7ProviderConnection(connectionProps);
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex8, 4);
								}
								throw ex8;
							}
						}
						if (this.checkConnectionPV7Capable((com.ibm.msg.client.wmq.@internal.WMQConnection)providerConnection, stringProperty, true))
						{
							if (Trace.isOn)
							{
								Trace.traceData(this, "createProviderConnection(JmsPropertyContext)", "ProviderVersion set to request V7 CF; returning new V7 CF");
							}
						}
					}
					else
					{
						if (Trace.isOn)
						{
							Trace.traceData(this, "createProviderConnectionFactory(JmsPropertyContext)", "ProviderVersion set to request non-v7 CF; returning new V6 CF");
						}
						try
						{
							// Versions below 7 go to the V6 path. Its retry rules match the V7
							// path, with one added unwrapping step.
							providerConnection = this.createV6ProviderConnection(connectionProps);
						}
						catch (JMSException ex11)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex11, 5);
							}
							if (!flag8)
							{
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex11, 5);
								}
								throw ex11;
							}
							// num4 acts as a boolean. MQException reasons 2058 and 2059 qualify.
							// For MQException reason 2298 the cause is unwrapped, so a
							// JmqiException with reason 2495 beneath it also qualifies.
							int num4 = 0;
							System.Exception linkedException = ex11.getLinkedException();
							if (linkedException is MQException)
							{
								int reason3 = ((MQException)linkedException).getReason();
								if (reason3 == 2058 || reason3 == 2059)
								{
									num4 = 1;
								}
								else
								{
									if (reason3 == 2298)
									{
										linkedException = Throwable.instancehelper_getCause(linkedException);
									}
								}
							}
							if (linkedException is JmqiException)
							{
								int reason4 = ((JmqiException)linkedException).getReason();
								if (reason4 == 2495)
								{
									num4 = 1;
								}
							}
							// The retry calls createV6ProviderConnection again in mode 1, with
							// credentials and any saved cipher suite restored.
							if (num4 != 0)
							{
								connectionProps.setIntProperty("XMSC_WMQ_CONNECTION_MODE", 1);
								this.setConnectionCredentials(connectionProps);
								if (text != null)
								{
									connectionProps.setStringProperty("XMSC_WMQ_SSL_CIPHER_SUITE", text);
								}
								providerConnection = this.createV6ProviderConnection(connectionProps);
							}
							else
							{
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", ex11, 6);
								}
								throw ex11;
							}
						}
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "createProviderConnection(JmsPropertyContext)", providerConnection);
			}
			return providerConnection;
		}

		/// <summary>
		/// Returns the environment this factory holds; the getter only traces and does not create
		/// one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual JmqiEnvironment getJmqiEnvironment()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getJmqiEnvironment()", "getter", this.jmqiEnvironment);
			}
			return this.jmqiEnvironment;
		}

		/// <summary>
		/// Returns jmqiCompId as stored, with trace output only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getJmqiCompId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getJmqiCompId()", "getter", Integer.valueOf(this.jmqiCompId));
			}
			return this.jmqiCompId;
		}

		/// <summary>
		/// Serialisation hook: defaultReadObject restores the serialised fields, and
		/// initialiseWMQConnectionFactory then runs on the restored object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		private void readObject(java.io.ObjectInputStream objectinputstream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "readObject(java.io.ObjectInputStream)", new object[]
				{
					objectinputstream
				});
			}
			objectinputstream.defaultReadObject();
			this.initialiseWMQConnectionFactory();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "readObject(java.io.ObjectInputStream)");
			}
		}

		/// <summary>
		/// Creates a new WMQThreadLocalStorage on every call; nothing is cached here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual JmqiComponentTls newTlsObject()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "newTlsObject()");
			}
			WMQThreadLocalStorage wmqthreadLocalStorage = new WMQThreadLocalStorage();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "newTlsObject()", wmqthreadLocalStorage);
			}
			return wmqthreadLocalStorage;
		}

		/// <summary>
		/// Returns the same fixed component name on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getJmqiComponentName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getJmqiComponentName()", "getter", "com.ibm.msg.client.wmq");
			}
			return "com.ibm.msg.client.wmq";
		}

		/// <summary>
		/// Converts a value from canonical form using the validator registered for keyIn. The exact
		/// key is tried first, then its upper-case form: for "abc" the lookups are "abc" and then
		/// "ABC". With an empty table or no match, valueIn is returned unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object mapFromCanonical(string keyIn, object valueIn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapFromCanonical(String,Object)", new object[]
				{
					keyIn,
					valueIn
				});
			}
			if (WMQConnectionFactory.propertyValidators.size() > 0)
			{
				WMQStandardValidators.WMQPropertyValidator wmqpropertyValidator = (WMQStandardValidators.WMQPropertyValidator)WMQConnectionFactory.propertyValidators.get(keyIn);
				if (wmqpropertyValidator == null)
				{
					wmqpropertyValidator = (WMQStandardValidators.WMQPropertyValidator)WMQConnectionFactory.propertyValidators.get(java.lang.String.instancehelper_toUpperCase(keyIn));
				}
				if (wmqpropertyValidator != null)
				{
					WMQValidationInterface.WMQPropertyValidatorDatatype wmqpropertyValidatorDatatype = wmqpropertyValidator.fromCanonical(this, keyIn, valueIn);
					object value = wmqpropertyValidatorDatatype.getValue();
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapFromCanonical(String,Object)", value, 1);
					}
					return value;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapFromCanonical(String,Object)", valueIn, 2);
				}
				return valueIn;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "mapFromCanonical(String,Object)", valueIn, 3);
				}
				return valueIn;
			}
		}

		/// <summary>
		/// Uses the same two-step validator lookup as mapFromCanonical. A matching validator
		/// supplies its domain name for domain 4; otherwise keyIn is returned as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getCanonicalKey(string keyIn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getCanonicalKey(String)", new object[]
				{
					keyIn
				});
			}
			if (WMQConnectionFactory.propertyValidators.size() > 0)
			{
				WMQStandardValidators.WMQPropertyValidator wmqpropertyValidator = (WMQStandardValidators.WMQPropertyValidator)WMQConnectionFactory.propertyValidators.get(keyIn);
				if (wmqpropertyValidator == null)
				{
					wmqpropertyValidator = (WMQStandardValidators.WMQPropertyValidator)WMQConnectionFactory.propertyValidators.get(java.lang.String.instancehelper_toUpperCase(keyIn));
				}
				if (wmqpropertyValidator != null)
				{
					string domainName = wmqpropertyValidator.getDomainName(4);
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getCanonicalKey(String)", domainName, 1);
					}
					return domainName;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getCanonicalKey(String)", keyIn, 2);
				}
				return keyIn;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.factories.WMQConnectionFactory", "getCanonicalKey(String)", keyIn, 3);
				}
				return keyIn;
			}
		}
	}
}
