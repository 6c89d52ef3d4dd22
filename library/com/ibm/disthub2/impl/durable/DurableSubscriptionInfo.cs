/*
 * Tracks one named durable subscription through a small state machine and keeps, per pubend key,
 * the highest release time it has been told about. The constructor registers the object in a
 * static table by name and leaves it INACTIVE. activate moves it to ACTIVATING and records the
 * calling thread as owner. start, called by that owner, makes it ACTIVE and wakes waiters.
 * deactivate returns it to INACTIVE and gathers its streams for stop. exit then moves it to
 * EXITING. Catch-up pubends and their stream objects sit in two lists that stay paired by index.
 */
#pragma warning disable 1591

namespace com.ibm.disthub2.impl.durable
{
	using System.Runtime.CompilerServices;
	
	using java.lang;
	using java.util;

	using FastHashtable = com.ibm.disthub2.impl.util.FastHashtable;
	using FastVector = com.ibm.disthub2.impl.util.FastVector;
	using ClientLogConstants = com.ibm.disthub2.spi.ClientLogConstants;
	using Principal = com.ibm.disthub2.spi.Principal;
	using ServerLogConstants = com.ibm.disthub2.spi.ServerLogConstants;
	using LogConstants = com.ibm.disthub2.spi.LogConstants;
	using BuildConstants = com.ibm.disthub2.spi.BuildConstants;
	using Assert = com.ibm.disthub2.impl.util.Assert;
	
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;

    /// <summary>
    /// Most mutators lock on the instance, either with lock(this) or Synchronized methods, while
    /// state is volatile so unlocked readers see the latest value.
    /// </summary>
    public class DurableSubscriptionInfo : object, PubendAdmissionListener, ServerLogConstants, ClientLogConstants, LogConstants, BuildConstants
	{
        private static DebugObject debug = new DebugObject("DurableSubscriptionInfo");

        /// <summary>
        /// Maps subscription name to instance. Each named constructor call adds an entry, and a
        /// later object with the same name replaces the earlier one.
        /// </summary>
        public static Hashtable allDurableSubscriptions = new Hashtable();

        /// <summary>
        /// Holds one of the STATE_ constants below, and only the values 0 to 4 are ever assigned
        /// here. Every write is followed by a full memory barrier.
        /// </summary>
        public volatile int state;
        /// <summary>
        /// Set by setReleaseTime on the first accepted change. Nothing here clears it, so only the
        /// first change after an outside reset reports true.
        /// </summary>
        public bool dirty;
        /// <summary>
        /// Written only under subendLock: set in activate, cleared in deactivate, and read through
        /// getSubEnd.
        /// </summary>
        private object subend;
        private object subendLock = new object();
        private object cIPSub;
        private DurableSubscriptionTarget dsTarget;
        /// <summary>
        /// The last six characters of reconnId. This is the same derivation reconnId2SubId applies.
        /// </summary>
        internal string subId;
        /// <summary>
        /// Taken from hashKeyCounter, so instances get distinct keys in creation order: 0, 1, 2 and
        /// so on.
        /// </summary>
        internal long hashKey;
        internal string cId;
        internal Principal principal;
        internal string name;
        internal string topic;
        internal string query;
        internal string reconnId;
        /// <summary>
        /// Cached release time per pubend key, held as Long to Long. setReleaseTime only ever
        /// raises a value.
        /// </summary>
        private Hashtable relrecv;
        /// <summary>
        /// A copy of the map given to initReleasedp. catchupDone later adds entries to it, so it
        /// must be set before any catch-up completes.
        /// </summary>
        private Hashtable retrieved;
        private FastHashtable tmins;
        /// <summary>
        /// Release-time heap node per pubend key. setReleaseTime requires a node for the key it
        /// updates.
        /// </summary>
        private Hashtable relPQNodes;
        /// <summary>
        /// Pubend keys still catching up. Entry i pairs with entry i of dsStrs, so every removal
        /// must hit both lists at the same index.
        /// </summary>
        private FastVector catchupPubends;
        private FastVector dsStrs;
        /// <summary>
        /// Streams collected by deactivate for a later stop call; it is null before the first
        /// deactivate and after stop.
        /// </summary>
        private FastVector v;

        private static object hashKeyCounterLock = new object();
        private static int hashKeyCounter = 0;

        /// <summary>
        /// Sentinel that may occupy a dsStrs slot; start skips such slots without initialising
        /// anything.
        /// </summary>
        private static object dummyStream = new object();

