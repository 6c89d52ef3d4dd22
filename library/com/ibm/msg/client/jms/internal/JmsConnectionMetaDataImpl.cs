/*
 * Builds a read-only snapshot of connection metadata. The constructor copies the provider's name
 * and version numbers, plus fixed JMS version values, into the inherited property map and then
 * locks it. The javax.jms.ConnectionMetaData getters read those values back from the map by key,
 * so they return what was stored at construction rather than asking the provider again. Only
 * getJMSXPropertyNames still calls the provider metadata on each request. Once isInitialized is
 * set, validateProperty rejects every further property write, and both Java serialization hooks
 * throw, so an instance cannot be streamed out or rebuilt from a stream.
 */
namespace com.ibm.msg.client.jms.@internal
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.Serialization;
  using IKVM.Attributes;
  using IKVM.Runtime;

  [Implements(new string[] {
    "com.ibm.msg.client.jms.JmsConnectionMetaData"})]
  [Serializable]
  public class JmsConnectionMetaDataImpl : 
    JmsPropertyContextImpl,
    JmsConnectionMetaData,
    javax.jms.ConnectionMetaData,
    JmsPropertyContext,
    JmsReadablePropertyContext,
    java.io.Serializable.__Interface,
    java.util.Map
  {
    private const long serialVersionUID = -5283281176774919988;
    
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    
    public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsConnectionMetaDataImpl.java";
    
    // These hold the same JMS version values, "1.1" split as major 1 and minor 1, that the
    // constructor writes as literals into the XMSC_JMS_* properties.
    private const int MY_JMS_MAJOR_VERSION = 1;
    
    private const int MY_JMS_MINOR_VERSION = 1;
    
    private const string MY_JMS_VERSION = "1.1";
    
    // Provider-side metadata taken from the connection at construction. The name and version
    // getters do not read it, but getJMSXPropertyNames delegates to it on every call.
    private com.ibm.msg.client.provider.ProviderMetaData providerMetaData;
    
    // False while the constructor fills the property map and true afterwards; validateProperty
    // uses it to reject every later write.
    private bool isInitialized;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [SpecialName]
    public static void sw()
    {
    }
    
    // Populates the property map in a fixed order. Any setter except the object-identity one can
    // throw a JMSException, which propagates and leaves the instance unmarked as initialized.
    // isInitialized is flipped only after the last write, so any validateProperty check made
    // during these writes passes.
    [LineNumberTable(new byte[] {
      37, 104, 103, 218, 140, 112, 108, 108, 118, 118, 118, 214, 255, 5, 
      73, 226, 57, 97, 103, 246, 70, 103, 103, 176})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal JmsConnectionMetaDataImpl(com.ibm.msg.client.provider.ProviderConnection providerConnection) : 
            base()
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "<init>(ProviderConnection)", new object[] {
                    providerConnection});
      }
      // A null providerConnection fails here, before any property is stored; a null metadata
      // result fails at the first provider getter below.
      this.providerMetaData = providerConnection.getMetaData();
      // The JMS level reported here is fixed by this class, as "1.1" with major 1 and minor 1,
      // whatever the provider says.
      this.setStringProperty("XMSC_JMS_VERSION", "1.1");
      this.setIntProperty("XMSC_JMS_MAJOR_VERSION", 1);
      this.setIntProperty("XMSC_JMS_MINOR_VERSION", 1);
      // The provider name, version string and numeric major and minor values are copied from
      // providerMetaData. The four provider getters later return these copies.
      this.setStringProperty("XMSC_PROVIDER_NAME", this.providerMetaData.getProviderName());
      this.setStringProperty("XMSC_VERSION", this.providerMetaData.getProviderVersion());
      this.setIntProperty("XMSC_MAJOR_VERSION", this.providerMetaData.getProviderMajorVersion());
      this.setIntProperty("XMSC_MINOR_VERSION", this.providerMetaData.getProviderMinorVersion());
      try
      {
        // The identity hash is an int widened to long. A JMSException from storing it is traced as
        // expected and swallowed, so construction continues and the instance is still locked
        // afterwards.
        this.setLongProperty("XMSC_OBJECT_IDENTITY", java.lang.System.identityHashCode(this));
      }
      catch (javax.jms.JMSException x_1)
      {
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        {
          global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "<init>(ProviderConnection)", "Caught expected exception", x_1);
        }
      }
      // From here on validateProperty throws JMSCC3040 for any property write, which makes the map
      // read-only to later callers.
      this.isInitialized = true;
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "<init>(ProviderConnection)");
      }
    }
    
    // Returns the string the constructor stored under XMSC_JMS_VERSION, "1.1", rather than the
    // MY_JMS_VERSION constant; with tracing on, the value is logged as a getter record.
    [LineNumberTable(new byte[] {80, 108, 103, 182})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getJMSVersion()
    {
      string jmsversion = this.getStringProperty("XMSC_JMS_VERSION");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getJMSVersion()", "getter", jmsversion);
      }
      return jmsversion;
    }
    
    // Reads XMSC_JMS_MAJOR_VERSION, stored as 1. The int is boxed through Integer.valueOf only for
    // the trace call.
    [LineNumberTable(new byte[] {95, 108, 103, 187})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getJMSMajorVersion()
    {
      int jmsMajorVersion = this.getIntProperty("XMSC_JMS_MAJOR_VERSION");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getJMSMajorVersion()", "getter", global::java.lang.Integer.valueOf(jmsMajorVersion));
      }
      return jmsMajorVersion;
    }
    
    // Reads XMSC_JMS_MINOR_VERSION, stored as 1 by the constructor.
    [LineNumberTable(new byte[] {110, 108, 103, 187})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getJMSMinorVersion()
    {
      int jmsMinorVersion = this.getIntProperty("XMSC_JMS_MINOR_VERSION");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getJMSMinorVersion()", "getter", global::java.lang.Integer.valueOf(jmsMinorVersion));
      }
      return jmsMinorVersion;
    }
    
    // Returns the provider name copied at construction instead of querying providerMetaData again.
    [LineNumberTable(new byte[] {125, 108, 103, 182})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getJMSProviderName()
    {
      string providerName = this.getStringProperty("XMSC_PROVIDER_NAME");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getJMSProviderName()", "getter", providerName);
      }
      return providerName;
    }
    
    // Returns the provider version string copied at construction under XMSC_VERSION.
    [LineNumberTable(new byte[] {160, 76, 108, 103, 182})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getProviderVersion()
    {
      string providerVersion = this.getStringProperty("XMSC_VERSION");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getProviderVersion()", "getter", providerVersion);
      }
      return providerVersion;
    }
    
    // Returns the provider major version copied at construction under XMSC_MAJOR_VERSION.
    [LineNumberTable(new byte[] {160, 91, 108, 103, 187})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getProviderMajorVersion()
    {
      int providerMajorVersion = this.getIntProperty("XMSC_MAJOR_VERSION");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getProviderMajorVersion()", "getter", global::java.lang.Integer.valueOf(providerMajorVersion));
      }
      return providerMajorVersion;
    }
    
    [LineNumberTable(new byte[] {160, 106, 108, 103, 187})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getProviderMinorVersion()
    {
      int providerMinorVersion = this.getIntProperty("XMSC_MINOR_VERSION");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getProviderMinorVersion()", "getter", global::java.lang.Integer.valueOf(providerMinorVersion));
      }
      return providerMinorVersion;
    }
    
    // Unlike the other getters, this asks providerMetaData on every call and returns its
    // Enumeration directly, so the JMSX names are whatever the provider reports at that moment.
    [LineNumberTable(new byte[] {160, 122, 108, 103, 182})]
    [ThrowsAttribute("javax.jms.JMSException")]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual global::java.util.Enumeration getJMSXPropertyNames()
    {
      global::java.util.Enumeration jmsXPropertyNames = this.providerMetaData.getJMSXPropertyNames();
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "getJMSXPropertyNames()", "getter", jmsXPropertyNames);
      }
      return jmsXPropertyNames;
    }
    
    // Overrides the base hook with a blanket rule: name and value are only traced, never
    // inspected. After construction every call throws the JMSCC3040 JMSException built by
    // JmsErrorUtils; before that, it returns normally.
    [ThrowsAttribute("javax.jms.JMSException")]
    [LineNumberTable(new byte[] {
      160, 138, 103, 222, 168, 145, 103, 177, 135, 103, 
      178})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void validateProperty(string name, object value)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
        , "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "validateProperty(String,Object)", new object[] {
                    name, 
                    value});
      }
      if (this.isInitialized)
      {
        javax.jms.JMSException ex = (javax.jms.JMSException) JmsErrorUtils.createException("JMSCC3040", null);
        if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        {
          global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "validateProperty(String,Object)", ex);
        }
        throw ex;
      }
      else
      {
        // Without tracing the method simply returns; the exit record is written only when tracing
        // is on.
        if (!global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
        {
          return;
        }
        global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "validateProperty(String,Object)");
      }
    }
    
    // Always throws NotSerializableException naming JmsConnectionMetaData, so Java serialization
    // of an instance fails even though the class carries Serializable markers.
    [ThrowsAttribute("java.io.IOException")]
    [LineNumberTable(new byte[] {
      160, 163, 103, 186, 139, 103, 177})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void writeObject(java.io.ObjectOutputStream stream)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
        , "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "writeObject(ObjectOutputStream)", new object[] {
                    stream});
      }
      java.io.NotSerializableException e = new java.io.NotSerializableException("com.ibm.msg.client.jms.JmsConnectionMetaData");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "writeObject(ObjectOutputStream)", e);
      }
      throw e;
    }
    
    // Mirror of writeObject: any attempt to deserialize throws NotSerializableException before
    // this class reads any field.
    [ThrowsAttribute("java.io.IOException")]
    [LineNumberTable(new byte[] {
      160, 177, 103, 186, 139, 103, 177})]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private void readObject(java.io.ObjectInputStream stream)
    {
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.entry(this
        , "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "readObject(ObjectInputStream)", new object[] {
                    stream});
      }
      java.io.NotSerializableException e = new java.io.NotSerializableException("com.ibm.msg.client.jms.JmsConnectionMetaData");
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "readObject(ObjectInputStream)", e);
      }
      throw e;
    }
    
    // Runs once at type initialization. It calls the base tr() first and then records sccsid only
    // if tracing is already on.
    [LineNumberTable(new byte[] {159, 129, 101, 103, 187})]
    static JmsConnectionMetaDataImpl()
    {
      global::com.ibm.msg.client.jms.@internal.JmsPropertyContextImpl.tr();
      if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
      {
        global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsConnectionMetaDataImpl", "static", "SCCS id", sccsid);
      }
    }
    
    // The .NET serialization constructor only forwards info and context to JmsPropertyContextImpl
    // and assigns neither providerMetaData nor isInitialized itself.
    [HideFromJava]
    protected JmsConnectionMetaDataImpl(SerializationInfo info, StreamingContext context) : 
            base(info, context)
    {
    }
  }
}
