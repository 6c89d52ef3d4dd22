/*
 * Provides a map-type JMS message that passes every typed get and set call to a MapMessage held in
 * the base-class field delegateMsg, casting that field on each call. When Trace.isOn is set, each
 * accessor records its arguments and result around the forwarded call; tracing changes nothing
 * else. Java serialization is customised. writeObject copies every name/value pair from the
 * delegate into a Hashtable stored under the single persistent field "mapdata". readObject creates
 * a fresh JmsMapMessageImpl delegate and replays the stored pairs through setObject, so the
 * delegate must exist before the entries are restored.
 */
using ikvm.@internal;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;
using java.io;
using java.lang;
using java.util;
using javax.jms;
namespace com.ibm.jms
{
	/// <summary>
	/// The Implements attribute records the Java interface this type satisfies. System.Serializable
	/// allows .NET serialization alongside the Java readObject/writeObject hooks below.
	/// </summary>
	[Implements(new string[]
	{
		"javax.jms.MapMessage"
	})]
	[System.Serializable]
	public class JMSMapMessage : JMSMessage, MapMessage, Message
	{
		// Tells Java serialization that the only serial field is "mapdata" of type Hashtable.
		// readObject and writeObject access the field through GetField and PutField under that
		// exact name, so the name and type here must match theirs.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static ObjectStreamField[] serialPersistentFields;

		// Set once in the static constructor from desiredAssertionStatus and read only by the
		// default constructor.
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		internal static bool assertionsDisabled;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// The new modifier hides a base member of the same name. The value is written to the trace
		// once, from the static constructor, when tracing is on.
		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/jms/JMSMapMessage.java";

		// Fixes the serial version so that streams written by one build of this class can be read
		// by another. Changing the value makes reading older streams fail with
		// InvalidClassException.
		internal const long serialVersionUID = 3908796707964271920L;

		// Class initializer. It calls JMSMessage.dn() first, then fixes the assertion flag,
		// optionally traces the id, and finally builds the serial field table.
		[LineNumberTable(new byte[]
		{
			159,
			117,
			69,
			149,
			103,
			249,
			95
		})]
		static JMSMapMessage()
		{
			JMSMessage.dn();
			JMSMapMessage.assertionsDisabled = !ClassLiteral<JMSMapMessage>.Value.desiredAssertionStatus();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.jms.JMSMapMessage", "static", "SCCS id", JMSMapMessage.sccsid);
			}
			
			// Must be assigned here, before any instance is serialized, because Java serialization
			// reads this table for the class.
			JMSMapMessage.serialPersistentFields = new ObjectStreamField[]
			{
				new ObjectStreamField("mapdata", ClassLiteral<Hashtable>.Value)
			};
		}

