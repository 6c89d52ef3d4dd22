/*
 * Wraps a JmsPropertyContext and forwards the property and Map calls to it, adding trace records
 * in which the XMSC_PASSWORD value is masked. Typed setters box their values and pass through the
 * virtual setObjectProperty, so every typed write takes one path to the inner context. Typed
 * getters check under assertions that the inner context is set, then forward, trace and return the
 * result. The inner context comes from the constructor or setPropertyContext, and a context that
 * implements ProviderPropertyContextCallback gets a back reference to this wrapper. The canonical
 * mapping, caching and validation hooks return fixed defaults for subclasses to override; clone
 * copies by a serialization round trip.
 */
namespace com.ibm.msg.client.wmq.common.@internal
{
    using System.Runtime.CompilerServices;
    using System.Runtime.Serialization;
    using com.ibm.msg.client.commonservices.nls;
    using com.ibm.msg.client.commonservices.trace;
    using com.ibm.msg.client.jms;
    using com.ibm.msg.client.jms.@internal;
    using com.ibm.msg.client.provider;
    using ikvm.@internal;
    using IKVM.Attributes;
    using IKVM.Runtime;
    using java.io;
    using java.lang;
    using java.util;
    using javax.jms;

    [global::System.Serializable]
    [Implements(new string[]
    {
        "com.ibm.msg.client.jms.JmsPropertyContext",
        "com.ibm.msg.client.jms.JmsValidationInterface",
        "com.ibm.msg.client.jms.JmsPropertyCacheInterface"
    })]
    public class WMQPropertyContext : Object, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface,
                                      Map, JmsValidationInterface, JmsPropertyCacheInterface, ISerializable
    {
        // Java serialization checks this value when reading a stream, so changing it makes
        // previously written streams of this class unreadable. The in-memory round trip in clone
        // is not affected, because both sides use the same class.
        private const long serialVersionUID = -2339897896507411816L;
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
                                                 "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government " +
                                                 "Users Restricted Rights - Use, duplication or disclosure restricted " +
                                                 "by GSA ADP Schedule Contract with IBM Corp.";
        // The static constructor writes this to the trace once, when the class initializes, and
        // only if tracing is on at that moment.
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQPropertyContext.java";
        // The wrapped context that holds the actual properties. Every typed getter, every setter
        // and every Map method forwards to it. Only the getters check it for null, and only when
        // assertions are enabled. Derived types can replace it directly, which skips the callback
        // registration done in the constructor and in setPropertyContext.
        protected internal JmsPropertyContext jmsPropertyContext;
        // Set once by the static constructor to the inverse of the class's desired assertion
        // status. When true, every assertion branch in this class is skipped: the null guards in
        // the getters, the host-name and port check in getStringProperty, and the type test in
        // clone.
        internal static bool assertionsDisabled;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void wc()
        {

        }

        // The common write path: every typed setter boxes its value and ends here. The trace
        // replaces the value with a fixed mask when the name matches XMSC_PASSWORD exactly
        // (case-sensitive). The name and the unmasked value then go to the inner context, and any
        // JMSException it throws propagates unchanged.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setObjectProperty(string name, object value)
        {
            if (Trace.isOn)
                Trace.data(this, "setObjectProperty(String,Object)", "via WMQPropertyContext", new object[2]
                {
                     name,
                    String.instancehelper_equals("XMSC_PASSWORD",  name) ?  "********" : value
                });
            this.jmsPropertyContext.setObjectProperty(name, value);
        }

        // Default mapping hook that returns null for every key. The three-argument overload calls
        // this one, so a subclass that overrides it supplies the mapped value and still gets the
        // traced wrapper.
        public virtual object mapFromCanonical(string keyIn, object valueIn)
        {
            return null;
        }

        // Default reverse mapping that returns null instead of a vector of canonical entries. The
        // three-argument overload calls it and traces whatever comes back.
        public virtual Vector mapToCanonical(string keyIn, object valueIn)
        {
            return null;
        }

        // The Map-level put goes straight to the inner context. Unlike setObjectProperty, it
        // writes no trace, masks nothing and passes through the virtual setter that subclasses can
        // override. It returns the inner put's result.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object put(string arg0, object arg1)
        {
            return this.jmsPropertyContext.put(arg0, arg1);
        }

        // Leaves jmsPropertyContext null. An instance built this way must receive a context
        // through setPropertyContext before its forwarding methods can work.
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WMQPropertyContext()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal WMQPropertyContext(JmsPropertyContext jmsProps)
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "<init>(JmsPropertyContext)", null);
            // A null argument gets a fresh JmsPropertyContextImpl. This branch never calls
            // setProviderPropertyContext on the new context.
            if (jmsProps == null)
                this.jmsPropertyContext = new JmsPropertyContextImpl();
            else
            {
                this.jmsPropertyContext = jmsProps;
                // Gives the supplied context a back reference to this wrapper, so the two are
                // linked both ways. The call happens inside this base constructor, before the body
                // of any subclass constructor has run, so the callee receives a subclass instance
                // that is not fully built.
                if (jmsProps is ProviderPropertyContextCallback)
                    ((ProviderPropertyContextCallback) jmsProps).setProviderPropertyContext(this);
            }
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "<init>(JmsPropertyContext)");
        }

        public virtual void clearCachedValue(string key)
        {
        }

        // Two wrappers are equal when their inner contexts are equal. The same instance is equal
        // at once, and null or anything that is not a WMQPropertyContext is not. Subclass
        // instances are compared by inner context alone, so a subclass wrapper and a base wrapper
        // around equal contexts count as equal.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool equals(object o)
        {
            if (this == o)
                return true;
            if (null == o || !(o is WMQPropertyContext))
                return false;
            var wmqPropertyContext = (WMQPropertyContext) o;
            var jmsPropertyContext1 = this.jmsPropertyContext;
            var jmsPropertyContext2 = wmqPropertyContext.jmsPropertyContext;
            return Object.instancehelper_equals(jmsPropertyContext1, jmsPropertyContext2);
        }

        // All typed getters follow this pattern: an assertion guard on the inner context, a
        // forward of the name, a trace of the result, then a return of that same result. The bool
        // travels through an int and is turned straight back: true gives 1, and 1 != 0 gives true
        // again.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual bool getBooleanProperty(string name)
        {
            // Runs only when assertions are enabled. It throws AssertionError with this message
            // before the inner context is dereferenced on the next line.
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getBooleanProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getBooleanProperty(name) ? 1 : 0;
            if (Trace.isOn)
                Trace.data(this, "getBooleanProperty(String)", "via WMQPropertyContext", Boolean.valueOf(num != 0));
            return num != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual byte getByteProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getByteProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            // The byte is widened through a signed cast and narrowed again, so its bit pattern is
            // kept. Example: an inner value of 200 becomes (sbyte) -56, stored as int -56, and
            // (byte) -56 gives 200 again for both the trace and the return.
            int num = (sbyte) this.jmsPropertyContext.getByteProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getByteProperty(String)", "via WMQPropertyContext", Byte.valueOf((byte)num));
            return (byte) num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual byte[] getBytesProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getBytesProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            // The trace receives the array reference returned by the inner context, and that same
            // reference is returned to the caller.
            var numArray = this.jmsPropertyContext.getBytesProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getBytesProperty(String)", "via WMQPropertyContext", numArray);
            return numArray;
        }

        // Caching does not happen at this level: every lookup returns null. This matches
        // setCachedValue and containsCachedValue, which both return false.
        public virtual object getCachedValue(string key)
        {
            return null;
        }

        // Adds nothing to props, so the map passed in is left as it was.
        public virtual void getCachedValueAll(Map props)
        {
        }

        // Returns null for every key; no canonical name is resolved at this level.
        public virtual string getCanonicalKey(string keyIn)
        {
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual char getCharProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getCharProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getCharProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getCharProperty(String)", "via WMQPropertyContext", Character.valueOf(num));
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual double getDoubleProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getDoubleProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getDoubleProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getDoubleProperty(String)", "via WMQPropertyContext", new Double(num));
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual float getFloatProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getFloatProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getFloatProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getFloatProperty(String)", "via WMQPropertyContext", new Float(num));
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual int getIntProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getIntProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getIntProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getIntProperty(String)", "via WMQPropertyContext", Integer.valueOf(num));
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual long getLongProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getLongProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getLongProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getLongProperty(String)", "via WMQPropertyContext", Long.valueOf(num));
            return num;
        }

        // Only the trace is masked for XMSC_PASSWORD; the real value is still returned to the
        // caller. The mask applies only to an exact, case-sensitive match of that name.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual object getObjectProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getObjectProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var objectProperty = this.jmsPropertyContext.getObjectProperty(name);
            if (Trace.isOn)
            {
                if (String.instancehelper_equals("XMSC_PASSWORD", name))
                    Trace.data(this, "getObjectProperty(String)", "via WMQPropertyContext", "********");
                else
                    Trace.data(this, "getObjectProperty(String)", "via WMQPropertyContext", objectProperty);
            }
            return objectProperty;
        }

        // The trace records the Enumeration object itself, and the caller receives that same
        // object.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual Enumeration getPropertyNames()
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getPropertyNames";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var propertyNames = this.jmsPropertyContext.getPropertyNames();
            if (Trace.isOn)
                Trace.data(this, "getPropertyNames()", "via WMQPropertyContext", propertyNames);
            return propertyNames;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual short getShortProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getShortProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.getShortProperty(name);
            if (Trace.isOn)
                Trace.data(this, "getShortProperty(String)", "via WMQPropertyContext", Short.valueOf(num));
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual string getStringProperty(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in getStringProperty";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var stringProperty = this.jmsPropertyContext.getStringProperty(name);
            // With assertions enabled, asking for XMSC_WMQ_HOST_NAME or XMSC_WMQ_PORT (matched
            // ignoring case) throws AssertionError after the value has already been read from the
            // inner context. With assertions disabled, the value is returned as usual.
            // getObjectProperty and get have no such check for these names.
            if (!WMQPropertyContext.assertionsDisabled && (String.instancehelper_equalsIgnoreCase(name, "XMSC_WMQ_HOST_NAME") ||
                                                           String.instancehelper_equalsIgnoreCase(name, "XMSC_WMQ_PORT")))
            {
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError();
            }
            if (Trace.isOn)
            {
                if (String.instancehelper_equals("XMSC_PASSWORD", name))
                    Trace.data(this, "getStringProperty(String)", "via WMQPropertyContext", "********");
                else
                    Trace.data(this, "getStringProperty(String)", "via WMQPropertyContext", stringProperty);
            }
            return stringProperty;
        }

        // The answer comes from the inner context only; no cache or canonical-name lookup is tried
        // first.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual bool propertyExists(string name)
        {
            if (!WMQPropertyContext.assertionsDisabled && this.jmsPropertyContext == null)
            {
                var text = "jmsPropertyContext null in propertyExists";
                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError(text);
            }
            var num = this.jmsPropertyContext.propertyExists(name) ? 1 : 0;
            if (Trace.isOn)
                Trace.data(this, "propertyExists(String)", "via WMQPropertyContext", Boolean.valueOf(num != 0));
            return num != 0;
        }

        // Hands the whole map to the inner context in one call. It writes no trace of its own and
        // does not route each entry through setObjectProperty, so an override of that method does
        // not see these writes.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setBatchProperties(Map properties)
        {
            this.jmsPropertyContext.setBatchProperties(properties);
        }

        // Each typed setter traces its boxed value, then calls setObjectProperty, which traces it
        // a second time. Because setObjectProperty is virtual, a subclass that overrides it
        // intercepts every typed write as well.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setBooleanProperty(string name, bool value)
        {
            var num = value ? 1 : 0;
            if (Trace.isOn)
                Trace.data(this, "setBooleanProperty(String,boolean)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     Boolean.valueOf(num != 0)
                });
            setObjectProperty(name, Boolean.valueOf(num != 0));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setByteProperty(string name, byte value)
        {
            var num = value;
            if (Trace.isOn)
                Trace.data(this, "setByteProperty(String,byte)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     Byte.valueOf( num)
                });
            setObjectProperty(name, Byte.valueOf(num));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setBytesProperty(string name, byte[] value)
        {
            // The array reference is passed on as it is; this method makes no copy of its own.
            if (Trace.isOn)
                Trace.data(this, "setBytesProperty(String,byte [ ])", "via WMQPropertyContext", new object[2]
                {
                     name,
                    value
                });
            setObjectProperty(name, value);
        }

        // Reports that nothing was cached by returning false for every key and value.
        public virtual bool setCachedValue(string key, object value)
        {
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setCharProperty(string name, char value)
        {
            // The char travels through an int and back without change. Example: 'A' becomes 65 and
            // then 'A' again.
            var num = (int) value;
            if (Trace.isOn)
                Trace.data(this, "setCharProperty(String,char)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     Character.valueOf((char) num)
                });
            setObjectProperty(name, Character.valueOf((char)num));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setDoubleProperty(string name, double value)
        {
            if (Trace.isOn)
                Trace.data(this, "setDoubleProperty(String,double)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     new Double(value)
                });
            setObjectProperty(name, new Double(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setFloatProperty(string name, float value)
        {
            if (Trace.isOn)
                Trace.data(this, "setFloatProperty(String,float)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     new Float(value)
                });
            setObjectProperty(name, new Float(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setIntProperty(string name, int value)
        {
            if (Trace.isOn)
                Trace.data(this, "setIntProperty(String,int)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     Integer.valueOf(value)
                });
            setObjectProperty(name, Integer.valueOf(value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setLongProperty(string name, long value)
        {
            if (Trace.isOn)
                Trace.data(this, "setLongProperty(String,long)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     Long.valueOf(value)
                });
            setObjectProperty(name, Long.valueOf(value));
        }

        // Replaces the inner context outright, and no call is made on the previous one. A null
        // argument is stored as it is: the type test below fails for null, so no callback is made,
        // and later forwarding calls have no target.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setPropertyContext(JmsPropertyContext jmsPropertyContext)
        {
            if (Trace.isOn)
                Trace.data(
                    this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext",
                    "setPropertyContext(JmsPropertyContext)", "setter", jmsPropertyContext);
            this.jmsPropertyContext = jmsPropertyContext;
            if (!(jmsPropertyContext is ProviderPropertyContextCallback))
                return;
            ((ProviderPropertyContextCallback) jmsPropertyContext).setProviderPropertyContext(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setShortProperty(string name, short value)
        {
            // The short is widened to int and cast back, so the value is unchanged. Example: -5
            // stays -5.
            var num = (int) value;
            if (Trace.isOn)
                Trace.data(this, "setShortProperty(String,short)", "via WMQPropertyContext", new object[2]
                {
                     name,
                     Short.valueOf((short) num)
                });
            setObjectProperty(name, Short.valueOf((short)num));
        }

        // Masks the trace for XMSC_PASSWORD here. setObjectProperty then traces again with the
        // same name check, so the password value appears in neither record.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setStringProperty(string name, string value)
        {
            if (Trace.isOn)
            {
                if (String.instancehelper_equals("XMSC_PASSWORD", name))
                    Trace.data(this, "setStringProperty(String,String)", "via WMQPropertyContext", new object[2]
                    {
                         name,
                         "********"
                    });
                else
                    Trace.data(this, "setStringProperty(String,String)", "via WMQPropertyContext", new object[2]
                    {
                         name,
                         value
                    });
            }
            setObjectProperty(name, value);
        }

        // Never returns normally; it always throws a JMSException. If the linked exception already
        // is one, that exception itself is thrown. Otherwise a new message-catalogue exception,
        // JMSCMQ0004, is built from the property name and value, with the original attached as its
        // linked exception.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        protected internal virtual void throwValidationException(string name, object value,
                                                                 Exception linkedException)
        {
            if (Trace.isOn)
                if (String.instancehelper_equals("XMSC_PASSWORD", name))
                    Trace.data(this, "throwValidationException(String,Object,Exception)",
                               "via WMQPropertyContext", new object[3]
                        {
                             name,
                             "********",
                             linkedException
                        });
                else
                    Trace.data(this, "throwValidationException(String,Object,Exception)", "via WMQPropertyContext",
                               new[]
                               {
                                    name,
                                    value,
                                    linkedException
                               });
            Throwable throwable1 = linkedException;
            // A null linkedException also fails this type test, so it produces a new JMSCMQ0004
            // whose linked exception is null.
            if (!(linkedException is JMSException))
            {
                // These two inserts fill the message text: XMSC_INSERT_PROPERTY receives the name
                // and XMSC_INSERT_VALUE the value as passed in.
                var hashMap = new HashMap();
                hashMap.put("XMSC_INSERT_PROPERTY", name);
                hashMap.put("XMSC_INSERT_VALUE", value);
                var e = (JMSException) NLSServices.createException("JMSCMQ0004", hashMap);
                e.setLinkedException(linkedException);
                throwable1 = e;
            }
            // Both branches leave a JMSException in throwable1, so this cast succeeds.
            var j = (JMSException) throwable1;
            if (Trace.isOn)
                Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext",
                               "throwValidationException(String,Object,Exception)", j);
            throw j;
        }

        // Accepts every name and value. The JMSException in the signature is never thrown at this
        // level, so any real checking has to come from an override.
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual bool validate(object name, object value)
        {
            return true;
        }

        // Returns null regardless of the properties held.
        public virtual string crossPropertyValidate()
        {
            return null;
        }

        public virtual void clearCachedValueAll()
        {

        }

        public virtual bool containsCachedValue(string key)
        {
            return false;
        }

        // Empties the inner context directly. The wrapper holds no property state of its own, so
        // nothing else needs resetting.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
            this.jmsPropertyContext.clear();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsKey(object key)
        {
            // The bool goes through an int only to be converted back unchanged; the same holds for
            // containsValue and isEmpty.
            var num = this.jmsPropertyContext.containsKey(key) ? 1 : 0;
            return num != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool containsValue(object value)
        {
            var num = this.jmsPropertyContext.containsValue(value) ? 1 : 0;
            return num != 0;
        }

        // Returns the view object supplied by the inner context. Whatever that view allows
        // therefore acts on the inner context itself; keySet and values behave the same way.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Set entrySet()
        {
            var entrySet = this.jmsPropertyContext.entrySet();
            return entrySet;
        }

        // A plain Map lookup with no trace, no masking and no assertion guard, unlike
        // getObjectProperty.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object get(object key)
        {
            var obj = this.jmsPropertyContext.get(key);
            return obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEmpty()
        {
            var num = this.jmsPropertyContext.isEmpty() ? 1 : 0;
            return num != 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Set keySet()
        {
            var keySet = this.jmsPropertyContext.keySet();
            return keySet;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void putAll(Map arg0)
        {
            this.jmsPropertyContext.putAll(arg0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object remove(object key)
        {
            var obj = this.jmsPropertyContext.remove(key);
            return obj;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual int size()
        {
            var num = this.jmsPropertyContext.size();
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Collection values()
        {
            var values = this.jmsPropertyContext.values();
            return values;
        }

        // Traced wrapper around the two-argument overload. The context argument is only traced and
        // is not passed on, so the mapping depends on the key and value alone. When the key is
        // exactly XMSC_PASSWORD, both the incoming value and the mapped value are masked in the
        // trace.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object mapFromCanonical(JmsPropertyContext context, string keyIn, object valueIn)
        {
            var isPassword = String.instancehelper_equals("XMSC_PASSWORD", keyIn);
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext",
                            "mapFromCanonical(JmsPropertyContext,String,Object)", new[]
                            {
                                 context,
                                 keyIn,
                                isPassword ?  "********" : valueIn
                            });
            // A virtual call, so a subclass override of the two-argument form is used; at this
            // level it yields null.
            var jms = this.mapFromCanonical(keyIn, valueIn);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext",
                           "mapFromCanonical(JmsPropertyContext,String,Object)", isPassword ? "********" : jms);
            return jms;
        }

        // The same pattern for the reverse direction. When the key is XMSC_PASSWORD, the trace
        // masks the whole returned vector, not just its password entry.
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Vector mapToCanonical(JmsPropertyContext context, string keyIn, object valueIn)
        {
            var isPassword = String.instancehelper_equals("XMSC_PASSWORD", keyIn);
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext",
                            "mapToCanonical(JmsPropertyContext,String,Object)", new[]
                            {
                                 context,
                                 keyIn,
                                isPassword ?  "********" : valueIn
                            });
            var vector = this.mapToCanonical(keyIn, valueIn);
            if (Trace.isOn)
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext",
                           "mapToCanonical(JmsPropertyContext,String,Object)", isPassword ? "********" : vector);
            return vector;
        }

        // Makes a deep copy by writing this wrapper into memory through Java serialization and
        // reading it back. The copy includes the inner context and everything reachable from it,
        // so each of those objects must be serializable. A failure to write or read arrives as
        // IOException or ClassNotFoundException and is rethrown as CloneNotSupportedException with
        // the original as its cause.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[]
        {
            "java.lang.CloneNotSupportedException"
        })]
        public override object clone()
        {
            if (Trace.isOn)
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "clone()");
            if (Trace.isOn)
                Trace.data(this, "Cloning WMQPropertyContext", null);
            try
            {
                var byteArrayOutputStream = new ByteArrayOutputStream();
                var objectOutputStream = new ObjectOutputStream(byteArrayOutputStream);
                objectOutputStream.writeObject(this);
                objectOutputStream.flush();
                // The stream is flushed and closed before toByteArray, so every buffered byte is
                // in the array that the reader gets.
                objectOutputStream.close();
                var byteArrayInputStream = new ByteArrayInputStream(byteArrayOutputStream.toByteArray());
                var objectInputStream = new ObjectInputStream(byteArrayInputStream);
                var readObject = objectInputStream.readObject();
                // With assertions disabled, the type test is skipped and the cast on the next line
                // does the checking. With assertions enabled, a read object of another type throws
                // AssertionError.
                if (WMQPropertyContext.assertionsDisabled || readObject is WMQPropertyContext)
                {
                    var wmqPropertyContext = (WMQPropertyContext) readObject;
                    if (Trace.isOn)
                        Trace.data(this, "Created clone", wmqPropertyContext);
                    if (Trace.isOn)
                        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "clone()",
                                    wmqPropertyContext);
                    return wmqPropertyContext;
                }

                Throwable.__n350b49d78442d68bfb57f494();
                throw new AssertionError();
            }
            catch (IOException ex)
            {
                var mapped = ByteCodeHelper.MapException<IOException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "clone()",
                                     mapped, 1);
                // The caught failure becomes the cause of the CloneNotSupportedException, so the
                // clone contract's exception type is what leaves this method.
                var cloneNotSupportedException = new CloneNotSupportedException();
                Throwable.instancehelper_initCause(cloneNotSupportedException, mapped);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "clone()",
                                   cloneNotSupportedException, 1);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(cloneNotSupportedException);
            }
            catch (ClassNotFoundException ex)
            {
                var mapped = ByteCodeHelper.MapException<ClassNotFoundException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
                if (Trace.isOn)
                    Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "clone()",
                                     mapped, 2);
                var cloneNotSupportedException = new CloneNotSupportedException();
                Throwable.instancehelper_initCause(cloneNotSupportedException, mapped);
                if (Trace.isOn)
                    Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "clone()",
                                   cloneNotSupportedException, 2);
                throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(cloneNotSupportedException);
            }
        }

        // Lets callers of the untyped Map.put reach the string-keyed put. A key that is not a
        // string fails the cast with InvalidCastException, while a null key passes through as
        // null.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
        [global::System.ComponentModel.EditorBrowsable(global::System.ComponentModel.EditorBrowsableState.Never)]
        public virtual object put(object x0, object x1)
        {
            return put((string) x0, x1);
        }

        // Runs before the class is first used, so assertionsDisabled is fixed before any method
        // reads it. desiredAssertionStatus reports whether assertions were requested for this
        // class, and the flag stores the opposite.
        static WMQPropertyContext()
        {
            assertionsDisabled = !ClassLiteral<WMQPropertyContext>.Value.desiredAssertionStatus();
            // The SCCS id is traced only if tracing is already on when the class initializes;
            // turning trace on later does not log it.
            if (!Trace.isOn)
                return;
            Trace.data("com.ibm.msg.client.wmq.common.internal.WMQPropertyContext", "static", "SCCS id", sccsid);
        }

        // Wraps the instance in the Serializable value type so it can be passed where that type is
        // expected. The conversion stores only the reference.
        [HideFromJava]
        public static implicit operator Serializable(WMQPropertyContext context)
        {
            Serializable serializable;
            serializable.__n419d09ce27d40ccf8a2fb2a7 = context;
            return serializable;
        }

        // Explicit Map implementation that answers with the Object-level hash helper for this
        // instance, not with a value derived from the inner context.
        [HideFromJava]
        int Map.hashCode()
        {
            return Object.instancehelper_hashCode(this);
        }

        // Routes .NET serialization of this type into the Java-style Serialization.writeObject, so
        // both mechanisms write the same fields. Being virtual and protected lets subclasses take
        // part.
        [global::System.Security.SecurityCritical]
        [HideFromJava]
        protected virtual void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            Serialization.writeObject(this, info);
        }

        // Explicit interface member that only forwards to the virtual GetObjectData, so subclass
        // overrides are used.
        void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
        {
            GetObjectData(p0, p1);
        }

        // Deserialization constructor paired with GetObjectData: Serialization.readObject restores
        // the fields from info, jmsPropertyContext included. Unlike the public constructor and
        // setPropertyContext, it sets up no callback link.
        [HideFromJava]
        protected WMQPropertyContext(SerializationInfo info, StreamingContext context)
        {
            Serialization.readObject(this, info);
        }
    }
}
