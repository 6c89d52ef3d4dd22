/*
 * Adapts a client-level message reference handler to an MQ-level MessageReferenceHandler supplied
 * at construction. Each incoming JmsMessageReference is wrapped in a new MQMessageReference and
 * passed on, and endDeliver is forwarded unchanged. Every method records trace entry and exit
 * around its work only when tracing is on.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
  /// <summary>
  /// A wrapper around <seealso cref="com.ibm.msg.client.jms.JmsMessageReferenceHandler" />.
  /// </summary>
  [Implements(new string[]
  {
    "com.ibm.msg.client.jms.JmsMessageReferenceHandler"
  })]
  public class MQMessageReferenceHandler : java.lang.Object, com.ibm.msg.client.jms.JmsMessageReferenceHandler
  {
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQMessageReferenceHandler.java";
    // The MQ-level handler that receives every forwarded call; it is set once in the constructor
    // and never reassigned, so passing null makes both forwarding methods throw a
    // NullReferenceException when they are called.
    private MessageReferenceHandler mrh;

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      17,
      104,
      103,
      186,
      103,
      103,
      178
    })]
    public MQMessageReferenceHandler(MessageReferenceHandler mrh)
    {
      // The argument array for the trace call is built only when tracing is on, so no allocation
      // happens on the untraced path.
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jms.MQMessageReferenceHandler", "<init>(MessageReferenceHandler)", new object[1]
        {
           mrh
        });
      this.mrh = mrh;
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.mq.jms.MQMessageReferenceHandler", "<init>(MessageReferenceHandler)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      35,
      103,
      186,
      103,
      108,
      103,
      178
    })]
    public virtual void handleMessageReference(com.ibm.msg.client.jms.JmsMessageReference messageReference)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jms.MQMessageReferenceHandler", "handleMessageReference(JmsMessageReference)", new object[1]
        {
           messageReference
        });
      // A fresh wrapper is built on every call, so the MQ-level handler always receives an
      // MQMessageReference and never the client-level reference type.
      MQMessageReference mqMessageReference = new MQMessageReference(messageReference);
      this.mrh.handleMessageReference(mqMessageReference);
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.mq.jms.MQMessageReferenceHandler", "handleMessageReference(JmsMessageReference)");
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [LineNumberTable(new byte[]
    {
      52,
      103,
      144,
      107,
      103,
      146
    })]
    public virtual void endDeliver()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.mq.jms.MQMessageReferenceHandler", "endDeliver()");
      // End of delivery is forwarded as is; this class keeps no state of its own to reset.
      this.mrh.endDeliver();
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.mq.jms.MQMessageReferenceHandler", "endDeliver()");
    }

    [LineNumberTable(new byte[]
    {
      159,
      184,
      103,
      187
    })]
    static MQMessageReferenceHandler()
    {
      // The identifier is logged once, at type initialization, and only if tracing is already on
      // at that moment.
      if (!Trace.isOn)
        return;
      Trace.data("com.ibm.mq.jms.MQMessageReferenceHandler", "static", "SCCS id", sccsid);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void jn() { }
  }
}
