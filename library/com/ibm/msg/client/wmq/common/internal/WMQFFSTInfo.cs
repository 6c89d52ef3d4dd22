using System;
using System.Runtime.CompilerServices;
using System.Text;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using java.util;
using System.Linq;

namespace com.ibm.msg.client.wmq.common.@internal
{
	using TableBuilder = com.ibm.msg.client.commonservices.trace.TableBuilder;

	using TraceFFSTInfo = com.ibm.msg.client.commonservices.trace.TraceFFSTInfo;

	/// <summary>
	/// Overview/Configuration/State parsing for WMQ
	/// </summary>
	public class WMQFFSTInfo : object, TraceFFSTInfo
	{

		//
		// SCCS info
		//
		internal static readonly String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal static readonly String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQFFSTInfo.java";

		/// <summary>
		/// The set of known Connections </summary>
		private static readonly ConcurrentWeakHashSet<ProviderConnection> connections = new ConcurrentWeakHashSet<ProviderConnection>();

		/// <summary>
		/// The set of known Sessions </summary>
		private static readonly ConcurrentWeakHashSet<ProviderSession> sessions = new ConcurrentWeakHashSet<ProviderSession>();

		/// <summary>
		/// The set of known Consumers </summary>
		private static readonly ConcurrentWeakHashSet<ProviderMessageConsumer> consumers = new ConcurrentWeakHashSet<ProviderMessageConsumer>();

		/// <summary>
		/// The set of known Producers </summary>
		private static readonly ConcurrentWeakHashSet<ProviderMessageProducer> producers = new ConcurrentWeakHashSet<ProviderMessageProducer>();

		static WMQFFSTInfo()
		{
			// The SCCS id is traced once, when the class is first initialised, and only if tracing
			// is on at that moment.
			if (Trace.isOn)
			{
				Trace.data(typeof(WMQFFSTInfo).FullName, "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// A basic Map formatter </summary>
		private static String formatProps(Map props)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "formatProps(Map<String , Object>)", new Object[] { props });
			}

			TableBuilder builder = new TableBuilder();

			// The order of the entries follows the map's own iteration order.
			Iterator i = props.entrySet().iterator();

			while (i.hasNext())
			{
				Map.Entry nextEntry = (Map.Entry)i.next();

				// Every key must be a String: any other key type fails this cast, and a null key
				// makes k.Equals throw.
				String k = (String)nextEntry.getKey();
				object v = nextEntry.getValue();

				// Only a non-null value under this exact key is masked; a null password is printed
				// as "<null>" like any other null value.
				if (k.Equals("XMSC_PASSWORD") && (v != null))
				{
					builder.append(k, "********");
				}
				else
				{
					builder.append(k, (nextEntry.getValue() != null) ? nextEntry.getValue().ToString() : "<null>");
				}
			}

			// The result is only the formatted table; callers add their own line separators.
			String result = builder.toStringBuilder().ToString();

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "formatProps(Map<String , Object>)", result);
			}