        public const int STATE_UNDEFINED = 0;
        public const int STATE_INACTIVE = 1;
        public const int STATE_ACTIVATING = 2;
        public const int STATE_ACTIVE = 3;
        public const int STATE_EXITING = 4;

        /// <summary>
        /// Must be true for exit to proceed. It is set by deactivate or by the constructor flag,
        /// and cleared by start.
        /// </summary>
        private bool deactivateCalled;

        /// <summary>
        /// Thread that called activate. Only it may call start, and deactivate waits while another
        /// thread holds it during ACTIVATING.
        /// </summary>
        private java.lang.Thread owner;

        /// <summary>
        /// str5 is the reconnect id and must be at least six characters long, or Substring throws.
        /// Passing true for b lets a subscription that was never activated be exited directly.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal DurableSubscriptionInfo(string str1, Principal p, string str2, string str3, string str4, string str5, bool b)
        {
            // The state passes through UNDEFINED while the fields are filled. It is then set to
            // INACTIVE once the object is fully built.
            this.state = 0;
            global::System.Threading.Thread.MemoryBarrier();
            this.dirty = false;
            this.relrecv = new Hashtable();
            this.catchupPubends = new FastVector();
            this.dsStrs = new FastVector();

            cId = str1;
            principal = p;
            name = str2;
            topic = str3;
            query = str4;
            reconnId = str5;

            subId = str5.Substring(str5.Length - 6);

            // The lock keeps the read and increment of the shared counter atomic, so two threads
            // constructing at once cannot get the same key.
            lock (hashKeyCounterLock)
            {
                hashKey = hashKeyCounter++;
            }

            relPQNodes = new Hashtable();

            this.state = 1;
            global::System.Threading.Thread.MemoryBarrier();

            this.deactivateCalled = b;

            // A null name skips registration, so such an instance is never reachable through
            // allDurableSubscriptions.
            if (str2 != null) allDurableSubscriptions.put(str2, this);
        }

        /// <summary>
        /// Applies every key to value entry of h through the three-argument overload. Every entry
        /// is processed even after one succeeds, and the result is true if any call reported true.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public virtual bool setReleaseTime(Hashtable h)
        {
            int i = 0;
            Enumeration localEnumeration = h.keys();
            while (localEnumeration.hasMoreElements())
            {
                Long obj1 = (Long)localEnumeration.nextElement();
                Long obj2 = (Long)h.get(obj1);
                if (this.setReleaseTime(obj1, obj2, h))
                {
                    i = 1;
                }
            }
            return i != 0;
        }

        /// <summary>
        /// Appends a pubend key to the catch-up list. The branch below runs only when the list goes
        /// from empty to one entry.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void addCatchupPubends(Long l)
        {
            this.catchupPubends.addElement(l);
            if (this.catchupPubends.size() == 1)
            {
                object obj = this.subend;
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
            }
        }

        /// <summary>
        /// Accepts only a strictly larger time. For example, if 100 is cached, a new value of 100
        /// returns false with no change, while 150 marks the heap node dirty and caches 150. It
        /// returns true only if the object-level dirty flag was false before this call.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public virtual bool setReleaseTime(Long l1, Long l2, Hashtable h)
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, "setReleaseTime", new StringBuffer().append("(").append(l1).append(",").append(l2).append(")").toString());

            // An EXITING subscription ignores release times.
            if (this.state == 4)
                return false;

            var relPQNode = (ReleaseTimeHeapNode)this.relPQNodes.get(l1);
            if (relPQNode == null)
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");

            // Unboxing assumes relrecv already holds l1, normally from initReleasedp. A missing
            // key leaves a null cast to Long here.
            long num = ((Long)this.relrecv.get(l1)).longValue();
            if (l2.longValue() <= num) {
                if (debug.debugIt(64))
                    debug.debug(-142394261359015L, "setReleaseTime", "(3):false");
                if (debug.debugIt(64))
                    debug.debug(-142394261359015L, "setReleaseTime", "false");
                return false;
            }

            // The node is flagged before the cache is updated, and the barrier makes the flag
            // visible to other threads before the new time is stored.
            relPQNode.dirty = true;
            global::System.Threading.Thread.MemoryBarrier();
 
