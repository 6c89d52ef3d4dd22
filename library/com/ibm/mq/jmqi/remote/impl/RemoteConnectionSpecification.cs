/*
 * Holds the channel settings that decide whether two client connections can share one underlying
 * connection, and hands out sessions on connections that match those settings. getSession first
 * tries up to three times to take a session from a connection on the eligible list, unless a
 * connect-option bit is set. If that fails, it builds a new TCP connection, then runs user
 * authentication and marks the security flows complete. The eligible list and the count of
 * connections still connecting are shared state guarded by connectionsLock. A thread that finds no
 * eligible connection while another is connecting waits on that lock until the connecting thread
 * decrements the count and pulses all waiters. equals and hashCode compare the same eight
 * settings, so equal specifications hash alike.
 */
using System;
using System.Threading;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.remote.api;
using com.ibm.mq.jmqi.remote.exit;
using com.ibm.mq.jmqi.remote.impl;
using com.ibm.mq.exits;
using javax.net.ssl;

namespace com.ibm.mq.jmqi.remote.impl
{
	/// <summary>
	/// A connection enters eligibleConnections when it still has free conversations. It leaves when
	/// its last free conversation is handed out or when starting a conversation on it fails.
	/// </summary>
	internal sealed class RemoteConnectionSpecification : JmqiObject
	{
        /// <summary>Called to make this class's static initializer run first.</summary>
        public static void DoNothing()
        {
        }

        /// <summary>
        /// Written to the trace once, by the static constructor.
        /// </summary>
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/impl/RemoteConnectionSpecification.java";
		/// <summary>
		/// Bounds the reuse loop in getSession: tries 0, 1 and 2 run, and each try may block once
		/// on connectionsLock before a new connection is made.
		/// </summary>
		private const int MAX_ATTEMPTS = 3;
		
		// Having the parms that are wrapped with 
		// [[]] in the trace should assist string 
		// searching through the trace.
		
		private com.ibm.mq.exits.MQCD mqcd;
		/// <summary>
		/// These fields and mqcd are assigned only in the constructor and never changed afterwards,
		/// so the cached hash stays valid. sslSocketFactory and sslCertStores are compared by
		/// reference in equals; the rest are compared by value.
		/// </summary>
		private MQSCO mqsco;
		private int jmqiFlags;
		private SSLSocketFactory sslSocketFactory;
		private java.util.Collection sslCertStores;
		private string uidFlowUserId;
		private string uidFlowPassword;
		private int ccsid;
		
		/// <summary>
		/// Guards eligibleConnections and connectingConnections, and is also the object that
		/// waiting threads block on and that finishing connects pulse.
		/// </summary>
		private readonly ConnectionsLock connectionsLock = new ConnectionsLock();
		/// <summary>
		/// sessionFromEligible always takes entry 0, so list order decides which shared connection
		/// fills up first.
		/// </summary>
		private System.Collections.Generic.List<RemoteConnection> eligibleConnections = new System.Collections.Generic.List<RemoteConnection>();
		/// <summary>
		/// Raised before a new connection's connect and lowered in a finally block, so a failed
		/// connect still releases any thread waiting for it.
		/// </summary>
		private int connectingConnections = 0;
		
		/// <summary>
		/// Told to drop this specification once eligibleConnections becomes empty.
		/// </summary>
		private RemoteConnectionPool connectionPool;
        /// <summary>
        /// Zero means not yet computed. If the real hash is zero it is simply recomputed on each
        /// call, with the same result because the fields never change.
        /// </summary>
        private volatile int hashCache;
		
