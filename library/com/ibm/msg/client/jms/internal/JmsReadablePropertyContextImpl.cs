using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.jms.@internal
{
  [System.Serializable]
  public abstract class JmsReadablePropertyContextImpl : java.lang.Object, JmsReadablePropertyContext, java.io.Serializable.__Interface
  {
    // ------------ Trace Stuff ------------
    // SCCS info
    static JmsReadablePropertyContextImpl()
    {
      if (Trace.isOn)
        Trace.data("com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "static", "SCCS id", JmsReadablePropertyContextImpl.sccsid);
    }
    internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsReadablePropertyContextImpl.java";
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    // End of trace stuff


    private const long serialVersionUID = 1485713687468941354L;
    // The actual properties.
    // Implementation detail - we use a synchronized wrapper around a hashmap.
    // This isn't perhaps the fastest structure, but it does satisfy the JMS requirement that this
    // object doesn't harm the responsiveness of the commstask thread, when for example,
    // the application is enumerating the properties
    private Map properties;

    /*
     * 3.11.1 Message getting methods
     *
     * ... objects in the returned Enumeration are Strings.
     */
    public virtual Enumeration getPropertyNames()
    {
      // The enumeration wraps a live iterator over the map's keys, not a snapshot, so adding or
      // removing properties while enumerating can make it fail.
      Iterator internalProps = properties.keySet().iterator();
      return new PropertyNameEnumeration(internalProps);
    } // end getPropertyNames()

    private sealed class PropertyNameEnumeration : java.lang.Object, Enumeration
    {
      // the iterator we're going to wrap
      private readonly Iterator iter;

      internal PropertyNameEnumeration(Iterator iter)
      {
        this.iter = iter;
      }

      public bool hasMoreElements()
      {
        return iter.hasNext();
      }

      public object nextElement()
      {
        object next = iter.next();
        // Keys are expected to be strings; any other key type is reported as a ClassCastException
        // naming its actual class.
        if (next is string)
          return next;
        throw new java.lang.ClassCastException("iter.next() is " + ikvm.runtime.Util.getClassFromObject(next).getName() + ", not a String");
      }

    } // end of enumeration class

    /**
     * Method for converting a property Object into a character.
     *
     * @return the converted character after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    // 3.11.1.1
    public virtual char getCharProperty(string name)
    {
        // Only a stored Character converts to char; a one-character string is refused, so char
        // values must be set as Character.
        object obj = getObjectProperty(name);
        int retvalue = 0;
        if (obj is java.lang.Character)
        {
      	  java.lang.Character _character = (java.lang.Character) obj;
      	  retvalue = _character.charValue();
        }
        else if (obj == null)
        {
           HashMap map = new HashMap();
           map.put("XMSC_INSERT_FIELD", name);
           JMSException jmse = (JMSException)JmsErrorUtils.createException("JMSCC0042",
                                                                           map);
           if (Trace.isOn)
             Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl",
                            "getCharProperty(String)", jmse);
           throw jmse;

        }
        else
        {
       	  throwBadConvertException(obj, name, "Character", ikvm.@internal.ClassLiteral<JMSException>.Value);
        }
        // This line is reached only after a Character was read, because every other branch throws.
        return (char)retvalue;
     }

    /**
     * Returns the object property value with the given name.
     *
     * @return the converted object after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    // 3.11.1.1
    public virtual object getObjectProperty(string name)
    {
      return properties.get(name);
    }


    /*
     * Return a reference to the user properties which have
     * set on this context.  This access should be nond-estructive, ie
     * they should be left in place.
     *
     * Does not return a copy of the oprerties - any changed made to
     * the returned map will be reflected in the message context.
     */
    protected internal virtual Map getProperties()
    {
      return properties;
    }

    public JmsReadablePropertyContextImpl()
    {
      // Note use of the Collections.synchronizedMap() wrapper to make any reads/writes thread safe
      this.properties = Collections.synchronizedMap(new HashMap());
    }

    // Class set-up hooks that subclasses call first; the static constructor does the work.
    public static void ClassInit() { }
    public static void ud() { }

    [global::IKVM.Attributes.HideFromJava]
    protected JmsReadablePropertyContextImpl(global::System.Runtime.Serialization.SerializationInfo info, global::System.Runtime.Serialization.StreamingContext context)
    {
      global::ikvm.@internal.Serialization.readObject(this, info);
    }

    /**
     * Create a new JmsReadablePropertyContextImpl.
     *
     * @param propsTable   The Hashtable to use
     * @param doCopy       true to make a copy of the propsTable and use that copy.
     * <p>
     * If the propsTable Hashtable contains a password, we need to create a copy so we can prevent it being traced.
     */
    public JmsReadablePropertyContextImpl(Map propsTable, bool doCopy)
    {
      if (Trace.isOn)
      {
        // The masked copy is made only for tracing, and only when tracing is on, so the stored
        // properties keep the real password.
        if (propsTable.containsKey("XMSC_PASSWORD"))
        {
          // Need to make a copy so we can remove the password
          HashMap propsTableCopy = new HashMap(propsTable);
          propsTableCopy.put("XMSC_PASSWORD", "********");    // hide the password
          Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "<init>(Map,boolean)",
                      new object[]{propsTableCopy, java.lang.Boolean.valueOf(doCopy)});
        }
        else
        {
          Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "<init>(Map,boolean)",
                      new object[]{propsTable, java.lang.Boolean.valueOf(doCopy)});
        }
      }

      if (doCopy)
      {
      	Map originalMap = propsTable;

        // The copy is wrapped in a synchronized map so that enumeration and reads from other
        // threads go through one lock.
        HashMap tmpMap = new HashMap(originalMap);
        this.properties = Collections.synchronizedMap(tmpMap);
      }
      else
        this.properties = propsTable;

      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "<init>(Map,boolean)");
    }


    /*
     * Return true iff the given propertyName exists in the property table.
     */
    public virtual bool propertyExists(string name)
    {
      bool retval = properties.containsKey(name);
      if (Trace.isOn)
        Trace.data(this, "propertyExists(String)", "via JmsReadablePropertyContextImpl", java.lang.Boolean.valueOf(retval));
      return retval;
    }

    /**
     * Method for converting a property Object into boolean.
     *
     * @return the converted boolean after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    public virtual bool getBooleanProperty(string name)
    {
      object obj = getObjectProperty(name);
      return parseBoolean(obj, name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }

    /**
     * Method for converting a property Object into byte.
     *
     * @return the converted byte after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    public virtual byte getByteProperty(string name)
    {
        object obj = getObjectProperty(name);
        return parseByte(obj, name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }

    /**
     * Method for converting a property Object into a short.
     *
     * @return the converted short after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    public virtual short getShortProperty(string name)
    {
      object obj = getObjectProperty(name);
      return parseShort(obj,name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }
    /**
     * Method for converting a property Object into an integer.
     *
     * @return the converted integer after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    // 3.11.1.1
    public virtual int getIntProperty(string name)
    {
      object obj = getObjectProperty(name);
      return parseInt(obj,name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }

    /**
     * Method for converting a property Object into a long.
     *
     * @return the converted long after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    // 3.11.1.1
    public virtual long getLongProperty(string name)
    {
      object obj = getObjectProperty(name);
      return parseLong(obj,name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }

    public virtual float getFloatProperty(string name)
    {
      object obj = getObjectProperty(name);
      return parseFloat(obj,name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }

    /**
     * Method for converting a property Object into a double.
     *
     * @return the converted double after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    // 3.11.1.1
    public virtual double getDoubleProperty(string name)
    {
      object obj = getObjectProperty(name);
      return parseDouble(obj,name, ikvm.@internal.ClassLiteral<JMSException>.Value);
    }

    /**
     * Method for converting a property Object into a Byte array.
     *
     * @return the converted byte array after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    public virtual byte [] getBytesProperty(string name)
    {
      object obj = getObjectProperty(name);
      byte [] retval = null; // the bytes we'll put in retval
      if (obj is byte[])
      {
          byte [] internalBytes = (byte[])obj;
          retval = new byte[internalBytes.Length];
          java.lang.System.arraycopy(internalBytes, 0, retval, 0, internalBytes.Length);
      }
      else if (obj == null)
      {
          // A missing property returns null here instead of throwing.
          retval = null;
      }
      else
      {
        // bad
        throwBadConvertException(obj, name, "Byte[]", ikvm.@internal.ClassLiteral<JMSException>.Value);
      }


      return retval;
    }



    /**
     * Method for converting a property Object into a String.
     *
     * @return the converted String after the conversion is successful.
     *
     * @throws JMSException if conversion fails.
     */
    // 3.11.1.1
    public virtual string getStringProperty(string name)
    {
  		object obj = getObjectProperty(name);

  		string retval;
  		// A missing property returns null; any other non-byte-array value falls back to its
  		// ToString form.
  		if (obj is string || obj == null) {
  			retval = (string) obj; // we know it's a string or null
  		} else if (obj is byte[]) {
  			// Byte arrays are rendered as uppercase hex, two characters per byte, so { 0x0A, 0xFF
  			// } gives "0AFF".
  			retval = arrayToHexString((byte[]) obj);
  		} else {
  			retval = obj.ToString();
  		}

  		return retval;
    }

  	/**
  	 * converts a bytes array to hex String
  	 *
  	 * @param b
  	 * 			bytes array
  	 * @return
  	 * 			String corresponding to the bytes array.
  	 */
    private string arrayToHexString(byte[] b)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "arrayToHexString(byte [ ])",
                    new object[]{b});
      string result;
      if (b != null)
      {
        // The capacity is only a starting size; the output is twice the input length, and the
        // buffer grows as needed.
        java.lang.StringBuffer retBuffer = new java.lang.StringBuffer(b.Length);
        for (int i=0; i < b.Length; i++)
        {
          // First character
          int second = (b[i] & 240) >> 4;
          // Values 0..9 map to '0'..'9' and 10..15 map to 'A'..'F', so a nibble of 12 gives 'A'+2,
          // which is 'C'.
          char secondCh = (char) ((second <= 9) ? '0'+second : 'A'+(second-10));
          retBuffer.append(secondCh);

          // Second character
          int first = (b[i] & 15);
          char firstCh = (char) ((first <= 9) ? '0'+first : 'A'+(first-10));
          retBuffer.append(firstCh);
        }
        result = retBuffer.toString();
      }
      else
        result = "<null>";

      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "arrayToHexString(byte [ ])",
                   result);
      return result;
    }




    protected internal virtual void flushPendingPropertyUpdates()
    {
      // No-op on producer/consumer messages, and bare messages.
      // Overriden in BrowserMessages.
    }

    /**
     * Returns a string containing the the tracing attributes and the
     * internal property table as attributes.
     */
    public override string toString()
    {
      TableBuilder builder = new TableBuilder();
      // The password is masked in a copy so that the live map keeps its real value; changing the
      // map itself would alter the message.
      if (properties.containsKey("XMSC_PASSWORD"))
      {
        // Need to make a copy so we can remove the password
        HashMap propsCopy = new HashMap(properties);
        propsCopy.put("XMSC_PASSWORD", "********");    // hide the password
        builder.append(ikvm.runtime.Util.getClassFromObject(this).getName(), propsCopy);
      }
      else
      {
        builder.append(ikvm.runtime.Util.getClassFromObject(this).getName(), properties);
      }
      return builder.toString();
    }

    public override int hashCode()
    {
      return base.hashCode();
    }

    public override bool equals(object obj)
    {
      return base.equals(obj);
    }



    /*
     * Test for functional equivalence of two property contexts.
     *
     * We'll do this by
     *  1) Object identity
     *  2) identical size if the slot tables exist; otherwise assume that failure not identical
     *  3) Each the entries in each Message slot table is in the
     *     other Message context with the same toString()
     *     representation.
     */
    protected internal virtual bool compareContexts(JmsReadablePropertyContextImpl subject, JmsReadablePropertyContextImpl control)
      {
  	      if (Trace.isOn)
  	        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)",
  	                    new object[]{subject, control});
  	    try
  	    {
  	   // 1) Object identity
  	    if (control == subject)
  	    {
  	      if (Trace.isOn)
  	        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", java.lang.Boolean.valueOf(true), 1);
  	     	return true;
  	    }

  	    // 2) identical size
  	    // Get copies & hope for the best, given that the hashMaps are synchronized
  	    Map subjectProps = subject.getProperties();
  	    Map controlProps = control.getProperties();

  	    // Equal sizes together with every subject key matching in the control mean both maps hold
  	    // the same keys, so only one direction needs to be checked.
  	    if (subjectProps.size() != controlProps.size())
  	    {
  	        if (Trace.isOn)
  	            Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", java.lang.Boolean.valueOf(false), 2);
  	      	return false;
  	    }

  	    //  3) For each the entries in subject, the value->value mapping is contained in the controlProps table.
  	    try
  	    {
  		    // The maps are synchronized wrappers, but iterating one is not atomic, so a concurrent
  		    // change during this loop can throw ConcurrentModificationException, which the catch
  		    // below does not handle.
  		    Iterator i = subjectProps.entrySet().iterator();
  		    while (i.hasNext())
  		    {
  		    	Map.Entry entry =  (Map.Entry)i.next();

  		    	object k = entry.getKey();

  		    	// Values are compared through their string form, so Integer 5 and the string "5"
  		    	// count as equal, and byte arrays compare by their hex text.
  		    	string localValue = subject.getStringProperty((string) k);

  		    	if (localValue == null)
  		    	{
  		    		// A null value matches only if the control also holds the key with a null
  		    		// value; an absent key in the control also yields null, so containsKey tells
  		    		// the two apart.
  		    		if (control.getStringProperty((string) k) == null && controlProps.containsKey(k))
  		    			continue;

  		    		// else
  		    		if (Trace.isOn)
  		    		    Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", java.lang.Boolean.valueOf(false), 3);
  		    		return false;
  		    	}

  		    	// else
  		    	if (!localValue.Equals(control.getStringProperty((string) k)))
  		        {
  		    		    if (Trace.isOn)
  		    		        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", java.lang.Boolean.valueOf(false), 4);
  		    		    return false;
  		    		}

  		    } // while
  	    } // try
  	    catch (System.Exception e) when (e is java.lang.NullPointerException || e is System.NullReferenceException)
  	    {
  	        if (Trace.isOn)
  	        {
  	          Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", e);
  	          Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", java.lang.Boolean.valueOf(false), 5);
  	        }
  	    	return false;
  	    }

  	    if (Trace.isOn)
  	        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)", java.lang.Boolean.valueOf(true), 6);
  	    return true;
  	    }
  	    finally
  	    {
  	      if (Trace.isOn)
  	        Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "compareContexts(JmsReadablePropertyContextImpl,JmsReadablePropertyContextImpl)");
  	    }
      } // end compareProperties


    /**
     * Saving of message "body"
     * <p>
     * This method over rides the writeObject() in java.io.ObjectOutputStream and allows us to ensure all changes being
     * made to the message are pushed to the base level 'JMS:' MQMD folder
     *
     * @param stream   The output stream to write the message to.
     *
     * @throws IOException if one is thrown serialising the object.
     */
    private void writeObject(java.io.ObjectOutputStream stream)
    {
      if (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "writeObject(ObjectOutputStream)", new object[]{stream});

      // This ensures that the JMS:MQMD header is saved correctly before we serialise
      flushPendingPropertyUpdates();

      stream.defaultWriteObject();

      if (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "writeObject(ObjectOutputStream)");
    }


    /**
     * Reads an empty JmsMessage from the serialised data.
     * If the message has been serialised before applying fixpack 6
     * then we need to initialise the message properties to
     * an empty map here.
     *
     * @exception java.io.ObjectStreamException
     *  from ObjectInputStream.throwMissingFieldsException()
     */
    private void readObjectNoData()
    {
      if  (Trace.isOn)
        Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "readObjectNoData()");
      // Note use of the Collections.synchronizedMap() wrapper to make any reads/writes thread safe
      this.properties = Collections.synchronizedMap(new HashMap());

      if  (Trace.isOn)
        Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "readObjectNoData()");
    }

    /**
     * Throw a BadConvert exception
     */
    internal static void throwBadConvertException(object value, string fieldName, string otherType, java.lang.Class exceptionClass)
    {
  	  if (Trace.isOn)
  	    Trace.entry("com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "throwBadConvertException(Object,String,String,Class)",
  	                new object [] {value, fieldName, otherType, exceptionClass});
      string valueTypeStr;
  	if (!(value is byte[]))
  	{
   		valueTypeStr = ikvm.runtime.Util.getClassFromObject(value).getName();
   		int dot = valueTypeStr.LastIndexOf('.');
   		// LastIndexOf returns -1 when the name has no dot, which passes this test, and
   		// Substring(0) then keeps the whole name; only a leading dot at index 0 skips trimming.
   		if (dot != 0)
   		{
   			valueTypeStr = valueTypeStr.Substring(dot +1);
   		}
  	}
  	else
  	{
  		// java doesn't allow us to ask for the class name of 'byte [ ]'
  		valueTypeStr="Byte[]";
  	}

  	// Get the RESumE BNF code which maps to the requested output type
  	string REbnf = "JMSCC0041";
  	// Only JMSException and MessageFormatException have a message code; any other class is
  	// recorded as a failure report, while the exception thrown still uses the JMSException code.
  	if      (ikvm.@internal.ClassLiteral<JMSException>.Value == exceptionClass) REbnf="JMSCC0041";
  	else if (ikvm.@internal.ClassLiteral<MessageFormatException>.Value == exceptionClass) REbnf="JMSCC0105";
  	else
  	{
  	  HashMap ffstMap = new HashMap();
  	  ffstMap.put("class", exceptionClass);
  	  Trace.ffst("JmsReadablePropertyContextImpl", "throwBadConvertException", "XJ002001", ffstMap, ikvm.@internal.ClassLiteral<JMSException>.Value);
  	}

  	HashMap map = new HashMap();
  	map.put("XMSC_INSERT_PROPERTY", fieldName);
  	map.put("XMSC_INSERT_TYPE", valueTypeStr);
  	map.put("XMSC_INSERT_OTHER_TYPE", otherType);
  	// The exception is always created as a JMSException, whichever class was requested.
  	JMSException jmse = (JMSException)JmsErrorUtils.createException(REbnf,  map);
      if (Trace.isOn)
        Trace.throwing("com.ibm.msg.client.jms.internal.JmsReadablePropertyContextImpl", "throwBadConvertException(Object,String,String,Class)", jmse);
  	throw jmse;
    }

    // define a set of general functions to convert to and from property values.  This conversion logic
    // is common between the bodyless BytesMessages and the properties.
    protected internal static bool parseBoolean(object obj, string name, java.lang.Class exceptionClass)
  	{
  		bool retval = false;
  		if (obj is java.lang.Boolean)
              {
                  retval = ((java.lang.Boolean)obj).booleanValue();
              }
              else if (obj is string)
              {
                  retval = java.lang.Boolean.valueOf((string)obj).booleanValue();
              }
  	    else if (obj == null)
  	    {
  	    	// Boolean.valueOf of a null string is false, so a missing property reads as false
  	    	// rather than throwing, unlike the numeric getters.
  	    	retval = java.lang.Boolean.valueOf(null).booleanValue();
  	    }
              else
              {
  	        throwBadConvertException(obj, name, "Boolean", exceptionClass);
              }
          return retval;
    }

    protected internal static byte parseByte(object obj, string name, java.lang.Class exceptionClass)
    {
  		int retval = 0;
  		if (obj is java.lang.Byte)
  	    {
  	    	// byteValue yields an sbyte here, and the mask and sbyte cast keep it in -128..127;
  	    	// the final cast to byte then reinterprets it, so a stored -1 comes back as 255.
  	    	retval = (sbyte)((java.lang.Byte)obj).byteValue();
              retval = (sbyte)(0xFF&retval);
  	    }
  	    else if (obj is string)
  	    {
  	    	// Byte.parseByte accepts only -128..127, so text such as "200" throws
  	    	// NumberFormatException even though the returned byte could hold it.
  	    	retval = (sbyte)java.lang.Byte.parseByte((string) obj);
                  retval = (sbyte)retval;
  	    }
  	    else if (obj == null)
  	    {
  			string    text = "null value";

  			throw new java.lang.NumberFormatException (text);
  	    }
  	    else
  	    {
  	        throwBadConvertException(obj, name, "Byte", exceptionClass);
  	    }
  	    // The intermediate value is an int holding -128..127, and this cast wraps negative values
  	    // into 128..255.
  	    return (byte)retval; // byte can only hold 127
    }

  	protected internal static short parseShort(object obj, string name, java.lang.Class exceptionClass)
  	{
  		int retval = 0;

  		if (obj is java.lang.Short)
  		{
  			retval = ((java.lang.Short) obj).shortValue();
  		}
  		else if (obj is string)
  		{
  			retval = java.lang.Short.parseShort((string) obj);
  		}
  		else if (obj is java.lang.Byte)
  		{
  			// The allowed widenings follow the JMS property conversion table: byte widens to
  			// short, int and long, and float to double; anything narrower or of another type is
  			// refused.
  			retval = ((java.lang.Byte) obj).shortValue();
  		}
  		else if (obj == null)
  		{
  			string text = "null value";
  	        throw new java.lang.NumberFormatException(text);
  		}
          else
          {
              throwBadConvertException(obj, name, "Short", exceptionClass);
          }
  		// Every accepted source already fits in a short, so this cast never truncates.
  		return (short)retval;
  	}

    protected internal static int parseInt(object obj, string name, java.lang.Class exceptionClass)
    {
       int retval = 0;

       if (obj is java.lang.Integer)
       {
          retval = ((java.lang.Integer)obj).intValue();
       }
       else if(obj is string)
       {
          retval = java.lang.Integer.parseInt((string)obj);
       }
       else if (obj is java.lang.Byte)
       {
          retval = ((java.lang.Byte)obj).intValue();
       }
       else if (obj is java.lang.Short)
       {
          retval = ((java.lang.Short)obj).intValue();
       }
       else if (obj == null)
       {
          string text = "null value";

          throw new java.lang.NumberFormatException(text);
       }
       else
       {
           throwBadConvertException(obj, name, "Integer", exceptionClass);
       }

       return retval;
    }

    protected internal static long parseLong(object obj, string name, java.lang.Class exceptionClass)
    {
        long retval = 0;
        if (obj is java.lang.Long)
        {
            retval = ((java.lang.Long)obj).longValue();
        }
        else if (obj is string)
        {
            retval = java.lang.Long.parseLong((string)obj);
        }
        else if (obj is java.lang.Byte)
        {
            retval = ((java.lang.Byte)obj).longValue();
        }
        else if (obj is java.lang.Short)
        {
            retval = ((java.lang.Short)obj).longValue();
        }
        else if (obj is java.lang.Integer)
        {
            // Integer, Short and Byte all widen to long without loss.
            retval = ((java.lang.Integer)obj).longValue();
        }
        else if (obj == null)
        {
            string text = "null value";

            throw new java.lang.NumberFormatException(text);
        }
        else
        {
            throwBadConvertException(obj,name, "Long", exceptionClass);
        }

        return retval;
    }

    protected internal static float parseFloat(object obj, string name, java.lang.Class exceptionClass)
    {
        float retval = 0;
        if (obj is java.lang.Float)
        {
            retval = ((java.lang.Float)obj).floatValue();
        }
        else if (obj is string)
        {
            retval = java.lang.Float.parseFloat((string)obj);
        }
        else if (obj == null)
        {
            // A missing property gives NullPointerException for float and double but
            // NumberFormatException for the integral types; callers that catch one kind will not
            // catch the other.
            string text = "null value";

            throw new java.lang.NullPointerException(text);
        }
        else
        {
            throwBadConvertException(obj, name, "Float", exceptionClass);
        }

        return retval;
    }

    protected internal static double parseDouble(object obj, string name, java.lang.Class exceptionClass)
    {
        double retval = 0;
        if (obj is java.lang.Double)
        {
            retval = ((java.lang.Double)obj).doubleValue();
        }
        else if (obj is string)
        {
            retval = java.lang.Double.parseDouble((string)obj);
        }
        else if (obj is java.lang.Float)
        {
            retval = ((java.lang.Float)obj).doubleValue();
        }
        else if (obj == null)
        {
            string text = "null value";

            throw new java.lang.NullPointerException(text);
        }
        else
        {
            throwBadConvertException(obj, name, "Double", exceptionClass);
        }

        return retval;
    }



  }
}