            relrecv.put(l1, l2);
            var flag = !dirty;
            if (flag)
                dirty = true;
            if (debug.debugIt(64))
                debug.debug(-142394261359015L, "setReleaseTime", new StringBuffer().append("(2):").append(flag).toString());
            
            return flag;
        }

        /// <summary>
        /// Removes the entry at index i. The branch below runs only when the last pending pubend is
        /// removed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void removeCatchupPubends(int i)
        {
            this.catchupPubends.removeElementAt(i);
            if (this.catchupPubends.size() == 0)
            {
                object subend = this.subend;
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
            }
        }

        /// <summary>
        /// Builds a subscription with deactivateCalled false, so it must go through activate and
        /// deactivate before exit is allowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DurableSubscriptionInfo(string str1, Principal p, string str2, string str3, string str4, string str5)
            : this(str1, p, str2, str3, str4, str5, false)
        {
        }

        /// <summary>
        /// Produces name,(topic,query),subend,STATE, then the cached release times, the dirty flag,
        /// the heap nodes and the catch-up keys. With no subend the slot prints null, for example
        /// "n,(t,q),null,INACTIVE,release time cached:[(1,5)],release time dirty:false,release heap
        /// nodes:[...],catchup pubends:[1,]".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ToString()
        {
            string s = new StringBuffer().append(this.name).append(",(").append(this.topic).append(",").append(this.query).append(")").toString();
            StringBuffer local1 = new StringBuffer().append(s).append(",");
            if (this.subend != null)
            {
                object obj = this.subend;
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
            }
            s = local1.append((string)null).toString();
            switch (this.state) {
                case 0:
                    s = new StringBuffer().append(s).append(",STATE_UNDEFINED").toString();
                    break;
                case 1:
                    s = new StringBuffer().append(s).append(",INACTIVE").toString();
                    break;
                case 2:
                    s = new StringBuffer().append(s).append(",ACTIVATING").toString();
                    break;
                case 3:
                    s = new StringBuffer().append(s).append(",ACTIVE").toString();
                    break;
                case 4:
                    s = new StringBuffer().append(s).append(",EXITING").toString();
                    break;
                default: {
                        s = new StringBuffer().append(s).append(",STATE_WEIRD").toString();
                        break;
                    }
            }

            s = new StringBuffer().append(s).append(",release time cached:[").toString();
            Enumeration localEnumeration1 = this.relrecv.keys();
            while (localEnumeration1.hasMoreElements())
            {
                object obj1 = localEnumeration1.nextElement();
                s = new StringBuffer().append(s).append("(").append(obj1).append(",").append(this.relrecv.get(obj1)).append(")").toString();
            }

            s = new StringBuffer().append(s).append("]").toString();
            s = new StringBuffer().append(s).append(",release time dirty:").append(this.dirty).toString();
            s = new StringBuffer().append(s).append(",release heap nodes:[").toString();
            Enumeration localEnumeration2 = this.relPQNodes.keys();
            while (localEnumeration2.hasMoreElements())
            {
                object obj2 = localEnumeration2.nextElement();
                s = new StringBuffer().append(s).append(this.relPQNodes.get(obj2)).toString();
            }

            s = new StringBuffer().append(s).append("]").toString();
            s = new StringBuffer().append(s).append(",catchup pubends:[").toString();
            int i = 0;
            // Reads the list's backing array directly, up to m_count, and leaves a trailing comma
            // after each key.
            while (i < this.catchupPubends.m_count)
            {
                s = new StringBuffer().append(s).append(this.catchupPubends.m_data[i]).append(",").toString();
                i++;
            }

            s = new StringBuffer().append(s).append("]").toString();
            return s;
        }

        /// <summary>
        /// Expects a six-character id and packs its last four characters into 16 bits each. For
        /// example, "xxABCD" gives 0x41&lt;&lt;48 + 0x42&lt;&lt;32 + 0x43&lt;&lt;16 + 0x44 =
        /// 0x0041004200430044. The shifts do not overlap, so the additions act as a bitwise OR.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static long convertToShortId(string str)
        {
            if (str.Length != 6)
            {
                Assert.failure(new StringBuffer().append("rid.length != 6, rid=").append(str).toString());
            }

            var chars = new char[4];
            str.CopyTo(2, chars, 0, 4);

            return (((long)(int)chars[0]) << 48) +
                (((long)(int)chars[1]) << 32) +
                (((long)(int)chars[2]) << 16) +
                chars[3];
        }

        /// <summary>
        /// Reads under subendLock, the lock activate and deactivate use when they set subend.
        /// </summary>
        public virtual object getSubEnd()
        {
            lock (subendLock)
            {
                return subend;
            }
        }

        public virtual string getCId()
        {
            return cId;
        }

        public virtual Principal getPrincipal()
        {
            return principal;
        }

        public virtual string getName()
        {
            return name;
        }

        public virtual string getTopic()
        {
            return topic;
        }

        public virtual string getQuery()
        {
            return query;
        }

        public virtual string getReconnId()
        {
            return reconnId;
        }

        public virtual string getDurableSubId()
        {
            return subId;
        }

        public virtual long getHashKey()
        {
            return hashKey;
        }

        /// <summary>
        /// Applies the same last-six-characters rule as the constructor, so it matches
        /// getDurableSubId for the same reconnect id.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string reconnId2SubId(string str)
        {
            return str.Substring(str.Length - 6);
        }

        public virtual object getClientIPSubscription()
        {
            return cIPSub;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public virtual void setClientIPSubscription(object cips)
        {
            cIPSub = cips;
        }

        public virtual void setDurableSubscriptionTarget(DurableSubscriptionTarget dst)
        {
            dsTarget = dst;
        }

        public virtual DurableSubscriptionTarget getDurableSubscriptionTarget()
        {
            return dsTarget;
        }

        /// <summary>
        /// Must be called once, before catch-up starts: it fails the assertion if relrecv already
        /// has entries or retrieved was set. retrieved gets a clone of h so later additions to it
        /// leave h unchanged, and relrecv starts with the same pairs.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void initReleasedp(Hashtable h)
        {
            if (!relrecv.isEmpty() || retrieved != null)
                com.ibm.disthub2.impl.util.Assert.failure("trying to init relrecv(releasedp) at wrong time! they have values");

            retrieved = (Hashtable)h.clone();
            relrecv.putAll(h);
        }

        /// <summary>
        /// Requires the subscription to already have a client subscription object. Only UNDEFINED
        /// or INACTIVE may activate; any other state throws IllegalSubscriptionStateException
        /// before anything changes under the lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual FastVector activate(Hashtable h1, Hashtable h2, object se, bool b)
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, "activate");

            if (cIPSub == null)
                Assert.failure("Attempt to activate a durable subscription that is not in match space");

            tmins = new FastHashtable();

            lock (this)
            {
                if (state == 3 || state == 2 || state == 4) {
                    if (debug.debugIt(64))
                        debug.debug(-142394261359015L, new StringBuffer().append("activate false, state=").append(state).toString());

                    throw new IllegalSubscriptionStateException(state);
                }
                // Recording the owner before switching to ACTIVATING lets start verify its caller
                // and lets deactivate decide whether to wait.
                owner = java.lang.Thread.currentThread();
                state = 2;
                global::System.Threading.Thread.MemoryBarrier();
                lock (subendLock)
                {
                    subend = se;
                }

                Enumeration enumeration = relPQNodes.elements();
                if (enumeration.hasMoreElements())
                {
                    ReleaseTimeHeapNode node = (ReleaseTimeHeapNode)enumeration.nextElement();
                    throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
                }
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
            }
        }

        /// <summary>
        /// Completes activation. It must run in ACTIVATING on the thread that called activate, and
        /// both conditions are asserted. It then marks the subscription ACTIVE and resets
        /// deactivateCalled.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void start()
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "start", this.reconnId);
            }
            com.ibm.disthub2.impl.util.Assert.condition(state == 2);
            java.lang.Thread obj1 = java.lang.Thread.currentThread();
            com.ibm.disthub2.impl.util.Assert.condition(owner == obj1);
            lock (this)
            {
                this.state = 3;
                global::System.Threading.Thread.MemoryBarrier();
                this.deactivateCalled = false;
                // Walks the paired lists from the end, skipping dummy slots and initialising each
                // real stream. If init leaves the pubend out of the list, the stream is
                // deregistered, and the walk stops once the list is empty.
                int i = this.catchupPubends.size() - 1;
                while (i >= 0)
                {
                    var l = (Long)this.catchupPubends.elementAt(i);
                    object dsStreamObj = this.dsStrs.elementAt(i);
                    if (dsStreamObj == dummyStream) {
                        i--;
                        continue;
                    }
                    var dsStreamInfo = (DSStreamInfo)dsStreamObj;
                    dsStreamInfo.init();
                    if (catchupPubends.indexOf(l) == -1)
                    {
                        dsStreamInfo.deregisterWithEdgeOS();
                        if (catchupPubends.size() == 0)
                            break;
                    }
                    i--;
                }
                // Releasing the owner and calling notifyAll wakes any deactivate blocked in its
                // wait loop.
                owner = null;
                java.lang.Object.instancehelper_notifyAll(this);
            }
            if (debug.debugIt(64))
                debug.debug(-142394261359015L, "start", reconnId);
        }

        /// <summary>
        /// Returns the live cache, not a copy, so changes made by callers affect later comparisons
        /// in setReleaseTime.
        /// </summary>
        public virtual Hashtable getReleaseTime()
        {
            return this.relrecv;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public virtual bool setReleaseTime(Long l1, Long l2)
        {
            return this.setReleaseTime(l1, l2, null);
        }

        public virtual ReleaseTimeHeapNode getReleaseTimeHeapNode(Long l)
        {
            return (ReleaseTimeHeapNode)this.relPQNodes.get(l);
        }

        /// <summary>
        /// True once every pending pubend has been removed by catchupDone or deactivate.
        /// </summary>
        public virtual bool isAllCatchupDone()
        {
            return this.catchupPubends.size() == 0;
        }

        public virtual FastVector getAllCatchupPubends()
        {
            return this.catchupPubends;
        }

        public virtual void startDelivery()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void onAdmission(long l)
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, "onAdmission");

            // An INACTIVE or EXITING subscription ignores admissions.
            if (state == 1 || state == 4) return;
            new java.lang.Long(l);
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
        }

        /// <summary>
        /// Stops each stream gathered by the most recent deactivate and then drops the list. It
        /// must follow deactivate, because v is null before it and after a previous stop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void stop()
        {
            int i = 0;
            while (i < v.m_count)
            {
                DSStreamInfo dsStreamInfo = (DSStreamInfo)v.m_data[i];
                dsStreamInfo.stop();
                i++;
            }
            v = null;
        }

        /// <summary>
        /// Accepts ACTIVE or ACTIVATING; other states throw. The state is checked once without the
        /// lock and again inside it, because another thread may change it in between.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void deactivate()
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, "deactivate", reconnId);

            if (state != 3 && state != 2)
            {
                if (debug.debugIt(64))
                    debug.debug(-142394261359015L, "deactivate", new StringBuffer().append("(1)state=").append(state).toString());

                throw new IllegalSubscriptionStateException(state);
            }
            v = new com.ibm.disthub2.impl.util.FastVector();
            lock (this)
            {
                if (state != 3 && state != 2)
                {
                    if (debug.debugIt(64))
                        debug.debug(-142394261359015L, "deactivate", new StringBuffer().append("state=").append(state).toString());

                    throw new IllegalSubscriptionStateException(state);
                }

                java.lang.Thread currentThread = java.lang.Thread.currentThread();
                // While another thread's activation is still ACTIVATING, this waits for start's
                // notifyAll. An interrupt is swallowed and the condition rechecked, so the loop
                // exits only when this thread is the owner or the state has moved on.
                while (owner != currentThread && state == 2)
                {
                    try
                    {
                        java.lang.Object.instancehelper_wait(this);
                    }
                    catch (InterruptedException)
                    {
                    }
                }

                deactivateCalled = true;
                Assert.condition(owner == currentThread || state == 3);
                // Empties the catch-up list from the front while stepping through dsStrs by i, so
                // every stream is deregistered once and queued in v for stop.
                int num = catchupPubends.size();
                for (int i = 0; i < num; i++)
                {
                    Long l = (Long)catchupPubends.elementAt(0);
                    removeCatchupPubends(0);
                    ((DSStreamInfo)dsStrs.m_data[i]).deregisterWithEdgeOS();
                    v.addElement(dsStrs.m_data[i]);
                }
                dsStrs.reset();
                lock (subendLock)
                {
                    subend = null;
                }

                // Clearing the client subscription means activate's precondition needs a new
                // setClientIPSubscription call before the next activation.
                cIPSub = null;
                state = 1;
                global::System.Threading.Thread.MemoryBarrier();
            }
            if (debug.debugIt(64))
                debug.debug(-142394261359015L, "deactivate", new StringBuffer().append(reconnId).append(" now inactive").toString());
        }

        /// <summary>
        /// Allowed only from INACTIVE and only after deactivate was called or the constructor flag
        /// was set. EXITING, ACTIVE and ACTIVATING each throw IllegalSubscriptionStateException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void exit()
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, "exit", reconnId);

            FastVector fastVector = new FastVector();
            lock (this)
            {
                if (state == 4) {
                    if (debug.debugIt(64))
                        debug.debug(-142394261359015L, "exit", new StringBuffer().append(reconnId).append(" Illegal state:exiting").toString());

                    throw new IllegalSubscriptionStateException(state);
                }
                if (state == 3 || state == 2) {
                    if (debug.debugIt(64))
                        debug.debug(-142394261359015L, "exit", new StringBuffer().append(reconnId).append(" Illegal state:active").toString());

                    throw new IllegalSubscriptionStateException(state);
                }
                if (state != 1 || !deactivateCalled) {
                    throw new IllegalSubscriptionStateException(state);
                }
                // Once EXITING, setReleaseTime and onAdmission ignore their input, and a second
                // exit throws.
                state = 4;
                global::System.Threading.Thread.MemoryBarrier();
            }
            Enumeration enumeration = relPQNodes.keys();
            if (enumeration.hasMoreElements())
            {
                Long l = (Long)enumeration.nextElement();
                var relPQNode = (ReleaseTimeHeapNode)relPQNodes.get(l);
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
            }
            relPQNodes.clear();
            throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.BrokerControl");
        }

        /// <summary>
        /// Outside ACTIVE or ACTIVATING it returns false. If deactivate has never been called, an
        /// assertion failure is raised first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool shouldItDeliver(object j, long l)
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, "shouldItDeliver", new StringBuffer().append("").append(l).toString());

            lock (this)
            {
                if (this.state != 3 && this.state != 2)
                {
                    if (debug.debugIt(64))
                        debug.debug(-142394261359015L, "shouldItDeliver", new StringBuffer().append("false:state=").append(state).toString());

                    if (!deactivateCalled)
                        com.ibm.disthub2.impl.util.Assert.failure(new StringBuffer().append("Attempting normal message in state:").append(state).append(" while deactivate is never called for sub ").append(name).append(",").append(topic).toString());

                    return false;
                }
                int size = catchupPubends.size();
                for (int i = 0; i < size; i++)
                {
                    if (((Long)catchupPubends.elementAt(i)).longValue() == l)
                    {
                        break;
                    }
                }
                new Long(l);
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.formats.bridge.Jgram");
            }
        }

        /// <summary>
        /// Returns false when INACTIVE or EXITING. Otherwise it removes pubend l1 from both paired
        /// lists at the same index and stores l2 as its entry in retrieved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool catchupDone(long l1, long l2, bool b)
        {
            if (debug.debugIt(32))
                debug.debug(-165922073994779L, new StringBuffer().append("catchupDone ").append(l1).toString());

            Enumeration enumeration;
            lock (this)
            {
                if (this.state == 1 || this.state == 4)
                {
                    if (debug.debugIt(64))
                        debug.debug(-142394261359015L, "catchupDone", new StringBuffer().append(l1).append(" false:").append(state).toString());

                    return false;
                }

                var l = new Long(l1);
                int i = catchupPubends.indexOf(l);
                if (i < 0)
                {
                    new StringBuffer().append("catchup already done:");
                    object current = this.subend;
                    throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
                }
                removeCatchupPubends(i);
                // Removing at the same index as in catchupPubends keeps the two lists aligned for
                // start and deactivate.
                dsStrs.removeElementAt(i);
                retrieved.put(l, new Long(l2));
                // The key enumeration is taken inside the lock and consumed only by the debug
                // output below.
                enumeration = retrieved.keys();
            }

            if (debug.debugIt(128))
            {
                new StringBuffer();
                object current = this.subend;
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
            }

            if (debug.debugIt(64))
            {
                var str = "[";
                while (enumeration.hasMoreElements())
                {
                    var obj2 = enumeration.nextElement();
                    var obj3 = retrieved.get(obj2);
                    str = new StringBuffer().append(str).append("(").append(obj2).append(",").append(obj3).append(")").toString();
                }
                new StringBuffer().append(str).append("]").toString();
                new StringBuffer();
                object current = this.subend;
                throw new NoClassDefFoundError("com.ibm.disthub2.impl.server.SubEnd");
            }
            return true;
        }
    }
}
