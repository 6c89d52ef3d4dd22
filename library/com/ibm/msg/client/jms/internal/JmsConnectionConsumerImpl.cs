/*
 * Implements a JMS connection consumer that browses a destination through a connection browser and
 * passes the message references it sees to sessions taken from an application-supplied server
 * session pool. The constructor stores its arguments and then builds the browser, giving it a
 * nested handler that collects references into batches of at most maxMessages. A batch is handed
 * off either when it fills during handleMessageReference or when endDeliver flushes a partial
 * batch. Each handed-off batch is delivered to one server session's JmsSession, after which that
 * server session is started. close() shuts the browser unless the State object reports otherwise,
 * and Java serialization is refused in both directions.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.jms.@internal {
  [Implements(new string[] {"com.ibm.msg.client.jms.JmsConnectionConsumer"})]
  [Serializable]
  public class JmsConnectionConsumerImpl : JmsPropertyContextImpl, JmsConnectionConsumer, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, ConnectionConsumer {
    // Constant string kept as class metadata; no code in this class reads it.
    internal const string copyright_notice = "Licensed Materials - Property of Example Vendor. All Rights Reserved.";
    public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsConnectionConsumerImpl.java";
    // Declared for Java serialization, although writeObject and readObject below reject every
    // attempt.
    private const long serialVersionUID = -4200467330524463500L;
    private JmsConnection connection;
    private string connectionTypeName;
    private JmsDestination destination;
    private string messageSelector;
    private ServerSessionPool serverSessionPool;
    private int maxMessages;
    private string subscriptionName;
    // Lifecycle state created in the constructor; close() consults it before touching the browser.
    private State state;
    // Browser created by createConnectionBrowser; it feeds message references to the nested
    // handler.
    private JmsConnectionBrowser connBrowser;
    // Set once in the static constructor from the class's desired assertion status; when it is
    // true, the null check in the constructor is skipped.
    [Modifiers(Modifiers.Synthetic | Modifiers.Static | Modifiers.Final)]
    internal static bool assertionsDisabled;

    public virtual ServerSessionPool getServerSessionPool() {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "getServerSessionPool()", "getter", serverSessionPool);
      return this.serverSessionPool;
    }

    public virtual void close() {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "close()");
      // When state.close() returns true, the method returns without touching the browser;
      // otherwise the browser is closed.
      if (this.state.close()) {
        if (Trace.isOn)
          Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "close()", 1);
      } else {
        this.connBrowser.close();
        if (!Trace.isOn)
          return;
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "close()", 2);
      }
    }

    [Throws(new string[] {"java.io.IOException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void writeObject(ObjectOutputStream outputStream)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "writeObject(ObjectOutputStream)", new object[1]
        {
           outputStream
        });
      // Always throws, so an instance can never be written with ObjectOutputStream even though the
      // class is marked serializable.
      NotSerializableException notSerializable = new NotSerializableException("com.ibm.msg.client.jms.JmsConnectionConsumer");
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "writeObject(ObjectOutputStream)", notSerializable);
      throw notSerializable;
    }

    [Throws(new string[] {"java.io.IOException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void readObject(ObjectInputStream inputStream)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "readObject(ObjectInputStream)", new object[1]
        {
           inputStream
        });
      // Mirrors writeObject so that deserialization is refused as well.
      NotSerializableException notSerializable = new NotSerializableException("com.ibm.msg.client.jms.JmsConnectionConsumer");
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "readObject(ObjectInputStream)", notSerializable);
      throw notSerializable;
    }

    [LineNumberTable(new byte[] {159, 126, 101, 149, 103, 187})]
    static JmsConnectionConsumerImpl()
    {
      JmsPropertyContextImpl.tr();
      // Computed before any constructor runs, so every instance sees the same assertion setting.
      assertionsDisabled = !ClassLiteral<JmsConnectionConsumerImpl>.Value.desiredAssertionStatus();
      if (Trace.isOn)
        Trace.data("com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsConnectionConsumerImpl.java");
    }

    // Static accessor that lets the nested handler read the owner's batch size.
    [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
    [LineNumberTable(65)]
    internal static int maxMessagesOf(JmsConnectionConsumerImpl jmsConnectionConsumerImpl)
    {
      return jmsConnectionConsumerImpl.maxMessages;
    }

    // Static accessor that lets the nested handler read the owner's pool; the handler's
    // constructor rejects a null pool.
    [LineNumberTable(65)]
    [Modifiers(Modifiers.Synthetic | Modifiers.Static)]
    internal static ServerSessionPool serverSessionPoolOf(JmsConnectionConsumerImpl jmsConnectionConsumerImpl)
    {
      return jmsConnectionConsumerImpl.serverSessionPool;
    }

    [LineNumberTable(new byte[] {99, 234, 15, 236, 114, 103, byte.MaxValue, 23, 70, 150, 103, 108, 103, 104, 104, 104, 103, 134, byte.MaxValue, 5, 74, 226, 56, 97, 103, 246, 71, 103, 176})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    protected internal JmsConnectionConsumerImpl(JmsConnectionImpl connection, JmsDestination destination, string subscriptionName, string messageSelector, ServerSessionPool serverSessionPool, int maxMessages)
      : base(connection, true)
    {
      // Created before anything else in the constructor; the argument is passed through unchanged.
      this.state = new State(1);
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "<init>(JmsConnectionImpl,JmsDestination,String,String,ServerSessionPool,int)", new object[6]
        {
           connection,
           destination,
           subscriptionName,
           messageSelector,
           serverSessionPool,
           Integer.valueOf(maxMessages)
        });
      // The null check runs only when assertions are enabled; otherwise a null connection fails at
      // the getConnectionTypeName call on the next lines.
      if (!JmsConnectionConsumerImpl.assertionsDisabled && null == connection)
      {
        throw new AssertionError();
      }
      // Every field must be assigned before createConnectionBrowser runs, because that method
      // reads the destination, selector and subscription name, and the handler it builds reads
      // maxMessages and the pool.
      this.connection = connection;
      this.connectionTypeName = connection.getConnectionTypeName();
      this.destination = destination;
      this.messageSelector = messageSelector;
      this.serverSessionPool = serverSessionPool;
      this.maxMessages = maxMessages;
      this.subscriptionName = subscriptionName;
      // Any JMSException from the handler's validation (maxMessages of zero or less, or a null
      // pool) or from browser creation propagates out of the constructor, so no consumer object is
      // returned.
      this.createConnectionBrowser();
      try
      {
        // A failure to record the identity hash is only traced, and construction still completes.
        this.setLongProperty("XMSC_OBJECT_IDENTITY", java.lang.System.identityHashCode(this));
      }
      catch (JMSException ex)
      {
        if (Trace.isOn)
          Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "<init>(JmsConnectionImpl,JmsDestination,String,String,ServerSessionPool,int)", "Caught expected exception", ex);
      }
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "<init>(JmsConnectionImpl,JmsDestination,String,String,ServerSessionPool,int)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {66, 112, 103, byte.MaxValue, 18, 70, 103, 178})]
    protected internal JmsConnectionConsumerImpl(JmsConnectionImpl connection, JmsDestination destination, string messageSelector, ServerSessionPool serverSessionPool, int maxMessages)
      : this(connection, destination, null, messageSelector, serverSessionPool, maxMessages)
    {
      // The entry trace is written only after the delegated constructor has finished, so it
      // appears after that constructor's own entry and exit records.
      if (!Trace.isOn)
        return;
      Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "<init>(JmsConnectionImpl,JmsDestination,String,ServerSessionPool,int)", new object[5]
      {
         connection,
         destination,
         messageSelector,
         serverSessionPool,
         Integer.valueOf(maxMessages)
      });
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "<init>(JmsConnectionImpl,JmsDestination,String,ServerSessionPool,int)");
    }

    [LineNumberTable(new byte[] {160, 118, 103, 208, 135, 117, 127, 0, 226, 72, 98, 191, 12, 103, 178})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    private void createConnectionBrowser()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "createConnectionBrowser()");
      // The handler is built first, and its constructor validates maxMessages and the pool before
      // any browser exists.
      JmsConnectionConsumerImpl.JmsMessageReferenceHandlerImpl msgHandler = new JmsConnectionConsumerImpl.JmsMessageReferenceHandlerImpl(this);
      // A queue, or a destination with no subscription name, gets a plain browser; otherwise the
      // destination is cast to JmsTopic and a durable browser is opened under the subscription
      // name.
      if (this.destination is JmsQueue || this.subscriptionName == null)
        this.connBrowser = this.connection.createConnectionBrowser(this.destination, this.messageSelector, msgHandler, 0);
      else
        this.connBrowser = this.connection.createDurableConnectionBrowser((JmsTopic) this.destination, this.subscriptionName, this.messageSelector, msgHandler, 0, false);
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionConsumerImpl", "createConnectionBrowser()");
    }

    [ImplementsAttribute(new string[] {"com.ibm.msg.client.jms.JmsMessageReferenceHandler"})]
    [SourceFile("JmsConnectionConsumerImpl.java")]
    [InnerClass(null, Modifiers.Private)]
    [Modifiers(Modifiers.Super)]
    internal sealed class JmsMessageReferenceHandlerImpl : java.lang.Object, JmsMessageReferenceHandler
    {
      // Batch currently being filled, sized to maxMessages; every read or swap of this field
      // happens while holding the handler's monitor.
      private ArrayList messageReferences;
      [Modifiers(Modifiers.Synthetic | Modifiers.Final)]
      internal JmsConnectionConsumerImpl owner;

      [LineNumberTable(new byte[] {160, 150, 111, 103, 208, 105, 102, 119, 113, 103, 178, 167, 104, 113, 103, 178, 167, 113, 103, 178})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Throws(new string[] {"javax.jms.JMSException"})]
      internal JmsMessageReferenceHandlerImpl(JmsConnectionConsumerImpl paramJmsConnectionConsumerImpl)
      {
        // Stored first so that the static accessors below can read the owner's settings.
        this.owner = paramJmsConnectionConsumerImpl;
        if (Trace.isOn)
          Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "<init>()");
        // A batch size of zero or less is rejected, and the rejected value is included in the
        // error inserts.
        if (JmsConnectionConsumerImpl.maxMessagesOf(paramJmsConnectionConsumerImpl) <= 0)
        {
          HashMap hashMap = new HashMap();
          hashMap.put("XMSC_INSERT_BATCH_SIZE", Integer.valueOf(JmsConnectionConsumerImpl.maxMessagesOf(paramJmsConnectionConsumerImpl)));
          JMSException jmsException = (JMSException) JmsErrorUtils.createException("JMSCC0086", hashMap);
          if (Trace.isOn)
            Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "<init>()", jmsException, 1);
          throw jmsException;
        }
        if (JmsConnectionConsumerImpl.serverSessionPoolOf(paramJmsConnectionConsumerImpl) == null)
        {
          JMSException jmsException = (JMSException) JmsErrorUtils.createException("JMSCC0087", null);
          if (Trace.isOn)
            Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "<init>()", jmsException, 2);
          throw jmsException;
        }
        // The initial capacity equals the batch size, so a full batch normally fits without the
        // list growing.
        this.messageReferences = new ArrayList(JmsConnectionConsumerImpl.maxMessagesOf(paramJmsConnectionConsumerImpl));
        if (!Trace.isOn)
          return;
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "<init>()");
      }

      [LineNumberTable(new byte[] {160, 223, 103, 186, 130, byte.MaxValue, 9, 72, 226, 58, 97, 103, 242, 70, 227, 69, 235, 69, 103, 177, 161, 98, 131, byte.MaxValue, 1, 73, 226, 57, 98, 103, 211, 164, 107, 103, 142, 115, 100, 137, 103, 178, 232, 72, byte.MaxValue, 1, 75, 226, 55, 98, 103, 179, 103, 110, 111, 243, 69, 134, 103, 177})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [Throws(new string[] {"javax.jms.JMSException"})]
      private void endDeliverInternal(ArrayList messageReferences)
      {
        if (Trace.isOn)
          Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", new object[1]
          {
             messageReferences
          });
        ServerSession serverSession = null;
        try
        {
          // Any Java exception from the pool is traced and treated the same as a null server
          // session; non-Java exceptions, for which MapException returns null, are rethrown.
          serverSession = JmsConnectionConsumerImpl.serverSessionPoolOf(this.owner).getServerSession();
        }
        catch (System.Exception ex)
        {
          java.lang.Exception mapException = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
          if (mapException == null)
            throw;
          if (Trace.isOn)
            Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", mapException, 1);
        }
        // With no server session available, the batch is cleared and its references are not
        // delivered.
        if (serverSession == null)
        {
          messageReferences.clear();
          if (Trace.isOn)
            Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", 1);
        }
        else
        {
          Session session1 = null;
          java.lang.Exception exception1 = null;
          try
          {
            // A failure here is kept so that it can be linked as the cause of the JMSException
            // thrown below.
            session1 = serverSession.getSession();
          }
          catch (System.Exception ex)
          {
            java.lang.Exception mapException = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
            if (mapException == null)
              throw;
            if (Trace.isOn)
              Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", mapException, 2);
            exception1 = mapException;
          }
          // A null session or one that is not a JmsSession cannot receive references; the
          // offending session is placed in the error inserts.
          if (session1 == null || !(session1 is JmsSession))
          {
            HashMap hashMap = new HashMap();
            hashMap.put("XMSC_INSERT_SESSION", session1);
            JMSException jmsException = (JMSException) JmsErrorUtils.createException("JMSCC0089", hashMap);
            if (exception1 != null)
              jmsException.setLinkedException(exception1);
            if (Trace.isOn)
              Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", jmsException);
            throw jmsException;
          }
          // A delivery failure is recorded with Trace.ffst rather than rethrown, so the server
          // session is still started afterwards.
          try
          {
            ((JmsSession) session1).deliver(messageReferences);
          }
          catch (JMSException jmsException)
          {
            if (Trace.isOn)
              Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", jmsException, 3);
            HashMap hashMap = new HashMap();
            hashMap.put("JMS Session", session1);
            hashMap.put("Exception", jmsException);
            Trace.ffst(this, "endDeliverInternal()", "XJ009003", hashMap, null);
          }
          // Started only after the references have been handed to its session.
          serverSession.start();
          if (!Trace.isOn)
            return;
          Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliverInternal(ArrayList)", 2);
        }
      }

      [LineNumberTable(new byte[] {160, 189, 103, 208, 130, 136, 174, 103, 177, 168, 135, 118, 150, 135, 103, 177})]
      [Throws(new string[] {"javax.jms.JMSException"})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void endDeliver()
      {
        if (Trace.isOn)
          Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliver()");
        JmsConnectionConsumerImpl.JmsMessageReferenceHandlerImpl handlerImpl;
        // The lock guards only the check and swap of the batch list; delivery runs after it is
        // released.
        Monitor.Enter(handlerImpl = this);
        ArrayList messageReferences2;
        try
        {
          // An empty batch is not delivered, so an idle flush never takes a server session from
          // the pool.
          if (0 == this.messageReferences.size())
          {
            if (Trace.isOn)
              Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliver()", 1);
            return;
          }
          // The full list is detached and a fresh one installed, letting other threads add
          // references while this batch is delivered outside the lock.
          messageReferences2 = this.messageReferences;
          this.messageReferences = new ArrayList(JmsConnectionConsumerImpl.maxMessagesOf(this.owner));
        }
        finally
        {
          Monitor.Exit(handlerImpl);
        }
        this.endDeliverInternal(messageReferences2);
        if (!Trace.isOn)
          return;
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "endDeliver()", 2);
      }

      [Throws(new string[] {"javax.jms.JMSException"})]
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(new byte[] {161, 63, 103, 218, 130, 168, 120, 109, 162, 102, 124, 124, 210, 120, 103, 150, 111, 99, 167, 103, 176})]
      public void handleMessageReference(JmsMessageReference messageReference)
      {
        if (Trace.isOn)
          Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "handleMessageReference(JmsMessageReference)", new object[1]
          {
             messageReference
          });
        ArrayList messageReferences = null;
        JmsConnectionConsumerImpl.JmsMessageReferenceHandlerImpl handlerImpl;
        Monitor.Enter(handlerImpl = this);
        try
        {
          // References are added only while the batch is below maxMessages; a reference arriving
          // at a full batch is not added, and the sizes are recorded through Trace.ffst instead.
          if (this.messageReferences.size() < JmsConnectionConsumerImpl.maxMessagesOf(this.owner))
          {
            this.messageReferences.add(messageReference);
          }
          else
          {
            HashMap hashMap = new HashMap();
            hashMap.put("maxMessages", Integer.valueOf(JmsConnectionConsumerImpl.maxMessagesOf(this.owner)));
            hashMap.put("messageReferences.size()", Integer.valueOf(this.messageReferences.size()));
            Trace.ffst(this, "handleMessageReference()", "XJ009002", hashMap, null);
          }
          // Reaching exactly maxMessages triggers a hand-off. For example, with maxMessages = 3
          // the third call raises the size to 3, detaches the list, installs an empty one, and the
          // fourth reference starts a new batch.
          if (this.messageReferences.size() == JmsConnectionConsumerImpl.maxMessagesOf(this.owner))
          {
            messageReferences = this.messageReferences;
            this.messageReferences = new ArrayList(JmsConnectionConsumerImpl.maxMessagesOf(this.owner));
          }
        }
        finally
        {
          Monitor.Exit(handlerImpl);
        }
        // Delivery happens after the monitor is released, so a slow server session does not block
        // other threads calling handleMessageReference or endDeliver.
        if (messageReferences != null)
          this.endDeliverInternal(messageReferences);
        if (!Trace.isOn)
          return;
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageReferenceHandlerImpl", "handleMessageReference(JmsMessageReference)");
      }
    }
  }
}
