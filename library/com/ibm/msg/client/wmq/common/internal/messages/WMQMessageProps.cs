/*
 * Stores a message's properties in one hash table keyed by property name and exposes that table in
 * two ways: as typed setters and getters and as a java.util Map whose methods pass straight
 * through to the same table. Setters box each primitive into its java.lang wrapper and put it
 * under the name. Getters fetch the raw object through getObjectProperty and hand it to a static
 * parse helper for the requested type. Each helper accepts the exact wrapper, a String to parse,
 * null, and for some types a narrower wrapper; any other type goes to throwBadConvertException,
 * which builds and throws a localized JMSException. The typed byte-array and char accessors refuse
 * in both directions.
 */
using com.ibm.msg.client.commonservices.collections;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal.messages
{
    /**
     *  Base class holding the properties of a message.
     *  There are getter/setter methods for typed properties, backed by a property table
     *  keyed by property name.
     **/
    public abstract class WMQMessageProps : java.lang.Object, JmsPropertyContext, Map, java.io.Serializable.__Interface
    {
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        /*
         * Id string used by static code analysis tools.
         */
        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQMessageProps.java";

        /// <summary>
        /// Passed as the class name to every static and instance trace call in this class, so trace
        /// output names the class the same way everywhere.
        /// </summary>
        private const string CLASS_NAME = "com.ibm.msg.client.wmq.common.internal.messages.WMQMessageProps";

        /**
         * Property table for messages & with it being in a HashTable, properties map by name
         */
        protected internal CSHashtable properties;

        /// <summary>
        /// Runs once when the type is first used; it traces the sccsid only when tracing is on at
        /// that moment.
        /// </summary>
        static WMQMessageProps()
        {
            if (Trace.isOn)
               Trace.data( CLASS_NAME,
                           "static",
                           "SCCS id",
                           sccsid );
        }

        internal WMQMessageProps()
        {
            // Every instance starts with an empty table sized at 15, so the constructor leaves no
            // properties set.
            properties = new CSHashtable(15);
        }

        /**
         * Set a Java object property value with the given name into the Message
         **/
        public virtual void setObjectProperty(string name, object value)
        {
            // Only the name is traced, not the value, and the check on Trace.isOn keeps the trace
            // call and its arguments off the normal path.
            if (Trace.isOn)
               Trace.data( this,
                           CLASS_NAME,
                           "setObjectProperty(String,Object)", "setter",
                           name );
            // Stores the object as given, with no type check. A value of any type can therefore
            // enter the table, and the typed getters decide later whether it converts.
            properties.put(name, value);
        }

        /**
         * Return the Java object property value with the given name
         **/
        public virtual object getObjectProperty(string name)
        {
           // An absent name gives null here; the typed getters then send that null down the null
           // branch of their parse helper.
           object result = properties.get(name);

           if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getObjectProperty(String)",
                         "getter", result);

           return result;
        }

        /**
         * Checks it's parameter against a list of possible object types
         * then converts it and returns it as a boolean
         **/
        protected internal static bool parseBoolean(object obj, string name, java.lang.Class excType)
        {
            bool rc = false;
            // Only a Boolean or a String converts; any numeric wrapper falls through to the error.
            // The String goes through Boolean.valueOf, which yields true only for "true" in any
            // letter case, so "yes" or "1" gives false rather than an error.
            if (obj is java.lang.Boolean)
            {
                rc = ((java.lang.Boolean)obj).booleanValue();
            }
            else if (obj is string)
            {
                rc = (java.lang.Boolean.valueOf((string)obj)).booleanValue();
            }
            else if(obj == null)
            {
                // An absent property yields false, because Boolean.valueOf on a null String
                // returns false.
                rc = (java.lang.Boolean.valueOf(null)).booleanValue();
            }
            else
            {
                throwBadConvertException(obj, name, "Boolean", excType);
            }
            return rc;
        }

        /**
         * Checks it's parameter against a list of possible object types
         * then converts it and returns it as a byte
         **/
       protected internal static byte parseByte(object obj, string name, java.lang.Class excType)
       {
           byte rc = 0;
           // A Byte converts directly, and a String is parsed in base 10, so "127" gives 127 while
           // "128" or "abc" throws the parser's NumberFormatException rather than the conversion
           // JMSException.
           if (obj is java.lang.Byte)
           {
               rc = ((java.lang.Byte)obj).byteValue();
           }
           else  if (obj is string)
           {
               rc = (java.lang.Byte.parseByte((string)obj));
           }
           else if(obj == null)
           {
               // A missing property is handed to Byte.valueOf as a null String, so this call
               // throws the parser's exception instead of returning 0.
               rc = (java.lang.Byte.valueOf(null)).byteValue();
           }
           else
           {
               throwBadConvertException(obj, name, "Byte", excType);
           }
           return rc;
       }

       /**
        * Checks it's parameter against a list of possible object types
        * then converts it and returns it as a double
        **/
       protected internal static double parseDouble(object obj, string name, java.lang.Class excType)
       {
          double rc = 0;
          // Besides its own wrapper and String, the double converter also takes a Float, which
          // widens without loss: a stored Float 1.5f comes back as 1.5. An Integer or Long is not
          // accepted and goes to the error branch.
          if (obj is java.lang.Double)
          {
              rc = ((java.lang.Double)obj).doubleValue();
          }
          else if (obj is string)
          {
              rc = java.lang.Double.parseDouble((string)obj);
          }
          else if (obj is java.lang.Float)
          {
              rc = ((java.lang.Float)obj).doubleValue();
          }
          else if(obj == null)
          {
              // A null String passed to Double.valueOf throws, so an absent double property
              // surfaces as an exception, not as 0.
              rc = (java.lang.Double.valueOf(null)).doubleValue();
          }
          else
          {
              throwBadConvertException(obj, name, "Double", excType);
          }
          return rc;
       }

       /**
        * Checks it's parameter against a list of possible object types
        * then converts it and returns it as a float
        **/
       protected internal static float parseFloat(object obj, string name, java.lang.Class excType)
       {
          float rc = 0;
          // Unlike parseDouble, this accepts no other wrapper: a stored Double is not narrowed to
          // float and raises the conversion error instead.
          if (obj is java.lang.Float)
          {
              rc = ((java.lang.Float)obj).floatValue();
          }
          else if (obj is string)
          {
              rc = (java.lang.Float.parseFloat((string)obj));
          }
          else if(obj == null)
          {
              // As with the other numeric helpers, null reaches Float.valueOf as a String and
              // throws rather than producing 0.
              rc = (java.lang.Float.valueOf(null)).floatValue();
          }
          else
          {
              throwBadConvertException(obj, name, "Float", excType);
          }
          return rc;
       }

       /**
        * Checks it's parameter against a list of possible object types
        * then converts it and returns it as an integer
        **/
       protected internal static int parseInt(object obj, string name, java.lang.Class excType)
       {
           int rc = 0;
           // Accepts Integer and String plus the narrower Byte and Short, so only widening
           // conversions happen. Example: a Short 300 gives 300, the String "12" gives 12, but a
           // Long 5 goes to the error with the type Long and the requested type Integer.
           if (obj is java.lang.Integer)
           {
               rc = ((java.lang.Integer)obj).intValue();
           }
           else if (obj is string)
           {
               rc = (java.lang.Integer.parseInt((string)obj));
           }
           else if (obj is java.lang.Byte)
           {
               rc = ((java.lang.Byte)obj).intValue();
           }
           else if (obj is java.lang.Short)
           {
               rc = ((java.lang.Short)obj).intValue();
           }
           else if(obj == null)
           {
               // An absent int property throws from Integer.valueOf with a null String; callers do
               // not get 0 back.
               rc = (java.lang.Integer.valueOf(null)).intValue();
           }
           else
           {
               throwBadConvertException(obj, name, "Integer", excType);
           }
           return rc;
       }

       /**
        * Checks it's parameter against a list of possible object types
        * then converts it and returns it as an long
        **/
       protected internal static long parseLong(object obj, string name, java.lang.Class excType)
       {
           long rc = 0;
           // The long converter widens every smaller integer wrapper, Byte, Short and Integer, so
           // an int stored with setIntProperty can be read with getLongProperty. Float and Double
           // are not accepted.
           if (obj is java.lang.Long)
           {
               rc = ((java.lang.Long)obj).longValue();
           }
           else  if (obj is string)
           {
               rc = (java.lang.Long.parseLong((string)obj));
           }
           else if (obj is java.lang.Byte)
           {
               rc = ((java.lang.Byte)obj).longValue();
           }
           else if (obj is java.lang.Short)
           {
               rc = ((java.lang.Short)obj).longValue();
           }
           else if (obj is java.lang.Integer)
           {
               rc = ((java.lang.Integer)obj).longValue();
           }
           else if(obj == null)
           {
               // A null value is parsed as a String by Long.valueOf and throws, so a missing
               // property does not read as 0L.
               rc = (java.lang.Long.valueOf(null)).longValue();
           }
           else
           {
               throwBadConvertException(obj, name, "Long", excType);
           }
           return rc;
       }

       /**
        * Checks it's parameter against a list of possible object types
        * then converts it and returns it as a short
        **/
       protected internal static short parseShort(object obj, string name, java.lang.Class excType)
       {
           short rc = 0;
           // Only Short, String and Byte convert; an Integer, even one small enough to fit, is
           // refused so that no narrowing happens.
           if (obj is java.lang.Short)
           {
               rc = ((java.lang.Short)obj).shortValue();
           }
           else if (obj is string)
           {
               rc = (java.lang.Short.parseShort((string)obj));
           }
           else if (obj is java.lang.Byte)
           {
               rc = ((java.lang.Byte)obj).shortValue();
           }
           else if(obj == null)
           {
               // Absent short properties throw from Short.valueOf with a null String instead of
               // yielding 0.
               rc = (java.lang.Short.valueOf(null)).shortValue();
           }
           else
           {
               throwBadConvertException(obj, name, "Short", excType);
           }
           return rc;
       }

       /**
        * Exception throwing method centralised here for all conversion routines
        **/
       internal static void throwBadConvertException(object obj, string name, string otherTypeName, java.lang.Class excType)
       {
          if (Trace.isOn) Trace.entry( CLASS_NAME,
                                       "throwBadConvertException(Object,String,String,Class)",
                                       new object[] { obj,name,otherTypeName,excType } );

          string typeName;
          // A byte array gets the fixed name "Byte[]" because a Java array class name has no
          // dotted simple name to cut out.
          if (!(obj is byte[]))
          {
             // Reduces the full class name to the part after the last dot. Example:
             // "java.lang.Integer" has its last dot at index 9, so Substring(10) gives "Integer".
             // A name with no dot gives -1, and Substring(0) keeps the whole name.
             typeName = java.lang.Object.instancehelper_getClass(obj).getName();
             int lastDot = typeName.LastIndexOf('.');
             if (lastDot != 0)
             {
                typeName = typeName.Substring(lastDot+1);
             }
          }
          else
          {
             typeName = "Byte[]";
          }

          string msgKey;
          // The key depends on the exception class the caller passed. Every getter in this class
          // passes JMSException and so gets JMSCMQ1055; MessageFormatException selects JMSCMQ0008.
          if ( ikvm.@internal.ClassLiteral<JMSException>.Value == excType)
          {
             msgKey = "JMSCMQ1055";
          }
          else  if (ikvm.@internal.ClassLiteral<MessageFormatException>.Value == excType)
          {
             msgKey = "JMSCMQ0008";
          }
          else
          {
             // Any other class is unexpected here: an ffst record with probe XN00J001 and that
             // class is written, and the code then continues with the JMSException key so the
             // caller still gets a conversion error.
             HashMap ffstInserts = new HashMap();
             ffstInserts.put("class",excType);
             Trace.ffst("WMQMessageProps", "throwBadConvertException", "XN00J001", ffstInserts, ikvm.@internal.ClassLiteral<JMSException>.Value);
             msgKey = "JMSCMQ1055";
          }

          HashMap inserts = new HashMap();
          inserts.put("XMSC_INSERT_PROPERTY",name);
          inserts.put("XMSC_INSERT_TYPE",typeName);
          inserts.put("XMSC_INSERT_OTHER_TYPE",otherTypeName);

          // NLSServices builds the exception that matches the key, and the cast to JMSException
          // holds for both keys because MessageFormatException extends JMSException.
          JMSException e = (JMSException)NLSServices.createException(msgKey, inserts);
          if (Trace.isOn) Trace.throwing(CLASS_NAME,
                                         "throwBadConvertException(Object,String,String,Class)",
                                         e );
          throw e;
       }

        /**
         * Sets a property value using it's name & java Object value and returns
         * the value previously held under that name.
         **/
        public virtual object put(string name, object value)
        {
           if (Trace.isOn) Trace.entry( this,
                                        CLASS_NAME,
                                        "put(String,Object)",
                                        new object[] { name, value } );

           object rc = properties.put(name, value);

           if (Trace.isOn) Trace.exit( this,
                                       CLASS_NAME,
                                       "put(String,Object)",
                                       rc);

           return rc;
        }

        public virtual object put(object name, object value)
        {
            // Adapts the java.util.Map signature to the string overload. A key that is not a
            // string fails the cast with an InvalidCastException before anything is stored.
            return put((string)name, value);
        }

        /**
         * Sets each name/value pair of the given Map as a Message Property
         **/
        public virtual void setBatchProperties(Map props)
        {
            if (Trace.isOn) Trace.entry( this,
                                         CLASS_NAME,
                                         "setBatchProperties(Map)",
                                         new object[] { props } );

            Iterator iterator = props.entrySet().iterator();
            while (iterator.hasNext()) {
                Map.Entry entry = (Map.Entry) iterator.next();
                // Goes through the virtual setter rather than writing to properties directly,
                // which is the difference from putAll further down.
                setObjectProperty((string) entry.getKey(), entry.getValue());
            }

            if (Trace.isOn)
              Trace.exit( this,
                          CLASS_NAME,
                          "setBatchProperties(Map)" );
        }

        /**
         * Set a boolean property value with the given name into the Message
         **/
       public virtual void setBooleanProperty(string name, bool value)
       {
           // The round trip through an int leaves the value unchanged: true becomes 1, and 1 != 0
           // gives true back when the Boolean is boxed.
           int value1 = value ? 1 : 0;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setBooleanProperty(String,boolean)",
                         "setter",
                         name );
           properties.put(name, java.lang.Boolean.valueOf(value1 != 0));
       }

        /**
         * Set a byte property value with the given name into the Message
         **/
       public virtual void setByteProperty(string name, byte value)
       {
           // Widening to int and casting back to byte restores the same value, so what is stored
           // is exactly the byte passed in.
           int value1 = value;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setByteProperty(String,byte)",
                         "setter",
                         name );
           properties.put(name, java.lang.Byte.valueOf((byte)value1));
       }

       /**
        * Byte array properties are not supported, so this always throws an exception.
        **/
       public virtual void setBytesProperty(string name, byte[] value)
       {
            if (Trace.isOn) Trace.entry( this,
                                         CLASS_NAME,
                                         "setBytesProperty(String,byte [ ])",
                                         new object[] { name, value } );

            HashMap inserts = new HashMap();
            inserts.put("XMSC_INSERT_PROPERTY",name);
            inserts.put("XMSC_INSERT_VALUE",value);
            // The class object of an empty byte array is used only to supply the byte-array type
            // to the message; the array itself is never stored.
            inserts.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(new byte[0]));
            JMSException e = (JMSException)NLSServices.createException("JMSCMQ0008", inserts);
            if (Trace.isOn) Trace.throwing( this,
                                            CLASS_NAME,
                                            "setBytesProperty(String,byte [ ])",
                                            e );
            throw e;
       }

       /**
        * Char properties are not supported, so this always throws an exception.
        **/
       public virtual void setCharProperty(string name, char value)
       {
           // The int copy is cast back to char before boxing, so the traced and inserted value
           // equals the char passed in.
           int value1 = value;
           if (Trace.isOn) Trace.entry( this,
                                        CLASS_NAME,
                                        "setCharProperty(String,char)",
                                        new object[] { name, java.lang.Character.valueOf((char)value1) } );

           HashMap inserts = new HashMap();
           inserts.put("XMSC_INSERT_PROPERTY",name);
           inserts.put("XMSC_INSERT_VALUE",java.lang.Character.valueOf((char)value1));
           inserts.put("XMSC_INSERT_TYPE",ikvm.@internal.ClassLiteral<java.lang.Character>.Value);
           JMSException e = (JMSException)NLSServices.createException("JMSCMQ0008", inserts);
           if (Trace.isOn) Trace.throwing( this,
                                           CLASS_NAME,
                                           "setCharProperty(String,char)",
                                           e );
           throw e;
       }

       /**
        * Set a double property value with the given name into the Message
        **/
       public virtual void setDoubleProperty(string name, double value)
       {
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setDoubleProperty(String,double)",
                         "setter",
                         name );
           // Stored as a Double wrapper, which parseDouble accepts directly. parseFloat does not,
           // so a value set here cannot be read back with getFloatProperty.
           properties.put(name, java.lang.Double.valueOf(value));
       }

       /**
        * Set a float property value with the given name into the Message
        **/
       public virtual void setFloatProperty(string name, float value)
       {
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setFloatProperty(String,float)",
                         "setter",
                         name );
           // Stored as a Float, which both getFloatProperty and, by widening, getDoubleProperty
           // accept.
           properties.put(name, java.lang.Float.valueOf(value));
       }

       /**
        * Set a integer property value with the given name into the Message
        **/
       public virtual void setIntProperty(string name, int value)
       {
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setIntProperty(String,int)",
                         "setter",
                         name );

           // Stored as an Integer, which getIntProperty and getLongProperty accept, while
           // getShortProperty and getByteProperty reject it.
           properties.put(name, java.lang.Integer.valueOf(value));
       }

       /**
        * Set a long property value with the given name into the Message
        **/
       public virtual void setLongProperty(string name, long value)
       {
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setLongProperty(String,long)",
                         "setter",
                         name );

           // A Long can be read back only with getLongProperty or getStringProperty; the narrower
           // getters refuse it.
           properties.put(name, java.lang.Long.valueOf(value));
       }

       /**
        * Set a short property value with the given name into the Message
        **/
       public virtual void setShortProperty(string name, short value)
       {
           // As with bytes, the int round trip returns the original short unchanged before boxing.
           int value1 = value;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setShortProperty(String,short)",
                         "setter",
                         name );
           properties.put(name, java.lang.Short.valueOf((short)value1));
       }

       /**
        * Set a string property value with the given name into the Message
        **/
       public virtual void setStringProperty(string name, string value)
       {
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "setStringProperty(String,String)",
                         "setter",
                         name );

           // Stored as the String itself; a null value is put under the name just as given.
           properties.put(name, value);
       }

       /**
        * Return the boolean property value with the given name
        **/
       public virtual bool getBooleanProperty(string name)
       {
           object temp = getObjectProperty(name);
           bool value = parseBoolean(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

           int value1 = value ? 1 : 0;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getBooleanProperty(String)",
                         "getter", java.lang.Boolean.valueOf(value1 != 0));

          return value1 != 0;
       }

       /**
        * Return the byte property value with the given name
        **/
       public virtual byte getByteProperty(string name)
        {
            object temp = getObjectProperty(name);
            byte value = parseByte(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

            int value1 = value;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getByteProperty(String)",
                         "getter", java.lang.Byte.valueOf((byte)value1));

           return (byte)value1;
       }

       /**
        * Byte array properties are not supported, so this always throws an exception.
        **/
       public virtual byte[] getBytesProperty(string name)
       {
          if (Trace.isOn)
             Trace.entry( this,
                          CLASS_NAME,
                          "getBytesProperty(String)",
                          new object[] { name } );

            HashMap inserts = new HashMap();
            inserts.put("XMSC_INSERT_PROPERTY",name);
            inserts.put("XMSC_INSERT_TYPE", java.lang.Object.instancehelper_getClass(new byte[0]));

            JMSException e = (JMSException)NLSServices.createException("JMSCMQ0008", inserts);
          if (Trace.isOn)
             Trace.throwing( this,
                             CLASS_NAME,
                             "getBytesProperty(String)",
                             e );
            throw e;
       }

       /**
        * Char properties are not supported, so this always throws an exception.
        **/
       public virtual char getCharProperty(string name)
       {
          if (Trace.isOn)
             Trace.entry( this,
                          CLASS_NAME,
                          "getCharProperty(String)",
                          new object[] { name } );

          HashMap inserts = new HashMap();
          inserts.put("XMSC_INSERT_PROPERTY",name);
          inserts.put("XMSC_INSERT_TYPE", ikvm.@internal.ClassLiteral<java.lang.Character>.Value);

           JMSException e = (JMSException)NLSServices.createException("JMSCMQ0008", inserts);
          if (Trace.isOn)
             Trace.throwing( this,
                             CLASS_NAME,
                             "getCharProperty(String)",
                             e );
            throw e;
       }

       /**
        * Return the double property value with the given name
        **/
       public virtual double getDoubleProperty(string name)
       {
           object temp = getObjectProperty(name);
           double value = parseDouble(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getDoubleProperty(String)",
                         "getter", java.lang.Double.valueOf(value));
          return value;
       }

        /**
         * Return the float property value with the given name
         **/
       public virtual float getFloatProperty(string name)
       {
           object temp = getObjectProperty(name);
           float value = parseFloat(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getFloatProperty(String)",
                         "getter", java.lang.Float.valueOf(value));
          return value;
       }

       /**
        * Return the integer property value with the given name
        **/
       public virtual int getIntProperty(string name)
       {
           object temp = getObjectProperty(name);
           int value = parseInt(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getIntProperty(String)",
                         "getter", java.lang.Integer.valueOf(value));

           return value;
       }

       /**
        * Return the long property value with the given name
        **/
       public virtual long getLongProperty(string name)
       {
           object temp = getObjectProperty(name);
           long value = parseLong(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getLongProperty(String)",
                         "getter", java.lang.Long.valueOf(value));
          return value;
       }

       /**
        * Return an Enumeration of all the property names
        **/
       public virtual Enumeration getPropertyNames()
       {
           // Returns the table's own key enumeration, so it lists every name currently set,
           // including any set through the Map methods.
           Enumeration result = properties.keys();

          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getPropertyNames()",
                         "getter", result);
          return result;
       }

       /**
        * Return the short property value with the given name
        **/
       public virtual short getShortProperty(string name)
       {
           object temp = getObjectProperty(name);
           short value = parseShort(temp,name,ikvm.@internal.ClassLiteral<JMSException>.Value);

           int value1 = value;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getShortProperty(String)",
                         "getter", java.lang.Short.valueOf((short)value1));
           return (short)value1;
       }

       /**
        * Return the String property value with the given name
        **/
       public virtual string getStringProperty(string name)
       {
           object o = getObjectProperty(name);
           string result;
           if (o is string || o == null)
           {
               result = (string)o;
           }
           else
           {
               result = java.lang.Object.instancehelper_toString(o);
           }
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "getStringProperty(String)",
                         "getter", result);

           return result;
       }

       /**
        * Return true if a value has been set for the specified name
        **/
       public virtual bool propertyExists(string name)
       {
          // Tests only whether the name is a key in the table and does not look at the stored
          // value.
          int result = (properties.containsKey(name)) ? 1 : 0;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "propertyExists(String)",
                         "getter", java.lang.Boolean.valueOf(result != 0));
          return result != 0;
       }

       /**
        * Clear all the properties off the Message
        **/
       public virtual void clearProperties()
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "clearProperties()");

            // Empties the shared table in one step, removing names set by subclasses as well.
            properties.clear();
          if (Trace.isOn) Trace.exit( this,
                                       CLASS_NAME,
                                       "clearProperties()");
       }

       /**
        * Remove an individual property from the properties hash
        **/
       public virtual void removeProperty(string name)
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "removeProperty(String)",
                                       new object[] { name } );

            // Removing a name that is not present changes nothing, and the old value is not
            // returned, unlike the Map remove below.
            properties.remove(name);
          if (Trace.isOn) Trace.exit( this,
                                       CLASS_NAME,
                                       "removeProperty(String)");
       }

       /********************  java.util methods start here ************************/

       /**
        * Clear all the properties off the Message
        **/

       public virtual void clear()
       {
          // Same effect as clearProperties: the Map contract and the message API both end in one
          // clear of the same table.
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "clear()");

            properties.clear();
          if (Trace.isOn) Trace.exit( this,
                                       CLASS_NAME,
                                       "clear()");
       }

       /**
        * Invokes HashTable.containsKey - refer to Java docs
        **/

       public virtual bool containsKey(object key)
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "containsKey(Object)",
                                       new object[] { key } );

          // Unlike propertyExists, this takes any object as key, so a non-string key simply finds
          // nothing rather than failing.
          int result = properties.containsKey(key) ? 1 : 0;
          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "containsKey(Object)", java.lang.Boolean.valueOf(result != 0));
          return result != 0;
       }

       /**
        * Invokes HashTable.containsValue - refer to Java docs
        **/

       public virtual bool containsValue(object val)
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "containsValue(Object)",
                                       new object[] { val } );

          // Compares against the stored wrapper objects, so the argument has to be the boxed form
          // that was stored, such as an Integer for a value set with setIntProperty.
          int result = properties.containsValue(val) ? 1 : 0;
          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "containsValue(Object)", java.lang.Boolean.valueOf(result != 0));
          return result != 0;
       }

       /**
        * Invokes HashTable.entrySet - refer to Java docs
        **/

       public virtual Set entrySet()
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "entrySet()");

          // Returns the table's own entry set; the trace records the set object that was handed
          // out.
          Set result = properties.entrySet();

          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "entrySet()", result);
          return result;
       }

       /**
        * Invokes HashTable.get - refer to Java docs
        **/

       public virtual object get(object key)
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "get(Object)",
                                       new object[] { key } );
          // A plain table lookup that skips every typed conversion and returns the stored wrapper,
          // or null for an absent key.
          object result = properties.get(key);

          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "get(Object)", result);
          return result;
       }

       /**
        * Invokes HashTable.isEmpty - refer to Java docs
        **/

       public virtual bool isEmpty()
       {
          // True only when no property of any kind is set.
          int result = properties.isEmpty() ? 1 : 0;
          if (Trace.isOn)
             Trace.data( this,
                         CLASS_NAME,
                         "isEmpty()",
                         "getter", java.lang.Boolean.valueOf(result != 0));
          return result != 0;
       }

       /**
        * Invokes HashTable.keySet - refer to Java docs
        **/


       public virtual Set keySet()
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "keySet()");

          // Hands out the table's key set, which holds the same names that getPropertyNames
          // enumerates.
          Set result = properties.keySet();

          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "keySet()", result);
          return result;
       }

       /**
        * Invokes HashTable.putAll - refer to Java docs
        **/


       public virtual void putAll(Map values)
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "putAll(Map)",
                                       new object[] { values } );

            // Copies the map straight into the table without going through setObjectProperty, so
            // subclass overrides of that setter are bypassed and keys are not cast to string.
            properties.putAll(values);

          if (Trace.isOn) Trace.exit( this,
                                       CLASS_NAME,
                                       "putAll(Map)");
       }

       /**
        * Invokes HashTable.remove - refer to Java docs
        **/


       public virtual object remove(object o)
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "remove(Object)",
                                       new object[] { o } );

            // Returns the value that was removed, or null if the key was absent, which
            // distinguishes it from removeProperty.
            object result = properties.remove(o);

          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "remove(Object)", result);
          return result;
       }

       /**
        * Invokes HashTable.size - refer to Java docs
        **/

       public virtual int size()
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "size()");

          // Counts every entry in the shared table, whatever its value type.
          int result = properties.size();

          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "size()", java.lang.Integer.valueOf(result));
          return result;
       }

       /**
        * Invokes HashTable.values - refer to Java docs
        **/

       public virtual Collection values()
       {
          if (Trace.isOn) Trace.entry( this,
                                       CLASS_NAME,
                                       "values()");

          // Returns the table's collection of values, that is, the stored wrapper objects rather
          // than converted primitives.
          Collection result = properties.values();

          if (Trace.isOn)
             Trace.exit( this,
                         CLASS_NAME,
                         "values()", result);
          return result;
       }
    }
}
