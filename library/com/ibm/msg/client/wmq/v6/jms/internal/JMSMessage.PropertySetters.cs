/*
 * Implements the typed property access of a JMS message. It reads long and short properties by
 * name, tests whether a property exists, and writes boolean, byte, byte-array, char, double and
 * float values into the shared properties map. A batch setter sends each map entry through
 * setObjectProperty, and three factory methods build linked JMS exceptions from numbered error
 * codes. Each typed setter applies the same checks in the same order: the read-only flag, then a
 * blank name, then isSettablePropertyName, and only then properties.put, so a rejected call leaves
 * the map untouched. Every method brackets its work with Trace entry and exit calls when tracing
 * is on, and traces an exception before throwing it.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;

using IKVM.Attributes;

using javax.jms;

using @java.io;
using @java.lang;
using @java.util;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
    public abstract partial class JMSMessage : Object, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, ProviderMessage, ISerializable
    {
        /// <summary>
        /// Reads a property as a long. The raw stored object comes from _getProperty and toLong
        /// converts it, so which stored types are accepted, and what a missing name yields, depend
        /// on those two helpers rather than on this method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual long getLongProperty(string name)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getLongProperty(String)", new object[]
                {
                    name
                }
                );
            }
            // Declared once at the top so that each early-exit branch can build the exception,
            // trace it and throw it through the same variable.
            JMSException ex;
            // A null name is rejected with error 1003 before any lookup, so _getProperty is never
            // called with null from here.
            if (name == null)
            {
                ex = newJMSException(1003, null);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getLongProperty(String)", ex);
                }
                throw ex;
            }
            // Any exception raised by _getProperty or toLong passes straight out, and in that case
            // no Trace.exit record is written.
            long num = toLong(_getProperty(name));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getLongProperty(String)", Long.valueOf(num));
            }
            return num;
        }

        /// <summary>
        /// Same flow as getLongProperty, but the conversion goes through toShort.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual short getShortProperty(string name)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getShortProperty(String)", new object[]
                {
                    name
                }
                );
            }
            JMSException ex;
            if (name == null)
            {
                ex = newJMSException(1003, null);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getShortProperty(String)", ex);
                }
                throw ex;
            }
            // The result of toShort is held in an int and narrowed with a cast. The traced value
            // and the returned value both use the same cast, so they always match.
            int num = toShort(_getProperty(name));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getShortProperty(String)", Short.valueOf((short)num));
            }
            return (short)num;
        }

        /// <summary>
        /// Returns the exception rather than throwing it, so the caller decides where to throw. The
        /// message holds a reference to this message as its first constructor argument.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual JMSException newMessageEOFException()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageEOFException()");
            }
            // The same code is passed to both getErrorMessage and getNativeKey, which keeps the
            // message text and its native key paired. Changing one use without the other would
            // split them.
            int errorCode = 5;
            string message = jmsStrings.getErrorMessage(errorCode);
            LinkedMessageEOFException exc = new LinkedMessageEOFException(this, message, jmsStrings.getNativeKey(errorCode));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageEOFException()", exc);
            }
            return exc;
        }

        /// <summary>
        /// Built the same way as newMessageEOFException, but with error code 7 and the not-readable
        /// exception type. The exception is returned, not thrown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual JMSException newMessageNotReadableException()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageNotReadableException()");
            }
            int errorCode = 7;
            string message = jmsStrings.getErrorMessage(errorCode);
            LinkedMessageNotReadableException exc = new LinkedMessageNotReadableException(this, message, jmsStrings.getNativeKey(errorCode));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageNotReadableException()", exc);
            }
            return exc;
        }

        /// <summary>
        /// Built the same way as the other factories, with error code 9 and the resource-allocation
        /// exception type. The exception is returned to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal virtual JMSException newResourceAllocationException()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newResourceAllocationException()");
            }
            int errorCode = 9;
            string message = jmsStrings.getErrorMessage(errorCode);
            LinkedResourceAllocationException exc = new LinkedResourceAllocationException(this, message, jmsStrings.getNativeKey(errorCode));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newResourceAllocationException()", exc);
            }
            return exc;
        }

        /// <summary>
        /// Tests only the properties map by key. A name counts as existing whenever its key is
        /// present, regardless of the value stored under it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual bool propertyExists(string name)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "propertyExists(String)", new object[]
                {
                    name
                }
                );
            }
            JMSException ex;
            // Null is rejected with error 1003, the same check and code the getters use, rather
            // than being reported as simply absent.
            if (name == null)
            {
                ex = newJMSException(1003, null);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "propertyExists(String)", ex);
                }
                throw ex;
            }
            // The result passes through an int only so it can be traced and returned as the same
            // value. num != 0 gives back the original containsKey result.
            int num = properties.containsKey(name) ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "propertyExists(String)", Boolean.valueOf(num != 0));
            }
            return num != 0;
        }

        /// <summary>
        /// The parameter is named properties and hides the field of the same name, so inside this
        /// method properties means the caller's map, not this message's property map.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setBatchProperties(Map properties)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBatchProperties(Map)", new object[]
                {
                    properties
                }
                );
            }
            // Entries are applied in the iteration order of the caller's map. If setObjectProperty
            // throws partway through, the entries already applied stay set, because there is no
            // rollback.
            Iterator iterator = properties.entrySet().iterator();
            while (true)
            {
                if (!iterator.hasNext())
                {
                    break;
                }
                Map.Entry entry = (Map.Entry)iterator.next();
                // Each key is cast to string, and a non-string key fails at this cast. All the
                // validation, including read-only and name checks, comes from setObjectProperty
                // for each entry.
                setObjectProperty((string)entry.getKey(), entry.getValue());
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBatchProperties(Map)");
            }
        }

        /// <summary>
        /// The first of the typed setters. They all share one gate sequence and differ only in the
        /// boxed type they store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setBooleanProperty(string name, bool value)
        {
            // readOnly is a constant true, so the comparison below is simply a test of whether
            // propertiesReadOnly is set.
            bool readOnly = true;
            // The bool is held as an int and compared with zero again both when tracing and when
            // storing, so the value stored equals the argument.
            int num = value ? 1 : 0;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBooleanProperty(String,boolean)", new object[]
                {
                    name,
                    Boolean.valueOf(num != 0)
                }
                );
            }
            JMSException ex;
            // The read-only check runs before the name checks. A read-only message therefore
            // reports not-writeable even when the name is null or blank.
            if (propertiesReadOnly == readOnly)
            {
                ex = newMessageNotWriteableException();
                if (Trace.isOn)
                {
                    // The trailing number passed to Trace.throwing (1, 2 or 3) records which of
                    // the three gates rejected the call, so a trace can tell them apart.
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBooleanProperty(String,boolean)", ex, 1);
                }
                throw ex;
            }
            // Null and whitespace-only names are both caught here. For example, "  " trims to
            // length 0. This case throws IllegalArgumentException rather than a JMSException, even
            // though it uses error text 1020.
            if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
            {
                string message = jmsStrings.getErrorMessage(1020, name);
                IllegalArgumentException exc = new IllegalArgumentException(message);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBooleanProperty(String,boolean)", exc, 2);
                }
                throw exc;
            }
            // A non-blank name still has to pass isSettablePropertyName. Failing it gives a
            // message-format JMSException that carries the same code 1020 and the name.
            if (!isSettablePropertyName(name))
            {
                ex = newMessageFormatException(1020, name);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBooleanProperty(String,boolean)", ex, 3);
                }
                throw ex;
            }
            // put replaces any earlier value under the same name, whatever its type, so setting
            // "x" as a boolean after setting it as a byte leaves only the boolean.
            properties.put(name, Boolean.valueOf(num != 0));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBooleanProperty(String,boolean)");
            }
        }

        /// <summary>
        /// Same checks as setBooleanProperty, but it stores a boxed Byte.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setByteProperty(string name, byte value)
        {
            bool readOnly = true;
            // The unsigned byte is reinterpreted as sbyte and then cast back to byte on use, so
            // the stored bits are unchanged. For example, 200 becomes -56 as an int and returns to
            // 200 when cast back.
            int num = (sbyte)value;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setByteProperty(String,byte)", new object[]
                {
                    name,
                    Byte.valueOf((byte)num)
                }
                );
            }
            JMSException ex;
            // Same read-only gate as the other setters, reported with trace index 1.
            if (propertiesReadOnly == readOnly)
            {
                ex = newMessageNotWriteableException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setByteProperty(String,byte)", ex, 1);
                }
                throw ex;
            }
            // Same blank-name rule as setBooleanProperty: null or whitespace gives
            // IllegalArgumentException with text 1020.
            if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
            {
                string message = jmsStrings.getErrorMessage(1020, name);
                IllegalArgumentException exc = new IllegalArgumentException(message);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setByteProperty(String,byte)", exc, 2);
                }
                throw exc;
            }
            if (!isSettablePropertyName(name))
            {
                ex = newMessageFormatException(1020, name);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setByteProperty(String,byte)", ex, 3);
                }
                throw ex;
            }
            // The value is boxed from the round-tripped int. Because the cast restores the
            // original byte, the stored Byte equals the argument.
            properties.put(name, Byte.valueOf((byte)num));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setByteProperty(String,byte)");
            }
        }

        /// <summary>
        /// Same checks as the other setters. The name itself is the only thing validated, and value
        /// is not checked for null here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setBytesProperty(string name, byte[] value)
        {
            bool readOnly = true;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBytesProperty(String,byte [ ])", new object[]
                {
                    name,
                    value
                }
                );
            }
            JMSException ex;
            if (propertiesReadOnly == readOnly)
            {
                ex = newMessageNotWriteableException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBytesProperty(String,byte [ ])", ex, 1);
                }
                throw ex;
            }
            if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
            {
                string message = jmsStrings.getErrorMessage(1020, name);
                IllegalArgumentException exc = new IllegalArgumentException(message);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBytesProperty(String,byte [ ])", exc, 2);
                }
                throw exc;
            }
            if (!isSettablePropertyName(name))
            {
                ex = newMessageFormatException(1020, name);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBytesProperty(String,byte [ ])", ex, 3);
                }
                throw ex;
            }
            // The array reference is passed to put as is, with no copy made in this method. Later
            // changes the caller makes to the array are therefore not isolated by this code.
            properties.put(name, value);
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setBytesProperty(String,byte [ ])");
            }
        }

        /// <summary>
        /// Same checks as the other setters, but it stores a boxed Character.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setCharProperty(string name, char value)
        {
            bool readOnly = true;
            // The char widens to an int and narrows back to char on use, which is lossless for
            // every char value.
            int num = value;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setCharProperty(String,char)", new object[]
                {
                    name,
                    Character.valueOf((char)num)
                }
                );
            }
            JMSException ex;
            if (propertiesReadOnly == readOnly)
            {
                ex = newMessageNotWriteableException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setCharProperty(String,char)", ex, 1);
                }
                throw ex;
            }
            if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
            {
                string message = jmsStrings.getErrorMessage(1020, name);
                IllegalArgumentException exc = new IllegalArgumentException(message);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setCharProperty(String,char)", exc, 2);
                }
                throw exc;
            }
            if (!isSettablePropertyName(name))
            {
                ex = newMessageFormatException(1020, name);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setCharProperty(String,char)", ex, 3);
                }
                throw ex;
            }
            // Replaces any existing value under this name, as the other setters do.
            properties.put(name, Character.valueOf((char)num));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setCharProperty(String,char)");
            }
        }

        /// <summary>
        /// Same checks as the other setters, storing a Double.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setDoubleProperty(string name, double value)
        {
            bool readOnly = true;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setDoubleProperty(String,double)", new object[]
                {
                    name,
                    Double.valueOf(value)
                }
                );
            }
            JMSException ex;
            // As in every setter, a read-only message is rejected before the name is looked at.
            if (propertiesReadOnly == readOnly)
            {
                ex = newMessageNotWriteableException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setDoubleProperty(String,double)", ex, 1);
                }
                throw ex;
            }
            if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
            {
                string message = jmsStrings.getErrorMessage(1020, name);
                IllegalArgumentException exc = new IllegalArgumentException(message);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setDoubleProperty(String,double)", exc, 2);
                }
                throw exc;
            }
            if (!isSettablePropertyName(name))
            {
                ex = newMessageFormatException(1020, name);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setDoubleProperty(String,double)", ex, 3);
                }
                throw ex;
            }
            // new Double creates a fresh box on each call rather than going through
            // Double.valueOf, as the tracing line does. The stored numeric value is the same
            // either way.
            properties.put(name, new Double(value));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setDoubleProperty(String,double)");
            }
        }

        /// <summary>
        /// Same checks as the other setters, storing a Float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setFloatProperty(string name, float value)
        {
            bool readOnly = true;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setFloatProperty(String,float)", new object[]
                {
                    name,
                    Float.valueOf(value)
                }
                );
            }
            JMSException ex;
            if (propertiesReadOnly == readOnly)
            {
                ex = newMessageNotWriteableException();
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setFloatProperty(String,float)", ex, 1);
                }
                throw ex;
            }
            if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
            {
                string message = jmsStrings.getErrorMessage(1020, name);
                IllegalArgumentException exc = new IllegalArgumentException(message);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setFloatProperty(String,float)", exc, 2);
                }
                throw exc;
            }
            // Name validation is delegated to isSettablePropertyName, so which names are settable
            // is decided there and not in any of these setters.
            if (!isSettablePropertyName(name))
            {
                ex = newMessageFormatException(1020, name);
                if (Trace.isOn)
                {
                    Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setFloatProperty(String,float)", ex, 3);
                }
                throw ex;
            }
            // Stores a new Float box under the name and replaces any earlier entry for it. As in
            // the other setters, this put is reached only after all three gates have passed.
            properties.put(name, new Float(value));
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setFloatProperty(String,float)");
            }
        }
    }
}