        /// <summary>
        /// Returns the lock object itself, so outside code that locks it meets the lock check in
        /// addConnection and removeConnection.
        /// </summary>
        internal object getConnectionsLock()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getConnectionsLock()", "getter", connectionsLock);
				}
				return connectionsLock;
			}
		}
		
		// Synchronization:
		// - connectionsLock must be held
        internal void removeConnection(RemoteConnection connection)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "removeConnection(RemoteConnection)", new object[] { connection });
            }
            // A missing lock only records a diagnostic through Trace.ffst; the removal below still
            // goes ahead.
            if (!java.lang.Thread.holdsLock(connectionsLock))
            {
                java.util.HashMap info = new java.util.HashMap();
                info.put("Description", "Thread (" + java.lang.Thread.currentThread() + ") does not hold connectionsLock");
                Trace.ffst(this, "removeConnection(RemoteConnection)", "03", info, null);
            }
            // Removing a connection that is not in the list changes nothing, but the empty check
            // below still runs.
            eligibleConnections.Remove(connection);
            // When the list empties, including after removing an absent connection from an already
            // empty list, the spec asks the pool to remove it.
            if (eligibleConnections.Count == 0)
            {
                connectionPool.removeSpec(this);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "removeConnection(RemoteConnection)");
            }
        }

        // Synchronization:
        // - connectionsLock must be held
        internal void addConnection(RemoteConnection connection)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "addConnection(RemoteConnection)", new object[] { connection });
            }
            if (!java.lang.Thread.holdsLock(connectionsLock))
            {
                java.util.HashMap info = new java.util.HashMap();
                info.put("Description", "Thread (" + java.lang.Thread.currentThread() + ") does not hold connectionsLock");
                Trace.ffst(this, "addConnection(RemoteConnection)", "04", info, null);
            }
            // Keeps each connection in the list at most once, so a connection added again after
            // gaining a free conversation cannot be picked twice from the list.
            if (!eligibleConnections.Contains(connection))
            {
                eligibleConnections.Add(connection);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "addConnection(RemoteConnection)");
            }
        }
		
        internal string getUidFlowUserId()
        {
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getUidFlowUserId()", "getter", uidFlowUserId);
                }
                return uidFlowUserId;
            }
        }

        internal string getUidFlowPassword()
        {
            {
                if (Trace.isOn)
                {
                    // The password is masked as asterisks in trace output; a null password is
                    // traced as null.
                    Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getUidFlowPassword()", "getter", uidFlowPassword != null ? "********" : uidFlowPassword);
                }
                return uidFlowPassword;
            }
        }

        internal RemoteConnectionSpecification(JmqiEnvironment jmqiEnv, RemoteConnectionPool pool, com.ibm.mq.exits.MQCD channel, MQSCO sco, int flags, SSLSocketFactory socketFactory, java.util.Collection certStores, string userId, string password, int codedCharSetId)
            : base(jmqiEnv)
        {
            if (Trace.isOn)
            {
                // The password argument is masked here as well; every other argument is traced as
                // given.
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", new object[] { jmqiEnv, pool, channel, sco, flags, socketFactory, certStores, userId, password != null ? "********" : password, codedCharSetId });
            }
            // The arguments are stored as given with no copy made here, so equality and the cached
            // hash rest on these same objects.
            connectionPool = pool;
            mqcd = channel;
            mqsco = sco;
            jmqiFlags = flags;
            sslSocketFactory = socketFactory;
            sslCertStores = certStores;
            uidFlowUserId = userId;
            uidFlowPassword = password;
            ccsid = codedCharSetId;
            if (Trace.isOn)
            {
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "new RemoteConnectionSpecification {", "0x" + Convert.ToString(java.lang.System.identityHashCode(this), 16));
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "mqcd            :", "[[" + channel + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "mqsco           :", "[[" + sco + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "jmqiFlags       :", "[[0x" + Convert.ToString(flags, 16) + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "sslSocketFactory:", "[[" + socketFactory + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "sslCertStores   :", "[[" + certStores + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "uidFlowUserId   :", "[[" + userId + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "ccsid           :", "[[" + codedCharSetId + "]]");
                // Calling hashCode while tracing computes and caches the hash at construction
                // time.
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "hashCode        :", "[[" + hashCode() + "]]");
                Trace.data(this, "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)", "new RemoteConnectionSpecification }", "0x" + Convert.ToString(java.lang.System.identityHashCode(this), 16));
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "<init>(JmqiEnvironment,RemoteConnectionPool,MQCD,MQSCO,int,SSLSocketFactory,Collection<?>,String,String,int)");
            }
        }

        // getSession looks for an MQI channel that matches this instance,
        // if it doesn't find one it creates one.
        internal RemoteSession getSession(RemoteTls tls, com.ibm.mq.exits.MQCSP mqcsp, com.ibm.mq.jmqi.remote.api.RemoteFAP fap, string qmName, int connectOptions, int extraFlags, object securityExit, string securityExitUserData, object sendExit, string sendExitUserData, object receiveExit, string receiveExitUserData, string exitClassPath)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSession(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", new object[] { tls, mqcsp, fap, qmName, connectOptions, extraFlags, securityExit, securityExitUserData, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath });
				}
				RemoteSession session = null;
                // When bit 65536 of connectOptions is set, reuse is skipped and a new connection
                // is always built.
                if ((connectOptions & 65536) == 0)
				{
					int attempt = 0;
					// The loop stops at the first non-null session. An example trace: a null on
					// try 0, then a session on try 1, means try 2 is never made.
					while (attempt < MAX_ATTEMPTS && session == null)
					{
						session = getSessionFromEligibleConnection(tls, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath);
						if (Trace.isOn)
						{
							Trace.data(this, "getSession(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", "GetSession eligible attempt " + attempt, session);
						}
						attempt = attempt + 1;
					}
				}
				
				// Reached when reuse was skipped or all three tries returned null. Errors from the
				// new connection propagate to the caller.
				if (session == null)
				{
					session = getSessionFromNewConnection(tls, mqcsp, fap, qmName, connectOptions, extraFlags, securityExit, securityExitUserData, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath);
				}
				// Runs for reused and new sessions alike, and only after a session exists, because
				// initOAMUserAuth is given that session.
				session.getParentConnection().initOAMUserAuth(tls, mqcsp, session);
				session.securityFlowsComplete(true);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSession(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", session);
				}
				return session;
			}
		}

        // Keep this in line with the equals method.
        public override int hashCode()
        {
            // Weights each setting by a distinct prime and sums, with int overflow wrapping. For
            // example, with every object field null, jmqiFlags 1 and ccsid 2, the hash is 43 + 134
            // = 177.
            if (hashCache == 0)
            {
                int hash = 31 * safeHashCode(mqcd);
                hash += 37 * safeHashCode(mqsco);
                hash += 43 * jmqiFlags;
                hash += 47 * safeHashCode(sslSocketFactory);
                hash += 53 * safeHashCode(sslCertStores);
                hash += 59 * safeHashCode(uidFlowUserId);
                hash += 61 * safeHashCode(uidFlowPassword);
                hash += 67 * ccsid;
                hashCache = hash;
            }
            if (Trace.isOn)
            {
                Trace.data(this, "hashCode()", "HashCode computes to", hashCache);
            }
            return hashCache;
        }
		
        /// <summary>
        /// Both references the same, including both null, gives true. Exactly one null gives false.
        /// Otherwise the first object's Equals decides. The trailing trace numbers 1 to 3 mark
        /// which branch returned.
        /// </summary>
        private static bool objectMatch(object first, object second)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "objectMatch(Object,Object)", new object[] { first, second });
            }
            if (first == second)
            {
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "objectMatch(Object,Object)", true, 1);
                }
                return true;
            }

            if (first == null || second == null)
            {
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "objectMatch(Object,Object)", false, 2);
                }
                return false;
            }
            bool match = first.Equals(second);
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "objectMatch(Object,Object)", match ? true : false, 3);
            }
            return match;
        }

        /// <summary>
        /// A null value contributes 0 to the sum in hashCode.
        /// </summary>
        private int safeHashCode(object value)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "safeHashCode(Object)", new object[] { value });
            }
            int hash = value != null ? value.GetHashCode() : 0;
            if (Trace.isOn && value != null)
            {
                Trace.data(this, "safeHashCode(Object)", "safeHashCode for " + value.GetType(), hash);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "safeHashCode(Object)", hash);
            }
            return hash;
        }
		
		// Try to get session from pool of eligible connections.
        // If no session is found but at least one connection is actively
        // connecting, wait for that connection to complete and try again.
        private RemoteSession getSessionFromEligibleConnection(RemoteTls tls, object sendExit, string sendExitUserData, object receiveExit, string receiveExitUserData, string exitClassPath)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromEligibleConnection(RemoteTls,Object,String,Object,String,String)", new object[] { tls, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath });
				}
				// The lock is held across the lookup, the wait and the retry.
				lock(connectionsLock)
				{
					RemoteSession session = sessionFromEligible(tls, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath);
					if (session == null)
					{
						// Waits only when another thread is mid-connect and may add a connection.
						// When no thread is connecting, it yields and returns null so getSession
						// can try again or build its own connection.
						if (connectingConnections > 0)
						{
							if (Trace.isOn)
							{
								Trace.data(this, "getSessionFromEligibleConnection(RemoteTls,Object,String,Object,String,String)", "waiting for a connection");
							}
							try
							{
								// Exactly one retry follows the wake-up. If it also finds nothing,
								// null is returned and the caller's attempt count decides what
								// happens next.
								connectionsLock.wait();
								session = sessionFromEligible(tls, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath);
							}
							catch (java.lang.InterruptedException ie)
							{
	                            // An interruption is only traced; session stays null and the
	                            // caller's loop continues.
	                            if (Trace.isOn)
	                            {
	                                Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromEligibleConnection(RemoteTls,Object,String,Object,String,String)", ie);
	                            }
	                        }
						}
						else
						{
							Thread.Yield();
						}
                    }
                    if (Trace.isOn)
                    {
                        Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromEligibleConnection(RemoteTls,Object,String,Object,String,String)", session);
                    }
                    return session;
                }
            }
        }
		
        // We are creating a new connection.
        // The "connectingConnections" are in the connecting state and are not available for reuse.
        private RemoteSession getSessionFromNewConnection(RemoteTls tls, com.ibm.mq.exits.MQCSP mqcsp, com.ibm.mq.jmqi.remote.api.RemoteFAP fap, string qmName, int connectOptions, int extraFlags, object securityExit, string securityExitUserData, object sendExit, string sendExitUserData, object receiveExit, string receiveExitUserData, string exitClassPath)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", new object[] { tls, mqcsp, fap, qmName, connectOptions, extraFlags, securityExit, securityExitUserData, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath });
				}
				// Without a channel definition no connection can be built, so this records a
				// diagnostic and fails with MQRC_UNEXPECTED_ERROR.
				if (mqcd == null)
				{
					java.util.HashMap info = new java.util.HashMap();
					info.put("Description", "No MQCD was passed into newInstance");
					Trace.ffst(this, "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", "01", info, null);
					JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, com.ibm.mq.constants.CMQC.MQRC_UNEXPECTED_ERROR, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", ex, 1);
					}
					throw ex;
				}
				RemoteTCPConnection connection = null;
				// Only transport type 2 is handled. Any other value fails with AMQ9915, carrying
				// the type as the third insert and reason 2538.
				if (mqcd.getTransportType() == 2)
				{
					connection = new RemoteTCPConnection(this.env, this, fap, qmName, connectOptions, extraFlags);
				}
				else
				{
					JmqiException ex = new JmqiException(this.env, JmqiException.AMQ9915, new string[]{ null, null, Convert.ToString(mqcd.getTransportType()) }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2538, null);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", ex, 2);
					}
					throw ex;
				}
				
				// Incremented only after both checks above, so their exceptions never leave the
				// count raised without a matching decrement.
				lock(connectionsLock)
				{
					connectingConnections++;
				}
                RemoteSession session;
                try
                {
                    try
                    {
                        // Works on a clone so that setting version 10 and the later negotiated
                        // values leave the object returned by getClientConn unchanged.
                        com.ibm.mq.exits.MQCD negotiatedChannel = (com.ibm.mq.exits.MQCD)connection.getClientConn().clone();
                        negotiatedChannel.setVersion(10);
                        connection.setNegotiatedChannel(negotiatedChannel);
                    }
                    catch (java.lang.CloneNotSupportedException cnse)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", cnse, 1);
                        }
                        JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2277, null);
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", ex, 3);
                        }
                        throw ex;
                    }

                    // The security exits, the send and receive chains and the CCSID override are
                    // all set up on the new connection before connect is called.
                    connection.initSecurityExits(connection.getNegotiatedChannel(), securityExit, securityExitUserData, exitClassPath);
                    com.ibm.mq.jmqi.remote.exit.RemoteExitChain[] exitChains = initSendReceiveExits(connection, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath, true);
                    com.ibm.mq.jmqi.remote.exit.RemoteExitChain sendChain = exitChains[0];
                    com.ibm.mq.jmqi.remote.exit.RemoteExitChain receiveChain = exitChains[1];
                    connection.checkAndSetCcsidOverride(ccsid);
                    try
                    {
                        // A JmqiException from connect is traced and rethrown. The finally block
                        // below still lowers connectingConnections.
                        connection.connect(tls, mqcsp);
                    }
                    catch (JmqiException je)
                    {
                        if (Trace.isOn)
                        {
                            Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", je, 2);
                        }
                        if (Trace.isOn)
                        {
                            Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", je, 4);
                        }
                        throw je;
                    }

                    // The new connection joins the eligible list only when it has spare
                    // conversations after this session. addConnection requires the lock, hence the
                    // nested lock.
                    session = connection.assignSession(sendChain, receiveChain);
                    if (connection.getFreeConversations() > 0)
                    {
                        lock(connectionsLock)
                        {
                            addConnection(connection);
                        }
                    }
                }
                finally
                {
                    if (Trace.isOn)
                    {
                        Trace.finallyBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)");
                    }
                    // Runs on success and failure alike, waking every waiter in
                    // getSessionFromEligibleConnection so it can look at the list again.
                    lock(connectionsLock)
                    {
                        connectingConnections--;
                        Monitor.PulseAll(connectionsLock);
                    }
                }
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSessionFromNewConnection(RemoteTls,MQCSP,RemoteFAP,String,int,int,Object,String,Object,String,Object,String,String)", session);
                }
                return session;
            }
        }

        /// <summary>
        /// Returns a two-slot array, send chain at index 0 and receive chain at index 1. A slot is
        /// null when no exit object was passed and the client channel defines none of that kind.
        /// </summary>
        internal com.ibm.mq.jmqi.remote.exit.RemoteExitChain[] initSendReceiveExits(RemoteConnection connection, object sendExit, string sendExitUserData, object receiveExit, string receiveExitUserData, string exitClassPath, bool initialise)
		{
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "initSendReceiveExits(RemoteConnection,Object,String,Object,String,String,boolean)", new object[] { connection, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath, initialise });
				}
                // Initialise exit chains for Send and Receive Exit
                com.ibm.mq.jmqi.remote.exit.RemoteExitChain sendChain = null;
                com.ibm.mq.jmqi.remote.exit.RemoteExitChain receiveChain = null;
                // Exits are loaded from the client channel's definitions but initialised against
                // the negotiated channel.
                com.ibm.mq.exits.MQCD clientConn = connection.getClientConn();
                com.ibm.mq.exits.MQCD negotiatedChannel = connection.getNegotiatedChannel();
                if (sendExit != null || clientConn.getSendExitsDefined() != 0)
                {
                    sendChain = new com.ibm.mq.jmqi.remote.exit.RemoteExitChain(this.env, 13);
                    sendChain.loadExits(clientConn, sendExit, connection, sendExitUserData, exitClassPath);
                    // The initialise flag is passed straight through; both callers in this class
                    // pass true.
                    sendChain.initExits(negotiatedChannel, connection.getFapLevel(), initialise);
                }

                if (receiveExit != null || clientConn.getReceiveExitsDefined() != 0)
                {
                    receiveChain = new com.ibm.mq.jmqi.remote.exit.RemoteExitChain(this.env, 14);
                    receiveChain.loadExits(clientConn, receiveExit, connection, receiveExitUserData, exitClassPath);
                    receiveChain.initExits(negotiatedChannel, connection.getFapLevel(), initialise);
                }
                com.ibm.mq.jmqi.remote.exit.RemoteExitChain[] chains = new com.ibm.mq.jmqi.remote.exit.RemoteExitChain[]{ sendChain, receiveChain };
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "initSendReceiveExits(RemoteConnection,Object,String,Object,String,String,boolean)", chains);
                }
                return chains;
            }
        }
		
		// Synchronization: connectionsLock must be held
        private RemoteSession sessionFromEligible(RemoteTls tls, object sendExit, string sendExitUserData, object receiveExit, string receiveExitUserData, string exitClassPath)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "sessionFromEligible(RemoteTls,Object,String,Object,String,String)", new object[] { tls, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath });
            }
            RemoteSession session = null;
            // As in removeConnection, a missing lock only produces a diagnostic, and the lookup
            // carries on.
            if (!java.lang.Thread.holdsLock(connectionsLock))
            {
                java.util.HashMap info = new java.util.HashMap();
                info.put("Description", "Thread (" + java.lang.Thread.currentThread() + ") does not hold connectionsLock");
                Trace.ffst(this, "sessionFromEligible(RemoteTls,Object,String,Object,String,String)", "02", info, null);
            }
            if (eligibleConnections.Count != 0)
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "sessionFromEligible(RemoteTls,Object,String,Object,String,String)", "getSessionFromEligibleConnection", "Eligible connection found");
                }
                // Always uses the first connection in the list; an empty list leaves session null.
                RemoteConnection connection = eligibleConnections[0];
                // A connection with exactly one free conversation is taken off the list before
                // assigning, because this session uses it up. For example, 1 free means it is
                // removed, while 3 free means it stays for other callers.
                if (connection.getFreeConversations() == 1)
                {
                    removeConnection(connection);
                }
                // The exit chains are built before assignSession because they are handed to the
                // session on creation.
                com.ibm.mq.jmqi.remote.exit.RemoteExitChain[] exitChains = initSendReceiveExits(connection, sendExit, sendExitUserData, receiveExit, receiveExitUserData, exitClassPath, true);
                com.ibm.mq.jmqi.remote.exit.RemoteExitChain sendChain = exitChains[0];
                com.ibm.mq.jmqi.remote.exit.RemoteExitChain receiveChain = exitChains[1];
                try
                {
                    session = connection.assignSession(sendChain, receiveChain);
                    session.startConversation(tls);
                }
                catch (JmqiException je)
                {
                    if (Trace.isOn)
                    {
                        Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "sessionFromEligible(RemoteTls,Object,String,Object,String,String)", je);
                    }
                    // A connection that fails to assign or start a conversation is dropped from
                    // the list entirely and null is returned, so the caller retries or builds a
                    // new connection.
                    removeConnection(connection);
                    session = null;
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "sessionFromEligible(RemoteTls,Object,String,Object,String,String)", session);
            }
            return session;
        }

        /// <summary>
        /// Any object that is not a RemoteConnectionSpecification, null included, is unequal.
        /// </summary>
        public override bool equals(object other)
        {
            if (Trace.isOn)
            {
                Trace.data(this, "equals(Object)", "RCS.equals { Comparing to ", other);
            }
            RemoteConnectionSpecification spec;
            if (!(other is RemoteConnectionSpecification))
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "equals(Object)", "RCS.equals other isn't an RCS ", null);
                }
                return false;
            }
            else
            {
                spec = (RemoteConnectionSpecification)other;
            }
            // mqcd is compared through its own equals, socket factory and cert stores by
            // reference, user id, password and SSL options through objectMatch, and flags and
            // CCSID as integers. The first mismatch ends the check.
            bool match = spec.mqcd.equals(mqcd) && objectMatch(spec.mqsco, mqsco) && spec.jmqiFlags == jmqiFlags && spec.sslSocketFactory == sslSocketFactory && spec.sslCertStores == sslCertStores && objectMatch(spec.uidFlowUserId, uidFlowUserId) && objectMatch(spec.uidFlowPassword, uidFlowPassword) && spec.ccsid == ccsid;
            if (Trace.isOn)
            {
                Trace.data(this, "equals(Object)", "RCS.equals } ", match);
            }
            return match;
        }

        /// <summary>
        /// Adds like addConnection and ignores duplicates the same way, but has no lock check and
        /// traces whether the connection was already present.
        /// </summary>
        internal void registerConnection(RemoteConnection connection)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "registerConnection(RemoteConnection)", new object[] { connection });
            }
            if (!eligibleConnections.Contains(connection))
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "registerConnection(RemoteConnection)", "registerConnection - adding ", connection);
                }
                eligibleConnections.Add(connection);
            }
            else
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "registerConnection(RemoteConnection)", "registerConnection - connection already present ", connection);
                }
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "registerConnection(RemoteConnection)");
            }
        }

        /// <summary>
        /// Returns the stored channel definition itself, not a copy, so changes made through it
        /// affect equals.
        /// </summary>
        internal com.ibm.mq.exits.MQCD getMqcd()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getMqcd()", "getter", mqcd);
				}
				return mqcd;
			}
		}
		
        // The mqsco for the connection
        internal MQSCO getMqsco()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getMqsco()", "getter", mqsco);
				}
				return mqsco;
			}
		}
		
        internal int getJmqiFlags()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getJmqiFlags()", "getter", jmqiFlags);
				}
				return jmqiFlags;
			}
		}
		
        internal SSLSocketFactory getSslSocketFactory()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSslSocketFactory()", "getter", sslSocketFactory);
				}
				return sslSocketFactory;
			}
		}
		
        internal java.util.Collection getSslCertStores()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getSslCertStores()", "getter", sslCertStores);
				}
				return sslCertStores;
			}
		}
		
        internal int getCcsid()
		{
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "getCcsid()", "getter", ccsid);
				}
				return ccsid;
			}
		}
		
		
		/// <summary>
		/// Runs once when the class is first used; its only effect is tracing the sccsid string.
		/// </summary>
		static RemoteConnectionSpecification()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.impl.RemoteConnectionSpecification", "static", "SCCS id", sccsid);
			}
		}

        /// <summary>
        /// The wait called in getSessionFromEligibleConnection is not declared here and so comes
        /// from the java.lang.Object base. The constructor only traces entry and exit.
        /// </summary>
        internal sealed class ConnectionsLock : java.lang.Object
        {
            internal ConnectionsLock()
            {
                if (Trace.isOn)
                {
                    Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.ConnectionsLock", "<init>()");
                }
                if (Trace.isOn)
                {
                    Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.ConnectionsLock", "<init>()");
                }
            }
        }
    }
}
