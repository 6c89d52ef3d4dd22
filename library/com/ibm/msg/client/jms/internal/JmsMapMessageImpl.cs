using System;
using System.Runtime.CompilerServices;
namespace com.ibm.msg.client.jms.@internal
{

	/// <summary>
	/// This is the MapMessage implementation for the WebSphere MQ classes for JMS.
	/// </summary>
	[Serializable]
	public class JmsMapMessageImpl:JmsMessageImpl, javax.jms.MapMessage
	{

        // SCCS info
		new public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsMapMessageImpl.java";
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		//
		//
		// *
		// * Holds the actual map message that is being wrapped by this JMS message.
		// 

		private com.ibm.msg.client.provider.ProviderMapMessage providerMapMessage;
		//
		//
		// *
		// * Holds the JmsMapMessageImpl as a single String (in a form appropriate
		// * for a trace entry); only created if asked for (in order to save memory
		// * if trace is turned off)
		// 

		[NonSerialized]
		private System.String cachedMapToString = null;

		#region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void  tb()
        {
        }

		/// <summary>
		/// Creates a new message, that is not for a particular session
		/// </summary>
		/// <param name="connectionType">The connection type (used to know which internal message type
		/// to instantiate)
		/// </param>
		/// <param name="message">Another message from another implementation
		/// 
		/// </param>
		/// <throws>  JMSException </throws>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public JmsMapMessageImpl(System.String connectionType, javax.jms.Message message)
            : base(connectionType, message)
		{
            
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(String,Message)", new System.Object[]{connectionType, message});
			// Assigned after the base constructor has run, so this overrides whatever type the
			// base set.
			messageType = MESSAGETYPE_MAP;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(String,Message)");
		}
		//
		//
		// *
		// * Constructor for reforming an existing message received from the provider.
		// * Only intended for internal use - not part of the JMS API.
		// *
		// * @param newMsg the provider message, initialised with a body received
		// *               from the WebSphere MQ queue.
		// * @param newSess the session to associate this message with; it is
		// *                expected that this will be set for a received message.
		// * @param connectionTypeName The connection type (used to know which 
		// * internal message type to instantiate)
		// 
		//

