/*
 * Queues writes of durable-subscription release times onto an array of writer threads, and keeps a
 * small pool of reusable SubscriptionInfo objects for lookups by client id and subscription name.
 * scheduleBatchRelease picks a writer from the subscription's hash key and enqueues a
 * ClientReleaseTimeUpdate, while updateReleasedp puts every BrokerReleaseTimeUpdate on writer 0. A
 * work unit's execute writes release times into the vector clock at its own index of a static
 * array. committed or commitFailed then reports the outcome through the unit's callback. psWriters
 * and those clock arrays are sized together in initPSBatchWriters, and scheduling reads
 * psWriters.Length, so psWriters must be set before any release is scheduled. PSDValTranslator
 * joins subscription fields into one '|'-separated string with backslash escapes and splits such
 * strings back into fields.
 */
using IKVM.Attributes;
using IKVM.Runtime;

#pragma warning disable 1160, 0419, 0169

namespace com.ibm.disthub2.impl.durable
{
	
	[Implements(new string[]{ "com.ibm.disthub2.spi.ServerLogConstants" })]
	public class PStoreAccessor : java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Private)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		
		private static object psm;
		
		// Stack of reusable SubscriptionInfo objects: slots 0 to nAvail-1 hold free objects. Every
		// access is made while holding the lock on this vector.
		private static java.util.Vector sInfoPool;
		
		private const int initSize = 20;
		
		// Number of free pooled objects; the top of the stack is slot nAvail-1, and the static
		// constructor starts it at 0.
		private static int nAvail;
		
		private static string myReleasedAllTbl;
		
		private static string myDirTbl;
		
		private static string mySafepTbl;
		
		private static string myReleasedpTbl;
		// Boxed -1 created in the static constructor and exposed read-only through the dummy
		// property.
		internal static java.lang.Long dummyValue;
		// Writer threads that receive the work units; a client update goes to slot hashKey %
		// Length, and broker updates always go to slot 0.
		internal static PSUpdateThread[] psWriters;
		
		public static void  ej()
		{
		}

		// Scans the subscription's pubends and keeps those whose heap node is dirty. Each kept
		// pubend is appended as an id followed by its release time, recorded in vcs under the
		// durable subscription id, and then has its node flag cleared. Example: dirty nodes for
		// pubends 7 and 9 with times 100 and 250 give [7, 100, 9, 250], a vector of size 4.
		// Returns null for state 4 without touching any flags.
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{162, 113, 110, 184, 107, 130, 103, 102, 104, 170, 103, 103, 103, 107, 109, 115, 106, 143, 104, 206, 159, 1, 180, 156, 110, 120})]
		private static com.ibm.disthub2.impl.util.FastVector setReleaseTimeClockInternal(DurableSubscriptionInfo dsInfo, com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet vcs)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "setReleaseTimeClockInternal");
			// A subscription in state 4 yields null, which execute counts as zero updates and
			// committed then skips.
			if (dsInfo.state == 4)
				return null;
			string durableSubId = dsInfo.getDurableSubId();
			com.ibm.disthub2.impl.util.FastVector res = new com.ibm.disthub2.impl.util.FastVector();
			// The subscription-level dirty flag must already be set when a release runs; it is
			// cleared before the per-pubend scan.
			if (!dsInfo.dirty)
				com.ibm.disthub2.impl.util.Assert.failure("Scheduled empty release");
			dsInfo.dirty = false;
			java.util.Hashtable releaseTime = dsInfo.getReleaseTime();
			java.util.Enumeration pubendIds = releaseTime.keys();
			while (pubendIds.hasMoreElements())
			{
				java.lang.Long longValue = (java.lang.Long) pubendIds.nextElement();
				((java.lang.Long) releaseTime.get(longValue)).longValue();
				ReleaseTimeHeapNode tmpN = dsInfo.getReleaseTimeHeapNode(longValue);
				// Pubends with no heap node, or with a clean node, are left out of both the result
				// and the clock set.
				if (tmpN != null)
				{
					if (tmpN.dirty)
					{
						res.addElement(longValue);
						res.addElement(releaseTime.get(longValue));
						vcs.set(durableSubId, longValue.longValue(), ((java.lang.Long) releaseTime.get(longValue)).longValue());
						tmpN.dirty = false;
						// Full fence, so the cleared node flag is not reordered with the memory
						// operations that follow it on this thread.
						System.Threading.Thread.MemoryBarrier();
					}
				}
			}
			
			int len = res.size();
			// The result is built from id/time pairs, so its length must be even.
			com.ibm.disthub2.impl.util.Assert.condition(len % 2 == 0);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "setReleaseTimeClockInternal");
			return res;
		}
		
		// Pops a free pooled object under the pool lock, or allocates a new one when nAvail is 0.
		// Callers return it with putSubInfoObject.
		[LineNumberTable(new byte[]{162, 189, 108, 103, 142, 108, 127, 1})]
		private static com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo getSubInfoObject()
		{
			lock (sInfoPool)
			{
				if (nAvail == 0)
					return new com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo();
				nAvail--;
				return (com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo) sInfoPool.elementAt(nAvail);
			}
		}
		
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{162, 166, 103, 139, 103, 103})]
		private static bool getJMSSubInfo(string cid, string subName, com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo subInfo)
		{
			if (psm == null)
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			subInfo.set_clientId(cid);
			subInfo.set_subscriptionName(subName);
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}
		
		// Pushes an object back under the pool lock. When the vector holds more slots than nAvail,
		// the object overwrites slot nAvail and the count grows. Example: size 3 and nAvail 1
		// store it in slot 1 and leave nAvail at 2.
		[LineNumberTable(new byte[]{162, 200, 108, 113, 138, 113, 141, 120, 111})]
		private static void putSubInfoObject(com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo subInfo)
		{
			lock (sInfoPool)
			{
				// nAvail must never exceed the vector size, or a later push would leave a gap in
				// the vector.
				if (sInfoPool.size() < nAvail)
					com.ibm.disthub2.impl.util.Assert.failure("This'll leave some gap onto the end of the sInfoPool!");
				if (sInfoPool.size() == nAvail)
					sInfoPool.addElement(subInfo);
				else
					sInfoPool.setElementAt(subInfo, nAvail++);
			}
		}
		
		// b1 becomes the unit's high-priority flag and b2 its initial flag; an initial unit runs
		// without locking dsi and signals done when it finishes. The writer is chosen by hash key
		// modulo writer count. Example: key 17 with 4 writers selects writer 1, which is also the
		// unit's slot in the static clock-set array. Because of this, equal keys map to the same
		// writer.
		[LineNumberTable(new byte[]{158, 131, 100, 110, 159, 30, 123, 140, 141, 110, 159, 14})]
		public static PStoreAccessor.ClientReleaseTimeUpdate scheduleBatchRelease(DurableSubscriptionInfo dsi, bool b1, ClientReleaseCallBack crcb, bool b2)
		{
			int init = (b1) ? 1 : 0;
			int initial = (b2) ? 1 : 0;
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "scheduleBatchRelease " + (init != 0) + " " + crcb);
			long pubKey = dsi.getHashKey();
			int index = (int) (pubKey % psWriters.Length);
			PStoreAccessor.ClientReleaseTimeUpdate rtu = new PStoreAccessor.ClientReleaseTimeUpdate(dsi, crcb, null, init != 0, initial != 0, index);
			psWriters[index].enqueueWork(rtu);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "scheduleBatchRelease " + (init != 0));
			return rtu;
		}
		
		[LineNumberTable(new byte[]{159, 189, 232, 164, 32})]
		public PStoreAccessor()
		{
		}

		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(82)]
		public static void init(string str)
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
		}
		
		public static string getSafepTblName()
		{
			return mySafepTbl;
		}

		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{89, 103, 139})]
		public static void initSafeNReleasedP(java.util.Vector vAllTopics, java.util.Vector vAllPubs, java.util.Hashtable htSafeP, java.util.Hashtable htReleasedP)
		{
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}
		
		// The new broker update is chained to psabrtu only while that update has not yet
		// completed, so prevWork exposes a pending predecessor only. Every broker update uses
		// writer 0 and clock slot 0.
		[LineNumberTable(new byte[]{160, 104, 194, 107, 130, 105, 237, 73})]
		public static PStoreAccessor.BrokerReleaseTimeUpdate updateReleasedp(BrokerReleaseCallBack brcb, PStoreAccessor.BrokerReleaseTimeUpdate psabrtu)
		{
			PStoreAccessor.BrokerReleaseTimeUpdate prev = null;
			if (psabrtu != null && !psabrtu.done)
				prev = psabrtu;
			PStoreAccessor.BrokerReleaseTimeUpdate brtu = new PStoreAccessor.BrokerReleaseTimeUpdate(brcb, prev, 0);
			psWriters[0].enqueueWork(brtu);
			return brtu;
		}
		
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{160, 134, 116, 152, 103, 139})]
		public static void initAdmittedPubend(long pubId, long pClock, long release_pClock)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "initAdmittedPubend");
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}

		[Throws(new string[]{ "java.io.IOException", "com.ibm.disthub2.spi.ConfigurationNotLockedException" })]
		[LineNumberTable(new byte[]{160, 176, 110, 152, 103, 139})]
		public static void initAllDurableSubscriptions(java.util.Hashtable htAllDSInfo, com.ibm.disthub2.impl.util.FastVector vAllPubs)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "initAllDurableSubscriptions");
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}

		// Borrows a pooled object and returns its reconnection id when the lookup succeeds, or
		// null when it does not. The object is handed back to the pool before returning.
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 7, 102, 98, 106, 167, 134})]
		public static string getReconnId(string cid, string subName)
		{
			com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo subInfo = getSubInfoObject();
			string reconnId = null;
			if (getJMSSubInfo(cid, subName, subInfo))
				reconnId = subInfo.get_reconnId();
			putSubInfoObject(subInfo);
			return reconnId;
		}
		
		// Like the two-argument overload, but the stored topic and selector must also equal the
		// arguments for the reconnection id to be returned.
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 34, 102, 98, 106, 103, 103, 159, 1, 231, 69, 134})]
		public static string getReconnId(string cid, string subName, string topic, string selector)
		{
			com.ibm.disthub2.impl.durable.pstore.SubscriptionInfo subInfo = getSubInfoObject();
			string reconnId = null;
			if (getJMSSubInfo(cid, subName, subInfo))
			{
				string sTopicStr = subInfo.get_topic();
				string sSelector = subInfo.get_selector();
				// Null-safe equality: both values null, or the stored value non-null and equal to
				// the argument.
				if (sTopicStr == topic || sTopicStr != null && sTopicStr.Equals(topic))
					if (sSelector == selector || sSelector != null && sSelector.Equals(selector))
						reconnId = subInfo.get_reconnId();
			}
			putSubInfoObject(subInfo);
			return reconnId;
		}

		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 54, 110, 159, 30, 103, 139, 98})]
		public static string removeJMSDSInfo(string cid, string name)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "removeJMSDSInfo:" + cid + "," + name);
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}
		
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 100, 110, 152, 103, 139})]
		public static void setNewJMSDSInfo(DurableSubscriptionInfo dsi)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "setNewJMSDSInfo:");
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}

		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 169, 110, 159, 14, 103, 139})]
		public static void removeLWDSInfo(string name)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "removeLWDSInfo:" + name);
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}

		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 203, 110, 152, 103, 139})]
		public static void setNewLWDSInfo(DurableSubscriptionInfo dsi)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "setNewLWDSInfo:");
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}

		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{161, 251, 110, 191, 14, 143, 103, 139})]
		public static java.util.Hashtable getReleaseTimeClock(string name)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "getReleaseTimeClock:" + name);
			name.Substring(name.Length - 6);
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
		}

		// Enqueues a high-priority, non-initial release and does not wait for it. The required
		// callback receives the outcome, with null on success or the IOException on failure.
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{162, 51, 110, 216, 99, 170, 138, 110, 122})]
		public static void setReleaseTimeClock(DurableSubscriptionInfo dsi, ClientReleaseCallBack crcb)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "setReleaseTimeClock");
			if (crcb == null)
				com.ibm.disthub2.impl.util.Assert.failure("Null ClientReleaseCallBack object for immediate release");
			scheduleBatchRelease(dsi, true, crcb, false);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "setReleaseTimeClock");
		}

		// Reads vals two entries at a time: the pubend id at i and its clock at i+1, the layout
		// setReleaseTimeClockInternal produces. A subscription in state 4 is skipped.
		[LineNumberTable(new byte[]{162, 85, 107, 161, 107, 110, 112, 235, 69})]
		public static void postCommitUpdateReleaseTimeHeapNodes(DurableSubscriptionInfo dsi, com.ibm.disthub2.impl.util.FastVector vals)
		{
			if (dsi.state == 4)
				return;
			int i = 0;
			while (i < vals.size())
			{
				java.lang.Long pubendId = (java.lang.Long) vals.elementAt(i);
				java.lang.Long clock = (java.lang.Long) vals.elementAt(i + 1);
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
		}

		// psWriters is allocated with numWriters slots before the store check. The client and
		// broker clock arrays are given the same length, so each writer index has its own clock
		// slot.
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(new byte[]{163, 145, 107, 103, 139, 107, 203})]
		public static PSUpdateThread[] initPSBatchWriters(int maxWriters, int numWriters)
		{
			PStoreAccessor.psWriters = new PSUpdateThread[numWriters];
			if (psm == null)
			{
				throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
			}
			PStoreAccessor.ClientReleaseTimeUpdate.vcs = new com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet[numWriters];
			PStoreAccessor.BrokerReleaseTimeUpdate.vc = new com.ibm.disthub2.impl.durable.pstore.PSVectorClock[numWriters];
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}

		// Schedules with no callback and a non-initial unit; b only sets the high-priority flag.
		[LineNumberTable(1085)]
		public static PStoreAccessor.ClientReleaseTimeUpdate scheduleBatchRelease(DurableSubscriptionInfo dsi, bool b)
		{
			int init = (b) ? 1 : 0;
			return scheduleBatchRelease(dsi, (init != 0), null, false);
		}
		
		// Schedules a low-priority, non-initial unit with no callback.
		[LineNumberTable(new byte[]{163, 210, 110, 152, 138, 110, 152})]
		public static PStoreAccessor.ClientReleaseTimeUpdate scheduleBatchRelease(DurableSubscriptionInfo dsi)
		{
			if (debug.debugIt(32))
				debug.debug(- 165922073994779L, "scheduleBatchRelease ");
			PStoreAccessor.ClientReleaseTimeUpdate rtu = scheduleBatchRelease(dsi, false, null, false);
			if (debug.debugIt(64))
				debug.debug(- 142394261359015L, "scheduleBatchRelease ");
			return rtu;
		}
		
		internal static com.ibm.disthub2.impl.client.DebugObject getDebugObject()
		{
			return debug;
		}
		
		[Throws(new string[]{ "java.io.IOException" })]
		[LineNumberTable(47)]
		internal static com.ibm.disthub2.impl.util.FastVector callSetReleaseTimeClockInternal(DurableSubscriptionInfo dsInfo, com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet vcs)
		{
			return setReleaseTimeClockInternal(dsInfo, vcs);
		}
		
		[LineNumberTable(new byte[]{0, 239, 69, 170, 230, 82})]
		static PStoreAccessor()
		{
			debug = new com.ibm.disthub2.impl.client.DebugObject("PStoreAccessor");
			sInfoPool = new java.util.Vector();
			nAvail = 0;
			dummyValue = new java.lang.Long(- 1);
		}
		
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		public static java.lang.Long dummy
		{
			[HideFromJava]
			get
			{
				return dummyValue;
			}
			
		}
		
		// Forwards unchanged to the four-argument scheduleBatchRelease and returns the work unit
		// typed as object; wv and ww do the same for the shorter overloads.
		[HideFromJava]
		[NameSig("scheduleBatchRelease", "(Lcom.ibm.disthub2.impl.durable.DurableSubscriptionInfo;ZLcom.ibm.disthub2.impl.durable.ClientReleaseCallBack;Z)Lcom.ibm.disthub2.impl.durable.PStoreAccessor$ClientReleaseTimeUpdate;")]
		public static object wu(DurableSubscriptionInfo dsi, bool b1, ClientReleaseCallBack crcb, bool b2)
		{
			return scheduleBatchRelease(dsi, b1, crcb, b2);
		}
		
		[HideFromJava]
		[NameSig("scheduleBatchRelease", "(Lcom.ibm.disthub2.impl.durable.DurableSubscriptionInfo;Z)Lcom.ibm.disthub2.impl.durable.PStoreAccessor$ClientReleaseTimeUpdate;")]
		public static object wv(DurableSubscriptionInfo dsi, bool b)
		{
			return scheduleBatchRelease(dsi, b);
		}
		
		[HideFromJava]
		[NameSig("scheduleBatchRelease", "(Lcom.ibm.disthub2.impl.durable.DurableSubscriptionInfo;)Lcom.ibm.disthub2.impl.durable.PStoreAccessor$ClientReleaseTimeUpdate;")]
		public static object ww(DurableSubscriptionInfo dsi)
		{
			return scheduleBatchRelease(dsi);
		}
		
		// Converts subscription fields to and from one '|'-separated string. A '|' or '\' inside a
		// field is prefixed with '\' so that splitting stops only at real separators.
		[IKVM.Attributes.InnerClass(null, Modifiers.Static)]
		[IKVM.Attributes.SourceFile("PStoreAccessor.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class PSDValTranslator : java.lang.Object
		{
			[LineNumberTable(837)]
			internal PSDValTranslator()
			{
			}
			
			private const char delim = '|';
			private const char escapeKey = '\\';
			
			/// <summary>
			/// A null field becomes an empty string. For each '|' or '\', a '\' is inserted before
			/// it, and i++ steps over the inserted char so the loop's own increment skips the
			/// original. Example: "a|b" becomes "a\|b".
			/// </summary>
			[LineNumberTable(new byte[]{163, 10, 105, 103, 107, 118, 14, 230, 69})]
			private static string escape(string s)
			{
				if (s == null)
					return "";
				java.lang.StringBuffer sb = new java.lang.StringBuffer(s);
				for (int i = 0; i < sb.length(); i++)
				{
					if (sb.charAt(i) == '|' || sb.charAt(i) == '\\')
						sb.insert(i++, '\\');
				}
				return sb.ToString();
			}
			
			/// <summary>
			/// Returns text up to the first unescaped '|', dropping each escaping backslash, and
			/// deletes that text and the separator from buf. With no separator left, it returns the
			/// rest and empties buf. Example: buf "x\|y|z" returns "x|y" and leaves "z"; the
			/// continue after a deletion skips the escaped char.
			/// </summary>
			[LineNumberTable(new byte[]{162, 249, 110, 159, 6, 106, 107, 105, 107, 226, 57, 233, 74, 103, 110})]
			private static string getNextField(java.lang.StringBuffer buf)
			{
				for (int i = 0; i < buf.length(); i++)
				{
					if (buf.charAt(i) == '\\')
						if ((buf.charAt(i + 1) == '\\') || (buf.charAt(i + 1) == '|'))
						{
							buf.deleteCharAt(i);
							continue;
						}
					if (buf.charAt(i) == '|')
					{
						string str = buf.ToString().Substring(0 ,(i) - (0));
						buf.delete(0, (i + 1) - (0));
						return str;
					}
				}
				string s = buf.ToString();
				buf.delete(0, buf.length() - (0));
				return s;
			}
			
			/// <summary>
			/// Joins six escaped fields with '|' in this order: client id, principal name, name,
			/// topic, query and reconnection id.
			/// </summary>
			[LineNumberTable(new byte[]{162, 219, 108, 113, 108, 108, 109, 109})]
			internal static string toDBFormat(DurableSubscriptionInfo dsInfo)
			{
				string cid = escape(dsInfo.getCId());
				string principal = escape(dsInfo.getPrincipal().getName());
				string name = escape(dsInfo.getName());
				string topic = escape(dsInfo.getTopic());
				string query = escape(dsInfo.getQuery());
				string reconnId = escape(dsInfo.getReconnId());
				return cid + '|' + principal + '|' + name + '|' + topic + '|' + query + '|' + reconnId;
			}
			
			/// <summary>
			/// Reads six fields in sequence from a copy of cstr: name, principal (resolved as a
			/// user through pd), client id, topic, selector and reconnection id. It builds the
			/// subscription with its last flag set to true.
			/// </summary>
			[LineNumberTable(new byte[]{162, 230, 103, 103, 109, 103, 104, 104, 104})]
			internal static DurableSubscriptionInfo fromDBFormat(string cstr, com.ibm.disthub2.spi.PrincipalDirectory pd)
			{
				java.lang.StringBuffer buf = new java.lang.StringBuffer(cstr);
				string name = getNextField(buf);
				com.ibm.disthub2.spi.Principal principal = pd.getUser(getNextField(buf));
				string cid = getNextField(buf);
				string topic = getNextField(buf);
				string selector = getNextField(buf);
				string reconnId = getNextField(buf);
				return new DurableSubscriptionInfo(name, principal, cid, topic, selector, reconnId, true);
			}
		}
		
		// Work unit for one subscription's release. execute stores id/time pairs in vals and keeps
		// any IOException in excp instead of throwing it. committed applies vals and reports excp
		// to the callback. For initial units, done and success are set under the unit's own lock
		// and waiting threads are woken.
		[IKVM.Attributes.InnerClass(null, Modifiers.Static)]
		[Implements(new string[]{ "com.ibm.disthub2.impl.durable.SimplePSUpdateThread$PriorityPSWorkUnit" })]
		[IKVM.Attributes.SourceFile("PStoreAccessor.java")]
		[Modifiers(Modifiers.Super)]
		public sealed class ClientReleaseTimeUpdate : java.lang.Object, SimplePSUpdateThread.PriorityPSWorkUnit, PSUpdateThread.PSWorkUnit
		{
			internal DurableSubscriptionInfo dsInfo;
			internal ClientReleaseCallBack rcb;
			internal PStoreAccessor.ClientReleaseTimeUpdate prev;
			internal bool hp;
			internal bool initial;
			internal com.ibm.disthub2.impl.util.FastVector vals;
			private java.io.IOException excp;
			internal bool done;
			internal bool success;
			internal int vcsIndex;
			// One clock set per writer, allocated in initPSBatchWriters; vcsIndex picks this
			// unit's set.
			internal static com.ibm.disthub2.impl.durable.pstore.PSVectorClockSet[] vcs;
			internal int index;
			
			[LineNumberTable(new byte[]{158, 167, 102, 232, 55, 103, 231, 73, 103, 103, 103, 103, 103, 104})]
			internal ClientReleaseTimeUpdate(DurableSubscriptionInfo  dsInfo, ClientReleaseCallBack  rcb, PStoreAccessor.ClientReleaseTimeUpdate  prev, bool  hp, bool  initial, int  vcsIndex)
			{
				int hpInt = (hp) ? 1 : 0;
				int initialInt = (initial) ? 1 : 0;
				this.excp = null;
				this.done = false;
				this.dsInfo = dsInfo;
				this.rcb = rcb;
				this.prev = prev;
				this.hp = (hpInt != 0);
				this.initial = (initialInt != 0);
				this.vcsIndex = vcsIndex;
			}

			public bool highPriority()
			{
				return hp;
			}
			
			// An initial unit scans without locking dsInfo, while other units lock dsInfo so the
			// scan does not interleave with other code holding that lock. The return value is the
			// number of pairs. Example: vals of size 4 returns 2, and null returns 0.
			[Throws(new string[]{ "java.io.IOException" })]
			[LineNumberTable(new byte[]{163, 64, 110, 152, 136, 159, 0, 109, 125, 255, 43, 73, 229, 56, 98, 168, 109, 255, 77, 69, 110, 120, 106})]
			public int execute()
			{
				if (debug.debugIt(32))
					debug.debug(- 165922073994779L, "ClientReleaseTimeUpdate.execute");
				try
				{
					if (initial)
						vals = setReleaseTimeClockInternal(dsInfo, vcs[vcsIndex]);
					else 
					{
						lock (dsInfo)
						{
							vals = setReleaseTimeClockInternal(dsInfo, vcs[vcsIndex]);
						}
					}
				}
				catch (java.io.IOException excp)
				{
					this.excp = excp;
					if (debug.debugIt(2))
						debug.debug(- 175584356845707L, "ClientReleaseTimeUpdate.execute", "vals=" + vals + "," + dsInfo.ToString() + ":" + debug.debugX(excp));
				}
				if (debug.debugIt(64))
					debug.debug(- 142394261359015L, "ClientReleaseTimeUpdate.execute");
				return (vals == null) ? 0 : vals.size() / 2;
			}
			
			// Applies vals after the commit under the same locking rule as execute, then passes
			// excp to the callback, where null means success. Initial units finally set done and
			// success and notify threads waiting on this object.
			[LineNumberTable(new byte[]{163, 91, 104, 104, 147, 109, 113, 181, 232, 69, 177, 104, 104, 103, 114, 102, 143})]
			public void committed()
			{
				if (vals != null)
				{
					if (initial)
						postCommitUpdateReleaseTimeHeapNodes(dsInfo, vals);
					else 
					{
						lock (dsInfo)
						{
							postCommitUpdateReleaseTimeHeapNodes(dsInfo, vals);
						}
					}
				}
				if (rcb != null)
					rcb.onCall(excp);
				if (initial)
				{
					lock (this)
					{
						done = true;
						success = excp == null;
						java.lang.Object.instancehelper_notifyAll(this);
					}
				}
			}
			
			// The failure is stored in excp and passed to the callback; an initial unit is marked
			// done and unsuccessful and its waiters are woken.
			[LineNumberTable(new byte[]{163, 118, 103, 104, 140, 104, 104, 103, 103, 102, 143})]
			public void commitFailed(java.io.IOException ioe)
			{
				excp = ioe;
				if (rcb != null)
					rcb.onCall(ioe);
				if (initial)
				{
					lock (this)
					{
						done = true;
						success = false;
						java.lang.Object.instancehelper_notifyAll(this);
					}
				}
			}
			
			public PSUpdateThread.PSWorkUnit prevWork()
			{
				return prev;
			}
			
			public bool isLazy()
			{
				return true;
			}
			
			public void setIndex(int index)
			{
				this.index = index;
			}
			
			public int getIndex()
			{
				return index;
			}
		}
		
		// Broker-level work unit that writes the callback's pubend id and release value into clock
		// slot vcIndex. done is read by updateReleasedp to decide whether a later update chains to
		// this one.
		[IKVM.Attributes.InnerClass(null, Modifiers.Public | Modifiers.Static)]
		[Implements(new string[]{ "com.ibm.disthub2.impl.durable.SimplePSUpdateThread$PriorityPSWorkUnit" })]
		[IKVM.Attributes.SourceFile("PStoreAccessor.java")]
		public class BrokerReleaseTimeUpdate : java.lang.Object, SimplePSUpdateThread.PriorityPSWorkUnit, PSUpdateThread.PSWorkUnit
		{
			public BrokerReleaseCallBack rcb;
			private PStoreAccessor.BrokerReleaseTimeUpdate prev;
			public bool done;
			private int vcIndex;
			// One clock per writer, sized in initPSBatchWriters; updateReleasedp always uses slot
			// 0.
			internal static com.ibm.disthub2.impl.durable.pstore.PSVectorClock[] vc;
			internal int index;
			
			[LineNumberTable(new byte[]{163, 232, 104, 103, 103, 103, 103})]
			internal BrokerReleaseTimeUpdate(BrokerReleaseCallBack  rcb, PStoreAccessor.BrokerReleaseTimeUpdate  prev, int  vcIndex)
			{
				this.rcb = rcb;
				this.prev = prev;
				this.vcIndex = vcIndex;
				this.done = false;
			}
			
			public virtual bool highPriority()
			{
				return false;
			}
			
			[Throws(new string[]{ "java.io.IOException" })]
			[LineNumberTable(new byte[]{163, 240, 127, 8})]
			public virtual int execute()
			{
				vc[vcIndex].set(rcb.pubendId, rcb.toRelease);
				return 1;
			}
			
			[LineNumberTable(new byte[]{163, 246, 103, 103, 110})]
			public virtual void committed()
			{
				// Clearing prev drops the chain to earlier updates once this one has finished;
				// done is set before the callback runs.
				prev = null;
				done = true;
				rcb.onCall(null);
			}
			
			[LineNumberTable(new byte[]{163, 252, 103, 103, 110})]
			public virtual void commitFailed(java.io.IOException ioe)
			{
				// Same completion steps as committed, but the callback receives the failure.
				prev = null;
				done = true;
				rcb.onCall(ioe);
			}
			
			public virtual PSUpdateThread.PSWorkUnit prevWork()
			{
				return prev;
			}
			
			public virtual bool isLazy()
			{
				return true;
			}
			
			public virtual void  setIndex(int i)
			{
				index = i;
			}
			
			public virtual int getIndex()
			{
				return index;
			}
		}
	}
}
