/*
 * Holds a message's named properties in one hashtable and exposes them two ways: through typed
 * property setters and getters, and through java.util.Map operations that reach the same table
 * directly. Typed setters box the value and store it. Typed getters fetch the stored object
 * through getObjectProperty and pass it to a static parse helper. That helper accepts the matching
 * box, a string, a narrower box where widening is allowed, or null, and otherwise calls
 * throwBadConvertException, which builds and throws a localized JMSException. Byte-array and char
 * properties are rejected in both directions, and trace calls are made only while Trace.isOn is
 * set.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.messages
{
    /// <summary>
    /// Abstract base whose only state in this class is the properties table; subclasses reach it
    /// directly because the field is protected internal. Implementing both the property-context
    /// interfaces and java.util.Map lets callers use the same object either way, and entries
    /// written one way are visible the other way.
    /// </summary>
    [Serializable]
    [Implements(new string[] {
        "com.ibm.msg.client.jms.JmsPropertyContext"
    })]
    public abstract class TransientMessageProps : java.lang.Object, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, ISerializable
    {
        // Backing table for every operation in the class. Keys are property names. Values are the
        // boxes stored by the typed setters (Boolean, Byte, Short, Integer, Long, Float, Double,
        // String), or any object given to setObjectProperty, put or putAll.
        protected internal com.ibm.msg.client.commonservices.collections.CSHashtable properties;

        // Creates the table with a capacity argument of 15. Only this constructor assigns the
        // field; the serialization constructor at the end of the class does not run this
        // assignment.
        [LineNumberTable(new byte[]
        {
            41, 136, 109
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TransientMessageProps()
        {
            properties = new com.ibm.msg.client.commonservices.collections.CSHashtable(15);
        }

        // Runs once when the type is first used. If tracing is already on, it writes a fixed
        // identifying string for this source to the trace; with tracing off it does nothing.
        [LineNumberTable(new byte[]
        {
            16, 103, 187
        })]
        static TransientMessageProps()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.messages.TransientMessageProps", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientMessageProps.java");
        }

        // Stores the value under the name with no type check, replacing any earlier value for that
        // name. Because any object is accepted, a later typed getter may fail: storing a
        // java.lang.Long and then calling getIntProperty reaches throwBadConvertException, since
        // parseInt has no Long case. Only the name is traced, not the value. setBatchProperties
        // calls this virtual method once for each entry.
        [LineNumberTable(new byte[]
        {
            160, 148, 103, 214, 110
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setObjectProperty(string str, object value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setObjectProperty(String,Object)", "setter", str);
            this.properties.put(str, value);
        }

        // Returns the stored object as is, or null when the name has no entry. Every numeric and
        // boolean getter and getStringProperty start here, so overriding it in a subclass changes
        // what all of them see.
        [LineNumberTable(new byte[]
        {
            161, 76, 109, 103, 182
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object getObjectProperty(string str)
        {
            object objectOrNull = this.properties.get(str);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getObjectProperty(String)", "getter", objectOrNull);
            return objectOrNull;
        }

        // Converts a stored property to bool. A Boolean is unboxed. A string goes through
        // Boolean.valueOf, which is true only for "true" ignoring case, so "TRUE" gives true and
        // "yes" or "1" give false. Any type other than Boolean, string or null is passed, with the
        // property name and the target exception class, to throwBadConvertException.
        [LineNumberTable(new byte[]
        {
            161, 233, 130, 136, 140, 98, 104, 145, 98,
            131, 140, 194, 205
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static bool parseBoolean(object o, string propName, java.lang.Class targetClass)
        {
            // Holds the result as 0 or 1. The default exists only for definite assignment, because
            // the one path that leaves it unset goes through throwBadConvertException, which never
            // returns normally.
            int num = 0;
            if (o is java.lang.Boolean)
            {
                num = ((java.lang.Boolean) o).booleanValue() ? 1 : 0;
            }
            else
            {
                if (o is string)
                {
                    num = (java.lang.Boolean.valueOf((string)o)).booleanValue() ? 1 : 0;
                }
                else
                {
                    // A missing property arrives here as null and goes through
                    // Boolean.valueOf(null), which yields false rather than an error.
                    if (o == null)
                        num = java.lang.Boolean.valueOf(null).booleanValue() ? 1 : 0;
                    else
                        TransientMessageProps.throwBadConvertException(o, propName, "Boolean", targetClass);
                }
            }
            return num != 0;
        }

        // Accepts a Byte or a string. Short, Integer and any wider box are refused through
        // throwBadConvertException, even when the value would fit in a byte.
        [LineNumberTable(new byte[]
        {
            162, 16, 130, 168, 141, 98, 136, 141, 98,
            163, 141, 162, 173
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static byte parseByte(object o, string propName, java.lang.Class targetClass)
        {
            int num1 = 0;
            if (o is java.lang.Byte)
            {
                // The sbyte cast reinterprets the unsigned .NET byte as signed before widening to
                // int. The final (byte) cast keeps the same low eight bits, so a byte holding 0xFF
                // is held here as -1 and returned as 255, the same bit pattern.
                int num2 = (sbyte)((java.lang.Byte)o).byteValue();
                num1 = num2;
            }
            else
            {
                if (o is string)
                {
                    // Byte.parseByte accepts only -128 to 127, so "127" gives 127 while "128" or
                    // "abc" throws NumberFormatException, which leaves this method as is rather
                    // than as a JMSException.
                    int num2 = (sbyte)java.lang.Byte.parseByte((string)o);
                    num1 = num2;
                }
                else
                {
                    // A missing property is passed to Byte.valueOf as null, which cannot be
                    // parsed, so getByteProperty on an absent name throws rather than returning 0.
                    if (o == null)
                    {
                        int num2 = (sbyte)java.lang.Byte.valueOf(null).byteValue();
                        num1 = num2;
                    }
                    else
                        TransientMessageProps.throwBadConvertException(o, propName, "Byte", targetClass);
                }
            }
            return (byte) num1;
        }

        // Accepts a Double, a string, or a Float. A string is parsed with Double.parseDouble, so
        // "1e3" gives 1000.0 and unparsable text throws NumberFormatException. Integer and Long
        // boxes are not widened here and reach throwBadConvertException.
        [LineNumberTable(new byte[]
        {
            162, 56, 134, 168, 141, 98, 136, 141, 98,
            136, 141, 98, 163, 141, 162, 173
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static double parseDouble(object o, string propName, java.lang.Class targetClass)
        {
            double num = 0.0;
            if (o is java.lang.Double)
            {
                num = (double) ((java.lang.Double) o).doubleValue();
            }
            else
            {
                if (o is string)
                    num = (double) java.lang.Double.parseDouble((string) o);
                else
                {
                    if (o is java.lang.Float)
                    {
                        // A Float is widened exactly, so 0.1f comes back as 0.10000000149011612,
                        // not 0.1.
                        num = (double) ((java.lang.Float) o).doubleValue();
                    }
                    else
                    {
                        // Null goes to Double.valueOf(null), which throws instead of producing a
                        // value.
                        if (o == null)
                            num = (double) java.lang.Double.valueOf(null).doubleValue();
                        else
                            TransientMessageProps.throwBadConvertException(o, propName, "Double", targetClass);
                    }
                }
            }
            return num;
        }

        // Accepts only a Float or a string. Unlike parseDouble there is no narrowing path, so a
        // Double stored with setDoubleProperty cannot be read with getFloatProperty and goes to
        // throwBadConvertException. Strings use Float.parseFloat, for example "2.5" gives 2.5f.
        // Null is passed to Float.valueOf and throws.
        [LineNumberTable(new byte[]
        {
            162, 101, 134, 136, 140, 98, 136, 140, 98,
            163, 140, 162, 205
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static float parseFloat(object o, string propName, java.lang.Class targetClass)
        {
            float num = 0.0f;
            if (o is java.lang.Float)
            {
                num = ((java.lang.Float) o).floatValue();
            }
            else
            {
                if (o is string)
                    num = java.lang.Float.parseFloat((string) o);
                else
                {
                    if (o == null)
                        num = java.lang.Float.valueOf(null).floatValue();
                    else
                        TransientMessageProps.throwBadConvertException(o, propName, "Float", targetClass);
                }
            }
            return num;
        }

        // Accepts Integer, string, Byte and Short boxes. The two narrower boxes widen without
        // loss, so a Short of -5 returns -5. Long, Float and Double are refused even when the
        // value would fit, because the check is on the boxed type, not the value.
        [LineNumberTable(new byte[]
        {
            162, 141, 130, 136, 140, 101, 136, 140, 98,
            136, 140, 98, 136, 140, 98, 163, 140, 162,
            173
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static int parseInt(object o, string propName, java.lang.Class targetClass)
        {
            int num1 = 0;
            if (o is java.lang.Integer)
            {
                int num2 = ((java.lang.Integer)o).intValue();
                num1 = num2;
            }
            else
            {
                if (o is string)
                {
                    // Integer.parseInt rejects text outside the int range, so "2147483648" throws
                    // NumberFormatException; a null property also throws, through Integer.valueOf.
                    int num2 = java.lang.Integer.parseInt((string)o);
                    num1 = num2;
                }
                else
                {
                    if (o is java.lang.Byte)
                    {
                        int num2 = ((java.lang.Byte)o).intValue();
                        num1 = num2;
                    }
                    else
                    {
                        if (o is java.lang.Short)
                        {
                            int num2 = ((java.lang.Short)o).intValue();
                            num1 = num2;
                        }
                        else
                        {
                            if (o == null)
                            {
                                int num2 = java.lang.Integer.valueOf(null).intValue();
                                num1 = num2;
                            }
                            else
                                TransientMessageProps.throwBadConvertException(o, propName, "Integer", targetClass);
                        }
                    }
                }
            }
            return num1;
        }

        // The widest integer conversion: Long, string, Byte, Short and Integer all succeed, so a
        // value stored with setIntProperty and 7 reads back as 7L. Float and Double are refused.
        // The boxed types tested are distinct classes, so the order of the checks never changes
        // the result.
        [LineNumberTable(new byte[]
        {
            162, 190, 131, 168, 140, 101, 136, 140, 101,
            136, 140, 98, 136, 140, 98, 136, 140, 98,
            163, 140, 162, 205
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static long parseLong(object o, string propName, java.lang.Class targetClass)
        {
            long num1 = 0L;
            if (o is java.lang.Long)
            {
                long num2 = ((java.lang.Long)o).longValue();
                num1 = num2;
            }
            else
            {
                if (o is string)
                {
                    long num2 = java.lang.Long.parseLong((string)o);
                    num1 = num2;
                }
                else
                {
                    if (o is java.lang.Byte)
                    {
                        long num2 = ((java.lang.Byte)o).longValue();
                        num1 = num2;
                    }
                    else
                    {
                        if (o is java.lang.Short)
                        {
                            long num2 = ((java.lang.Short)o).longValue();
                            num1 = num2;
                        }
                        else
                        {
                            if (o is java.lang.Integer)
                            {
                                long num2 = ((java.lang.Integer)o).longValue();
                                num1 = num2;
                            }
                            else
                            {
                                // A missing property is handed to Long.valueOf as null, which
                                // throws NumberFormatException instead of returning 0.
                                if (o == null)
                                {
                                    long num2 = java.lang.Long.valueOf(null).longValue();
                                    num1 = num2;
                                }
                                else
                                    TransientMessageProps.throwBadConvertException(o, propName, "Long", targetClass);
                            }
                        }
                    }
                }
            }
            return num1;
        }

        // Accepts a Short, a string or a Byte. A Byte widens through shortValue, but an Integer is
        // refused even if it holds a small number such as 3. Strings outside -32768 to 32767, like
        // "40000", throw NumberFormatException from Short.parseShort. Null throws through
        // Short.valueOf.
        [LineNumberTable(new byte[]
        {
            162, 246, 130, 168, 140, 98, 136, 140, 98,
            136, 140, 98, 163, 140, 162, 173
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal static short parseShort(object o, string propName, java.lang.Class targetClass)
        {
            int num1 = 0;
            if (o is java.lang.Short)
            {
                int num2 = ((java.lang.Short)o).shortValue();
                num1 = num2;
            }
            else
            {
                if (o is string)
                {
                    int num2 = java.lang.Short.parseShort((string)o);
                    num1 = num2;
                }
                else
                {
                    if (o is java.lang.Byte)
                    {
                        int num2 = ((java.lang.Byte)o).shortValue();
                        num1 = num2;
                    }
                    else
                    {
                        if (o == null)
                        {
                            int num2 = java.lang.Short.valueOf(null).shortValue();
                            num1 = num2;
                        }
                        else
                            TransientMessageProps.throwBadConvertException(o, propName, "Short", targetClass);
                    }
                }
            }
            // num1 is already within short range on every path that reaches here, so this cast
            // never changes its value.
            return (short) num1;
        }

        // Never returns normally: it always ends by throwing a JMSException that NLSServices
        // builds from a message key and three inserts. The inserts name the property, the short
        // type name of the stored value and the requested type. o must not be null, because
        // getClass is called on it; every parse helper calls this method only after ruling out
        // null.
        [LineNumberTable(new byte[]
        {
            161, 167, 103, 255, 6, 69, 130, 136, 140,
            162, 108, 138, 130, 230, 71, 102, 104, 102,
            98, 104, 102, 130, 102, 109, 186, 102, 109,
            109, 109, 110, 103, 177
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void throwBadConvertException(object o, string propName, string otherType, java.lang.Class target)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.messages.TransientMessageProps", "throwBadConvertException(Object,String,String,Class)", new object[4]
                {
                    o,
                     propName,
                     otherType,
                     target
                });
            string str;
            // Byte arrays get the fixed name "Byte[]". For other values only the text after the
            // last '.' is kept, so java.lang.Integer becomes Integer. With no '.', lastIndexOf
            // gives -1 and substring(0) keeps the whole name.
            if (!(o is byte[]))
            {
                str = java.lang.Object.instancehelper_getClass(o).getName();
                int num = java.lang.String.instancehelper_lastIndexOf(str, 46);
                if (num != 0)
                    str = java.lang.String.instancehelper_substring(str, num + 1);
            }
            else
                str = "Byte[]";
            java.util.HashMap insertsMap;
            // The key starts at the JMSException choice, so an unrecognised target class still has
            // a key once the Trace.ffst call below has run.
            string key1 = "JMSWMQ1055";
            // Target classes are compared by reference with the class literals. Only JMSException
            // and MessageFormatException select a key, and every typed getter in this class passes
            // JMSException.
            if (ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value == target)
            {
                key1 = "JMSWMQ1055";
            }
            else
            {
                if (ikvm.@internal.ClassLiteral<javax.jms.MessageFormatException>.Value == target)
                {
                    key1 = "JMSWMQ0006";
                }
                else
                {
                    // Any other target class is passed to Trace.ffst with the class as an insert.
                    // The method then carries on with the default key, so an exception is still
                    // thrown.
                    insertsMap = new java.util.HashMap();
                    insertsMap.put("class", target);
                    com.ibm.msg.client.commonservices.trace.Trace.ffst("WMQMessageProps", "throwBadConvertException", "XN00J001", insertsMap, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
                }
            }
            // A fresh map is built here for the message inserts; the map above, when created, was
            // only for the Trace.ffst call.
            insertsMap = new java.util.HashMap();
            insertsMap.put("XMSC_INSERT_PROPERTY", propName);
            insertsMap.put("XMSC_INSERT_TYPE", str);
            insertsMap.put("XMSC_INSERT_OTHER_TYPE", otherType);
            // The result is cast to JMSException, so the class that the key produces must be
            // JMSException or a subclass, or the cast itself throws.
            javax.jms.JMSException obj = (javax.jms.JMSException) (object) com.ibm.msg.client.commonservices.nls.NLSServices.createException(key1, insertsMap);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.messages.TransientMessageProps", "throwBadConvertException(Object,String,String,Class)", obj);
            throw obj;
        }

        // Map-style store that skips setObjectProperty and writes straight to the table. It
        // returns the value held before under the name, as the table reports it. Unlike the typed
        // setters, it traces the value as well as the name, and the old value on exit.
        [LineNumberTable(new byte[]
        {
            163, 176, 103, 190, 110, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object put(string name, object value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "put(String,Object)", new object[2]
                {
                     name,
                    value
                });
            object oldValue = this.properties.put(name, value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "put(String,Object)", oldValue);
            return oldValue;
        }

        // Copies each entry of props, in its iteration order, through the virtual
        // setObjectProperty, so subclass overrides run for every entry, unlike putAll. Keys are
        // cast to string, so a non-string key throws InvalidCastException. If any call throws,
        // entries already copied stay stored and the rest are skipped. A null props fails before
        // anything is stored.
        [LineNumberTable(new byte[]
        {
            53, 103, 218, 140, 168, 172, 119, 98, 103,
            178
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setBatchProperties(java.util.Map props)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setBatchProperties(Map)", new object[1]
                {
                     props
                });
            java.util.Iterator iterator = props.entrySet().iterator();
            while (iterator.hasNext())
            {
                java.util.Map.Entry entry = (java.util.Map.Entry) iterator.next();
                this.setObjectProperty((string) entry.getKey(), entry.getValue());
            }
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setBatchProperties(Map)");
        }

        // Stores a boxed Boolean, which getBooleanProperty reads back directly and
        // getStringProperty renders as "true" or "false".
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            159, 110, 162, 103, 214, 115
        })]
        public virtual void setBooleanProperty(string name, bool value)
        {
            int num = value ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setBooleanProperty(String,boolean)", "setter", name);
            this.properties.put(name, java.lang.Boolean.valueOf(num != 0));
        }

        // Stores a boxed Byte; the sbyte and int hop leaves the eight bits unchanged. For example,
        // 200 is stored as the byte Java reads as -56, and getByteProperty returns 200 again.
        // getShortProperty, getIntProperty and getLongProperty also accept the box.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            159, 106, 99, 103, 214, 115
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setByteProperty(string name, byte value)
        {
            int num = (sbyte)value;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setByteProperty(String,byte)", "setter", name);
            this.properties.put(name, java.lang.Byte.valueOf((byte)num));
        }

        // Always throws a JMSException with the JMSWMQ0006 key and never stores the value, so
        // byte-array properties cannot be set through this method. setObjectProperty and put do
        // not make this check.
        [LineNumberTable(new byte[]
        {
            109, 103, 222, 102, 109, 109, 119, 113, 103,
            177
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setBytesProperty(string name, byte[] value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setBytesProperty(String,byte [ ])", new object[2]
                {
                     name,
                    value
                });
            java.util.HashMap insertsMap = new java.util.HashMap();
            insertsMap.put("XMSC_INSERT_PROPERTY", name);
            insertsMap.put("XMSC_INSERT_VALUE", value);
            // The type insert is the class of byte[], taken from a new empty array, so it is set
            // even when value is null.
            insertsMap.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(new byte[0]));
            javax.jms.JMSException obj = (javax.jms.JMSException) (object) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSWMQ0006", insertsMap);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setBytesProperty(String,byte [ ])", obj);
            throw obj;
        }

        // Like setBytesProperty, it always throws with the JMSWMQ0006 key and stores nothing. The
        // char is boxed as a Character only so it can appear in the trace and in the message
        // inserts.
        [LineNumberTable(new byte[]
        {
            159, 97, 130, 103, 223, 4, 102, 109, 114,
            113, 113, 103, 177
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setCharProperty(string name, char value)
        {
            int num = value;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setCharProperty(String,char)", new object[2]
                {
                     name,
                     java.lang.Character.valueOf((char) num)
                });
            java.util.HashMap insertsMap = new java.util.HashMap();
            insertsMap.put("XMSC_INSERT_PROPERTY", name);
            insertsMap.put("XMSC_INSERT_VALUE", java.lang.Character.valueOf((char)num));
            insertsMap.put("XMSC_INSERT_TYPE", ikvm.@internal.ClassLiteral<java.lang.Character>.Value);
            javax.jms.JMSException obj = (javax.jms.JMSException) (object) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSWMQ0006", insertsMap);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setCharProperty(String,char)", obj);
            throw obj;
        }

        // Stores a new Double box. getDoubleProperty and getStringProperty can read it, but
        // getFloatProperty refuses it, because parseFloat has no Double case.
        [LineNumberTable(new byte[]
        {
            160, 91, 103, 214, 116
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setDoubleProperty(string name, double value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setDoubleProperty(String,double)", "setter", name);
            this.properties.put(name, new java.lang.Double(value));
        }

        // Stores a Float box, which getFloatProperty and getDoubleProperty both accept. The latter
        // widens it, so 0.1f reads back as 0.10000000149011612.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 105, 103, 214, 116
        })]
        public virtual void setFloatProperty(string name, float value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setFloatProperty(String,float)", "setter", name);
            this.properties.put(name, new java.lang.Float(value));
        }

        // Stores an Integer box. getIntProperty reads it and getLongProperty widens it, but
        // getShortProperty and getByteProperty refuse it even for small values.
        [LineNumberTable(new byte[]
        {
            160, 119, 103, 214, 115
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setIntProperty(string name, int value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setIntProperty(String,int)", "setter", name);
            this.properties.put(name, java.lang.Integer.valueOf(value));
        }

        // Stores a Long box. Among the typed getters, only getLongProperty and getStringProperty
        // accept it.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            160, 133, 103, 214, 115
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setLongProperty(string name, long value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setLongProperty(String,long)", "setter", name);
            this.properties.put(name, java.lang.Long.valueOf(value));
        }

        // Stores a Short box. getShortProperty reads it and getIntProperty and getLongProperty
        // widen it, while getByteProperty refuses it.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            159, 73, 66, 103, 214, 115
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void setShortProperty(string name, short value)
        {
            int num = value;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setShortProperty(String,short)", "setter", name);
            this.properties.put(name, java.lang.Short.valueOf((short)num));
        }

        // Stores the string as is, with no null check here. Every typed getter except those for
        // bytes and char can later parse it. For example, "42" serves getIntProperty, but "4.2"
        // makes that getter throw NumberFormatException.
        [LineNumberTable(new byte[]
        {
            160, 177, 103, 214, 110
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void setStringProperty(string name, string value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "setStringProperty(String,String)", "setter", name);
            this.properties.put(name, value);
        }

        // Reads through getObjectProperty and converts with parseBoolean, passing JMSException as
        // the target, so a wrong type produces the JMSWMQ1055-keyed exception. A missing name
        // yields false.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            160, 192, 104, 109, 103, 187
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool getBooleanProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            int num = TransientMessageProps.parseBoolean(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value) ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getBooleanProperty(String)", "getter", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

        // Converts through parseByte. The signed hop only shapes the traced Byte and returns the
        // same bits. A missing name throws from the number parser rather than returning 0.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            160, 208, 104, 110, 103, 187
        })]
        public virtual byte getByteProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            int num = (sbyte)TransientMessageProps.parseByte(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getByteProperty(String)", "getter", java.lang.Byte.valueOf((byte)num));
            return (byte) num;
        }

        // Always throws, whatever is stored under the name. A byte array put in through
        // setObjectProperty or put can be read back only with getObjectProperty or get.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            160, 223, 103, 218, 102, 109, 119, 113, 103,
            177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual byte[] getBytesProperty(string name)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getBytesProperty(String)", new object[1]
                {
                     name
                });
            java.util.HashMap insertsMap = new java.util.HashMap();
            insertsMap.put("XMSC_INSERT_PROPERTY", name);
            insertsMap.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(new byte[0]));
            javax.jms.JMSException obj = (javax.jms.JMSException) (object) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSWMQ0006", insertsMap);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getBytesProperty(String)", obj);
            throw obj;
        }

        // Always throws with the JMSWMQ0006 key, even if a Character was stored through
        // setObjectProperty or put.
        [LineNumberTable(new byte[]
        {
            160, 245, 103, 218, 102, 109, 113, 113, 103,
            177
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual char getCharProperty(string name)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getCharProperty(String)", new object[1]
                {
                     name
                });
            java.util.HashMap insertsMap = new java.util.HashMap();
            insertsMap.put("XMSC_INSERT_PROPERTY", name);
            insertsMap.put("XMSC_INSERT_TYPE", ikvm.@internal.ClassLiteral<java.lang.Character>.Value);
            javax.jms.JMSException obj = (javax.jms.JMSException) (object) com.ibm.msg.client.commonservices.nls.NLSServices.createException("JMSWMQ0006", insertsMap);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getCharProperty(String)", obj);
            throw obj;
        }

        // Converts through parseDouble with JMSException as the target. A stored Float is widened;
        // a stored Integer or Long is refused.
        [LineNumberTable(new byte[]
        {
            161, 12, 104, 110, 103, 187
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual double getDoubleProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            double num = TransientMessageProps.parseDouble(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getDoubleProperty(String)", "getter", java.lang.Double.valueOf(num));
            return num;
        }

        // Converts through parseFloat; only a Float or a parsable string succeeds, and a missing
        // name throws.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            161, 28, 104, 109, 103, 187
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual float getFloatProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            float num = TransientMessageProps.parseFloat(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getFloatProperty(String)", "getter", java.lang.Float.valueOf(num));
            return num;
        }

        // Converts through parseInt, which widens Byte and Short; for example, a Short stored as
        // 300 returns 300.
        [LineNumberTable(new byte[]
        {
            161, 44, 104, 109, 103, 187
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual int getIntProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            int num = TransientMessageProps.parseInt(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getIntProperty(String)", "getter", java.lang.Integer.valueOf(num));
            return num;
        }

        // Converts through parseLong, so Byte, Short, Integer and Long boxes all succeed, along
        // with parsable strings.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            161, 60, 104, 109, 103, 187
        })]
        public virtual long getLongProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            long num = TransientMessageProps.parseLong(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getLongProperty(String)", "getter", java.lang.Long.valueOf(num));
            return num;
        }

        // Returns the keys() enumeration of the backing table; this method builds no separate list
        // of names. Entries added through put or putAll are included.
        [LineNumberTable(new byte[]
        {
            161, 91, 108, 103, 182
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Enumeration getPropertyNames()
        {
            java.util.Enumeration enumeration = this.properties.keys();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getPropertyNames()", "getter", enumeration);
            return enumeration;
        }

        // Converts through parseShort, which widens only Byte, so an Integer of 3 stored with
        // setIntProperty is refused.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            161, 106, 104, 109, 103, 187
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual short getShortProperty(string name)
        {
            object objectProperty = this.getObjectProperty(name);
            int num = TransientMessageProps.parseShort(objectProperty, name, ikvm.@internal.ClassLiteral<javax.jms.JMSException>.Value);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getShortProperty(String)", "getter", java.lang.Short.valueOf((short)num));
            return (short) num;
        }

        /// <exception cref="T:javax.jms.JMSException"></exception>
        [Throws(new string[] { "javax.jms.JMSException" })]
        [LineNumberTable(new byte[]
        {
            161, 122, 136, 130, 139, 135, 162, 135, 103,
            182
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string getStringProperty(string name)
        {
            // Unlike the other typed getters, no parse helper is used and no type is refused. A
            // string or null is returned as is, so a missing name gives null. Any other object is
            // rendered with toString, so Integer 42 gives "42" and Boolean true gives "true".
            object objectProperty = this.getObjectProperty(name);
            string str;
            if (objectProperty is string || objectProperty == null)
                str = (string) objectProperty;
            else
                str = java.lang.Object.instancehelper_toString(objectProperty);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "getStringProperty(String)", "getter", str);
            return str;
        }

        [LineNumberTable(new byte[]
        {
            161, 149, 109, 103, 187
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual bool propertyExists(string name)
        {
            // Tests for the key itself, so a name stored with a null-free value through any route
            // counts. It is the property-style twin of containsKey and differs in parameter type
            // and in how it traces.
            int num = this.properties.containsKey(name) ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "propertyExists(String)", "getter", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

        // Empties the same table that clear empties, so typed properties and Map entries go
        // together; there is only one store.
        [Throws(new string[] { "javax.jms.JMSException" })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 30, 103, 208, 107, 103, 178
        })]
        public virtual void clearProperties()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "clearProperties()");
            this.properties.clear();
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "clearProperties()");
        }

        // Removes the entry for the name and discards the value; remove(object) does the same work
        // but returns what was removed.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 56, 103, 186, 109, 103, 178
        })]
        [Throws(new string[] { "javax.jms.JMSException" })]
        public virtual void removeProperty(string name)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "removeProperty(String)", new object[1]
                {
                     name
                });
            this.properties.remove(name);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "removeProperty(String)");
        }

        // Map form of clearProperties; both act on the same table and differ only in their trace
        // names.
        [LineNumberTable(new byte[]
        {
            163, 72, 103, 144, 107, 103, 146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void clear()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "clear()");
            this.properties.clear();
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "clear()");
        }

        // Map form of propertyExists. The key is typed as object, so a non-string key reaches the
        // table without any cast.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 86, 103, 186, 109, 103, 182
        })]
        public virtual bool containsKey(object key)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "containsKey(Object)", new object[1]
                {
                    key
                });
            int num = this.properties.containsKey(key) ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "containsKey(Object)", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

        // Delegates the value search to the backing table, tracing the argument on entry and the
        // result on exit.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 102, 103, 186, 109, 103, 182
        })]
        public virtual bool containsValue(object value)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "containsValue(Object)", new object[1]
                {
                    value
                });
            int num = this.properties.containsValue(value) ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "containsValue(Object)", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

        // Returns the entry set produced by the backing table, so callers see the same entries
        // that the property methods read and write.
        [LineNumberTable(new byte[]
        {
            163, 118, 103, 144, 108, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Set entrySet()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "entrySet()");
            java.util.Set set = this.properties.entrySet();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "entrySet()", set);
            return set;
        }

        // Map form of getObjectProperty: it does the same lookup, but accepts any key object and
        // traces entry and exit instead of a single getter line.
        [LineNumberTable(new byte[]
        {
            163, 133, 103, 186, 109, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object get(object key)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "get(Object)", new object[1]
                {
                    key
                });
            object objectOrNull = this.properties.get(key);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "get(Object)", objectOrNull);
            return objectOrNull;
        }

        [LineNumberTable(new byte[]
        {
            163, 149, 108, 103, 187
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool isEmpty()
        {
            // True only when no entry of any kind is stored, including those added through put or
            // putAll.
            int num = this.properties.isEmpty() ? 1 : 0;
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "isEmpty()", "getter", java.lang.Boolean.valueOf(num != 0));
            return num != 0;
        }

        // Keys of the backing table; these are the same names that getPropertyNames enumerates.
        [LineNumberTable(new byte[]
        {
            163, 161, 103, 144, 108, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Set keySet()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "keySet()");
            java.util.Set set = this.properties.keySet();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "keySet()", set);
            return set;
        }

        // Copies the entries of t straight into the table, bypassing setObjectProperty and any
        // subclass override of it. Keys are not cast to string here; setBatchProperties is the
        // route that goes through setObjectProperty.
        [LineNumberTable(new byte[]
        {
            163, 192, 103, 186, 108, 103, 146
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void putAll(java.util.Map t)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "putAll(Map)", new object[1]
                {
                     t
                });
            this.properties.putAll(t);
            if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
                return;
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "putAll(Map)");
        }

        // Removes the entry for the key and returns the table's result, which removeProperty
        // ignores.
        [LineNumberTable(new byte[]
        {
            163, 207, 103, 186, 109, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object remove(object key)
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "remove(Object)", new object[1]
                {
                    key
                });
            object obj = this.properties.remove(key);
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "remove(Object)", obj);
            return obj;
        }

        // Counts every entry in the table, whether it was written by a typed setter, by
        // setObjectProperty or by the Map methods.
        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(new byte[]
        {
            163, 223, 103, 144, 108, 103, 182
        })]
        public virtual int size()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "size()");
            int num = this.properties.size();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "size()", java.lang.Integer.valueOf(num));
            return num;
        }

        // Returns the table's values collection, which holds the boxed objects that the typed
        // setters stored.
        [LineNumberTable(new byte[]
        {
            163, 238, 103, 144, 108, 103, 177
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual java.util.Collection values()
        {
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "values()");
            java.util.Collection collection = this.properties.values();
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMessageProps", "values()", collection);
            return collection;
        }

        // Untyped Map.put entry point. It casts the key to string and forwards to put(string,
        // object), so a non-string key throws InvalidCastException before the table is touched.
        [LineNumberTable(64)]
        [Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual object put(object p0, object p1)
        {
            return this.put((string) p0, p1);
        }

        // Map equality is delegated to java.lang.Object's equals helper for this instance; the
        // stored entries are not compared here.
        [HideFromJava]
        bool java.util.Map.equals(object obj)
        {
            return java.lang.Object.instancehelper_equals(this, obj);
        }

        // Hash counterpart of the equals above; like it, it does not read the properties table.
        [HideFromJava]
        int java.util.Map.hashCode()
        {
            return java.lang.Object.instancehelper_hashCode(this);
        }

        // Explicit ISerializable entry point that forwards to the virtual GetObjectData, so a
        // subclass override of the .NET serialization step takes effect.
        void ISerializable.GetObjectData(SerializationInfo si, StreamingContext sc)
        {
            this.GetObjectData(si, sc);
        }

        // Writes this object's state with ikvm.internal.Serialization.writeObject; the
        // serialization constructor below reads it back with readObject.
        [SecurityCritical]
        [HideFromJava]
        protected virtual void GetObjectData(SerializationInfo si, StreamingContext sc)
        {
            ikvm.@internal.Serialization.writeObject(this, si);
        }

        // Deserialization constructor. It does not run the table creation of the parameterless
        // constructor, so properties is left to Serialization.readObject.
        [HideFromJava]
        protected TransientMessageProps(SerializationInfo si, StreamingContext sc)
        {
            ikvm.@internal.Serialization.readObject(this, si);
        }
    }
}