		protected internal JmsMapMessageImpl(com.ibm.msg.client.provider.ProviderMapMessage newMsg, JmsSessionImpl newSess, System.String connectionTypeName)
			:base(newMsg, newSess, connectionTypeName)
		{
            
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(ProviderMapMessage,JmsSessionImpl,String)", new System.Object[]{newMsg, newSess, connectionTypeName});
			// A received message wraps the provider message directly, and no entries are copied.
			providerMapMessage = newMsg;
			messageType = MESSAGETYPE_MAP;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(ProviderMapMessage,JmsSessionImpl,String)");
		}
		//
		//
		// *
		// * Constructor for copying a message from another implementation. Only
		// * intended for internal use - not part of the JMS API.
		// *
		// * @param sess the session to associate this message with.
		// * @param newMessage the message to copy.
		// 
		//

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal JmsMapMessageImpl(JmsSessionImpl sess, javax.jms.MapMessage newMessage)
            : base(sess, newMessage)
		{
            
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(JmsSessionImpl,MapMessage)", new System.Object[]{sess, newMessage});
			// The base constructor must already have created a provider map message. The cast
			// throws InvalidCastException if the provider message is of another kind.
			providerMapMessage = (com.ibm.msg.client.provider.ProviderMapMessage) getProviderMessage();
			// Every entry is copied through setObject. Each value therefore gets the same type
			// check and byte-array copy as a user write, and an entry of an unsupported type
			// aborts the copy with JMSCC0083.
			java.util.Enumeration enumeration = newMessage.getMapNames();
			// A null enumeration from the source message is treated as an empty map.
			if (enumeration != null)
			{
				while (enumeration.hasMoreElements())
				{
					System.String name = (System.String) enumeration.nextElement();
					System.Object value = newMessage.getObject(name);
					// This writes into this message's own provider map, not the source message.
					setObject(name, value);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(JmsSessionImpl,MapMessage)");
		}
		#endregion
		// Constructors

		#region JMS methods
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setObject(System.String name, System.Object value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setObject(String,Object)", new System.Object[]{name, value});
			// Writability is checked before the name. A read-only message given a null name
			// therefore reports the read-only error, not the name error.
			checkBodyWriteable("setObject");
			checkMapName(name, "setObject");
			// Null passes this test and is stored as null. Any java.lang.Number subclass is
			// accepted, not just the boxed primitives. Every other type is refused with JMSCC0083
			// before the map is touched.
			if (value != null && !(value is System.String) && !(value is java.lang.Number) && !(value is java.lang.Boolean) && !(value is java.lang.Character) && !(value is byte[]))
			{
				java.util.HashMap typeMap = new java.util.HashMap();
				// The rejected value's class name is inserted into the error text under this key.
				typeMap.put("XMSC_INSERT_OBJECT", ikvm.runtime.Util.getClassFromObject(value).getName());

				javax.jms.JMSException jmse =
					(javax.jms.JMSException) JmsErrorUtils.createException("JMSCC0083", typeMap);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setObject(String,Object)", jmse);
				throw jmse;
			}

            if (value is byte[])
            {
                // Take a copy of the provided value, since otherwise the client could
                // later alter it, modifying the serialized form of the message.
                byte[] srcValue = (byte[])value;
                byte[] valueCopy = new byte[srcValue.Length];
                // The copy has the same length as the source. An empty array is stored as a new
                // empty array, not as null.
                java.lang.System.arraycopy(srcValue, 0, valueCopy, 0, srcValue.Length);
                value = valueCopy;
            }

			providerMapMessage.setObject(name, value);

			// The cache is cleared only after the provider has accepted the value. A write that
			// throws leaves the cached text as it was, and a successful one forces the next
			// toString to rebuild it.
			cachedMapToString = null;
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setObject(String,Object)");
		}
		//
		//
		// *
		// * Performs checking on the name parameter of the get- and set- methods.
		// * This method validates the map name against null/empty checks. If the
		// * name is invalid, an {@link IllegalArgumentException} is thrown.
		// *
		// * @param name the validated map name.
		// * @param callingMethodName The name of the method which is calling this 
		// * 	method - this is used by the exception formatter 
		// * @throws IllegalArgumentException If the name is null or zero length.
		// 
		//

        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void  checkMapName(System.String name, System.String callingMethodName)
		{
            
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "checkMapName(String,String)", new System.Object[]{name, callingMethodName});
			// Only null and the exact empty string are refused. A name made of spaces is accepted
			// as it stands.
			if (name == null || System.Object.Equals("", name))
			{
				// Failures raise IllegalArgumentException, not JMSException, so callers that catch
				// only JMSException will not see them.
				java.lang.IllegalArgumentException iae = (java.lang.IllegalArgumentException)JmsErrorUtils.createException("JMSCC0043", null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "checkMapName(String,String)", iae);
				throw iae;
			}

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "checkMapName(String,String)");
		}
		//
		//
		// *
		// * Sets a region of the byte array value associated with a name.
		// *
		// * @param name the name of the byte property to set.
		// * @param value the source byte array value of the property.
		// * @param start the start offset in the source array value to set the
		// * property from.
		// * @param length the length in bytes of data to set from the source
		// * array value.
		// * 
		// * @exception JMSException if the JMS provider fails to set the value of the
		// * object to a byte property due to some internal error.
		// * @exception MessageNotWriteableException if the message is in read
		// * only mode.
		// * @exception IllegalArgumentException if the name parameter is
		// * <CODE>null</CODE> or empty.
		// 
		//

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setBytes(System.String name, byte[] value, int start, int length)
		{
            
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setBytes(String,byte [ ],int,int)", new System.Object[]{name, value, start, length});
			checkBodyWriteable("setBytes");
			checkMapName(name, "setBytes(String, byte[], int, int)");
            byte[] valueCopy = null;
            // A null source stores null under the name whatever start and length say, and the
            // offsets are never looked at.
            if (value != null)
            {
                // The copy holds only the requested region. A 10-byte value with start 2 and
                // length 4 gives a 4-byte copy of source bytes 2 to 5. A negative length fails at
                // this allocation with OverflowException. A region that runs outside the source
                // makes arraycopy throw. Either way nothing has reached the provider, so the map
                // is left unchanged.
                valueCopy = new byte[length];
                java.lang.System.arraycopy(value, start, valueCopy, 0, length);
            }
            providerMapMessage.setBytes(name, valueCopy);
			
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setBytes(String,byte [ ],int,int)");
		}
		//
		//
		// *
		// * Returns an Enumeration of all the names in the Map Message.
		// *
		// * @return an enumeration of all the names in this Map Message
		// * @exception JMSException if the JMS provider fails to read the message
		// * due to some internal error.
		// 
		//

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual java.util.Enumeration getMapNames()
		{
			java.util.Enumeration result = providerMapMessage.getMapNames();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getMapNames()", "getter", result);
			return result;
		}

