/*
 * Exposes a message's JMS header fields and typed property reads by handing each call to the
 * wrapped providerMessage, with Trace entry, exit or data records around it. Missing header values
 * end in one of two ways: expiration and priority raise JMSCC0084, while timestamp and redelivered
 * fall back to 0 and false. Destinations arrive as strings and are turned into JmsDestinationImpl
 * objects by providerDestToJmsDest, and only the reply address is stored in a field after
 * conversion. Typed property getters read the raw value through getObjectProperty and then call a
 * JmsReadablePropertyContextImpl parse helper, tracing any failure before passing it on. The
 * constructors either wrap an existing provider message or copy the state of another Message.
 */
using System;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.provider;
using java.lang;
using java.util;
using javax.jms;

using Object = java.lang.Object;
using Boolean = java.lang.Boolean;
using Byte = java.lang.Byte;
using Exception = System.Exception;

namespace com.ibm.msg.client.jms.@internal
{
  public partial class JmsMessageImpl : JmsPropertyContextImpl, Message
  {
    /// <summary>
    /// A null expiration from the provider is an error here rather than being given a default,
    /// unlike the timestamp.
    /// </summary>
    public virtual long getJMSExpiration()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSExpiration()");
      Long jmsExpiration = this.providerMessage.getJMSExpiration();
      long expiration;
      if (jmsExpiration != null)
      {
        expiration = jmsExpiration.longValue();
      }
      else
      {
        HashMap markerHashmap = new HashMap();
                // The map puts the header name into error JMSCC0084, which getJMSPriority also
                // raises with its own name.
                markerHashmap.put("XMSC_INSERT_PROPERTY", "JMSExpiration");
        JMSException result = (JMSException) JmsErrorUtils.createException("JMSCC0084", markerHashmap);
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSExpiration()", result);
        throw result;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSExpiration()", Long.valueOf(expiration));
      return expiration;
    }

    /// <summary>
    /// Follows the getJMSExpiration pattern: a null priority raises JMSCC0084 with "JMSPriority" as
    /// the insert.
    /// </summary>
    public virtual int getJMSPriority()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSPriority()");
      Integer jmsPriority = this.providerMessage.getJMSPriority();
      int priority;
      if (jmsPriority != null)
      {
        priority = jmsPriority.intValue();
      }
      else
      {
        HashMap markerHashmap = new HashMap();
                markerHashmap.put("XMSC_INSERT_PROPERTY", "JMSPriority");
        JMSException result = (JMSException) JmsErrorUtils.createException("JMSCC0084", markerHashmap);
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSPriority()", result);
        throw result;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSPriority()", Integer.valueOf(priority));
      return priority;
    }

    public virtual string getJMSMessageID()
    {
      // The provider's value is returned unchanged, null included, and only a data trace is
      // written, not entry and exit.
      string messageId = this.providerMessage.getJMSMessageID();
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSMessageID()", "getter", messageId);
      return messageId;
    }

    public virtual long getJMSTimestamp()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSTimestamp()");
      Long jmsTimestamp = this.providerMessage.getJMSTimestamp();
      long timestamp;
      // A missing timestamp becomes 0 rather than an error.
      if (jmsTimestamp != null)
        timestamp = jmsTimestamp.longValue();
      else
        timestamp = 0L;
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSTimestamp()", Long.valueOf(timestamp));
      return timestamp;
    }

    public virtual string getJMSCorrelationID()
    {
      string correlationId = this.providerMessage.getJMSCorrelationID();
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSCorrelationID()", "getter", correlationId);
      return correlationId;
    }

    public virtual byte[] getJMSCorrelationIDAsBytes()
    {
      // The provider's result is returned unchanged, null included.
      byte[] correlationIdAsBytes = this.providerMessage.getJMSCorrelationIDAsBytes();
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSCorrelationIDAsBytes()", "getter", correlationIdAsBytes);
      return correlationIdAsBytes;
    }

