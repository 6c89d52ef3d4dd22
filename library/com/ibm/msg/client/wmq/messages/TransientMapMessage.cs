/*
 * Keeps a JMS map message body in memory as a hashtable from item name to value, with typed
 * setters that box each primitive into a Java wrapper object before storing it. getObject,
 * itemExists and getMapNames read the same table, and clearBody empties it without touching
 * headers or properties. The three convertInto methods each build a provider-specific map message,
 * copy header and property values onto it through inherited helpers, and then replay every stored
 * name and value into it through that message's setObject. Each method writes entry and exit trace
 * records only when tracing is switched on.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.collections;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.@internal.messages;
using com.ibm.msg.client.wmq.v6.direct.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;

namespace com.ibm.msg.client.wmq.messages
{
	
	
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderMapMessage" })]
	[Serializable]
	public class TransientMapMessage : TransientMessage, com.ibm.msg.client.provider.ProviderMapMessage, java.io.Serializable.__Interface, java.util.Map
	{
		// Identification string written to trace once, by the static constructor; its text is not
		// read anywhere else in this class.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/messages/TransientMapMessage.java";
		// Holds the whole message body. It is created in the default constructor before anything
		// else runs, so every reader and setter can use it without a null check.
		private CSHashtable mapBody;
		
		
		// Runs once when the type is first used and records the identification string, but only
		// while tracing is on.
		static TransientMapMessage()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.messages.TransientMapMessage", "static", "SCCS id", sccsid);
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			13, 232, 61, 203, 103, 144, 
			107, 103, 146
		})]
		public TransientMapMessage() : base()
		{
			// The table is created before the trace entry so it exists even if tracing fails
			// partway.
			this.mapBody = new CSHashtable();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "<init>()");
			}
			// Stores the body kind in the messageClass field inherited from TransientMessage.
			this.messageClass = "jms_map";
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "<init>()");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			36, 103, 144, 145, 232, 91, 
			103, 145
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual java.util.Enumeration getMapNames()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "getMapNames()");
			}
			// Wraps an iterator over the live key set rather than a snapshot, so setting or
			// clearing items while the enumeration is in use works on the same table it walks.
			java.util.Iterator iterator = this.mapBody.keySet().iterator();
			MapNamesEnumeration enumeration = new MapNamesEnumeration(this, iterator);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "getMapNames()", enumeration);
			}
			return enumeration;
		}
		
		
		[LineNumberTable(new byte[]
		{
			75, 103, 186, 109, 103, 177
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual object getObject(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "getObject(String)", new object[]
				{
					name
				});
			}
			// Returns whatever object a setter stored. For example, setInt("n", 5) followed by
			// getObject("n") yields a java.lang.Integer holding 5, not a .NET int.
			object obj = this.mapBody.get(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "getObject(String)", obj);
			}
			return obj;
		}
		
		
		[LineNumberTable(new byte[]
		{
			25, 103, 144, 107, 103, 146
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override void clearBody()
		{
			// Overrides the base clearBody without calling it, so only the map entries are removed
			// here and headers and properties stay as they were.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "clearBody()");
			}
			this.mapBody.clear();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "clearBody()");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			88, 103, 186, 109, 103, 182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual bool itemExists(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "itemExists(String)", new object[]
				{
					name
				});
			}
			// Checks for the name as a key, so an item counts as present whenever its name was
			// set, whatever value it holds.
			bool flag = this.mapBody.containsKey(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "itemExists(String)", java.lang.Boolean.valueOf(flag));
			}
			return flag;
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 105, 162, 103, 191, 4, 
			115, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setBoolean(string name, bool value)
		{
			// Like the other typed setters below, this does its boxing for the trace array only
			// when tracing is on; the value stored in the table is boxed separately.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setBoolean(String,boolean)", new object[]
				{
					name,
					java.lang.Boolean.valueOf(value)
				});
			}
			// Stored as a java.lang.Boolean wrapper, so getObject returns the Java type.
			this.mapBody.put(name, java.lang.Boolean.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setBoolean(String,boolean)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 101, 67, 103, 191, 4, 
			115, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setByte(string name, byte value)
		{
			byte b = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setByte(String,byte)", new object[]
				{
					name,
					java.lang.Byte.valueOf(b)
				});
			}
			// Boxes into java.lang.Byte. The local copy above carries the same value and changes
			// nothing.
			this.mapBody.put(name, java.lang.Byte.valueOf(b));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setByte(String,byte)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			127, 103, 190, 110, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setBytes(string name, byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setBytes(String,byte [ ])", new object[]
				{
					name,
					value
				});
			}
			// Stores the array reference as given, without the copy that the slice overload makes.
			this.mapBody.put(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setBytes(String,byte [ ])");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 76, 103, 223, 18, 104, 
			107, 110, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setBytes(string name, byte[] value, int offset, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setBytes(String,byte [ ],int,int)", new object[]
				{
					name,
					value,
					java.lang.Integer.valueOf(offset),
					java.lang.Integer.valueOf(length)
				});
			}
			// Copies only the requested slice into a fresh array, so the stored value is
			// independent of the caller's buffer. For example, with a 10-byte value, offset 2 and
			// length 3, bytes 2, 3 and 4 are stored as a 3-byte array. A negative length makes the
			// array allocation throw before anything is stored.
			byte[] array = new byte[length];
			ByteCodeHelper.arraycopy_primitive_1(value, offset, array, 0, length);
			this.mapBody.put(name, array);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setBytes(String,byte [ ],int,int)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 91, 130, 103, 191, 4, 
			115, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setChar(string name, char value)
		{
			char c = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setChar(String,char)", new object[]
				{
					name,
					java.lang.Character.valueOf(c)
				});
			}
			// Boxed as java.lang.Character so the stored type matches the Java char setter.
			this.mapBody.put(name, java.lang.Character.valueOf(c));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setChar(String,char)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 105, 103, 191, 5, 116, 
			103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setDouble(string name, double value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setDouble(String,double)", new object[]
				{
					name,
					java.lang.Double.valueOf(value)
				});
			}
			// Stored as a new java.lang.Double object, so getObject returns a Java wrapper here
			// too.
			this.mapBody.put(name, new java.lang.Double(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setDouble(String,double)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 118, 103, 191, 5, 116, 
			103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setFloat(string name, float value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setFloat(String,float)", new object[]
				{
					name,
					java.lang.Float.valueOf(value)
				});
			}
			// Stored as a new java.lang.Float object.
			this.mapBody.put(name, new java.lang.Float(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setFloat(String,float)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 131, 103, 191, 4, 115, 
			103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setInt(string name, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setInt(String,int)", new object[]
				{
					name,
					java.lang.Integer.valueOf(value)
				});
			}
			// Boxed with Integer.valueOf, so getObject returns a java.lang.Integer.
			this.mapBody.put(name, java.lang.Integer.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setInt(String,int)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 144, 103, 191, 4, 115, 
			103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setLong(string name, long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setLong(String,long)", new object[]
				{
					name,
					java.lang.Long.valueOf(value)
				});
			}
			// Boxed with Long.valueOf; a Java long and a .NET long share the same 64-bit range.
			this.mapBody.put(name, java.lang.Long.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setLong(String,long)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 157, 103, 190, 110, 103, 
			178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setObject(string name, object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setObject(String,Object)", new object[]
				{
					name,
					value
				});
			}
			// Puts the object into the table as given; no type check or conversion is done here.
			this.mapBody.put(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setObject(String,Object)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			159, 71, 66, 103, 191, 4, 
			115, 103, 178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setShort(string name, short value)
		{
			short num = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setShort(String,short)", new object[]
				{
					name,
					java.lang.Short.valueOf(num)
				});
			}
			// Boxed as java.lang.Short, keeping the 16-bit type for later readers.
			this.mapBody.put(name, java.lang.Short.valueOf(num));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setShort(String,short)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 183, 103, 190, 110, 103, 
			178
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setString(string name, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setString(String,String)", new object[]
				{
					name,
					value
				});
			}
			// Strings go into the table directly, with no wrapping.
			this.mapBody.put(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "setString(String,String)");
			}
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 196, 103, 186, 102, 103, 
			167, 103, 104, 108, 115, 98, 
			103, 177
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override ProviderMessage convertIntoWMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "convertIntoWMQMessage(ProviderSession)", new object[]
				{
					session
				});
			}
			// Builds the target message directly, with no use of the session argument.
			WMQMapMessage wmqmapMessage = new WMQMapMessage();
			// Headers are copied first, then properties, and only then the body; the target
			// receives the same three groups in the same order in all three conversions.
			this.setJMSPropsOnProviderMessage(wmqmapMessage);
			this.setPCPropertiesOnProviderMessage(wmqmapMessage);
			// Walks this message's own names and fetches each value again with getObject. The
			// values arrive already boxed as Java wrappers, so the target's setObject sees the
			// same types the typed setters produced.
			java.util.Enumeration mapNames = this.getMapNames();
			while (mapNames.hasMoreElements())
			{
				// Keys are cast to string, which holds because every setter takes a string name.
				string key = (string)mapNames.nextElement();
				wmqmapMessage.setObject(key, this.getObject(key));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "convertIntoWMQMessage(ProviderSession)", wmqmapMessage);
			}
			return wmqmapMessage;
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 218, 103, 186, 108, 103, 
			167, 103, 104, 108, 115, 98, 
			103, 177
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override ProviderMessage convertIntoMQMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "convertIntoMQMessage(ProviderSession)", new object[]
				{
					session
				});
			}
			// The session must really be an MQSession, or this cast throws InvalidCastException
			// before any copying starts.
			ProviderMapMessage providerMapMessage = ((MQSession)session).createMapMessage();
			this.setJMSPropsOnProviderMessage(providerMapMessage);
			this.setPCPropertiesOnProviderMessage(providerMapMessage);
			java.util.Enumeration mapNames = this.getMapNames();
			while (mapNames.hasMoreElements())
			{
				// Each value is copied through JMSMapMessage.setObject, so the message the session
				// created must be of that type for the cast to succeed.
				string key = (string)mapNames.nextElement();
				((JMSMapMessage)providerMapMessage).setObject(key, this.getObject(key));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "convertIntoMQMessage(ProviderSession)", providerMapMessage);
			}
			return providerMapMessage;
		}
		
		
		[LineNumberTable(new byte[]
		{
			160, 240, 103, 186, 108, 103, 
			167, 103, 104, 108, 115, 98, 
			103, 177
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public override ProviderMessage convertIntoRTTMessage(ProviderSession session)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "convertIntoRTTMessage(ProviderSession)", new object[]
				{
					session
				});
			}
			// Here the session must be a SessionImpl; any other ProviderSession makes the cast
			// throw.
			ProviderMapMessage providerMapMessage = ((SessionImpl)session).createMapMessage();
			this.setJMSPropsOnProviderMessage(providerMapMessage);
			this.setPCPropertiesOnProviderMessage(providerMapMessage);
			java.util.Enumeration mapNames = this.getMapNames();
			while (mapNames.hasMoreElements())
			{
				// The created message is cast to MapMessageImpl before each setObject call.
				string key = (string)mapNames.nextElement();
				((MapMessageImpl)providerMapMessage).setObject(key, this.getObject(key));
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.messages.TransientMapMessage", "convertIntoRTTMessage(ProviderSession)", providerMapMessage);
			}
			return providerMapMessage;
		}
		
		
		// Explicit java.util.Map implementation that hands equality to the java.lang.Object helper
		// for this instance instead of comparing map entries itself.
		[HideFromJava]
		bool java.util.Map.equals(object A_0)
		{
			return java.lang.Object.instancehelper_equals(this, A_0);
		}
		
		
		// Pairs with the Map equals above by taking the hash from the same java.lang.Object
		// helper, keeping equals and hashCode consistent.
		[HideFromJava]
		int java.util.Map.hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(this);
		}
		
		
		// Deserialization constructor that hands all restoring work to the base constructor and
		// does nothing itself.
		[HideFromJava]
		protected TransientMapMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		
		
		// Fixed stream identifier for Java serialization, so serialized instances stay readable
		// while the class's serialized form is unchanged.
		private const long serialVersionUID = -7169725963210841081L;
	}
}
