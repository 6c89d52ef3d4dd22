/*
 * Pools connection handles for managed connection factories. allocateConnection first reuses an
 * idle StoredManagedConnection picked from the store. If none is left, it builds a new one, unless
 * the optional maxCons ceiling is reached, in which case it throws. The shared counts are
 * ownedSMCs, which holds registered connections, and gestating, which holds slots reserved for
 * connections still being built; the limit checks add the two together under this object's
 * monitor. The active flag decides whether the PoolScavenger runs and is copied into every
 * connection. It either stays fixed by setActive, or, in auto mode, follows pool-services events
 * that the nested PSAdapter forwards to _tokenSetChanged.
 */
namespace com.ibm.mq {
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.MQConnectionManager" })]
    public sealed class MQSimpleConnectionManager : com.ibm.mq.jmqi.JmqiObject, com.ibm.mq.MQConnectionManager {
        // Version identifier that the static constructor writes to the trace when tracing is on.
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQSimpleConnectionManager.java";
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        // Store of pooled connections. chooseOne picks from it by factory and request info, and
        // every new StoredManagedConnection receives it in its constructor.
        private com.ibm.mq.ManagedConnectionStore mcs;
        // Keeps the idle count, idle timeout and unused-connection limit. _setActive starts and
        // quits it, and destroyNext is asked to drop idle connections when a limit is exceeded.
        private com.ibm.mq.PoolScavenger scavenger;
        // Every StoredManagedConnection registered through addStoredManagedConnection and not yet
        // removed, busy or idle. Its size is currentSize, the figure every maxCons check uses.
        private java.util.Vector ownedSMCs;
        // Current pool state. It is written in _setActive under this monitor and copied into each
        // new connection under the same monitor, so a connection never starts with a flag that a
        // concurrent switch has already replaced.
        private bool active;
        // One of the three MODE_ constants. It is volatile because _tokenSetChanged reads it on
        // event threads after setActive has written it.
        private volatile int mode;
        // Supplies the token count used in the auto-mode decision and the listener registration
        // for token and default-manager events.
        private com.ibm.mq.MQPoolServices poolServices;
        // A single adapter instance is kept, so the add and remove listener calls in setActive
        // always refer to the same object.
        private com.ibm.mq.MQSimpleConnectionManager.PSAdapter adapter;
        // Ceiling on owned plus gestating connections. Zero, the initial value, means no limit in
        // both creation paths.
        private int maxCons;
        // Connections that have passed the limit check but are not yet in ownedSMCs. It is only
        // incremented and decremented inside lock(this) blocks.
        private int gestating;
        // The three accepted arguments to setActive: auto follows pool-services events, while
        // active and inactive fix the state and ignore events.
        public const int MODE_AUTO = 0;
        public const int MODE_ACTIVE = 1;
        public const int MODE_INACTIVE = 2;
        // Has an empty body, so a call returns at once with no effect.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Runtime.CompilerServices.SpecialName]
        public static void ec() {
        }
        // Every field is set before the listener is registered, so a pool-services event delivered
        // right after registration finds the store, scavenger, owned list and mode already in
        // place. The base class receives the environment from MQSESSION.getJmqiEnv().
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 55, 237, 23, 107, 107, 139, 167, 107, 109, 103, 231, 96, 103, 144, 110, 145, 103, 146 })]
        public MQSimpleConnectionManager() : base(com.ibm.mq.MQSESSION.getJmqiEnv()) {
            mcs = new com.ibm.mq.ManagedConnectionStore();
            scavenger = new com.ibm.mq.PoolScavenger();
            ownedSMCs = new java.util.Vector();
            active = false;
            poolServices = new com.ibm.mq.MQPoolServices();
            // The second argument is the SyntheticAccess parameter. Its constructor throws, so no
            // instance can exist, and null is the only value passed; the forwarding constructor
            // ignores it.
            adapter = new com.ibm.mq.MQSimpleConnectionManager.PSAdapter(this, null);
            maxCons = 0;
            gestating = 0;
            // Each trace call is guarded by Trace.isOn, so the argument arrays and message strings
            // are built only when tracing is enabled.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "<init>()");
            }
            // A new manager starts in auto mode and listens for token changes. It stays inactive
            // until a token event arrives, because no evaluation is done here.
            mode = com.ibm.mq.MQSimpleConnectionManager.MODE_AUTO;
            // The full fence stops the mode store from being reordered after the listener
            // registration that follows, so an event thread that runs _tokenSetChanged sees
            // MODE_AUTO.
            System.Threading.Thread.MemoryBarrier();
            poolServices.addMQPoolServicesEventListener(adapter);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "<init>()");
            }
        }
        // Reads the owned list without taking this monitor. The creation paths call it both before
        // their lock, to size the scavenger request, and inside it, for the binding limit test.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 115, 103, 144, 140, 103, 182 })]
        private int currentSize() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "currentSize()");
            }
            // The total counts both busy and idle owned connections. It excludes connections still
            // being built, which gestating tracks.
            int size = ownedSMCs.size();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "currentSize()", java.lang.Integer.valueOf(size));
            }
            return size;
        }
        // Called from setActive and from _tokenSetChanged. Both are synchronized on this instance,
        // so the lock below re-enters a monitor the caller already holds. The flag, each owned
        // connection and the scavenger are switched together, so none of them is left disagreeing
        // with the others.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 158, 234, 66, 103, 255, 0, 69, 104, 103, 113, 103, 104, 109, 104, 98, 100, 107, 130, 139, 175, 99, 103, 104, 109, 103, 162, 103, 144 })]
        internal void _setActive(bool activate) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "_setActive(boolean)", new object[]{java.lang.Boolean.valueOf(activate)});
            }
            java.util.Vector snapshot;
            // Holding the lock keeps allocateConnection from copying a stale active flag into a
            // new connection while the existing ones are being switched.
            lock (this) {
                active = activate;
                // The loop works on a copy, so connections can add or remove themselves from
                // ownedSMCs during the walk without disturbing it. The same copy is reused after
                // the lock is released.
                snapshot = (java.util.Vector)ownedSMCs.clone();
                java.util.Enumeration connections = snapshot.elements();
                while (connections.hasMoreElements()) {
                    com.ibm.mq.StoredManagedConnection smc = (com.ibm.mq.StoredManagedConnection)connections.nextElement();
                    smc.poolActive(activate);
                }
                // The scavenger runs only while the pool is active. Deactivating stops it, so idle
                // connections are no longer timed out in that state.
                if (activate) {
                    scavenger.start();
                } else {
                    scavenger.quit();
                }
            }
            // Marked connections are destroyed outside the lock, so slow teardown does not block
            // allocation or callbacks that need this monitor. This relies on the snapshot taken
            // above.
            if (!activate) {
                java.util.Enumeration connections = snapshot.elements();
                while (connections.hasMoreElements()) {
                    com.ibm.mq.StoredManagedConnection smc = (com.ibm.mq.StoredManagedConnection)connections.nextElement();
                    smc.destroyIfMarked();
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "_setActive(boolean)");
            }
        }
        // Delegates to the scavenger rather than counting ownedSMCs, because only the scavenger
        // knows which owned connections are idle.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 129, 103, 144, 140, 103, 182 })]
        private int inPool() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "inPool()");
            }
            // The scavenger's count of idle connections. setMaxConnections uses it to tell idle
            // connections from busy ones.
            int count = scavenger.inPool();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "inPool()", java.lang.Integer.valueOf(count));
            }
            return count;
        }
        // Returns a handle from a pooled connection if one can supply it. Otherwise it creates a
        // connection under the maxCons limit. It throws ResourceException when the limit leaves no
        // room, or rethrows one raised while building a connection, after destroying that
        // connection. Example: maxCons 2, with 2 owned and both busy. The scavenger is asked to
        // drop 1, but with nothing idle to drop, the locked test sees 2 > 2 + 0 as false and
        // throws.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 84, 103, 222, 102, 102, 98, 98, 130, 102, 110, 174, 127, 2, 130, 98, 103, 243, 73, 134, 133, 130, 133, 134, 137, 120, 101, 103, 159, 22, 205, 162, 131, 105, 125, 99, 110, 103, 191, 58, 247, 69, 135, 218, 105, 108, 255, 6, 85, 103, 240, 69, 105, 110, 112, 255, 21, 55, 103, 240, 69, 105, 110, 112, 232, 35, 251, 84, 103, 240, 69, 105, 110, 112, 231, 55, 103, 240, 69, 105, 110, 119, 233, 37, 98, 103, 243, 69, 99, 134, 103, 211, 168, 103, 240, 69, 105, 110, 112, 97, 130, 114, 103, 211, 200, 103, 209 })]
        public object allocateConnection(com.ibm.mq.MQManagedConnectionFactory mcf, javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new object[]{mcf, cxRequestInfo});
            }
            // Passed into the message lookup so the limit error names the public entry point that
            // failed.
            string methodName = "allocateConnection";
            object connection = null;
            bool searching = true;
            // Take pooled connections for this factory and request info until one yields a handle.
            // A pooled connection that fails to hand one out is destroyed and the next is tried.
            // When none is left, fall through to creating a new one.
            while (searching) {
                // Each pass asks the store again, because a failed candidate has just been
                // destroyed and the next call may return a different connection or null.
                com.ibm.mq.StoredManagedConnection pooled = mcs.chooseOne(mcf, cxRequestInfo);
                // A stored connection without a managed connection is treated like an empty store.
                // Searching stops and a new connection is created.
                if (pooled != null && pooled.mqManCon != null) {
                    try {
                        // Leaving with break keeps searching true, which sends control past the
                        // creation block straight to the return.
                        connection = pooled.mqManCon.getConnection(cxRequestInfo);
                        break;
                    }
                    catch (javax.resource.ResourceException ex) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", ex, 1);
                        }
                        pooled.destroy();
                    }
                }
                else {
                    searching = false;
                }
            }
            // searching stays true only when a pooled connection was reused via break, so this
            // branch is the create path.
            if (!searching) {
                // The pre-trim is skipped entirely when no limit is set, because excess is
                // meaningless without a ceiling.
                if (maxCons > 0) {
                    // Count the new connection plus every owned and in-flight one against the
                    // limit. Example: maxCons 5, 4 owned, 1 gestating gives 1 + 4 + 1 - 5 = 1, so
                    // the scavenger is asked to drop one idle connection to make room.
                    int excess = 1 + currentSize() + gestating - maxCons;
                    // An excess of zero or less means the new connection already fits, so the
                    // scavenger is left alone.
                    if (excess > 0) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.data(this, "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new java.lang.StringBuilder().append("Scavenger asked to lose ").append(excess).append(" connections").toString(), "");
                        }
                        // This runs outside the lock, so the count can be stale by the time the
                        // check below runs. The locked test is what actually enforces the limit.
                        scavenger.destroyNext(excess);
                    }
                }
                // Declared outside the try so the catch can destroy a partly built connection and
                // the finally can run after either outcome.
                com.ibm.mq.StoredManagedConnection created = null;
                bool mayCreate = false;
                lock (this) {
                    // The check and the gestating increment share one lock. Two threads therefore
                    // cannot both see room for the last slot. A maxCons of 0 means no limit.
                    if (maxCons == 0 || maxCons > currentSize() + gestating) {
                        mayCreate = true;
                        // A connection being built is not yet in ownedSMCs, so it is counted here.
                        // Without this, concurrent callers could overshoot maxCons while
                        // construction is under way.
                        gestating++;
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.data(this, "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new java.lang.StringBuilder().append("New SMC will be created, maxCons: ").append(maxCons).append(", currentSize: ").append(currentSize()).append(", gestating: ").append(gestating).toString(), "");
                        }
                    }
                }
                // mayCreate records the result of the locked check, so the slow construction below
                // runs without holding the monitor.
                if (mayCreate) {
                    try {
                        com.ibm.mq.StoredManagedConnection.fm();
                        // The manager passes itself, the store and the scavenger, so the new
                        // connection can reach the shared pool structures.
                        created = new com.ibm.mq.StoredManagedConnection(mcf, cxRequestInfo, mcs, scavenger, this);
                        lock (this) {
                            // The new connection takes the pool's current active state under the
                            // same lock that _setActive uses. A concurrent activate or deactivate
                            // therefore either sees it in ownedSMCs or has already set the flag it
                            // copies here.
                            created.initializePoolActive(active);
                        }
                        // If getConnection throws here, the catch destroys the connection already
                        // registered for this request, so a failed allocation does not leave it
                        // counted.
                        connection = created.mqManCon.getConnection(cxRequestInfo);
                    }
                    catch (javax.resource.ResourceException ex) {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", ex, 2);
                        }
                        // created is still null if the constructor itself threw, so there is
                        // nothing to destroy.
                        if (created != null) {
                            created.destroy();
                        }
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", ex, 1);
                        }
                        // The bare throw rethrows the original exception unchanged to the caller
                        // after cleanup.
                        throw;
                    }
                    finally {
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                            com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)");
                        }
                        // The finally block releases the slot whether creation succeeded or
                        // failed. On success the connection is counted in currentSize instead. On
                        // failure the slot must be freed, or the pool would count a phantom
                        // forever and eventually refuse every request.
                        lock (this) {
                            gestating--;
                        }
                    }
                }
                else {
                    // The limit is counted against all owned connections, not only idle ones. Once
                    // every slot is in use or being built, callers get this error rather than
                    // waiting.
                    javax.resource.ResourceException limitReached = new javax.resource.ResourceException(com.ibm.mq.MQException.getNLSMsg("MQRESOURCE_ERROR", methodName));
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", limitReached, 2);
                    }
                    throw limitReached;
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "allocateConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", connection);
            }
            // Holds either the reused handle or the one from the new connection; the limit and
            // failure paths leave by throwing instead.
            return connection;
        }
        // Reuses only what the store already holds, with no limit check and no scavenger request,
        // so it never touches gestating or maxCons. A caller that receives null has to decide
        // whether to call allocateConnection or createConnection.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 163, 103, 222, 98, 162, 110, 110, 226, 69, 127, 0, 130, 97, 103, 241, 73, 166, 133, 103, 209 })]
        public object recycleConnection(com.ibm.mq.MQManagedConnectionFactory mcf, javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "recycleConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new object[]{mcf, cxRequestInfo});
            }
            // Stays null unless some pooled connection supplies a handle.
            object connection = null;
            // Unlike allocateConnection, this never creates a connection. When no pooled
            // connection can hand out a handle, it returns null.
            while (true) {
                com.ibm.mq.StoredManagedConnection pooled = mcs.chooseOne(mcf, cxRequestInfo);
                // An empty store or a store entry without a managed connection ends the search
                // with a null result.
                if (pooled == null) {
                    break;
                }
                if (pooled.mqManCon == null) {
                    break;
                }
                try {
                    // A successful handle ends the loop at once, and that pooled connection is the
                    // one reused.
                    connection = pooled.mqManCon.getConnection(cxRequestInfo);
                    break;
                }
                catch (javax.resource.ResourceException ex) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQSimpleConnectionManager", "recycleConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", ex);
                    }
                    // A pooled connection that fails is destroyed, so the loop cannot pick it
                    // again.
                    pooled.destroy();
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "recycleConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", connection);
            }
            // Null means the store ran empty, or returned an entry without a managed connection,
            // before any handle was obtained.
            return connection;
        }
        // Always builds a fresh connection and never reuses a pooled one, even when an idle match
        // exists. It still honours maxCons, reserves a gestating slot under the lock and releases
        // it in the finally. Example: maxCons 3, 3 owned, 0 gestating gives excess 1 + 3 + 0 − 3 =
        // 1, so one idle connection is requested for destruction before the locked check.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "javax.resource.ResourceException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 160, 222, 103, 222, 102, 102, 98, 130, 137, 119, 100, 103, 159, 21, 172, 130, 98, 104, 125, 98, 110, 103, 191, 58, 213, 134, 218, 104, 108, 255, 5, 86, 103, 240, 69, 105, 110, 112, 255, 20, 55, 103, 240, 69, 105, 110, 112, 232, 34, 252, 85, 103, 240, 69, 105, 110, 112, 231, 55, 103, 240, 69, 104, 110, 117, 233, 36, 98, 103, 242, 70, 99, 134, 103, 211, 168, 103, 240, 69, 105, 110, 112, 97, 130, 114, 103, 211, 168, 103, 210 })]
        public object createConnection(com.ibm.mq.MQManagedConnectionFactory mcf, javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new object[]{mcf, cxRequestInfo});
            }
            // Passed to the message lookup so the limit error names createConnection.
            string methodName = "createConnection";
            // This is the same limit handling as allocateConnection, but it skips the pool lookup
            // and always builds a fresh connection.
            if (maxCons > 0) {
                int excess = 1 + currentSize() + gestating - maxCons;
                if (excess > 0) {
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new java.lang.StringBuilder().append("Scavenger asked to lose ").append(excess).append(" connections").toString(), "");
                    }
                    scavenger.destroyNext(excess);
                }
            }
            com.ibm.mq.StoredManagedConnection created = null;
            bool mayCreate = false;
            lock (this) {
                // The check and the reservation are made atomically under the lock, as in
                // allocateConnection.
                if (maxCons == 0 || maxCons > currentSize() + gestating) {
                    mayCreate = true;
                    gestating++;
                    if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                        com.ibm.msg.client.commonservices.trace.Trace.data(this, "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", new java.lang.StringBuilder().append("New SMC will be created, maxCons: ").append(maxCons).append(", currentSize: ").append(currentSize()).append(", gestating: ").append(gestating).toString(), "");
                    }
                }
            }
            // The reservation was not made on this path, so throwing here leaves gestating
            // untouched and no finally block is needed.
            if (!mayCreate) {
                javax.resource.ResourceException limitReached = new javax.resource.ResourceException(com.ibm.mq.MQException.getNLSMsg("MQRESOURCE_ERROR", methodName));
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", limitReached, 2);
                }
                throw limitReached;
            }
            // Definitely assigned after the try, because the catch always rethrows.
            object connection;
            try {
                com.ibm.mq.StoredManagedConnection.fm();
                created = new com.ibm.mq.StoredManagedConnection(mcf, cxRequestInfo, mcs, scavenger, this);
                lock (this) {
                    // Taken under the same monitor as _setActive, for the same reason as in
                    // allocateConnection.
                    created.initializePoolActive(active);
                }
                // A failure here reaches the catch, which destroys the connection built for this
                // request before rethrowing.
                connection = created.mqManCon.getConnection(cxRequestInfo);
            }
            catch (javax.resource.ResourceException ex) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.MQSimpleConnectionManager", "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", ex);
                }
                if (created != null) {
                    created.destroy();
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", ex, 1);
                }
                throw;
            }
            finally {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.MQSimpleConnectionManager", "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)");
                }
                // The reserved slot is released on success and on failure alike.
                lock (this) {
                    gestating--;
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "createConnection(MQManagedConnectionFactory,javax.resource.spi.ConnectionRequestInfo)", connection);
            }
            return connection;
        }
        // Synchronized on this instance, as are getActive and _tokenSetChanged, so a mode change
        // and an event evaluation never interleave. Examples: MODE_ACTIVE activates the pool at
        // once and stops listening; MODE_AUTO re-evaluates the default-manager and token
        // conditions now and keeps listening.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 72, 103, 191, 0, 107, 134, 103, 145, 167, 110, 148, 118, 103, 130, 135, 113, 162, 103, 113, 162, 103, 209, 103, 146 })]
        public void setActive(int mode) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "setActive(int)", new object[]{java.lang.Integer.valueOf(mode)});
            }
            // Only the three MODE_ constants are accepted. Any other value throws before any state
            // changes.
            if (mode != com.ibm.mq.MQSimpleConnectionManager.MODE_AUTO && mode != com.ibm.mq.MQSimpleConnectionManager.MODE_ACTIVE && mode != com.ibm.mq.MQSimpleConnectionManager.MODE_INACTIVE) {
                java.lang.IllegalArgumentException invalidMode = new java.lang.IllegalArgumentException();
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "setActive(int)", invalidMode);
                }
                throw invalidMode;
            }
            // The barrier publishes the new mode before the event callbacks that test it in
            // _tokenSetChanged can run.
            this.mode = mode;
            System.Threading.Thread.MemoryBarrier();
            // All three cases call _setActive before changing listener registration, so the pool
            // state is settled first.
            switch (mode) {
                case com.ibm.mq.MQSimpleConnectionManager.MODE_AUTO: 
                    // In auto mode the pool is active only while this instance is the
                    // environment's default manager and at least one pool token is held. The
                    // listener is re-added so later token and default-manager changes keep
                    // re-evaluating this.
                    if (MQEnvironment.defaultMQCxManager == this && poolServices.getTokenCount() > 0) {
                        _setActive(true);
                    }
                    else {
                        _setActive(false);
                    }
                    // Registration runs even when the manager was already in auto mode; whether a
                    // repeat add creates a second entry depends on MQPoolServices.
                    poolServices.addMQPoolServicesEventListener(adapter);
                    break;
                case com.ibm.mq.MQSimpleConnectionManager.MODE_ACTIVE: 
                    _setActive(true);
                    // A fixed mode ignores token events, so the listener is detached.
                    // _tokenSetChanged also checks the mode, in case an event is already in
                    // flight.
                    poolServices.removeMQPoolServicesEventListener(adapter);
                    break;
                case com.ibm.mq.MQSimpleConnectionManager.MODE_INACTIVE: 
                    _setActive(false);
                    poolServices.removeMQPoolServicesEventListener(adapter);
                    break;
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "setActive(int)");
            }
        }
        // Returns the requested mode, 0, 1 or 2, and not the active flag. In auto mode it does not
        // show whether the pool is currently running.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 126, 103, 191, 3 })]
        public int getActive() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSimpleConnectionManager", "getActive()", "getter", java.lang.Integer.valueOf(mode));
            }
            return mode;
        }
        // The value is stored only in the scavenger; this manager keeps no copy. An
        // IllegalArgumentException is thrown before anything changes.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 141, 103, 191, 0, 102, 101, 103, 149, 134, 103, 177, 135, 108, 103, 146 })]
        public void setTimeout(long timeout) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "setTimeout(long)", new object[]{java.lang.Long.valueOf(timeout)});
            }
            // A negative timeout is rejected. Zero is passed through to the scavenger unchecked.
            if (timeout < 0L) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "setTimeout(long)", "setTimeout called with timeout < 0", "");
                }
                java.lang.IllegalArgumentException invalidTimeout = new java.lang.IllegalArgumentException();
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "setTimeout(long)", invalidTimeout);
                }
                throw invalidTimeout;
            }
            scavenger.setTimeout(timeout);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "setTimeout(long)");
            }
        }
        // Reads the value back from the scavenger, so it reflects whatever setTimeout last stored
        // there.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 173, 108, 103, 187 })]
        public long getTimeout() {
            long timeout = scavenger.getTimeout();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSimpleConnectionManager", "getTimeout()", "getter", java.lang.Long.valueOf(timeout));
            }
            return timeout;
        }
        // Caps how many unused connections the scavenger keeps, separate from maxCons, which caps
        // the total.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 189, 103, 191, 0, 102, 100, 103, 149, 134, 103, 177, 167, 108, 103, 146 })]
        public void setMaxUnusedConnections(int limit) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "setMaxUnusedConnections(int)", new object[]{java.lang.Integer.valueOf(limit)});
            }
            // A negative limit is rejected before the scavenger is touched. Zero is accepted.
            if (limit < 0) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "setMaxUnusedConnections(int)", "setHighThreshold called with thresdhold < 0", "");
                }
                java.lang.IllegalArgumentException invalidLimit = new java.lang.IllegalArgumentException();
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "setMaxUnusedConnections(int)", invalidLimit);
                }
                throw invalidLimit;
            }
            scavenger.setMaxUnusedConnections(limit);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "setMaxUnusedConnections(int)");
            }
        }
        // Marked obsolete. It validates and stores exactly as setMaxUnusedConnections does,
        // writing the same scavenger setting.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete()]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 222, 103, 191, 0, 102, 100, 103, 149, 134, 103, 177, 167, 108, 103, 146 })]
        public void setHighThreshold(int limit) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "setHighThreshold(int)", new object[]{java.lang.Integer.valueOf(limit)});
            }
            if (limit < 0) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.data(this, "setHighThreshold(int)", "setHighThreshold called with thresdhold < 0", "");
                }
                java.lang.IllegalArgumentException invalidLimit = new java.lang.IllegalArgumentException();
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "setHighThreshold(int)", invalidLimit);
                }
                throw invalidLimit;
            }
            scavenger.setMaxUnusedConnections(limit);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "setHighThreshold(int)");
            }
        }
        // Reads the cap from the scavenger, so this getter and getHighThreshold always agree.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 161, 254, 108, 103, 187 })]
        public int getMaxUnusedConnections() {
            int limit = scavenger.getMaxUnusedConnections();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSimpleConnectionManager", "getMaxUnusedConnections()", "getter", java.lang.Integer.valueOf(limit));
            }
            return limit;
        }
        // Obsolete counterpart of getMaxUnusedConnections, returning the same scavenger value.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Obsolete()]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 14, 108, 103, 187 })]
        public int getHighThreshold() {
            int limit = scavenger.getMaxUnusedConnections();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSimpleConnectionManager", "getHighThreshold()", "getter", java.lang.Integer.valueOf(limit));
            }
            return limit;
        }
        // No lock is taken here; java.util.Vector synchronizes its own methods, so concurrent adds
        // and removes do not corrupt the list.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 75, 103, 186, 140, 103, 178 })]
        internal void addStoredManagedConnection(com.ibm.mq.StoredManagedConnection smc) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "addStoredManagedConnection(StoredManagedConnection)", new object[]{smc});
            }
            // These are called by StoredManagedConnection as connections join or leave. ownedSMCs
            // is the count that currentSize and the maxCons checks rely on.
            ownedSMCs.addElement(smc);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "addStoredManagedConnection(StoredManagedConnection)");
            }
        }
        // Vector.removeElement removes the first matching entry and does nothing when the
        // connection is absent, so a repeated removal leaves the list unchanged.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 95, 103, 186, 141, 103, 178 })]
        internal void removeStoredManagedConnection(com.ibm.mq.StoredManagedConnection smc) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "removeStoredManagedConnection(StoredManagedConnection)", new object[]{smc});
            }
            ownedSMCs.removeElement(smc);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "removeStoredManagedConnection(StoredManagedConnection)");
            }
        }
        // Rejects a negative limit before changing anything. Otherwise it stores the new ceiling
        // and asks the scavenger to destroy enough idle connections to move toward it; connections
        // in use are not closed by this call.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.IllegalArgumentException" })]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 149, 103, 223, 0, 100, 134, 103, 177, 167, 103, 103, 103, 130, 102, 100, 98, 100, 164, 108, 103, 146 })]
        public void setMaxConnections(int newLimit) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "setMaxConnections(int)", new object[]{java.lang.Integer.valueOf(newLimit)});
            }
            if (newLimit < 0) {
                java.lang.IllegalArgumentException invalidLimit = new java.lang.IllegalArgumentException();
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQSimpleConnectionManager", "setMaxConnections(int)", invalidLimit);
                }
                throw invalidLimit;
            }
            // The owned count is taken before the new limit is stored, so the trim figures use the
            // pool size as it was when the call began.
            int current = currentSize();
            // The limit is stored before the idle count is read, so allocations racing with this
            // call already test against the new value.
            maxCons = newLimit;
            // The idle figure comes from the scavenger; current minus idle gives the number of
            // connections in use.
            int idle = inPool();
            int toDestroy = 0;
            // If even the busy connections (current minus idle) exceed the new limit, every idle
            // one is destroyed. Busy ones are left alone. Example: current 10, idle 3, newLimit 5
            // gives 7 busy, more than 5, so all 3 idle go. With newLimit 8 the busy count fits, so
            // 10 - 8 = 2 idle are destroyed.
            if (newLimit < current - idle) {
                toDestroy = current - idle;
            }
            else if (newLimit < current) {
                toDestroy = current - newLimit;
            }
            // toDestroy may be 0 here when the pool is already within the limit.
            scavenger.destroyNext(toDestroy);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "setMaxConnections(int)");
            }
        }
        // Returns zero until setMaxConnections is called, meaning no limit.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 190, 103, 191, 1 })]
        public int getMaxConnections() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.MQSimpleConnectionManager", "getMaxConnections()", "getter", java.lang.Integer.valueOf(maxCons));
            }
            return maxCons;
        }
        // Runs for token added, token removed and default-manager changes alike. The event object
        // is only traced; the decision depends only on mode, the environment's default manager and
        // the current token count.
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 205, 103, 186, 106, 118, 136, 103, 162, 137, 231, 69, 103, 178 })]
        internal void _tokenSetChanged(com.ibm.mq.MQPoolServicesEvent evt) {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQSimpleConnectionManager", "_tokenSetChanged(MQPoolServicesEvent)", new object[]{evt});
            }
            // Events only switch state in auto mode, and only on a real change. This avoids
            // restarting or stopping the scavenger again for a redundant event.
            if (mode == com.ibm.mq.MQSimpleConnectionManager.MODE_AUTO) {
                // The same condition setActive uses for auto mode, so an event and an explicit
                // switch to auto reach the same state for the same inputs.
                if (MQEnvironment.defaultMQCxManager == this && poolServices.getTokenCount() > 0) {
                    if (!active) {
                        _setActive(true);
                    }
                }
                else if (active) {
                    _setActive(false);
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQSimpleConnectionManager", "_tokenSetChanged(MQPoolServicesEvent)");
            }
        }
        // Runs once per type, before first use, and only writes the version identifier to the
        // trace when tracing is on.
        [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 187, 103, 187 })]
        static MQSimpleConnectionManager() {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQSimpleConnectionManager", "static", "SCCS id", sccsid);
            }
        }
        // Object-typed overload that casts the factory and forwards. A factory of another type
        // makes the cast throw InvalidCastException, while null passes through to the typed
        // method.
        [IKVM.Attributes.HideFromJavaAttribute]
        [IKVM.Attributes.NameSigAttribute("allocateConnection", "(Lcom.ibm.mq.MQManagedConnectionFactory;Ljavax.resource.spi.ConnectionRequestInfo;)Ljava.lang.Object;")]
        public object allocateConnection(object mcf, javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            return allocateConnection((com.ibm.mq.MQManagedConnectionFactory)mcf, cxRequestInfo);
        }
        // Casts and forwards to the typed recycleConnection, with the same casting behaviour as
        // the allocateConnection overload.
        [IKVM.Attributes.HideFromJavaAttribute]
        [IKVM.Attributes.NameSigAttribute("recycleConnection", "(Lcom.ibm.mq.MQManagedConnectionFactory;Ljavax.resource.spi.ConnectionRequestInfo;)Ljava.lang.Object;")]
        public object recycleConnection(object mcf, javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            return recycleConnection((com.ibm.mq.MQManagedConnectionFactory)mcf, cxRequestInfo);
        }
        // Casts and forwards to the typed createConnection; a factory of another type throws
        // InvalidCastException.
        [IKVM.Attributes.HideFromJavaAttribute]
        [IKVM.Attributes.NameSigAttribute("createConnection", "(Lcom.ibm.mq.MQManagedConnectionFactory;Ljavax.resource.spi.ConnectionRequestInfo;)Ljava.lang.Object;")]
        public object createConnection(object mcf, javax.resource.spi.ConnectionRequestInfo cxRequestInfo) {
            return createConnection((com.ibm.mq.MQManagedConnectionFactory)mcf, cxRequestInfo);
        }
        // Serves only as a parameter type for the adapter's forwarding constructor. Its
        // constructor throws, so no instance can ever be created.
        [IKVM.Attributes.InnerClassAttribute(null, (IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Synthetic))]
        [IKVM.Attributes.EnclosingMethodAttribute("com.ibm.mq.MQSimpleConnectionManager", null, null)]
        [IKVM.Attributes.SourceFileAttribute("MQSimpleConnectionManager.java")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
        internal sealed class SyntheticAccess : java.lang.Object {
            internal SyntheticAccess() {
                throw null;
            }
        }
        // Listener registered with the pool services. Each of its three callbacks forwards to the
        // owner's _tokenSetChanged, so all event kinds lead to the same synchronized
        // re-evaluation.
        [IKVM.Attributes.InnerClassAttribute(null, IKVM.Attributes.Modifiers.Private)]
        [IKVM.Attributes.ImplementsAttribute(new string[]{"com.ibm.mq.MQPoolServicesEventListener"})]
        [IKVM.Attributes.SourceFileAttribute("MQSimpleConnectionManager.java")]
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Super)]
        internal sealed class PSAdapter : java.lang.Object, com.ibm.mq.MQPoolServicesEventListener, java.util.EventListener {
            // The manager that created this adapter, set once in the constructor and used by every
            // callback.
            [IKVM.Attributes.ModifiersAttribute((IKVM.Attributes.Modifiers.Final | IKVM.Attributes.Modifiers.Synthetic))]
            internal com.ibm.mq.MQSimpleConnectionManager owner;
            // Ignores the access argument and delegates to the private constructor.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Synthetic)]
            [IKVM.Attributes.LineNumberTableAttribute(862)]
            internal PSAdapter(com.ibm.mq.MQSimpleConnectionManager owner, com.ibm.mq.MQSimpleConnectionManager.SyntheticAccess access) : this(owner) {
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(862)]
            private PSAdapter(com.ibm.mq.MQSimpleConnectionManager owner) {
                this.owner = owner;
            }
            // A new token can make the auto-mode condition true, so the owner re-evaluates.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 162, 244, 103, 186, 140, 103, 146 })]
            public void tokenAdded(com.ibm.mq.MQPoolServicesEvent evt) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.PSAdapter", "tokenAdded(MQPoolServicesEvent)", new object[]{evt});
                }
                owner._tokenSetChanged(evt);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.PSAdapter", "tokenAdded(MQPoolServicesEvent)");
                }
            }
            // Removing the last token makes the token count zero, which deactivates an auto-mode
            // pool that is currently active.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 7, 103, 186, 140, 103, 146 })]
            public void tokenRemoved(com.ibm.mq.MQPoolServicesEvent evt) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.PSAdapter", "tokenRemoved(MQPoolServicesEvent)", new object[]{evt});
                }
                owner._tokenSetChanged(evt);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.PSAdapter", "tokenRemoved(MQPoolServicesEvent)");
                }
            }
            // Becoming or ceasing to be the environment's default manager changes the auto-mode
            // condition, so the owner re-evaluates here too.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [IKVM.Attributes.LineNumberTableAttribute(new byte[] { 163, 27, 103, 186, 140, 103, 178 })]
            public void defaultConnectionManagerChanged(com.ibm.mq.MQPoolServicesEvent evt) {
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.PSAdapter", "defaultConnectionManagerChanged(MQPoolServicesEvent)", new object[]{evt});
                }
                owner._tokenSetChanged(evt);
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
                    com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.PSAdapter", "defaultConnectionManagerChanged(MQPoolServicesEvent)");
                }
            }
        }
    }
}