		// .NET deserialization constructor. It adds nothing beyond the base constructor, so no map
		// entries are restored by this path in this class.
		[HideFromJava]
		protected JMSMapMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}

		// This constructor assigns no delegate of its own, so the map accessors depend on whatever
		// the base constructor leaves in delegateMsg.
		[LineNumberTable(new byte[]
		{
			98,
			104,
			103,
			144,
			119,
			103,
			146
		})]
		[Obsolete]
		[Deprecated]
		public JMSMapMessage() : base()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "<init>()");
			}
			
			// When assertions are enabled, assertionsDisabled is false and this constructor always throws. When
			// they are disabled, it builds a message with no further checks.
			if (!JMSMapMessage.assertionsDisabled)
			{
				string text = "Do not call a message's default constructor, use javax.jms.Session methods instead";
				throw new AssertionError(text);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "<init>()");
			}
		}

		// Wraps an existing message, which the base constructor takes as the delegate. Every
		// accessor below casts the delegate to MapMessage, so passing a message that does not
		// implement it fails on the first map call rather than here.
		[LineNumberTable(new byte[]
		{
			110,
			105,
			103,
			186,
			103,
			146
		})]
		protected internal JMSMapMessage(Message delegateMsg) : base(delegateMsg)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "<init>(Message)", new object[]
				{
					delegateMsg
				});
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "<init>(Message)");
			}
		}

		// Returns the delegate's enumeration unchanged. Unlike the other accessors, it traces the
		// result with a single data record instead of an entry/exit pair. writeObject walks this
		// enumeration to collect the pairs it serializes.
		[LineNumberTable(new byte[]
		{
			160,
			227,
			113,
			103,
			150
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[Signature("()Ljava/util/Enumeration<*>;")]
		public virtual Enumeration getMapNames()
		{
			Enumeration enumeration;
			enumeration = ((MapMessage)base.delegateMsg).getMapNames();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.jms.JMSMapMessage", "getMapNames()", "getter", enumeration);
			}
			return enumeration;
		}

		// Forwards to the delegate's getObject. It is also used by writeObject to fetch each value
		// for serialization.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			250,
			103,
			154,
			114,
			103,
			145
		})]
		public virtual object getObject(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getObject(String)", new object[]
				{
					name
				});
			}
			object @object;
			@object = ((MapMessage)base.delegateMsg).getObject(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getObject(String)", @object);
			}
			return @object;
		}

		// Forwards to the delegate's setObject. readObject replays every deserialized pair through
		// this method, so any type check the delegate applies also applies when a message is read
		// from a stream.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			162,
			23,
			103,
			190,
			114,
			103,
			146
		})]
		public virtual void setObject(string name, object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setObject(String,Object)", new object[]
				{
					name,
					value
				});
			}
			((MapMessage)base.delegateMsg).setObject(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setObject(String,Object)");
			}
		}

		// Forwards the lookup to the delegate; any type conversion or error for a missing or
		// mismatched entry comes from the delegate.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			66,
			103,
			154,
			114,
			103,
			182
		})]
		public virtual bool getBoolean(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getBoolean(String)", new object[]
				{
					name
				});
			}
			bool flag;
			flag = ((MapMessage)base.delegateMsg).getBoolean(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getBoolean(String)", java.lang.Boolean.valueOf(flag));
			}
			return flag;
		}

		// The value passes from byte through sbyte and int and back to byte, and the bits never
		// change. For example, 255 becomes sbyte -1, stays -1 as an int, and the unchecked cast
		// back to byte returns 255.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			87,
			103,
			154,
			115,
			103,
			150
		})]
		public virtual byte getByte(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getByte(String)", new object[]
				{
					name
				});
			}
			int num;
			num = (sbyte)((MapMessage)base.delegateMsg).getByte(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getByte(String)", java.lang.Byte.valueOf((byte)num));
			}
			return (byte)num;
		}

		// Returns the delegate's array reference as is; this method makes no copy.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			107,
			103,
			154,
			114,
			103,
			145
		})]
		public virtual byte[] getBytes(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getBytes(String)", new object[]
				{
					name
				});
			}
			byte[] bytes;
			bytes = ((MapMessage)base.delegateMsg).getBytes(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getBytes(String)", bytes);
			}
			return bytes;
		}

		// The char is widened to int and narrowed back without loss; for example, 'A' is 65 as an
		// int and 'A' again on return.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			127,
			103,
			154,
			114,
			103,
			182
		})]
		public virtual char getChar(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getChar(String)", new object[]
				{
					name
				});
			}
			int num;
			num = ((MapMessage)base.delegateMsg).getChar(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getChar(String)", Character.valueOf((char)num));
			}
			return (char)num;
		}

		// Reports only what the delegate's itemExists reports for the name.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			53,
			103,
			154,
			114,
			103,
			182
		})]
		public virtual bool itemExists(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "itemExists(String)", new object[]
				{
					name
				});
			}
			bool flag;
			flag = ((MapMessage)base.delegateMsg).itemExists(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "itemExists(String)", java.lang.Boolean.valueOf(flag));
			}
			return flag;
		}

		// The flag is held as 1 or 0 and turned back into a bool with num != 0. For example, true
		// becomes 1, and 1 != 0 restores true for both the trace record and the delegate.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			31,
			98,
			103,
			191,
			4,
			114,
			103,
			146
		})]
		public virtual void setBoolean(string name, bool value)
		{
			int num;
			num = (value ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setBoolean(String,boolean)", new object[]
				{
					name,
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			((MapMessage)base.delegateMsg).setBoolean(name, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setBoolean(String,boolean)");
			}
		}

		// Uses the same sbyte round trip as getByte; for example, 200 becomes -56 as an int and
		// 200 again after the byte cast.
		[LineNumberTable(new byte[]
		{
			159,
			26,
			163,
			103,
			191,
			4,
			114,
			103,
			146
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setByte(string name, byte value)
		{
			int num;
			num = (sbyte)value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setByte(String,byte)", new object[]
				{
					name,
					java.lang.Byte.valueOf((byte)num)
				});
			}
			((MapMessage)base.delegateMsg).setByte(name, (byte)num);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setByte(String,byte)");
			}
		}

		// Passes the caller's array reference straight to the delegate.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			119,
			103,
			190,
			114,
			103,
			146
		})]
		public virtual void setBytes(string name, byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setBytes(String,byte [ ])", new object[]
				{
					name,
					value
				});
			}
			((MapMessage)base.delegateMsg).setBytes(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setBytes(String,byte [ ])");
			}
		}

		// No range check is made on offset and length here; they reach the delegate unchanged, and
		// any bounds error comes from it.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			143,
			103,
			191,
			18,
			117,
			103,
			146
		})]
		public virtual void setBytes(string name, byte[] value, int offset, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setBytes(String,byte [ ],int,int)", new object[]
				{
					name,
					value,
					Integer.valueOf(offset),
					Integer.valueOf(length)
				});
			}
			((MapMessage)base.delegateMsg).setBytes(name, value, offset, length);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setBytes(String,byte [ ],int,int)");
			}
		}

		// Widening to int and narrowing back leaves the character unchanged; for example, 'z' is
		// 122 as an int and 'z' again when passed on.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			159,
			9,
			162,
			103,
			191,
			4,
			114,
			103,
			146
		})]
		public virtual void setChar(string name, char value)
		{
			int num;
			num = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setChar(String,char)", new object[]
				{
					name,
					Character.valueOf((char)num)
				});
			}
			((MapMessage)base.delegateMsg).setChar(name, (char)num);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setChar(String,char)");
			}
		}

		// The string comes back from the delegate with no conversion applied here.
		[LineNumberTable(new byte[]
		{
			161,
			34,
			103,
			154,
			114,
			103,
			145
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual string getString(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getString(String)", new object[]
				{
					name
				});
			}
			string @string;
			@string = ((MapMessage)base.delegateMsg).getString(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getString(String)", @string);
			}
			return @string;
		}

		[LineNumberTable(new byte[]
		{
			162,
			67,
			103,
			190,
			114,
			103,
			146
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void setString(string name, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setString(String,String)", new object[]
				{
					name,
					value
				});
			}
			((MapMessage)base.delegateMsg).setString(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setString(String,String)");
			}
		}

		// The cast to double leaves the value unchanged, since the delegate already returns a
		// double.
		[LineNumberTable(new byte[]
		{
			160,
			148,
			103,
			154,
			115,
			103,
			182
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual double getDouble(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getDouble(String)", new object[]
				{
					name
				});
			}
			double @double;
			@double = (double)((MapMessage)base.delegateMsg).getDouble(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getDouble(String)", java.lang.Double.valueOf(@double));
			}
			return @double;
		}

		// The value is boxed for the trace record only; the delegate receives the original double.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			187,
			103,
			191,
			5,
			115,
			103,
			146
		})]
		public virtual void setDouble(string name, double value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setDouble(String,double)", new object[]
				{
					name,
					java.lang.Double.valueOf(value)
				});
			}
			((MapMessage)base.delegateMsg).setDouble(name, (double)value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setDouble(String,double)");
			}
		}

		// Forwards unchanged; any conversion from another stored type is done by the delegate.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			169,
			103,
			154,
			114,
			103,
			150
		})]
		public virtual float getFloat(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getFloat(String)", new object[]
				{
					name
				});
			}
			float @float;
			@float = ((MapMessage)base.delegateMsg).getFloat(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getFloat(String)", Float.valueOf(@float));
			}
			return @float;
		}

		// The cast to float leaves the value unchanged before it reaches the delegate.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			209,
			103,
			191,
			5,
			115,
			103,
			146
		})]
		public virtual void setFloat(string name, float value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setFloat(String,float)", new object[]
				{
					name,
					Float.valueOf(value)
				});
			}
			((MapMessage)base.delegateMsg).setFloat(name, (float)value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setFloat(String,float)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160,
			189,
			103,
			154,
			114,
			103,
			150
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual int getInt(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getInt(String)", new object[]
				{
					name
				});
			}
			int @int;
			@int = ((MapMessage)base.delegateMsg).getInt(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getInt(String)", Integer.valueOf(@int));
			}
			return @int;
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			231,
			103,
			191,
			4,
			114,
			103,
			146
		})]
		public virtual void setInt(string name, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setInt(String,int)", new object[]
				{
					name,
					Integer.valueOf(value)
				});
			}
			((MapMessage)base.delegateMsg).setInt(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setInt(String,int)");
			}
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160,
			209,
			103,
			154,
			114,
			103,
			150
		})]
		public virtual long getLong(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getLong(String)", new object[]
				{
					name
				});
			}
			long @long;
			@long = ((MapMessage)base.delegateMsg).getLong(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getLong(String)", java.lang.Long.valueOf(@long));
			}
			return @long;
		}

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			161,
			253,
			103,
			191,
			4,
			114,
			103,
			146
		})]
		public virtual void setLong(string name, long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setLong(String,long)", new object[]
				{
					name,
					java.lang.Long.valueOf(value)
				});
			}
			((MapMessage)base.delegateMsg).setLong(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setLong(String,long)");
			}
		}

		// The short is widened to int and narrowed back without loss; for example, -2 stays -2 on
		// return.
		[LineNumberTable(new byte[]
		{
			161,
			14,
			103,
			154,
			114,
			103,
			150
		})]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual short getShort(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "getShort(String)", new object[]
				{
					name
				});
			}
			int num;
			num = ((MapMessage)base.delegateMsg).getShort(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "getShort(String)", java.lang.Short.valueOf((short)num));
			}
			return (short)num;
		}

		// Uses the same widen-and-narrow step as getShort; for example, -300 is -300 as an int and
		// passed on as short -300.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			158,
			231,
			162,
			103,
			191,
			4,
			114,
			103,
			146
		})]
		public virtual void setShort(string name, short value)
		{
			int num;
			num = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "setShort(String,short)", new object[]
				{
					name,
					java.lang.Short.valueOf((short)num)
				});
			}
			((MapMessage)base.delegateMsg).setShort(name, (short)num);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "setShort(String,short)");
			}
		}

		// Java deserialization hook with two steps. It first replaces the delegate with a new
		// JmsMapMessageImpl for the given connection type. It then reads the "mapdata" field and
		// copies each entry into that delegate through setObject. A JMSException in either step is
		// traced with its own catch index (1 or 2) and then swallowed, so deserialization
		// continues.
		[LineNumberTable(new byte[]
		{
			162,
			86,
			103,
			250,
			74,
			102,
			98,
			104,
			135,
			255,
			0,
			72,
			226,
			58,
			97,
			103,
			242,
			76,
			232,
			82,
			110,
			148,
			142,
			105,
			110,
			110,
			105,
			106,
			244,
			74,
			226,
			57,
			98,
			103,
			243,
			71,
			103,
			144
		})]
		[Throws(new string[]
		{
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		})]
		private void readObject(ObjectInputStream in_)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "readObject(java.io.ObjectInputStream)", new object[]
				{
					in_
				});
			}
			try
			{
				string connectionType = "com.ibm.msg.client.wmq";
				Message previousMsg = null;
				// previousMsg stays null when no delegate has been set yet; otherwise the current
				// delegate is handed to the new implementation's constructor.
				if (this.delegateMsg != null)
				{
					previousMsg = this.delegateMsg;
				}
				// If this constructor throws JMSException, delegateMsg keeps its earlier value,
				// and the replay below writes into that value instead.
				this.delegateMsg = new JmsMapMessageImpl(connectionType, previousMsg);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.jms.JMSMapMessage", "readObject(java.io.ObjectInputStream)", ex, 1);
				}
			}
			// readFields runs even when creating the delegate failed, so the serialized fields are
			// always consumed from the stream.
			ObjectInputStream.GetField fields = in_.readFields();
			try
			{
				// A stream with no "mapdata" field leaves the map empty and skips the replay.
				if (!fields.defaulted("mapdata"))
				{
					Hashtable hashtable = (Hashtable)fields.get("mapdata", null);
					Iterator iterator = hashtable.entrySet().iterator();
					while (true)
					{
						if (!iterator.hasNext())
						{
							break;
						}
						Map.Entry entry = (Map.Entry)iterator.next();
						string text = (string)entry.getKey();
						object value = entry.getValue();
						// A JMSException from any single entry ends the loop. Entries not yet
						// copied are dropped, and the exception is only traced by the catch below.
						this.setObject(text, value);
					}
				}
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.jms.JMSMapMessage", "readObject(java.io.ObjectInputStream)", ex, 2);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "readObject(java.io.ObjectInputStream)");
			}
		}

		// Java serialization hook. It copies every name reported by getMapNames, with the value
		// from getObject, into a new Hashtable, and writes that table as the "mapdata" field. A
		// JMSException during the copy is traced and swallowed.
		[LineNumberTable(new byte[]
		{
			162,
			165,
			103,
			250,
			72,
			231,
			70,
			103,
			102,
			104,
			108,
			111,
			130,
			255,
			1,
			72,
			226,
			58,
			98,
			103,
			242,
			73,
			134,
			103,
			144
		})]
		[Throws(new string[]
		{
			"java.io.IOException"
		})]
		private void writeObject(ObjectOutputStream out_)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.jms.JMSMapMessage", "writeObject(java.io.ObjectOutputStream)", new object[]
				{
					out_
				});
			}
			ObjectOutputStream.PutField fields = out_.putFields();
			try
			{
				Enumeration mapNames = this.getMapNames();
				Hashtable hashtable = new Hashtable();
				while (true)
				{
					if (!mapNames.hasMoreElements())
					{
						break;
					}
					string text = (string)mapNames.nextElement();
					// Hashtable rejects null values, so a null from getObject makes put throw
					// NullPointerException, which the JMSException catch below does not handle.
					hashtable.put(text, this.getObject(text));
				}
				// If a JMSException occurs before this put, "mapdata" keeps its default value in
				// the written field set.
				fields.put("mapdata", hashtable);
			}
			catch (JMSException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.jms.JMSMapMessage", "writeObject(java.io.ObjectOutputStream)", ex);
				}
			}
			// writeFields sits outside the try block, so a field record is written even when
			// collecting the map failed.
			out_.writeFields();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.jms.JMSMapMessage", "writeObject(java.io.ObjectOutputStream)");
			}
		}

		[System.Runtime.CompilerServices.SpecialName]
		public static void dk()
		{
		}
	}
}