    public virtual void setJMSCorrelationIDAsBytes(byte[] correlIdBytes)
    {
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "setJMSCorrelationIDAsBytes(byte [ ])", "setter", correlIdBytes);
      this.providerMessage.setJMSCorrelationIDAsBytes(correlIdBytes);
      // Runs after the provider update so that a later string form is built from the new
      // correlation ID.
      this.invalidateToStringCache();
    }

    /// <summary>
    /// A destination held in jmsDestination wins. Otherwise the provider's string is converted
    /// again on every call and the result is not stored, unlike getJMSReplyTo.
    /// </summary>
    public virtual Destination getJMSDestination()
    {
      // If reading or converting throws, source is still null, and the finally block traces it
      // that way.
      string source = null;
      try
      {
        if (this.jmsDestination != null)
        {
          source = "from common message";
          return this.jmsDestination;
        }
        string destinationAsString = this.providerMessage.getJMSDestinationAsString();
        JmsDestinationImpl destination = this.providerDestToJmsDest(destinationAsString);
        source = "from provider message";
        return destination;
      }
      finally
      {
        // Runs on both return paths and when an exception is thrown, so every call leaves one data
        // trace.
        if (Trace.isOn)
          Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSDestination()", "getter. Returning Destination " + source, jmsDestination);
      }
    }

    /// <summary>
    /// The reply address is converted once and stored. Any failure in reading or converting it is
    /// traced and passed on to the caller, and a later call tries again.
    /// </summary>
    public virtual Destination getJMSReplyTo()
    {
      // Once a conversion has succeeded, later calls return the stored object and do not read the
      // provider again.
      if (this.jmsReplyTo != null)
      {
        if (Trace.isOn)
          Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSReplyTo()", "getter", jmsReplyTo);
        return this.jmsReplyTo;
      }
      try
      {
        string toAsString = this.providerMessage.getJMSReplyToAsString();
        // A null string leaves jmsReplyTo null, so the method returns null and the next call asks
        // the provider again.
        if (toAsString != null)
          this.jmsReplyTo = this.providerDestToJmsDest(toAsString);
      }
      catch(Exception ex)
      {
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSReplyTo()", ex);
        // Rethrows with the original stack trace, and leaves jmsReplyTo as it was.
        throw;
      }
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSReplyTo()", "getter", jmsReplyTo);
      return this.jmsReplyTo;
    }

    public virtual bool getJMSRedelivered()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSRedelivered()");
      Boolean redelivered = this.providerMessage.getJMSRedelivered();
      int isRedelivered;
      // A null flag counts as not redelivered. The flag is carried as 1 or 0 and compared with 0
      // for both the trace and the return.
      if (redelivered != null)
        isRedelivered = redelivered.booleanValue() ? 1 : 0;
      else
        isRedelivered = 0;
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getJMSRedelivered()", Boolean.valueOf(isRedelivered != 0));
      return isRedelivered != 0;
    }

    public virtual void clearProperties()
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "clearProperties()");
      this.providerMessage.clearProperties();
      // After the provider clears them, the properties become writable again through
      // propertiesReadOnly.
      this.propertiesReadOnly = false;
      this.invalidateToStringCache();
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "clearProperties()");
    }

    public override Enumeration getPropertyNames()
    {
      // The enumeration comes straight from the provider, so its contents and order are the
      // provider's.
      Enumeration propertyNames = providerMessage.getPropertyNames();
      if (Trace.isOn)
        Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getPropertyNames()", "getter", propertyNames);
      return propertyNames;
    }

    public override bool propertyExists(string name)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "propertyExists(String)", new object[1]
        {
           name
        });
      // Existence is decided entirely by the provider. The name is not checked here.
      int exists = providerMessage.propertyExists(name) ? 1 : 0;
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "propertyExists(String)", Boolean.valueOf(exists != 0));
      return exists != 0;
    }

    public override bool getBooleanProperty(string name)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getBooleanProperty(String)", new object[] { name });
      try
      {
        // Every typed getter reads through getObjectProperty, so the parse helper gets whatever
        // raw object, possibly null, is stored under the name.
        object objectProperty = this.getObjectProperty(name);
        // The MessageFormatException class literal is passed to the parse helper along with the
        // value and the name.
        bool flag = JmsReadablePropertyContextImpl.parseBoolean(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.MessageFormatException>.Value);
        if (Trace.isOn)
          Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getBooleanProperty(String)", Boolean.valueOf(flag));
        return flag;
      }
      catch (JMSException ex)
      {
        var jmsException = ex;
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getBooleanProperty(String)", jmsException);
        // Only JMSException is caught and traced. Any other exception type leaves the method
        // without a throwing trace.
        throw jmsException;
      }
    }

    public override byte getByteProperty(string name)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getByteProperty(String)", new object[1]
        {
           name
        });
      byte value;
      try
      {
        object objectProperty = this.getObjectProperty(name);
        // Both exception types parseByte may raise are traced and rethrown as they are. A
        // NumberFormatException is not wrapped into a JMSException.
        value = JmsReadablePropertyContextImpl.parseByte(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.MessageFormatException>.Value);
      }
      catch (JMSException ex)
      {
        var e = ex;
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getByteProperty(String)", e);
        throw e;
      }
      catch (NumberFormatException ex)
      {
        var e = ex;
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getByteProperty(String)", e);
        throw e;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getByteProperty(String)", Byte.valueOf(value));
      return value;
    }

    public override short getShortProperty(string name)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getShortProperty(String)", new object[1]
        {
           name
        });
      // The parsed value is held as an int and cast to short both for the exit trace and for the
      // return.
      int value;
      try
      {
        object objectProperty = this.getObjectProperty(name);
        value = JmsReadablePropertyContextImpl.parseShort(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.MessageFormatException>.Value);
      }
      catch (JMSException ex)
      {
        var e = ex;
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getShortProperty(String)", e);
        throw e;
      }
      catch (NumberFormatException ex)
      {
        var e = ex;
        if (Trace.isOn)
          Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getShortProperty(String)", e);
        // This is the same handling as getByteProperty, where a NumberFormatException reaches the
        // caller unwrapped.
        throw e;
      }
      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "getShortProperty(String)", Short.valueOf((short)value));
      return (short) value;
    }

    /// <summary>
    /// Wraps an existing provider message. With a session, both factories come from that session;
    /// without one, obtainFactories finds them from connectionTypeName.
    /// </summary>
    internal JmsMessageImpl(ProviderMessage msg, JmsSessionImpl sess, string connectionTypeName)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(ProviderMessage,JmsSessionImpl,String)", new object[3]
        {
           msg,
           sess,
           connectionTypeName
        });
      this.connectionTypeName = connectionTypeName;
      if (sess != null)
      {
        this.providerMessageFactory = sess.getMessageFactory();
        this.providerJmsFactory = sess.getJmsFactory();
      }
      else
        this.obtainFactories(connectionTypeName);
      // The provider message is stored only after the factories are set, and every getter above
      // depends on it being non-null.
      this.providerMessage = msg;
      this.theSession = sess;
      // A wrapped message starts with MESSAGETYPE_NONE whatever its body holds.
      this.messageType = MESSAGETYPE_NONE;
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(ProviderMessage,JmsSessionImpl,String)");
    }

    /// <summary>
    /// Builds a new message for sessIn through the session-only constructor, then copies headers
    /// and properties from msgIn.
    /// </summary>
    internal JmsMessageImpl(JmsSessionImpl sessIn, Message msgIn)
      : this(sessIn)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(JmsSessionImpl,Message)", new object[2]
        {
           sessIn,
           msgIn
        });
      // theSession is assigned here as well as by the chained constructor, so copyMessageState
      // runs with this session in place.
      this.theSession = sessIn;
      this.copyMessageState(msgIn);
      if (!Trace.isOn)
        return;
      Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMessageImpl", "<init>(JmsSessionImpl,Message)");
    }
  }
}
