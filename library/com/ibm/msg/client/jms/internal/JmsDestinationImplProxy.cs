/*
 * Exposes four public static entry points that forward to JmsDestinationImpl's underscore-prefixed
 * statics. They fetch or set a destination's provider destination and raise or lower its use
 * count. Each forwarder passes the destination through unchanged and adds trace records when
 * tracing is on. None of them holds state or checks its argument.
 */
namespace com.ibm.msg.client.jms.@internal
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.Serialization;
  using com.ibm.msg.client.commonservices.trace;
  using com.ibm.msg.client.jms.admin;
  using com.ibm.msg.client.provider;
  using IKVM.Attributes;
  using IKVM.Runtime;

  [Serializable]
  public class JmsDestinationImplProxy : JmsDestinationImpl
  {
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    
    internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsDestinationImplProxy.java";
    
    private const long serialVersionUID = -1297373271476937437;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void sx()
    {
    }
    
    /// <summary>
    /// Returns whatever _getProviderDestination yields, and includes it in the trace exit record. A
    /// JMSException from the underlying call propagates with no exit record written.
    /// </summary>
    [LineNumberTable(new byte[] {77, 103, 185, 103, 103, 176})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ProviderDestination getProviderDestination(JmsDestinationImpl destination)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "getProviderDestination(JmsDestinationImpl)", new object[] {
                    destination});
      }
      ProviderDestination providerDestination = JmsDestinationImpl._getProviderDestination(destination);
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "getProviderDestination(JmsDestinationImpl)", providerDestination);
      }
      return providerDestination;
    }

    /// <summary>
    /// Forwards to _decrementUseCount between entry and exit trace records. No count is kept or
    /// checked here, so whether calls balance with incrementUseCount is decided outside this class.
    /// </summary>
    [LineNumberTable(new byte[] {27, 103, 185, 102, 103, 177})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void decrementUseCount(JmsDestinationImpl destination)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "decrementUseCount(JmsDestinationImpl)", new object[] {
                    destination});
      }
      JmsDestinationImpl._decrementUseCount(destination);
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "decrementUseCount(JmsDestinationImpl)");
      }
    }

    /// <summary>
    /// Counterpart of decrementUseCount: forwards to _incrementUseCount with the same entry and
    /// exit trace records.
    /// </summary>
    [LineNumberTable(new byte[] {45, 103, 185, 102, 103, 177})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void incrementUseCount(JmsDestinationImpl destination)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "incrementUseCount(JmsDestinationImpl)", new object[] {
                    destination});
      }
      JmsDestinationImpl._incrementUseCount(destination);
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "incrementUseCount(JmsDestinationImpl)");
      }
    }

    /// <summary>
    /// Empty constructor that adds no state; all behaviour in this class lives in its static
    /// methods.
    /// </summary>
    [LineNumberTable(44)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public JmsDestinationImplProxy()
    {
    }

    /// <summary>
    /// Traces the destination as a setter data record instead of entry and exit records, then hands
    /// it to _setProviderDestination. Only the destination is passed, so what gets stored is
    /// decided by JmsDestinationImpl.
    /// </summary>
    [LineNumberTable(new byte[] {63, 103, 181, 104})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void setProviderDestination(JmsDestinationImpl destination)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "setProviderDestination(JmsDestinationImpl)", "setter", destination);
      }
      JmsDestinationImpl._setProviderDestination(destination);
    }

    /// <summary>
    /// Type initializer calls JmsDestinationImpl.rt() first and then, if tracing is on, records
    /// sccsid.
    /// </summary>
    [LineNumberTable(new byte[] {159, 131, 133, 103, 187})]
    static JmsDestinationImplProxy()
    {
      JmsDestinationImpl.rt();
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsDestinationImplProxy", "static", "SCCS id", sccsid);
      }
    }
    
    /// <summary>
    /// The .NET serialization constructor only forwards to the matching JmsDestinationImpl
    /// constructor.
    /// </summary>
    [HideFromJava]
    protected JmsDestinationImplProxy(SerializationInfo info, StreamingContext context) : 
            base(info, context)
    {
    }
  }
}