		//
		//
		// *
		// * Returns the value of the object with the given name.
		// *
		// * <P>The result is an <CODE>Object</CODE> and is the equivalent class to
		// * the primitive that would usually be used instead:</P>
		// * 
		// * <TABLE BORDER=1>
		// * <THEAD>
		// * <TR>
		// * <TH scope="col">Data type</TH>
		// * </TR>
		// * </THEAD>
		// * <TBODY>
		// * <TR>
		// * <TD scope="row">boolean</TD>
		// * <TD>java.lang.Boolean = false</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">byte</TD>
		// * <TD>java.lang.Byte = 0</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">short</TD>
		// * <TD>java.lang.Short = 0</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">char</TD>
		// * <TD>java.lang.Character = U+0000</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">int</TD>
		// * <TD>java.lang.Integer = 0</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">long</TD>
		// * <TD>java.lang.Long = 0</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">float</TD>
		// * <TD>java.lang.Float = 0.0</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">double</TD>
		// * <TD>java.lang.Double = 0.0</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">String</TD>
		// * <TD>java.lang.String = null</TD>
		// * </TR>
		// * <TR>
		// * <TD scope="row">byte[]</TD>
		// * <TD>[B = byte[0]</TD>
		// * </TR>
		// * </TBODY>
		// * </TABLE>
		// * 
		// * <P>If there is no item by this name, a null value
		// * is returned.
		// * 
		// * @param name the name of the value to get.
		// * @return the Java object value with the given name.
		// * @exception JMSException if the JMS provider fails to read the message
		// * due to some internal error.
		// * @exception IllegalArgumentException if the name parameter is
		// * <CODE>null</CODE> or empty.
		// 
		//

        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.Object getObject(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getObject(String)", new System.Object[]{name});
			
            // If the internal value is a byte[], take a copy of it before
            // returning it
            System.Object internalValue = providerMapMessage.getObject(name);
            System.Object objToReturn;
            // Only byte arrays are copied on the way out. The other accepted types are immutable
            // Java objects and are returned as stored.
            if (internalValue is byte[])
            {
                byte[] internalBytes = (byte[])internalValue;
                byte[] bytesCopy = new byte[internalBytes.Length];
                java.lang.System.arraycopy(internalBytes, 0, bytesCopy, 0, internalBytes.Length);
                objToReturn = bytesCopy;
            }
            else
            {
                // A name with no entry comes back as null here.
                objToReturn = internalValue;
            }

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getObject(String)", objToReturn);
		    return objToReturn;
		}

		#endregion
		// /JMS methods

		// ****************************************************************************

		#region Methods for Message Body manipulation (internal to WMQ classes for JMS)

