using System.Collections.Generic;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.msg.client.wmq.common.@internal
{
	/// <summary>
	/// Caches shared Phobj handles keyed by queue name, selector and open options, and counts how
	/// many callers are using each handle, so a repeated open with the same three values can reuse
	/// one handle. Each usage entry also holds a list of MQConsumer listeners. Every public method
	/// locks this instance, so the two maps are only read or changed by one thread at a time.
	/// </summary>
	public class WMQHobjCache : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQHobjCache.java";

		/// <summary>
		/// Forward map from QueueCacheKey to Phobj, used by getQueue to find an existing handle for
		/// an exact name, selector and options triple.
		/// </summary>
		private java.util.HashMap queueCache;

		/// <summary>
		/// Reverse map from Phobj to its QueueCacheUsageEntry, holding the use count, the key
		/// needed to remove the forward mapping, and the listeners. addQueue and removeQueue always
		/// change both maps together so that they stay in step.
		/// </summary>
		private java.util.HashMap queueCacheUsage;

		/// <summary>
		/// Writes the source identifier to trace once, when the type is first used with tracing on.
		/// </summary>
		static WMQHobjCache() 
		{
			if (Trace.isOn) 
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Creates both maps on first use. Only addQueue, getQueue and removeQueue call this; the
		/// other methods check the maps for null instead of creating them. The nested lock is
		/// harmless because C# locks are reentrant on the same thread.
		/// </summary>
		private void  initializeMaps() 
		{
			lock (this) 
			{
				if (this.queueCache == null) 
				{
					queueCache = new java.util.HashMap();
				}
				if (this.queueCacheUsage == null) 
				{
					queueCacheUsage = new java.util.HashMap();
				}
			}
		}

		public WMQHobjCache() 
		{
		}

		/// <summary>
		/// Registers a newly opened handle under its key with a use count of 1. The caller is
		/// expected to pass a key and a handle that are not already cached. If either one is found,
		/// an FFST diagnostic record holding both maps is written, but the puts still run and
		/// replace the earlier mappings.
		/// </summary>
		public virtual void  addQueue(Phobj phobj, string queueName, string selector, int options) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "addQueue(Phobj,String,String,int)", new object[]{phobj, queueName, selector, java.lang.Integer.valueOf(options)});
				}
				initializeMaps();
				QueueCacheKey key = new QueueCacheKey(queueName, selector, options);
				if (queueCache.containsKey(key) || this.queueCacheUsage.containsKey(phobj)) 
				{
					java.util.HashMap debugContent = new java.util.HashMap();
					debugContent.put("queueCache", queueCache);
					debugContent.put("queueCacheUsage", this.queueCacheUsage);
					Trace.ffst(this, "addQueueToCache()", "XN00N001", debugContent, null);
				}
				// The forward mapping is written first, then the reverse entry carrying the same
				// key, so that removeQueue can later find and delete the forward mapping from the
				// handle alone.
				queueCache.put(key, phobj);
				QueueCacheUsageEntry entry = new QueueCacheUsageEntry(key);
				this.queueCacheUsage.put(phobj, entry);
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "addQueue(Phobj,String,String,int)");
				}
			}
		}

		/// <summary>
		/// Returns the cached handle for the exact triple, or null on a miss with no count change.
		/// Each hit adds one to the use count, so every successful get must be paired with a
		/// removeQueue. For example, addQueue followed by two hits gives a count of 3, and three
		/// removeQueue calls are needed before the handle leaves the cache.
		/// </summary>
		public virtual Phobj getQueue(string queueName, string selector, int options) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "getQueue(String,String,int)", new object[]{queueName, selector, java.lang.Integer.valueOf(options)});
				}
				initializeMaps();
				QueueCacheKey key = new QueueCacheKey(queueName, selector, options);
				Phobj phobj = (Phobj)queueCache.get(key);
				if (phobj != null) 
				{
					QueueCacheUsageEntry entry = (QueueCacheUsageEntry)queueCacheUsage.get(phobj);
					// A forward hit with no reverse entry means the maps are out of step. This
					// case is recorded with FFST, and the handle is still returned without being
					// counted.
					if (entry == null) 
					{
						java.util.HashMap debugContent = new java.util.HashMap();
						debugContent.put("queueCache", queueCache);
						debugContent.put("queueCacheUsage", queueCacheUsage);
						Trace.ffst(this, "getQueueFromCache()", "XN00N003", debugContent, null);
					}
					else 
					{
						entry.count++;
					}
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "getQueue(String,String,int)", phobj);
				}
				return phobj;
			}
		}

		/// <summary>
		/// Drops one use of the handle and returns true only when the count reaches 0. At that
		/// point both mappings are removed, which tells the caller it was the last user. For
		/// example, a count of 2 becomes 1 and returns false; the next call takes it to 0 and
		/// returns true.
		/// </summary>
		public virtual bool  removeQueue(Phobj phobj) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "removeQueue(Phobj)", new object[]{phobj});
				}
				initializeMaps();
				QueueCacheUsageEntry entry = (QueueCacheUsageEntry)queueCacheUsage.get(phobj);
				if (entry != null) 
				{
					entry.count--;
					if (entry.count == 0) 
					{
						// The caller supplies only the handle, so the key stored in the removed
						// entry is what locates the forward mapping to delete.
						entry = (QueueCacheUsageEntry)queueCacheUsage.remove(phobj);
						queueCache.remove(entry.key);
						if (Trace.isOn) 
						{
							Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "removeQueue(Phobj)", java.lang.Boolean.valueOf(true), 1);
						}
						return true;
					}
					else if (entry.count < 0) 
					{
						java.util.HashMap debugContent = new java.util.HashMap();
						debugContent.put("usage count", java.lang.Integer.valueOf(entry.count));
						Trace.ffst(this, "removeQueueFromCache()", "XN00N004", debugContent, null);
					}
				}
				else 
				{
					java.util.HashMap debugContent = new java.util.HashMap();
					debugContent.put("queueCacheUsage", queueCacheUsage);
					debugContent.put("usage entry", "null!!!!!");
					Trace.ffst(this, "removeQueueFromCache()", "XN00N005", debugContent, null);
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "removeQueue(Phobj)", java.lang.Boolean.valueOf(false), 2);
				}
				return false;
			}
		}

		/// <summary>
		/// Reads the current use count without creating the maps. It returns 0 when the maps were
		/// never created or the handle is unknown.
		/// </summary>
		public virtual int countQueue(Phobj phobj) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "countQueue(Phobj)", new object[]{phobj});
				}
				int count = 0;
				if (queueCache != null && queueCacheUsage != null) 
				{
					QueueCacheUsageEntry entry = (QueueCacheUsageEntry)queueCacheUsage.get(phobj);
					if (entry != null) 
					{
						count = entry.count;
					}
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "countQueue(Phobj)", java.lang.Integer.valueOf(count));
				}
				return count;
			}
		}

		/// <summary>
		/// Appends the listener to the handle's entry. Because the entry holds a List, the same
		/// listener can be added more than once. For an unknown handle an FFST record is written
		/// and nothing is added.
		/// </summary>
		public virtual void  attachMessageListenerToQueue(Phobj phobj, MQConsumer msgListener) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "attachMessageListenerToQueue(Phobj,MQConsumer)", new object[]{phobj, msgListener});
				}
				// Writes a diagnostic record when the maps were never created by addQueue,
				// getQueue or removeQueue.
				if (queueCache == null || this.queueCacheUsage == null) 
				{
					java.util.HashMap debugContent = new java.util.HashMap();
					debugContent.put("cache", "null!!!!!");
					Trace.ffst(this, "attachMessageListenerToQueue()", "XM00B001", debugContent, null);
				}
				QueueCacheUsageEntry entry = (QueueCacheUsageEntry)this.queueCacheUsage.get(phobj);
				if (entry != null) 
				{
					entry.addMessageListener(msgListener);
				}
				else 
				{
					java.util.HashMap debugContent = new java.util.HashMap();
					debugContent.put("queueCacheUsage", this.queueCacheUsage);
					debugContent.put("usage entry", "null!!!!!");
					Trace.ffst(this, "attachMessageListenerToQueue()", "XM00B002", debugContent, null);
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "attachMessageListenerToQueue(Phobj,MQConsumer)");
				}
			}
		}

		/// <summary>
		/// Removes the listener and returns true when the handle has no listeners left.
		/// </summary>
		public virtual bool  detachMessageListenerFromQueue(Phobj phobj, MQConsumer msgListener) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "detachMessageListenerFromQueue(Phobj,MQConsumer)", new object[]{phobj, msgListener});
				}
				// The result starts at 1, so uncreated maps and an unknown handle both report
				// true, the same as "no listeners remain".
				int result = 1;
				if (queueCache == null || this.queueCacheUsage == null) 
				{
					java.util.HashMap debugContent = new java.util.HashMap();
					debugContent.put("cache", "null!!!!!");
					Trace.ffst(this, "detachMessageListenerFromQueue()", "XM00B003", debugContent, null);
					if (Trace.isOn) 
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "detachMessageListenerFromQueue(Phobj,MQConsumer)", java.lang.Boolean.valueOf(result != 0), 1);
					}
					return result != 0;
				}
				QueueCacheUsageEntry entry = (QueueCacheUsageEntry)this.queueCacheUsage.get(phobj);
				if (entry != null) 
				{
					result = entry.removeMessageListener(msgListener) ? 1 : 0;
				}
				else 
				{
					java.util.HashMap debugContent = new java.util.HashMap();
					debugContent.put("queueCacheUsage", this.queueCacheUsage);
					debugContent.put("usage entry", "null!!!!!");
					Trace.ffst(this, "detachMessageListenerFromQueue()", "XM00B004", debugContent, null);
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "detachMessageListenerFromQueue(Phobj,MQConsumer)", java.lang.Boolean.valueOf(result != 0), 2);
				}
				return result != 0;
			}
		}

		/// <summary>
		/// Returns only the first listener registered for the handle, in insertion order. It
		/// returns null when the maps are uncreated, the handle is unknown, or the list is empty.
		/// </summary>
		public virtual MQConsumer getMessageListenersForQueue(Phobj phobj) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "getMessageListenersForQueue(Phobj)", new object[]{phobj});
				}
				MQConsumer result = null;
				if (queueCache == null || this.queueCacheUsage == null) 
				{
					if (Trace.isOn) 
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "getMessageListenersForQueue(Phobj)", null, 1);
					}
					return null;
				}
				QueueCacheUsageEntry entry = (QueueCacheUsageEntry)this.queueCacheUsage.get(phobj);
				if (entry != null) 
				{
					result = entry.getMessageListener();
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "getMessageListenersForQueue(Phobj)", result, 2);
				}
				return result;
			}
		}

		/// <summary>
		/// Returns the number of listeners in the handle's list, counting duplicates. It returns 0
		/// when the maps are uncreated or the handle is unknown.
		/// </summary>
		public virtual int countMessageListenersForQueue(Phobj phobj) 
		{
			lock (this) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "countMessageListenersForQueue(Phobj)", new object[]{phobj});
				}
				int result = 0;
				if (queueCache == null || this.queueCacheUsage == null) 
				{
					if (Trace.isOn) 
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "countMessageListenersForQueue(Phobj)", java.lang.Integer.valueOf(result), 1);
					}
					return result;
				}
				QueueCacheUsageEntry entry = (QueueCacheUsageEntry)this.queueCacheUsage.get(phobj);
				if (entry != null) 
				{
					result = entry.countMessageListeners();
				}
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQHobjCache", "countMessageListenersForQueue(Phobj)", java.lang.Integer.valueOf(result), 2);
				}
				return result;
			}
		}

		/// <summary>
		/// Immutable lookup key whose equality and hash depend on queue name, selector and open
		/// options, letting separate instances built from the same values find the same HashMap
		/// slot.
		/// </summary>
		sealed internal class QueueCacheKey : java.lang.Object
		{
			private int openOptions = 0;

			private string queueName = null;

			private string selector = null;

			internal QueueCacheKey(string queueName, string selector, int options) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheKey", "<init>(String,String,int)", new object[]{queueName, selector, java.lang.Integer.valueOf(options)});
				}
				this.queueName = queueName;
				this.selector = selector;
				this.openOptions = options;
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheKey", "<init>(String,String,int)");
				}
			}

			public override bool  equals(object another) 
			{
				int result = 1;
				// Keys are equal only when all three parts match. For the selector: if this one is
				// set, String.Equals decides. If only the other is set, Equals(null) yields false.
				// If both are null, the result is left unchanged, so a null selector matches only
				// another null selector.
				if (another is QueueCacheKey)
				{
					QueueCacheKey entry = (QueueCacheKey)another;
					result &= (queueName.Equals(entry.queueName)) ? 1 : 0;
					if (this.selector != null) 
					{
						result &= (this.selector.Equals(entry.selector)) ? 1 : 0;
					}
					else if (entry.selector != null) 
					{
						result &= (entry.selector.Equals(this.selector)) ? 1 : 0;
					}
					else if ((this.selector == null) && (entry.selector == null)) 
					{
						result &= 1;
					}
					else 
					{
						result = 0;
					}
					result &= (openOptions == entry.openOptions) ? 1 : 0;
				}
				else 
				{
					result = 0;
				}
				return result != 0;
			}

			/// <summary>
			/// The hash is the sum of the options, the selector hash (left out when the selector is
			/// null) and the name hash. For example, options 8 with a null selector and a name
			/// hashing to h gives 8 + h. Equal keys always give equal sums; unequal keys may
			/// collide, and the HashMap then tells them apart with equals.
			/// </summary>
			public override int hashCode() 
			{
				int result = openOptions;
				if (this.selector != null) 
				{
					result += java.lang.String.instancehelper_hashCode(this.selector);
				}
				result += java.lang.String.instancehelper_hashCode(queueName);
				return result;
			}
		}

		/// <summary>
		/// Per-handle record kept in the reverse map: the use count, the forward key, and the
		/// attached listeners.
		/// </summary>
		sealed internal class QueueCacheUsageEntry : java.lang.Object
		{
			/// <summary>
			/// Number of outstanding users of the handle. It is changed only under the outer
			/// cache's lock, by getQueue and removeQueue.
			/// </summary>
			internal int count = 0;

			internal QueueCacheKey key = null;

			private List<MQConsumer> messageListeners = null;

			internal QueueCacheUsageEntry(QueueCacheKey key) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "<init>(QueueCacheKey)", new object[]{key});
				}
				this.key = key;
				// The count starts at 1 to stand for the addQueue caller, so a lone removeQueue
				// after addQueue takes it to 0 and removes the entry.
				this.count = 1;
				this.messageListeners = new List<MQConsumer>();
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "<init>(QueueCacheKey)");
				}
			}

			internal void  addMessageListener(MQConsumer msgListener) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "addMessageListener(MQConsumer)", new object[]{msgListener});
				}
				this.messageListeners.Add(msgListener);
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "addMessageListener(MQConsumer)");
				}
			}

			/// <summary>
			/// List.Remove deletes only the first matching occurrence, so a listener that was added
			/// twice needs two calls. The return value reports whether the list is now empty, even
			/// when the listener was not present.
			/// </summary>
			internal bool  removeMessageListener(MQConsumer msgListener) 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "removeMessageListener(MQConsumer)", new object[]{msgListener});
				}
				this.messageListeners.Remove(msgListener);
				int result = (this.messageListeners.Count == 0) ? 1 : 0;
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "removeMessageListener(MQConsumer)", java.lang.Boolean.valueOf(result != 0));
				}
				return result != 0;
			}

			/// <summary>
			/// Returns the earliest remaining listener, or null when the list is empty.
			/// </summary>
			internal MQConsumer getMessageListener() 
			{
				MQConsumer result = (this.messageListeners.Count > 0) ? this.messageListeners[0] : null;
				if (Trace.isOn) 
				{
					Trace.data(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "getMessageListener()", "getter", result);
				}
				return result;
			}

			internal int countMessageListeners() 
			{
				if (Trace.isOn) 
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "countMessageListeners()");
				}
				int result = this.messageListeners.Count;
				if (Trace.isOn) 
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.QueueCacheUsageEntry", "countMessageListeners()", java.lang.Integer.valueOf(result));
				}
				return result;
			}
		}
	}
}
