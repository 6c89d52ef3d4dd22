/*
 * Models a JMS destination whose settings live in the inherited property map and which is bound on
 * demand to a provider-specific destination object. Each constructor runs initialise, which writes
 * default properties, records the connection type name with its index, and then asks the factory
 * for that connection type to create the provider destination. getName, toURI and the queue and
 * topic name getters read that provider object when it exists. A lock-guarded counter is raised
 * and lowered through the use-count methods. The provider object, counter and lock are not
 * serialized, so readObject rebuilds them from the restored connectionTypeName, while equals and
 * hashCode work from the runtime class and the property map.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.jms;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Threading;

namespace com.ibm.msg.client.jms.admin
{
	/// <summary>
	/// Implements the JMS Destination and Map contracts on top of the inherited property context,
	/// so every destination setting is read and written as a named property.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsDestination" })]
	[Serializable]
	public class JmsDestinationImpl : com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl, JmsDestination, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, Destination
	{
		public static new void rt()
		{
		}

		// Fixed stream version id for Java serialization; changing it makes previously serialized
		// destinations fail to deserialize.
		private const long serialVersionUID = -6804615500270643424L;

		// Not serialized: it is created by setProviderDestination(string) when first needed and
		// rebuilt in readObject from connectionTypeName.
		[NonSerialized]
		private com.ibm.msg.client.provider.ProviderDestination providerDestination;

		// Not serialized, so every instance, including a deserialized one, starts at 0; it is
		// changed only while useCountLock is held.
		[NonSerialized]
		private volatile int useCount;

		// Not serialized, so readObject and readObjectNoData both create a new one, and each
		// constructor creates one before doing anything else.
		[NonSerialized]
		private object useCountLock;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Serialized, unlike the provider destination, and it is what readObject uses to rebuild
		// one; the same value is also stored in the XMSC_CONNECTION_TYPE_NAME property.
		private string connectionTypeName;

		// The order matters: setProviderDestination(string) looks up its factory through the
		// connectionTypeName field, so setConnectionTypeName must run before it, and the defaults
		// come first so that later steps can overwrite them.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal new virtual void initialise(string connectionTypeName1, string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "initialise(String,String)", new object[]
				{
					connectionTypeName1,
					name
				});
			}
			// Defaults are written before the connection type is known, so they exist even when no
			// connection type is given.
			setDefaultProperties();
			// Without a connection type there is no factory to ask, so only the defaults are set
			// and the provider destination is left null until a later call supplies one.
			if (!object.ReferenceEquals(connectionTypeName1, null))
			{
				setConnectionTypeName(connectionTypeName1);
				// Both branches end in setProviderDestination(string), and the no-argument form
				// passes null, so a null name takes the same path either way.
				if (object.ReferenceEquals(name, null))
				{
					setProviderDestination();
				}
				else
				{
					setProviderDestination(name);
				}
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "initialise(String,String)");
		}

		// If storing any of these properties throws a JMSException, the remaining ones are skipped
		// and an ffst report is written instead of throwing, so construction continues with
		// whatever was already stored.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setDefaultProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setDefaultProperties()");
			}
			try
			{
				// The admin object type code is chosen by which JMS interface the runtime object
				// implements: 33 for a queue, 34 for a topic, 36 for anything else.
				if (this is javax.jms.Queue)
				{
					setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 33);
				}
				else if (this is Topic)
				{
					setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 34);
				}
				else
				{
					setShortProperty("XMSC_ADMIN_OBJECT_TYPE", 36);
				}
				// The same value is stored for deliveryMode, timeToLive and priority; timeToLive
				// uses the long form of it to match that property's type.
				setIntProperty("deliveryMode", -2);
				setLongProperty("timeToLive", -2L);
				setIntProperty("priority", -2);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setDefaultProperties()", ex);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("exception", ex);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setDefaultProperties()", "XJ005008", hashMap, null);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setDefaultProperties()");
		}

		// Records the name in the field and in two properties: the name itself and its index in
		// JmsConstants.providerNames. Failures while storing either property are reported through
		// ffst and are not thrown.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setConnectionTypeName(string connectionTypeName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setConnectionTypeName(String)", new object[]
				{
					connectionTypeName
				});
			}
			// The field is assigned before the property, so getConnectionTypeName returns the name
			// even if storing the property fails.
			this.connectionTypeName = connectionTypeName;
			try
			{
				setStringProperty("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setConnectionTypeName(String)", ex, 1);
				}
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setConnectionTypeName(String)", "XJ005004", null, null);
			}
			// Acts as a found flag. It becomes 1 only after a match, which is what skips the
			// unknown-name report further down.
			int num = 0;
			// The match is case-insensitive and the first match wins. Its position in
			// providerNames becomes XMSC_CONNECTION_TYPE; for example, a name matching
			// providerNames[1] stores 1.
			for (int i = 0; i < JmsConstants.providerNames.Length; i++)
			{
				// A null name matches no entry, because Java's equalsIgnoreCase returns false for
				// a null argument, so a null name ends up in the unknown-name report.
				if (!java.lang.String.instancehelper_equalsIgnoreCase(JmsConstants.providerNames[i], connectionTypeName))
				{
					continue;
				}
				try
				{
					setIntProperty("XMSC_CONNECTION_TYPE", i);
				}
				catch (JMSException ex2)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setConnectionTypeName(String)", ex2, 2);
					}
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setConnectionTypeName(String)", "XJ005005", null, null);
				}
				num = 1;
				break;
			}
			// An unknown name is reported but not rejected. The name field and property stay set,
			// and XMSC_CONNECTION_TYPE is left unset.
			if (num == 0)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_CONNECTION_TYPE_NAME", connectionTypeName);
				hashMap.put("MSG", "Unkown connection type name");
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setConnectionTypeName(String)", "XJ005006", hashMap, null);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setConnectionTypeName(String)");
		}

		// Equivalent to passing a null name. getProviderDestination, readObject and
		// _setProviderDestination use this form to bind a provider destination on demand.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setProviderDestination()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setProviderDestination()");
			}
			setProviderDestination((string)null);
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setProviderDestination()");
		}

		// The name may be null here, as it is when this is reached through the no-argument form;
		// the provider factory receives the name as given. connectionTypeName must already be set,
		// because the factory is looked up by it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setProviderDestination(string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setProviderDestination(String)", new object[]
				{
					name
				});
			}
			// A provider destination is created only once. While one exists, later calls,
			// including ones with a different name, change nothing.
			if (object.ReferenceEquals(providerDestination, null))
			{
				// The domain code passed to the provider factory is 1 for JmsQueue, 2 for JmsTopic
				// and -1 otherwise. JmsQueue is tested first.
				setProviderDestination(((com.ibm.msg.client.jms.@internal.JmsFactoryFactoryImpl)JmsFactoryFactory.getInstance(connectionTypeName)).getProviderFactoryFactory().createProviderDestination((!(this is JmsQueue)) ? ((!(this is JmsTopic)) ? (-1) : 2) : 1, name, this));
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setProviderDestination(String)");
		}

		// Unlike the string overload, this replaces whatever is already stored. Passing null
		// clears the binding, so the next string-overload call creates a fresh provider
		// destination.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void setProviderDestination(com.ibm.msg.client.provider.ProviderDestination providerDest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setProviderDestination(ProviderDestination)", "setter", providerDest);
			}
			providerDestination = providerDest;
		}

		// Reads the providerDestination field only and never creates a provider destination, so a
		// destination that has not yet been bound yields null here.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string toURI()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "toURI()");
			}
			string text = null;
			// Returns null when there is no provider destination or the provider fails, so
			// toString, getQueueName and getTopicName can all return null.
			if (!object.ReferenceEquals(providerDestination, null))
			{
				try
				{
					text = providerDestination.toURI();
				}
				catch (JMSException ex)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "toURI()", ex);
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "toURI()", text);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void decrementUseCount()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "decrementUseCount()");
			}
			// The count is changed only under this lock, and it is volatile so getUseCount can
			// read it without locking.
			object obj = useCountLock;
			// Enter is placed before the try block, so the finally block calls Exit only once the
			// lock is actually held.
			System.Threading.Monitor.Enter(obj);
			try
			{
				useCount--;
				// Makes the new count visible to threads that read it through getUseCount without
				// taking the lock.
				System.Threading.Thread.MemoryBarrier();
				// Going below zero means there was one more release than acquire, for example 0 to
				// -1. That is recorded as an FFST, but the count is neither clamped nor thrown on,
				// so it stays negative.
				if (useCount < 0)
				{
					com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "decrementUsageCount()", "XJ005001", null, null);
				}
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "decrementUseCount()");
		}

		// Mirrors decrementUseCount under the same lock. A count that has gone negative is raised
		// from there, for example from -1 back to 0.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void incrementUseCount()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "incrementUseCount()");
			}
			object obj = useCountLock;
			System.Threading.Monitor.Enter(obj);
			try
			{
				useCount++;
				System.Threading.Thread.MemoryBarrier();
			}
			finally
			{
				System.Threading.Monitor.Exit(obj);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "incrementUseCount()");
		}

		// Code that needs the provider object should call this method rather than read the field,
		// because this method binds on demand. toURI, getName and the queue and topic getters read
		// the field directly and never bind.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual com.ibm.msg.client.provider.ProviderDestination getProviderDestination()
		{
			// Creates the provider destination lazily on first access; once one exists this call
			// does nothing.
			setProviderDestination();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getProviderDestination()", "getter", providerDestination);
			}
			return providerDestination;
		}

		// A JMSException from initialise is recorded with an ffst report and swallowed here, so
		// the object is still constructed, with only its defaults set.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsDestinationImpl()
		{
			// Created first, before any overridable method runs, so the use-count methods never
			// enter a null monitor.
			useCountLock = new java.lang.Object();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>()");
			}
			try
			{
				initialise(null, null);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>()", ex);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("exception", ex);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setDefaultProperties()", "XJ005002", hashMap, null);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>()");
		}

		// A non-null type name binds a provider destination with a null name straight away. A
		// JMSException during that step is reported through ffst and not thrown.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsDestinationImpl(string connectionTypeName)
		{
			useCountLock = new java.lang.Object();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>(String)", new object[]
				{
					connectionTypeName
				});
			}
			try
			{
				initialise(connectionTypeName, null);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>(String)", ex);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("exception", ex);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setDefaultProperties()", "XJ005003", hashMap, null);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>(String)");
		}

		// Unlike the other two constructors, this one lets a JMSException from initialise
		// propagate to the caller.
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsDestinationImpl(string connectionTypeName, string name)
		{
			useCountLock = new java.lang.Object();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>(String,String)", new object[]
				{
					connectionTypeName,
					name
				});
			}
			if (!(this is JmsTemporaryQueue) && !(this is JmsTemporaryTopic) && (object.ReferenceEquals(name, null) || name.Length == 0 || name == "queue://" || name == "topic://"))
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_DESTINATION_NAME", name);
				JMSException ex = (JMSException)com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0095", hashMap);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>(String,String)", ex);
				}
				throw ex;
			}
			initialise(connectionTypeName, name);
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "<init>(String,String)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getName()");
			}
			string text;
			// The provider destination's name takes precedence over the XMSC_DESTINATION_NAME
			// property. Null is returned only when neither yields a name.
			if (!object.ReferenceEquals(providerDestination, null))
			{
				// Once a provider destination exists, its name is returned as it is, even when it
				// is null; the property is not consulted as a fallback in that case.
				text = providerDestination.getName();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getName()", text, 1);
				}
				return text;
			}
			try
			{
				text = getStringProperty("XMSC_DESTINATION_NAME");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getName()", text, 2);
				}
				return text;
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getName()", ex);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "getName", "Failed to retrieve name from either a ProviderDestination, or from the DESTINATION_NAME property", null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getName()", null, 3);
			}
			return null;
		}

		// Returns the field, which setConnectionTypeName assigns before it stores the property, so
		// this value is available even when storing the property failed.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string getConnectionTypeName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getConnectionTypeName()", "getter", connectionTypeName);
			}
			return connectionTypeName;
		}

		// Gives the provider URI, so it is null until a provider destination exists.
		public override string toString()
		{
			return toURI();
		}

		// Writes only the XMSC_DESTINATION_NAME property, which getName reads only while no
		// provider destination is bound.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setName(string name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setName(String)", new object[]
				{
					name
				});
			}
			try
			{
				setStringProperty("XMSC_DESTINATION_NAME", name);
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setName(String)", ex);
				}
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "setName(String)", "XJ005009", null, ikvm.@internal.ClassLiteral<JMSException>.Value);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "setName(String)");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getQueueName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getQueueName()");
			}
			// Throws only when the provider destination exists and belongs to the other domain.
			// With no provider destination, the URI form from toURI is returned, which is null.
			if (!object.ReferenceEquals(providerDestination, null) && providerDestination.isTopic())
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_METHOD", "getQueueName()");
				// The runtime class name is placed in the error inserts, so a subclass reports its
				// own type in the message.
				hashMap.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(this).getName());
				JMSException ex = (JMSException)com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC1112", hashMap);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getQueueName()", ex);
				}
				throw ex;
			}
			string result = toURI();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getQueueName()", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getTopicName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getTopicName()");
			}
			// Mirror of getQueueName: a queue-domain provider destination makes this throw
			// JMSCC1112.
			if (!object.ReferenceEquals(providerDestination, null) && providerDestination.isQueue())
			{
				HashMap hashMap = new HashMap();
				hashMap.put("XMSC_INSERT_METHOD", "getTopicName()");
				hashMap.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(this).getName());
				JMSException ex = (JMSException)com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC1112", hashMap);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getTopicName()", ex);
				}
				throw ex;
			}
			string result = toURI();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getTopicName()", result);
			}
			return result;
		}

		// Reads the count without taking the lock. The volatile read returns the latest published
		// value, but another thread may change it before the caller acts on it.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int getUseCount()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "getUseCount()", "getter", Integer.valueOf(useCount));
			}
			return useCount;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObject(ObjectInputStream objectinputstream)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "readObject(java.io.ObjectInputStream)", new object[]
				{
					objectinputstream
				});
			}
			// Non-serialized fields come back empty: providerDestination is null, useCount is 0
			// and useCountLock is null. The provider destination is rebuilt from the restored
			// connection type name, and the lock is recreated so later use-count calls have a
			// monitor.
			objectinputstream.defaultReadObject();
			try
			{
				// With a null type name nothing is bound, and the destination stays unbound until
				// a later getProviderDestination or setProviderDestination call creates one.
				if (!object.ReferenceEquals(connectionTypeName, null))
				{
					setProviderDestination();
				}
				useCountLock = new java.lang.Object();
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "readObject(java.io.ObjectInputStream)", ex);
				}
				HashMap hashMap = new HashMap();
				hashMap.put("exception", ex);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "readObject(ObjectInputStream)", "XJ005007", hashMap, ikvm.@internal.ClassLiteral<JMSException>.Value);
			}
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "readObject(java.io.ObjectInputStream)");
		}

		// Java serialization calls this when the stream carries no data for this class, for
		// example when the sending side's class did not extend it; connectionTypeName then stays
		// null.
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void readObjectNoData()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "readObjectNoData()");
			}
			// With no stream data there is nothing to rebuild except the lock that the use-count
			// methods enter.
			useCountLock = new java.lang.Object();
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.admin.JmsDestinationImpl", "readObjectNoData()");
		}

		// Static form of decrementUseCount that forwards to the instance method, so a null dest
		// throws a NullReferenceException before any count changes.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void _decrementUseCount(JmsDestinationImpl dest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_decrementUseCount(JmsDestinationImpl)", new object[]
				{
					dest
				});
			}
			dest.decrementUseCount();
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_decrementUseCount(JmsDestinationImpl)");
		}

		// Static form of incrementUseCount, with the same forwarding and the same null behaviour
		// as _decrementUseCount.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void _incrementUseCount(JmsDestinationImpl dest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_incrementUseCount(JmsDestinationImpl)", new object[]
				{
					dest
				});
			}
			dest.incrementUseCount();
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_incrementUseCount(JmsDestinationImpl)");
		}

		// Binds dest's provider destination if none exists yet; it does nothing to a destination
		// that is already bound.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static void _setProviderDestination(JmsDestinationImpl dest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_setProviderDestination(JmsDestinationImpl)", new object[]
				{
					dest
				});
			}
			dest.setProviderDestination();
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_setProviderDestination(JmsDestinationImpl)");
		}

		// Returns dest's provider destination and binds it first if needed, exactly as the
		// instance getProviderDestination does.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal static com.ibm.msg.client.provider.ProviderDestination _getProviderDestination(JmsDestinationImpl dest)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_getProviderDestination(JmsDestinationImpl)", new object[]
				{
					dest
				});
			}
			com.ibm.msg.client.provider.ProviderDestination providerDestination = dest.getProviderDestination();
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return providerDestination;
			}
			com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "_getProviderDestination(JmsDestinationImpl)", providerDestination);
			return providerDestination;
		}

		public override int hashCode()
		{
			// XOR makes the result independent of property iteration order. Only values readable
			// as strings contribute, and two properties with equal string values cancel each other
			// out.
			int num = 42;
			try
			{
				Iterator iterator = getProperties().entrySet().iterator();
				while (iterator.hasNext())
				{
					Map.Entry entry = (Map.Entry)iterator.next();
					object key = entry.getKey();
					// Each key is read again through getStringProperty. A JMSException on any key
					// ends the loop and returns the XOR built so far. For example, string values
					// "a" and "b" give 42 ^ hash("a") ^ hash("b"), and with no properties the
					// result is 42.
					string stringProperty = getStringProperty((string)key);
					if (!object.ReferenceEquals(stringProperty, null))
					{
						num ^= java.lang.String.instancehelper_hashCode(stringProperty);
					}
				}
			}
			catch (JMSException ex)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.jms.internal.JmsDestinationImpl", "hashCode", ex);
				}
			}
			return num;
		}

		public override bool equals(object obj)
		{
			if (object.ReferenceEquals(obj, null))
			{
				return false;
			}
			if (object.ReferenceEquals(this, obj))
			{
				return true;
			}
			// Runtime class names are compared, so a subclass instance never equals a base-class
			// instance even when their properties match.
			if (java.lang.Object.instancehelper_getClass(this).getName() != java.lang.Object.instancehelper_getClass(obj).getName())
			{
				return false;
			}
			try
			{
				// Only reached when obj has the same runtime class name as this object, so obj is
				// cast to the readable property context and compareContexts decides equality from
				// the two contexts.
				return compareContexts(this, (com.ibm.msg.client.jms.@internal.JmsReadablePropertyContextImpl)obj);
			}
			catch (System.Exception ex)
			{
				// An exception that maps to a Java exception makes the objects unequal; any other
				// exception is rethrown.
				if (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				return false;
			}
		}

		// Runs the base class's static tr() before this class is used and, when tracing is on,
		// records an identification string for this class.
		static JmsDestinationImpl()
		{
			com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl.tr();
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				return;
			}
			com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.admin.JmsDestinationImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/admin/JmsDestinationImpl.java");
		}

		// Serialization constructor used by .NET; all state is restored by the base class.
		[HideFromJava]
		protected JmsDestinationImpl(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}
	}
}