        [MethodImpl(MethodImplOptions.NoInlining)]
		public JmsMapMessageImpl(JmsSessionImpl session)
			:base(session)
		{
            
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(JmsSessionImpl)", new System.Object[]{session});
			providerMapMessage = (com.ibm.msg.client.provider.ProviderMapMessage) getProviderMessage();
			messageType = MESSAGETYPE_MAP;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "<init>(JmsSessionImpl)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getBoolean(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getBoolean(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			// Conversion rules live in the shared parser. Failures are raised with
			// MessageFormatException as the exception type, which the getters below also use.
			bool retVal = JmsReadablePropertyContextImpl.parseBoolean(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getBoolean(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte getByte(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getByte(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			// The parsed value is narrowed to sbyte and then reinterpreted as an unsigned byte on
			// return, so the signed bits pass through unchanged. A stored Java byte of -1 comes
			// back as 255.
			int retVal = (sbyte) JmsReadablePropertyContextImpl.parseByte(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getByte(String)", (System.Byte) retVal);
			return (byte) retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual short getShort(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getShort(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			int retVal = JmsReadablePropertyContextImpl.parseShort(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getShort(String)", (System.Int16) retVal);
			return (short) retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual char getChar(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getChar(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			int retVal = 0;
			// Only a stored Character converts. There is no conversion from String or from
			// numbers.
			if (val is java.lang.Character)
			{
				retVal = ((java.lang.Character) val).charValue();
			}
			else if (val == null)
			{
				// A missing or null entry raises NullPointerException rather than
				// MessageFormatException, so callers must handle both.
				java.lang.NullPointerException ex = new java.lang.NullPointerException();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getChar(String)", ex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getChar(String)", ex);
				throw ex;
			}
			else
			{
				// Any other stored type, String included, is reported as a bad conversion with
				// MessageFormatException as the exception type.
				JmsReadablePropertyContextImpl.throwBadConvertException(val, name, "Character", typeof(javax.jms.MessageFormatException));
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getChar(String)", (char)retVal);
			return (char) retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInt(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getInt(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			int retVal = JmsReadablePropertyContextImpl.parseInt(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getInt(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getLong(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getLong(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			long retVal = JmsReadablePropertyContextImpl.parseLong(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getLong(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual float getFloat(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getFloat(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			float retVal = JmsReadablePropertyContextImpl.parseFloat(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getFloat(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual double getDouble(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getDouble(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			double retVal = (double) JmsReadablePropertyContextImpl.parseDouble(val, name, typeof(javax.jms.MessageFormatException));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getDouble(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual System.String getString(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getString(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			System.String retVal = null;
			// Null passes through as null, so a missing name reads as null instead of raising an
			// error.
			if (val is System.String || val == null)
			{
				retVal = (System.String) val;
			}
			else if (val is byte[])
			{
				// Byte arrays have no string form here and are reported as a bad conversion.
				JmsReadablePropertyContextImpl.throwBadConvertException(val, name, "String", typeof(javax.jms.MessageFormatException));
			}
			else
			{
				// Other stored types use their own string form. A stored Integer 42 reads as "42",
				// a Boolean true as "true".
				retVal = val.ToString();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getString(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getBytes(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getBytes(String)", new System.Object[]{name});
			System.Object val = providerMapMessage.getObject(name);
			byte[] retVal = null;
			// Only a byte array or null is accepted. A stored String is not converted to bytes.
			if (val is byte[])
			{
                // Take a copy of the internal value to return back to the user
                byte[] srcVal = (byte[])val;
                // The caller gets a fresh array, so changing it cannot alter the stored value.
                retVal = new byte[srcVal.Length];
                java.lang.System.arraycopy(srcVal, 0, retVal, 0, srcVal.Length);
			}
			else if (val == null)
			{
				retVal = null;
			}
			else
			{
				JmsReadablePropertyContextImpl.throwBadConvertException(val, name, "Byte[]", typeof(javax.jms.MessageFormatException));
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "getBytes(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setBoolean(System.String name, bool value)
		{
            // Going through an int and back gives the trace and the provider the same boolean that
            // was passed in.
            int boolValueAsInt = value ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setBoolean(String,boolean)", new System.Object[]{name, boolValueAsInt != 0 });
			checkBodyWriteable("setBoolean");
			checkMapName(name, "setBoolean");
			providerMapMessage.setBoolean(name, boolValueAsInt != 0);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setBoolean(String,boolean)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setByte(System.String name, byte value)
		{
            // Widening through sbyte gives the signed view used in the trace, and the cast back
            // below restores the same bits before the provider sees them. A byte of 200 is held
            // here as -56 and passed on as 200.
            int bvint = (sbyte)value;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setByte(String,byte)", new System.Object[]{name, (System.Byte) ((sbyte) bvint)});
			checkBodyWriteable("setByte");
			checkMapName(name, "setByte");
			providerMapMessage.setByte(name, (byte) bvint);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setByte(String,byte)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setBytes(System.String name, byte[] value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setBytes(String,byte [ ])", new System.Object[]{name, value});
			checkBodyWriteable("setBytes");
			// Both checks run here before delegating, so a read-only or badly named call fails
			// with this method's name in the error. The four-argument overload then repeats them.
			checkMapName(name, "setBytes(String, byte[])");
			// A null array passes length 0. The overload then stores null instead of an empty
			// array.
			int length = 0;
			if (value != null)
			{
				length = value.Length;
			}
			// The whole array is copied by the overload, so the caller's array is never kept.
			setBytes(name, value, 0, length);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setBytes(String,byte [ ])");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setChar(System.String name, char value)
		{
			System.Int32 charValueAsInt = value;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setChar(String,char)", new System.Object[]{name, (char)charValueAsInt });
			checkBodyWriteable("setChar");
			checkMapName(name, "setChar");
			providerMapMessage.setChar(name, (char) charValueAsInt);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setChar(String,char)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setDouble(System.String name, double value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setDouble(String,double)", new System.Object[]{name, value });
			checkBodyWriteable("setDouble");
			checkMapName(name, "setDouble");
			providerMapMessage.setDouble(name, (double) value);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setDouble(String,double)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setFloat(System.String name, float value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setFloat(String,float)", new System.Object[]{name, value });
			checkBodyWriteable("setFloat");
			checkMapName(name, "setFloat");
			providerMapMessage.setFloat(name, (float) value);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setFloat(String,float)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setInt(System.String name, int value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setInt(String,int)", new System.Object[]{name, value });
			checkBodyWriteable("setInt");
			checkMapName(name, "setInt");
			providerMapMessage.setInt(name, value);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setInt(String,int)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setLong(System.String name, long value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setLong(String,long)", new System.Object[]{name, value });
			checkBodyWriteable("setLong");
			checkMapName(name, "setLong");
			providerMapMessage.setLong(name, value);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setLong(String,long)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setShort(System.String name, short value)
		{
			// The int round trip leaves the value unchanged. A short of -5 is traced and stored as
			// -5.
			int svint = value;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setShort(String,short)", new System.Object[]{name, (System.Int16)svint });
			checkBodyWriteable("setShort");
			checkMapName(name, "setShort");
			providerMapMessage.setShort(name, (short) svint);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setShort(String,short)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  setString(System.String name, System.String value)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setString(String,String)", new System.Object[]{name, value});
			checkBodyWriteable("setString");
			checkMapName(name, "setString");
			providerMapMessage.setString(name, value);
			cachedMapToString = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "setString(String,String)");
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool itemExists(System.String name)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "itemExists(String)", new System.Object[]{name});
			bool retVal = providerMapMessage.itemExists(name);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "itemExists(String)", retVal);
			return retVal;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		public override System.String toString()
		{
			// Only the map part is cached. The base header string is rebuilt on every call, so
			// header changes always show up.
			System.String superString = base.toString();
			if (cachedMapToString == null)
			{
				// Only compute the map string if it's wanted
				java.lang.StringBuffer mapString = new java.lang.StringBuffer();
				try
				{
					
					// append all map elements
					java.util.Enumeration enumeration = getMapNames();
					while (enumeration.hasMoreElements())
					{
						System.String name = (System.String) enumeration.nextElement();
						// Going through getObject means each byte array is copied again every time
						// the text is built.
						System.Object obj = getObject(name);
						if (obj == null)
						{
							// Null values show as "<null>" so they can be told apart from an
							// absent entry, which is not listed at all.
							obj = "<null>";
						}
						// Each entry starts on a new line in the form "name = value". For example,
						// an entry count = 3 adds "\ncount = 3".
						mapString.append("\n" + name + " = " + obj);
					}
				}
				catch (javax.jms.JMSException)
				{
					
					// nothing to do here
				}
				// The map part is built once and reused until a setter clears it. If a
				// JMSException stops the enumeration, the entries gathered so far are cached as
				// the result. The field is not serialized, so a deserialized message rebuilds it
				// on first use.
				cachedMapToString = mapString.ToString();
			}
			
			superString = superString + cachedMapToString;
			
			
			return superString;
		}
        [MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override com.ibm.msg.client.provider.ProviderMessage createProviderMessage(JmsSessionImpl session)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "createProviderMessage(JmsSessionImpl)", new System.Object[]{session});
			// With no session the provider message is created with a null provider session.
			if (session != null)
			{
				// This assignment also sets the field for any construction path that creates the
				// provider message through this override.
				providerMapMessage = providerMessageFactory.createMapMessage(session.getProviderSession());
			}
			else
			{
				providerMapMessage = providerMessageFactory.createMapMessage(null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "createProviderMessage(JmsSessionImpl)", providerMapMessage);
			// The same object is kept in the field and returned, so the base class and this class
			// share one provider message.
			return providerMapMessage;
		}
		#endregion

		#region Fields

		private const long serialVersionUID = -8315480708014156786L;

		#endregion // Fields

		#region Extra Methods Added CST
        [MethodImpl(MethodImplOptions.NoInlining)]
		static JmsMapMessageImpl()
		{
            JmsMessageImpl.tm();

            // Make sure that the trace entry includes the SCCS ID for this file. 			

			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsMapMessageImpl", "static", "SCCS id", sccsid);
        }
		#endregion
	}
}