			return result;
		}

		/// <summary>
		/// Retrieves the ffst information
		/// 
		/// @return
		/// </summary>
		public static String produceInformation(Object sourceObject)
		{

			// The whole report is built from static state shared by every instance and thread.
			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "produceInformation(Object)", new Object[] { sourceObject });
			}

			java.lang.StringBuilder buffer = new java.lang.StringBuilder();

			buffer.append("Overview of JMS System").append(Trace.lineSeparator);
			// Each size() call first drops entries whose objects have been collected, but counts
			// can still include cleared references, and objects added or removed between calls can
			// make the four counts disagree with the lists below.
			buffer.append("Num. Connections : ").append(connections.size()).append(Trace.lineSeparator);
			buffer.append("Num. Sessions    : ").append(sessions.size()).append(Trace.lineSeparator);
			buffer.append("Num. Consumers   : ").append(consumers.size()).append(Trace.lineSeparator);
			buffer.append("Num. Producers   : ").append(producers.size()).append(Trace.lineSeparator);

			buffer.append(Trace.lineSeparator);
			buffer.append("Detailed JMS System Information").append(Trace.lineSeparator);

			buffer.append("Connections      : ").append(Trace.lineSeparator);
			Iterator i = connections.iterator();
			while (i.hasNext())
			{
				ProviderConnection next = (ProviderConnection)i.next();
				// The weak reference may already be cleared but not yet queued for cleanup, so
				// next() can return null here; skipping it means the listed entries can be fewer
				// than the count printed above.
				if (next != null)
				{
					buffer.append(next.ToString()).append(Trace.lineSeparator);
					// The provider object is handed to formatProps as a Map of its properties.
					buffer.append(formatProps(next)).append(Trace.lineSeparator).append(Trace.lineSeparator);
				}
			}

			buffer.append("Sessions         : ").append(Trace.lineSeparator);
			Iterator j = sessions.iterator();
			while (j.hasNext())
			{
				ProviderSession next = (ProviderSession)j.next();
				if (next != null)
				{
					buffer.append(next.ToString()).append(Trace.lineSeparator);
					buffer.append(formatProps(next)).append(Trace.lineSeparator).append(Trace.lineSeparator);
				}
			}

			buffer.append("Consumers        : ").append(Trace.lineSeparator);
			Iterator k = consumers.iterator();
			while (k.hasNext())
			{
				ProviderMessageConsumer next = (ProviderMessageConsumer)k.next();
				if (next != null)
				{
					buffer.append(next.ToString()).append(Trace.lineSeparator);
					buffer.append(formatProps(next)).append(Trace.lineSeparator).append(Trace.lineSeparator);
				}
			}

			buffer.append("Producers        : ").append(Trace.lineSeparator);
			Iterator l = producers.iterator();
			while (l.hasNext())
			{
				ProviderMessageProducer next = (ProviderMessageProducer)l.next();
				if (next != null)
				{
					buffer.append(next.ToString()).append(Trace.lineSeparator);
					buffer.append(formatProps(next)).append(Trace.lineSeparator).append(Trace.lineSeparator);
				}
			}

			String result = buffer.ToString();

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "produceInformation(Object)", result);
			}

			return result;
		}

		/// <summary>
		/// Adds a connection to the set </summary>
		/// <param name="connection"> to track </param>
		public static void addConnection(ProviderConnection connection)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "addConnection(ProviderConnection)", new Object[] { connection });
			}

			// The set holds only a weak reference, so a connection that is never removed does not
			// stay alive because of this tracking.
			connections.add(connection);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "addConnection(ProviderConnection)");
			}
		}

		/// <summary>
		/// Removes a connection from the set </summary>
		/// <param name="connection"> to remove </param>
		public static void removeConnection(ProviderConnection connection)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "removeConnection(ProviderConnection)", new Object[] { connection });
			}

			connections.remove(connection);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "removeConnection(ProviderConnection)");
			}
		}

		/// <summary>
		/// Adds a session to the set </summary>
		/// <param name="session"> to add </param>
		public static void addSession(ProviderSession session)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "addSession(ProviderSession)", new Object[] { session });
			}

			sessions.add(session);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "addSession(ProviderSession)");
			}
		}

		/// <summary>
		/// Removes a session from the set </summary>
		/// <param name="session"> to remove </param>
		public static void removeSession(ProviderSession session)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "removeSession(ProviderSession)", new Object[] { session });
			}

			sessions.remove(session);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "removeSession(ProviderSession)");
			}
		}

		/// <summary>
		/// Adds a consumer to the set </summary>
		/// <param name="consumer"> to add </param>
		public static void addConsumer(ProviderMessageConsumer consumer)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "addConsumer(ProviderMessageConsumer)", new Object[] { consumer });
			}

			consumers.add(consumer);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "addConsumer(ProviderMessageConsumer)");
			}
		}

		/// <summary>
		/// Removes a consumer from the set </summary>
		/// <param name="consumer"> to remove </param>
		public static void removeConsumer(ProviderMessageConsumer consumer)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "removeConsumer(ProviderMessageConsumer)", new Object[] { consumer });
			}

			consumers.remove(consumer);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "removeConsumer(ProviderMessageConsumer)");
			}
		}

		/// <summary>
		/// Adds a producer to the set </summary>
		/// <param name="producer"> to add </param>
		public static void addProducer(ProviderMessageProducer producer)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "addProducer(ProviderMessageProducer)", new Object[] { producer });
			}

			producers.add(producer);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "addProducer(ProviderMessageProducer)");
			}
		}

		/// <summary>
		/// Removes a producer from the set </summary>
		/// <param name="producer"> to remove </param>
		public static void removeProducer(ProviderMessageProducer producer)
		{

			if (Trace.isOn)
			{
				Trace.entry(typeof(WMQFFSTInfo).FullName, "removeProducer(ProviderMessageProducer)", new Object[] { producer });
			}

			producers.remove(producer);

			if (Trace.isOn)
			{
				Trace.exit(typeof(WMQFFSTInfo).FullName, "removeProducer(ProviderMessageProducer)");
			}
		}

		/// <summary>
		/// Generates the FFST strings </summary>
		/// <param name="sourceObject">
		/// 
		/// @return </param>
		public virtual String providerInformation(Object sourceObject)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, typeof(WMQFFSTInfo).FullName, "providerInformation(Object)", new Object[] { sourceObject });
			}

			// sourceObject is passed on, but produceInformation uses it only in trace output; the
			// report is always built from the static sets.
			String result = produceInformation(sourceObject);

			if (Trace.isOn)
			{
				Trace.exit(this, typeof(WMQFFSTInfo).FullName, "providerInformation(Object)", result);
			}

			return result;
		}

		/// <summary>
		/// Internal class, a set of known objects held through weak references, backed by a concurrent map.
		/// </summary>
		internal sealed class ConcurrentWeakHashSet<T> : Object
		{
			/// <summary>
			/// Keys are WeakReference objects registered with refQueue and values are always
			/// dummyEntry, so the map only acts as a thread-safe set of references.
			/// </summary>
			internal Map underlying;
			internal Object dummyEntry;
			/// <summary>
			/// The garbage collector places a weak reference here after clearing it, which lets
			/// cleanup find the dead keys without scanning the map.
			/// </summary>
			internal java.lang.@ref.ReferenceQueue refQueue;

			/// <summary>
			/// @return the known size of this structure </summary>
			internal int size()
			{
				cleanup();

				return underlying.size();
			}

			/// <summary>
			/// @return an iterator over this structure </summary>
			internal Iterator iterator()
			{
				cleanup();

				// The iterator walks live map keys, so entries added or removed during the walk
				// may or may not be seen.
				return new ReferentIterator(this);
			}

			/// <summary>
			/// Create the inner Iterator which will manipulate the underlying HashMap
			/// </summary>
			private class ReferentIterator : Iterator
			{
				private readonly ConcurrentWeakHashSet<T> outerInstance;

				public ReferentIterator(ConcurrentWeakHashSet<T> outerInstance)
				{
					this.outerInstance = outerInstance;
					i = this.outerInstance.underlying.keySet().iterator();
				}

				internal Iterator i;

				public bool hasNext()
				{
					return i.hasNext();
				}

				public object next() 
				{
					// Returns null when the referent has been collected since the key was added;
					// callers must check for it.
					return ((java.lang.@ref.WeakReference)i.next()).get();
				}

				public void remove()
				{
					i.remove();
				}
			}

			/// <summary>
			/// Adds the object into the collection
			/// </summary>
			internal void add(T a)
			{
				// Java references do not override equals, so each call creates a distinct key;
				// adding the same object twice gives two entries and size() counts it twice.
				underlying.put(new java.lang.@ref.WeakReference(a, this.refQueue), dummyEntry);

				cleanup();
			}

			/// <summary>
			/// Removes the object from the collection
			/// </summary>
			internal void remove(T a)
			{
				Iterator keys = underlying.keySet().iterator();
				while (keys.hasNext())
				{
					// The match is by reference identity, not Equals, and the loop continues so
					// that every entry for the same object is removed.
					if (((java.lang.@ref.WeakReference)keys.next()).get() == (object)a)
					{
						// Removing through the key-set iterator is allowed on a ConcurrentHashMap,
						// and its iterator never throws ConcurrentModificationException while
						// other threads add or remove.
						keys.remove();
					}
				}

				cleanup();
			}

			/// <summary>
			/// Prepare this 
			/// </summary>
			internal ConcurrentWeakHashSet()
			{
				underlying = new java.util.concurrent.ConcurrentHashMap();
				// ConcurrentHashMap rejects null values, so one shared placeholder object is
				// stored as the value of every key.
				dummyEntry = new Object();
				refQueue = new java.lang.@ref.ReferenceQueue();
			}

			/// <summary>
			/// Reclaim space that we have now lost the external reference for
			/// </summary>
			private void cleanup()
			{
				java.lang.@ref.Reference x;
				// The loop drains everything queued so far; references the collector has cleared
				// but not yet queued stay until a later call.
				while ((x = refQueue.poll()) != null)
				{
					// The polled reference is the key object itself, and key equality is identity,
					// so this removes exactly the entry whose referent was collected.
					underlying.remove(x);
				}
			}
		}
	}

}
