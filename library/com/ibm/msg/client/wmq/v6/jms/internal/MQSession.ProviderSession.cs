/*
 * Implements the provider-session side of a messaging session: it creates durable subscribers,
 * producers, temporary destinations and text or object messages, and it deletes subscriptions and
 * temporary destinations. Most factory methods pass the call to another overload of the same
 * class, then attach the caller's JmsPropertyContext to the result. Several members read or change
 * shared instance state: the queue manager handle qm, the playNice and calledByAsf flags,
 * distTransactionMode and brokerConnectionInfo. One static string-resource object is used to build
 * every message created here. Java object serialization is refused, and the nested lock classes
 * are empty objects with no state.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.wmq.common.@internal;

using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
  public partial class MQSession : WMQPropertyContext, ProviderSession, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, JMSAcknowledgePoint
  {
    /// <summary>
    /// Runs once per type. It records whether Java assertions are enabled, for the check in
    /// loadMessageReference, traces the source id, and creates the single MQJMSStringResources
    /// instance that jmsStrings returns.
    /// </summary>
    [LineNumberTable(new byte[] {
      159, 115, 133, 181, 103, 249, 101
    })]
    static MQSession()
    {
      // assertionsDisabled is the inverse of the class's desired assertion status, so the
      // assertion in loadMessageReference is skipped unless assertions were turned on for this
      // class.
      assertionsDisabled = !ikvm.@internal.ClassLiteral<MQSession>.Value.desiredAssertionStatus();
      if (Trace.isOn)
        Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "static", "SCCS id", sccsid);
      // This shared instance is what createTextMessage and createObjectMessage pass to every
      // message they build.
      jmsStringResources = new MQJMSStringResources();
    }

    /// <summary>
    /// Hands the serialization data straight to the base constructor and reads no fields of its
    /// own. readObject and writeObject below reject Java-stream serialization.
    /// </summary>
    [HideFromJava]
    protected MQSession(SerializationInfo info, StreamingContext context)
      : base(info, context)
    {
    }

    /// <summary>
    /// Lets an MQSession be passed wherever the Java Serializable interface type is expected, by
    /// using that interface's Cast helper.
    /// </summary>
    [HideFromJava]
    public static implicit operator java.io.Serializable(MQSession session)
    {
      return java.io.Serializable.Cast(session);
    }

    /// <summary>
    /// Read-only access to the shared string resources created in the static constructor.
    /// </summary>
    [Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
    protected internal static JMSStringResources jmsStrings
    {
      [HideFromJava]
      get
      {
        return jmsStringResources;
      }
    }

    /// <summary>
    /// The getter returns brokerConnectionInfo untyped. The setter casts the value, so assigning
    /// anything other than a BrokerConnectionInfo or null throws InvalidCastException.
    /// </summary>
    [Modifiers(Modifiers.Protected)]
    protected internal object brk
    {
      [HideFromJava]
      get
      {
        return brokerConnectionInfo;
      }
      [HideFromJava]
      set
      {
        brokerConnectionInfo = (BrokerConnectionInfo) value;
      }
    }

    /// <summary>
    /// Provider-level entry point. The destination must be a WMQDestination, or the cast throws.
    /// The subscriber comes from the four-argument overload, and the property context is set on it
    /// afterwards.
    /// </summary>
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      156, 248, 99, 103, byte.MaxValue, 17, 69, 112, 104, 103,
      209
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual ProviderMessageConsumer createDurableSubscriber(
      ProviderDestination destination,
      string subscriptionName,
      string selector,
      bool nolocal,
      JmsPropertyContext propertyContext)
    {
      // The flag is held as 0 or 1 here, and every later use turns it back into a boolean with num
      // != 0.
      int num = nolocal ? 1 : 0;
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(ProviderDestination,String,String,boolean,JmsPropertyContext)", new object[] { destination, subscriptionName, selector, java.lang.Boolean.valueOf(num != 0), propertyContext });
      MQMessageConsumer mqMessageConsumer = this.createDurableSubscriber((WMQDestination) destination, subscriptionName, selector, num != 0);
      mqMessageConsumer.setPropertyContext(propertyContext);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createDurableSubscriber(ProviderDestination,String,String,boolean,JmsPropertyContext)", mqMessageConsumer);
      return mqMessageConsumer;
    }

    /// <summary>
    /// Returns null on every call. Its only other work is tracing entry and exit.
    /// </summary>
    [LineNumberTable(new byte[] {
      170,
      40,
      103,
      176,
      103,
      177
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string createMessageID()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createMessageID()");
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createMessageID()", null);
      return null;
    }

    /// <summary>
    /// Wraps the serializable payload in a JMSObjectMessage that uses the shared string resources.
    /// The converted object is used only in the entry trace.
    /// </summary>
    [LineNumberTable(new byte[] {
      156, 221, 106, 103, 186, 127, 3, 103,
      178
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    public virtual ProviderObjectMessage createObjectMessage(java.io.Serializable @object)
    {
      object obj = @object.ToObject();
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createObjectMessage(Serializable)", new object[] { obj });
      JMSStringResources stringResources = MQSession.jmsStrings;
      JMSObjectMessage jmsObjectMessage = new JMSObjectMessage(stringResources, @object);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createObjectMessage(Serializable)", jmsObjectMessage);
      return jmsObjectMessage;
    }

    /// <summary>
    /// Passes the destination uncast to the one-argument overload, then attaches the property
    /// context to the producer it returns.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      170, 197, 103, 222, 104, 103, 103, 177
    })]
    public virtual ProviderMessageProducer createProducer(
      ProviderDestination destination,
      JmsPropertyContext propertyContext)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination,JmsPropertyContext)", new object[] { destination, propertyContext });
      MQMessageProducer mqMessageProducer = this.createProducer(destination);
      mqMessageProducer.setPropertyContext(propertyContext);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createProducer(ProviderDestination,JmsPropertyContext)", mqMessageProducer);
      return mqMessageProducer;
    }

    /// <summary>
    /// Picks the kind of temporary destination from destType. For example, 1 gives a temporary
    /// queue, 2 gives a temporary topic, and 3 reaches the else branch and throws
    /// InvalidDestinationException with code MQJMS0003.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
      172,
      150,
      103,
      223,
      4,
      98,
      100,
      104,
      98,
      100,
      104,
      130,
      102,
      103,
      104,
      103,
      177,
      135,
      103,
      177
    })]
    [Throws(new string[] {"javax.jms.JMSException"})]
    public virtual ProviderDestination createTemporaryDestination(
      int destType,
      JmsPropertyContext propertyContext)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryDestination(int,JmsPropertyContext)", new object[] { java.lang.Integer.valueOf(destType), propertyContext });
      WMQDestination wmqDestination;
      if (destType == 1)
      {
        wmqDestination = this.createTemporaryQueue(propertyContext);
      }
      else
      {
        if (destType != 2)
        {
          // The message text and the error code both come from the key MQJMS0003. The exception is
          // traced before it is thrown.
          InvalidDestinationException destinationException = new InvalidDestinationException(ConfigEnvironment.getErrorMessage("MQJMS0003"), "MQJMS0003");
          if (Trace.isOn)
            Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryDestination(int,JmsPropertyContext)", destinationException);
          throw destinationException;
        }
        wmqDestination = this.createTemporaryTopic(propertyContext);
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTemporaryDestination(int,JmsPropertyContext)", wmqDestination);
      return wmqDestination;
    }

    /// <summary>
    /// Builds a JMSTextMessage from the shared string resources and the given text. Nothing is
    /// sent.
    /// </summary>
    [Throws(new string[] {"javax.jms.JMSException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
      173,
      47,
      103,
      186,
      113,
      103,
      177
    })]
    public virtual ProviderTextMessage createTextMessage(string @string)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTextMessage(String)", new object[] { @string });
      JMSTextMessage jmsTextMessage = new JMSTextMessage(MQSession.jmsStrings, @string);
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "createTextMessage(String)", jmsTextMessage);
      return jmsTextMessage;
    }

    /// <summary>
    /// Removing a durable subscription at provider level is the same as calling unsubscribe with
    /// that name. Any JMSException from unsubscribe passes through.
    /// </summary>
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      173,
      186,
      103,
      186,
      103,
      103,
      178
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void deleteDurableSubscriber(string subscriptionName)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "deleteDurableSubscriber(String)", new object[] { subscriptionName });
      this.unsubscribe(subscriptionName);
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "deleteDurableSubscriber(String)");
    }

    /// <summary>
    /// Deletes a destination only when it reports itself as temporary. A destination that is not
    /// temporary is ignored, with no error.
    /// </summary>
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      173,
      207,
      103,
      186,
      104,
      139,
      103,
      178
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void deleteTemporaryDestination(ProviderDestination dest)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "deleteTemporaryDestination(ProviderDestination)", new object[] { dest });
      // The cast happens only after the isTemporary check, so a non-WMQDestination that is not
      // temporary never reaches it.
      if (dest.isTemporary())
        ((WMQDestination) dest).delete();
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "deleteTemporaryDestination(ProviderDestination)");
    }

    /// <summary>
    /// Disconnects from the queue manager if a handle is held. It can be called when qm is already
    /// null. A failed disconnect is traced and swallowed, not thrown.
    /// </summary>
    [LineNumberTable(new byte[] {
      173,
      232,
      103,
      176,
      136,
      107,
      249,
      74,
      226,
      56,
      97,
      103,
      177,
      103,
      172,
      130,
      103,
      204,
      103,
      144
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal virtual void discQM()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "discQM()");
      if (qm != null)
      {
        try
        {
          this.qm.disconnect();
          // qm is cleared only after disconnect returns. If disconnect throws MQException, this
          // line is skipped, the handle stays set, and a later discQM call tries again.
          this.qm = null;
        }
        catch (com.ibm.mq.MQException mqException)
        {
          // The failure is recorded in the trace only, so callers of discQM never see a disconnect
          // error.
          if (Trace.isOn)
            Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "discQM()", mqException);
          if (Trace.isOn)
            Trace.traceData(this, "qm.disconnect failed.", null);
        }
      }
      else if (Trace.isOn)
      {
        Trace.traceData(this, "qm already null", null);
      }
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "discQM()");
    }

    /// <summary>
    /// Returns the playNice flag unchanged and traces it as a getter.
    /// </summary>
    [LineNumberTable(new byte[] {
      174,
      232,
      103,
      191,
      1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal bool getPlayNice()
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getPlayNice()", "getter", java.lang.Boolean.valueOf(this.playNice));
      return this.playNice;
    }

    /// <summary>
    /// Fills a message reference with its message by consuming it through this session, then stores
    /// that message in the reference.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
      176,
      123,
      103,
      218,
      103,
      104,
      122,
      103,
      136,
      103,
      178
    })]
    [Throws(new string[] {"javax.jms.JMSException"})]
    public virtual void loadMessageReference(ProviderMessageReference messageReference)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "loadMessageReference(ProviderMessageReference)", new object[] { messageReference });
      // calledByAsf is set to true before consume is called, and this method never sets it back to
      // false.
      this.calledByAsf = true;
      ProviderMessage providerMessage = this.consume(messageReference);
      // With assertions enabled, a reference of another type fails here with AssertionError.
      // Without them, the cast on the next line throws InvalidCastException.
      if (!assertionsDisabled && !(messageReference is MQMessageReference))
        throw new java.lang.AssertionError();
      ((MQMessageReference) messageReference).setJMSMessage(providerMessage, 2);
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "loadMessageReference(ProviderMessageReference)");
    }

    /// <summary>
    /// Rebuilds a message reference from its flattened byte form and its destination, with this
    /// session as the owner. A JMSException from the constructor is traced as caught and as thrown,
    /// then rethrown.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      177,
      203,
      103,
      222,
      105,
      103,
      177,
      151,
      97,
      103,
      177,
      103,
      177
    })]
    public virtual ProviderMessageReference recreateMessageReference(
      byte[] flatMR,
      ProviderDestination dest)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recreateMessageReference(byte [ ],ProviderDestination)", new object[] { flatMR, dest });
      try
      {
        MQMessageReference providerMessageReference = new MQMessageReference(this, flatMR, dest);
        if (Trace.isOn)
          Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recreateMessageReference(byte [ ],ProviderDestination)", providerMessageReference);
        return providerMessageReference;
      }
      catch (JMSException jmsException)
      {
        if (Trace.isOn)
          Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recreateMessageReference(byte [ ],ProviderDestination)", jmsException);
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "recreateMessageReference(byte [ ],ProviderDestination)", jmsException);
        throw jmsException;
      }
    }

    /// <summary>
    /// Returns null for any input, including null. The bytes are only traced.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      177,
      236,
      103,
      250,
      69,
      103,
      177
    })]
    public virtual string getDestinationURI(byte[] flatMR)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getDestinationURI(byte [ ])", new object[] { flatMR });
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "getDestinationURI(byte [ ])", null);
      return null;
    }

    /// <summary>
    /// Only messages of this provider's JMSMessage type count as native. Any other ProviderMessage,
    /// and also null because the is test fails, is reported as alien.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [Throws(new string[] {"javax.jms.JMSException"})]
    [LineNumberTable(new byte[] {
      182, 29, 103, 186, 104, 103, 183, 130, 103, 183
    })]
    public virtual bool isMessageAlien(ProviderMessage message)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "isMessageAlien(ProviderMessage)", new object[] { message });
      if (message is JMSMessage)
      {
        if (Trace.isOn)
          Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "isMessageAlien(ProviderMessage)", java.lang.Boolean.valueOf(false), 1);
        return false;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "isMessageAlien(ProviderMessage)", java.lang.Boolean.valueOf(true), 2);
      return true;
    }

    /// <summary>
    /// A session is in a global transaction when its mode is XA or an RRS transaction is running.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
      182, 48, 117, 103, 187
    })]
    public virtual bool isInGlobalTransaction()
    {
      // Because || short-circuits, Utils.isRRSTransactionInProgress is not called when the mode is
      // already DIST_TRAN_XA.
      bool flag = this.distTransactionMode == DIST_TRAN_XA || Utils.isRRSTransactionInProgress();
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "isInGlobalTransaction()", "getter", java.lang.Boolean.valueOf(flag));
      return flag;
    }

    /// <summary>
    /// Returns getBrk's result as object. NameSig exposes it under the name getBrk with a
    /// BrokerConnectionInfo return type.
    /// </summary>
    [HideFromJava]
    [NameSig("getBrk", "()Lcom.ibm.msg.client.wmq.v6.jms.internal.BrokerConnectionInfo;")]
    protected internal object getBrkAsObject()
    {
      return this.getBrk();
    }

    /// <summary>
    /// Always throws NotSerializableException, so a session cannot be rebuilt from a Java object
    /// stream even though the class implements Serializable.
    /// </summary>
    [LineNumberTable(new byte[] {
      182,
      61,
      103,
      186,
      102,
      103,
      177
    })]
    [Throws(new string[] {"java.io.IOException", "java.lang.ClassNotFoundException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void readObject(java.io.ObjectInputStream ois)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "readObject(ObjectInputStream)", new object[] { ois });
      // No stream data is read before this throw.
      java.io.NotSerializableException serializableException = new java.io.NotSerializableException();
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "readObject(ObjectInputStream)", serializableException);
      throw serializableException;
    }

    /// <summary>
    /// The writing side of the same rule: every attempt to write a session to an ObjectOutputStream
    /// fails with NotSerializableException after tracing.
    /// </summary>
    [Throws(new string[] {"java.io.IOException"})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[] {
      182,
      79,
      103,
      186,
      102,
      103,
      177
    })]
    private void writeObject(java.io.ObjectOutputStream oos)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "writeObject(ObjectOutputStream)", new object[] { oos });
      java.io.NotSerializableException serializableException = new java.io.NotSerializableException();
      if (Trace.isOn)
        Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQSession", "writeObject(ObjectOutputStream)", serializableException);
      throw serializableException;
    }

    /// <summary>
    /// Uses the base class hash code. Keep it consistent with equals below if either one is
    /// changed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(5843)]
    public override int hashCode()
    {
      return base.hashCode();
    }

    /// <summary>
    /// Equality is whatever the base class decides. This class adds no fields of its own to the
    /// comparison.
    /// </summary>
    [LineNumberTable(5851)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool equals(object o)
    {
      return base.equals(o);
    }

    /// <summary>
    /// A class with no fields or methods. Its parameterless constructor does nothing, and the
    /// one-argument constructor ignores its argument.
    /// </summary>
    internal sealed class BrokerResponseLock : java.lang.Object
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(5885)]
      internal BrokerResponseLock()
      {
      }

      // The form the converted callers use, with the unused synthetic argument (null).
      internal BrokerResponseLock(object unused) : this()
      {
      }
    }

    /// <summary>
    /// Same shape as BrokerResponseLock: no state, and both constructors do nothing beyond creating
    /// the object.
    /// </summary>
    internal sealed class TransactionLock : java.lang.Object
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [LineNumberTable(5881)]
      internal TransactionLock()
      {
      }

      // The form the converted callers use, with the unused synthetic argument (null).
      internal TransactionLock(object unused) : this()
      {
      }
    }
  }
}
