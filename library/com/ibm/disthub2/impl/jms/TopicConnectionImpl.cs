/*
 * Manages the topic sessions of a publish/subscribe connection. createTopicSession builds each
 * session, registers it in a shared list and starts it unless the connection is stopped. start and
 * stop flip the inherited stopped flag and pass the change to every registered session, holding
 * the object lock so that session creation sees a consistent state. close shuts every session with
 * a connection-closed reason, empties the list, then deactivates and closes the base connection,
 * while sessions report their own removal through closed(). Connection consumers are not
 * supported: all three factory methods throw.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using java.lang;
using java.util;
using javax.jms;
using JMSException = javax.jms.JMSException;

namespace com.ibm.disthub2.impl.jms;

[Implements(new[]
{
    "javax.jms.TopicConnection",
    "com.ibm.disthub2.spi.ClientExceptionConstants"
})]
internal sealed partial class TopicConnectionImpl : ConnectionImpl, TopicConnection, ClientExceptionConstants,
    ExceptionConstants
{
    [Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
    public new static DebugObject debug;

    // Every session created by this connection, in creation order; entries are added and walked
    // under the object lock in createTopicSession, start and stop, and the list is emptied by
    // close.
    private Vector sessions;

    internal TopicConnectionImpl(string clientId, string host, int port, string user, string password,
        SessionConfig config) : base(clientId, host, port, user, password, config)
    {
        if (debug.debugIt(32))
        {
            // The password is never traced; a fixed mask is written in its place.
            debug.debug(-165922073994779L, "TopicConnectionImpl", clientId, host, new Integer(port), user,
                "********");
        }
        sessions = new Vector();
        if (debug.debugIt(64))
        {
            debug.debug(-142394261359015L, "TopicConnectionImpl");
        }
    }

    public TopicSession createTopicSession(bool transacted, int acknowledgeMode)
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "createTopicSession", new java.lang.Boolean(transacted),
                new Integer(acknowledgeMode));
        }
        // A closed connection cannot hand out sessions, so this fails with IllegalStateException
        // before any session object is built.
        if (isClosed())
        {
            string reason = ExceptionBuilder.buildReasonString(-1924738140, null);
            throw new javax.jms.IllegalStateException(reason);
        }
        // The session is built outside the lock; only its registration and the start decision
        // below need to be atomic with start() and stop().
        TopicSessionImpl session = new TopicSessionImpl(this, transacted, acknowledgeMode);
        lock (this)
        {
            sessions.addElement(session);
            // A session created while the connection is stopped stays stopped until the next
            // start() walks the list and starts it.
            if (!stopped)
            {
                session.start();
            }
        }
        if (debug.debugIt(64))
        {
            debug.debug(-142394261359015L, "createTopicSession", session);
        }
        return session;
    }

    public ConnectionConsumer createConnectionConsumer(Topic topic, string messageSelector,
        ServerSessionPool sessionPool, int maxMessages)
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "createConnectionConsumer", topic, messageSelector, sessionPool,
                new Integer(maxMessages));
        }
        // Each connection consumer factory ends here unconditionally after tracing, so callers
        // always get a JMSException whose reason names ConnectionConsumer.
        string reason = ExceptionBuilder.buildReasonString(-540408008, new object[] { "ConnectionConsumer" });
        throw new JMSException(reason);
    }

    public ConnectionConsumer createDurableConnectionConsumer(Topic topic, string subscriptionName,
        ServerSessionPool sessionPool, int maxMessages)
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "createDurableConnectionConsumer", topic, subscriptionName,
                sessionPool, new Integer(maxMessages));
        }
        string reason = ExceptionBuilder.buildReasonString(-540408008, new object[] { "ConnectionConsumer" });
        throw new JMSException(reason);
    }

    public override ConnectionConsumer createDurableConnectionConsumer(Topic topic, string subscriptionName,
        string messageSelector, ServerSessionPool sessionPool, int maxMessages)
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "createDurableConnectionConsumer", topic, subscriptionName,
                messageSelector, sessionPool, new Integer(maxMessages));
        }
        string reason = ExceptionBuilder.buildReasonString(-540408008, new object[] { "ConnectionConsumer" });
        throw new JMSException(reason);
    }

    public override void start()
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "start");
        }
        // Starting a closed connection is an error, unlike closing one twice, which close() treats
        // as a no-op.
        if (isClosed())
        {
            string reason = ExceptionBuilder.buildReasonString(-1924738140, null);
            throw new javax.jms.IllegalStateException(reason);
        }
        lock (this)
        {
            // Already running: return early so sessions are not started a second time.
            if (!stopped)
            {
                if (debug.debugIt(64))
                {
                    debug.debug(-142394261359015L, "start");
                }
                return;
            }
            // Walk a snapshot: if the list changes during the loop, for example through closed(),
            // the indices being iterated stay valid.
            Vector copy = (Vector)sessions.clone();
            for (int i = 0; i < copy.size(); i++)
            {
                TopicSessionImpl session = (TopicSessionImpl)copy.elementAt(i);
                session.start();
            }
            // The flag is cleared only after every session has started; if a session's start
            // throws, the connection stays marked stopped.
            stopped = false;
        }
        if (debug.debugIt(64))
        {
            debug.debug(-142394261359015L, "start");
        }
    }

    public override void stop()
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "stop");
        }
        if (isClosed())
        {
            string reason = ExceptionBuilder.buildReasonString(-1924738140, null);
            throw new javax.jms.IllegalStateException(reason);
        }
        lock (this)
        {
            // Mirrors start(): a second stop is a no-op and touches no session.
            if (stopped)
            {
                if (debug.debugIt(64))
                {
                    debug.debug(-142394261359015L, "stop");
                }
                return;
            }
            Vector copy = (Vector)sessions.clone();
            for (int i = 0; i < copy.size(); i++)
            {
                TopicSessionImpl session = (TopicSessionImpl)copy.elementAt(i);
                session.stop();
            }
            stopped = true;
        }
        if (debug.debugIt(64))
        {
            debug.debug(-142394261359015L, "stop");
        }
    }

    public override void close()
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "close");
        }
        lock (this)
        {
            // A repeated close returns here once isClosed() reports true, without touching the
            // sessions again.
            if (isClosed())
            {
                if (debug.debugIt(64))
                {
                    debug.debug(-142394261359015L, "close");
                }
                return;
            }
            if (lastException != null)
            {
                deactivate();
            }
        }
        if (sessions != null)
        {
            // Sessions are closed from a clone so that removals from the list during the loop do
            // not disturb the walk; each session receives the connection-closed codes as its
            // reason.
            Vector copy = (Vector)sessions.clone();
            for (int i = 0; i < copy.size(); i++)
            {
                TopicSessionImpl session = (TopicSessionImpl)copy.elementAt(i);
                session.close(eConnectionClosed, appConnectionClosed);
            }
            // Clears any sessions still listed, so the list ends empty whatever the sessions did
            // while closing.
            sessions.removeAllElements();
        }
        // Deactivation and the base close happen only after every session has been closed.
        deactivate();
        base.close();
        if (debug.debugIt(64))
        {
            debug.debug(-142394261359015L, "close");
        }
    }

    // Callback for a session leaving the connection; it drops that session from the list.
    internal override void closed(SessionImpl session)
    {
        if (debug.debugIt(32))
        {
            debug.debug(-165922073994779L, "closed", session);
        }
        // The session must be registered here: if removeElement returns false, as for a duplicate
        // or foreign session, the assertion trips.
        Assert.condition(sessions.removeElement(session));
        if (debug.debugIt(64))
        {
            debug.debug(-142394261359015L, "closed");
        }
    }

    // Creates this class's own trace object, which hides the base class's debug field for calls
    // made from this type.
    static TopicConnectionImpl()
    {
        debug = new DebugObject("TopicConnectionImpl");
    }
}
