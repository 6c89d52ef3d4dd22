using java.io;
using java.lang;
using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using IKVM.Attributes;
using System.ComponentModel;

namespace com.ibm.mq.jms
{
	/// <summary>
	/// Implements JmsPropertyContext and infrastructure to mimic java.util.Map by delegating
	/// to a JmsPropertyContext.<br />
	/// </summary>

	[Implements(new string[] {"com.ibm.msg.client.jms.JmsPropertyContext"})]
	[System.Serializable]
	public abstract class MQRoot : Object, JmsPropertyContext, JmsReadablePropertyContext, Serializable.__Interface, Map, System.Runtime.Serialization.ISerializable
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void kg()
		{
		}

		// This identifier is written into the serialized form of every subclass instance. Changing
		// it makes objects written earlier fail to deserialize, so leave it as it is unless the
		// serialized layout changes in a way that cannot be read back.
		private const long serialVersionUID = 7385857931340705898L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		// This string is emitted only by the static constructor's trace call. Its content is
		// opaque here and nothing else reads it.
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQRoot.java";

		// The JmsPropertyContext delegate to which we delegate method calls

		/// <summary>
		/// A JmsPropertyContext delegate
		/// </summary>
		protected internal JmsPropertyContext @delegate;

		// This runs once when the type is initialised, not once per instance. With tracing off at
		// that moment, the identifier is never recorded, even if tracing is turned on later.
		static MQRoot()
		{
			// Each trace call in this class is guarded by Trace.isOn. Argument arrays and boxed
			// values are then built only while tracing, so calls pay nothing extra when it is off.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.MQRoot", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Creates the object; the delegate is supplied by subclasses.
		/// </summary>
		protected internal MQRoot()
		{
			// The base constructor never assigns the delegate. Every other member dereferences it,
			// so a subclass must set it before any property or map call. Until then those calls
			// fail on a null delegate.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "<init>()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "<init>()");
			}
		}

		/// <summary>
		/// Restores a serialized object.
		/// </summary>
		protected MQRoot(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// Deserialization goes through this constructor instead of the parameterless one. The
			// delegate is restored from the serialized state, not created by a subclass
			// constructor. The subclass must supply a matching protected constructor for the
			// runtime to find.
			ikvm.@internal.Serialization.readObject(this, info);
		}

		/// <summary>
		/// <p>Returns the value of the <code>String</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the <code>String</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the <code>String</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setStringProperty(java.lang.String,java.lang.String) MQRoot.setStringProperty(java.lang.String,java.lang.String)">
		/// </seealso>
		public virtual string getStringProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getStringProperty(String)", new object[]{name});
			}
			
			// The delegate is declared only as JmsPropertyContext. Each getter casts it to
			// JmsReadablePropertyContext, and each map member casts it to Map. A delegate lacking
			// either interface compiles fine but fails with a cast error on the first such call.
			string s = @delegate.getStringProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getStringProperty(String)", s);
			}
			
			return s;
		}

		/// <summary>
		/// <p>Associates the specified value with the specified key in this map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual object put(string key, object value)
		{
			if (Trace.isOn)
			{
				// Entry and exit trace calls are not wrapped in try/finally. If the delegate
				// throws, the entry is traced but no exit is.
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "put(String,Object)", new object[]{key, value});
			}

			// Per the java.util.Map contract, the result is the value previously held under the
			// key, or null if there was none.
			object obj = @delegate.put(key, value);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "put(String,Object)", obj);
			}

			return obj;
		}

		/// <summary>
		/// <p>Sets the set of properties in the supplied <code>Map</code> to this
		/// destination. The properties are set in a single operation, such that
		/// any rules that control the relationships between the properties are
		/// only checked after all of the properties have been updated.</p><br />
		/// <p>This method can be used to set properties for subscription or producer
		/// destinations.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting any of the properties</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting any of the properties</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getStringProperty(java.lang.String) MQRoot.getStringProperty(java.lang.String)">
		/// </seealso>
		public virtual void setBatchProperties(Map properties)
		{
			if (Trace.isOn)
			{
				// This setter traces a single data record before the call and no exit record. A
				// failure inside the delegate therefore leaves only the request in the trace.
				Trace.data(this, "com.ibm.mq.jms.MQRoot", "setBatchProperties(Map)", "setter", properties);
			}
			
			// All properties are handed over in one call, so cross-property checks run once after
			// every value is applied. Replacing this with a loop of single setters would run the
			// checks on each intermediate state.
			@delegate.setBatchProperties(properties);
		}

		/// <summary>
		/// <p>Sets the <code>boolean</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the boolean property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the boolean property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getBooleanProperty(java.lang.String) MQRoot.getBooleanProperty(java.lang.String)">
		/// </seealso>
		public virtual void setBooleanProperty(string name, bool value)
		{
			// The bool is carried as 0 or 1 and turned back with b != 0. True gives 1 and then
			// true, false gives 0 and then false, so the value reaches the delegate unchanged.
			int b = value ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setBooleanProperty(String,boolean)", new object[]{name, Boolean.valueOf(b != 0)});
			}
			
			@delegate.setBooleanProperty(name, b != 0);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setBooleanProperty(String,boolean)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>byte</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>byte</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>byte</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getByteProperty(java.lang.String) MQRoot.getByteProperty(java.lang.String)">
		/// </seealso>
		public virtual void setByteProperty(string name, byte value)
		{
			// The byte is widened through sbyte and narrowed back with (byte). For example, 200
			// becomes -56 as an int and (byte) -56 is 200 again, so the delegate sees the caller's
			// value.
			int b = (sbyte) value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setByteProperty(String,byte)", new object[]{name, Byte.valueOf((byte) b)});
			}
			
			@delegate.setByteProperty(name, (byte) b);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setByteProperty(String,byte)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>bytes[]</code> property with the specified name to
		/// specified value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>bytes</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>bytes</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getBytesProperty(java.lang.String) MQRoot.getBytesProperty(java.lang.String)">
		/// </seealso>
		public virtual void setBytesProperty(string name, byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setBytesProperty(String,byte [ ])", new object[]{name, value});
			}
			
			@delegate.setBytesProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setBytesProperty(String,byte [ ])");
			}
		}

		/// <summary>
		/// <p>Sets the <code>char</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>char</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>char</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getCharProperty(java.lang.String) MQRoot.getCharProperty(java.lang.String)">
		/// </seealso>
		public virtual void setCharProperty(string name, char value)
		{
			// The char is held as its int code and cast back. Every char fits in an int, so the
			// round trip is exact.
			int b = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setCharProperty(String,char)", new object[]{name, Character.valueOf((char) b)});
			}
			
			@delegate.setCharProperty(name, (char) b);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setCharProperty(String,char)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>double</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>double</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>double</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getDoubleProperty(java.lang.String) MQRoot.getDoubleProperty(java.lang.String)">
		/// </seealso>
		public virtual void setDoubleProperty(string name, double value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setDoubleProperty(String,double)", new object[]{name, Double.valueOf(value)});
			}
			
			@delegate.setDoubleProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setDoubleProperty(String,double)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>float</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>float</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>float</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getFloatProperty(java.lang.String) MQRoot.getFloatProperty(java.lang.String)">
		/// </seealso>
		public virtual void setFloatProperty(string name, float value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setFloatProperty(String,float)", new object[]{name, Float.valueOf(value)});
			}
			
			@delegate.setFloatProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setFloatProperty(String,float)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>int</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>int</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>int</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getIntProperty(java.lang.String) MQRoot.getIntProperty(java.lang.String)">
		/// </seealso>
		public virtual void setIntProperty(string name, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setIntProperty(String,int)", new object[]{name, Integer.valueOf(value)});
			}
			
			@delegate.setIntProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setIntProperty(String,int)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>long</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>long</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>long</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getLongProperty(java.lang.String) MQRoot.getLongProperty(java.lang.String)">
		/// </seealso>
		public virtual void setLongProperty(string name, long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setLongProperty(String,long)", new object[]{name, Long.valueOf(value)});
			}
			
			@delegate.setLongProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setLongProperty(String,long)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>Object</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>Object</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>Object</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getObjectProperty(java.lang.String) MQRoot.getObjectProperty(java.lang.String)">
		/// </seealso>
		public virtual void setObjectProperty(string name, object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setObjectProperty(String,Object)", new object[]{name, value});
			}
			
			@delegate.setObjectProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setObjectProperty(String,Object)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>short</code> property with the specified name to specified
		/// value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem setting the <code>short</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem setting the <code>short</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getShortProperty(java.lang.String) MQRoot.getShortProperty(java.lang.String)">
		/// </seealso>
		public virtual void setShortProperty(string name, short value)
		{
			// A short always fits in an int, so (short) b gives back exactly the value passed in.
			int b = value;
			
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setShortProperty(String,short)", new object[]{name, Short.valueOf((short) b)});
			}
			
			@delegate.setShortProperty(name, (short) b);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setShortProperty(String,short)");
			}
		}

		/// <summary>
		/// <p>Sets the <code>String</code> property with the specified name to
		/// specified value.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if setting the <code>String</code> property fails due to some internal
		/// error.</p><br />
		/// <p> - if attempting to set a <code>String</code> property with
		/// <code>null</code> value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if setting the <code>String</code> property fails due to some internal
		/// error.</p><br />
		/// <p> - if attempting to set a <code>String</code> property with
		/// <code>null</code> value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.getStringProperty(java.lang.String) MQRoot.getStringProperty(java.lang.String)">
		/// </seealso>
		public virtual void setStringProperty(string name, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "setStringProperty(String,String)", new object[]{name, value});
			}
			
			// The documented exception for a null value can only come from the delegate. This
			// method passes null through without checking it.
			@delegate.setStringProperty(name, value);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "setStringProperty(String,String)");
			}
		}

		/// <summary>
		/// <p>Returns the value of the <code>boolean</code> property with the
		/// specified name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setBooleanProperty(java.lang.String,boolean) MQRoot.setBooleanProperty(java.lang.String,boolean)">
		/// </seealso>
		public virtual bool getBooleanProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getBooleanProperty(String)", new object[]{name});
			}
			
			// The delegate's bool is carried as 0 or 1 and converted back with b != 0, so the
			// caller gets the delegate's result unchanged.
			int b = @delegate.getBooleanProperty(name) ? 1 : 0;
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getBooleanProperty(String)", Boolean.valueOf(b != 0));
			}
			
			return b != 0;
		}

		/// <summary>
		/// <p>Returns the value of the <code>byte</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setByteProperty(java.lang.String,byte) MQRoot.setByteProperty(java.lang.String,byte)">
		/// </seealso>
		public virtual byte getByteProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getByteProperty(String)", new object[]{name});
			}
			
			// The sbyte cast followed by (byte) restores the original byte. For example, 255
			// becomes -1 and then 255 again.
			int b = (sbyte)@delegate.getByteProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getByteProperty(String)", Byte.valueOf((byte) b));
			}
			
			return (byte) b;
		}

		/// <summary>
		/// <p>Returns the value of the <code>bytes[]</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setBytesProperty(java.lang.String,byte [ ]) MQRoot.setBytesProperty(java.lang.String,byte [ ])">
		/// </seealso>
		public virtual byte[] getBytesProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getBytesProperty(String)", new object[]{name});
			}
			
			// The array reference from the delegate is returned as is. Whether it is a copy
			// depends on the delegate.
			byte[] it = @delegate.getBytesProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getBytesProperty(String)", it);
			}
			
			return it;
		}

		/// <summary>
		/// <p>Returns the value of the <code>char</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setCharProperty(java.lang.String,char) MQRoot.setCharProperty(java.lang.String,char)">
		/// </seealso>
		public virtual char getCharProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getCharProperty(String)", new object[]{name});
			}
			
			// The char goes through its int code and back, which is exact for every char value.
			int b = @delegate.getCharProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getCharProperty(String)", Character.valueOf((char) b));
			}
			
			return (char) b;
		}

		/// <summary>
		/// <p>Returns the value of the <code>double</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setDoubleProperty(java.lang.String,double) MQRoot.setDoubleProperty(java.lang.String,double)">
		/// </seealso>
		public virtual double getDoubleProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getDoubleProperty(String)", new object[]{name});
			}
			
			// The delegate already returns a double, so the cast does not change the value.
			double a = (double)@delegate.getDoubleProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getDoubleProperty(String)", Double.valueOf(a));
			}
			
			return a;
		}

		/// <summary>
		/// <p>Returns the value of the <code>float</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setFloatProperty(java.lang.String,float) MQRoot.setFloatProperty(java.lang.String,float)">
		/// </seealso>
		public virtual float getFloatProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getFloatProperty(String)", new object[]{name});
			}
			
			float f = @delegate.getFloatProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getFloatProperty(String)", Float.valueOf(f));
			}
			
			return f;
		}

		/// <summary>
		/// <p>Returns the value of the <code>int</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setIntProperty(java.lang.String,int) MQRoot.setIntProperty(java.lang.String,int)">
		/// </seealso>
		public virtual int getIntProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getIntProperty(String)", new object[]{name});
			}
			
			int i = @delegate.getIntProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getIntProperty(String)", Integer.valueOf(i));
			}
			
			return i;
		}

		/// <summary>
		/// <p>Returns the value of the <code>long</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setLongProperty(java.lang.String,long) MQRoot.setLongProperty(java.lang.String,long)">
		/// </seealso>
		public virtual long getLongProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getLongProperty(String)", new object[]{name});
			}
			
			long l = @delegate.getLongProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getLongProperty(String)", Long.valueOf(l));
			}
			
			return l;
		}

		/// <summary>
		/// <p>Returns the value of the Java object property with the specified name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the <code>Object</code> property value</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the <code>Object</code> property value</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setObjectProperty(java.lang.String,java.lang.Object) MQRoot.setObjectProperty(java.lang.String,java.lang.Object)">
		/// </seealso>
		public virtual object getObjectProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getObjectProperty(String)", new object[]{name});
			}
			
			object retValue = @delegate.getObjectProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getObjectProperty(String)", retValue);
			}
			
			return retValue;
		}

		/// <summary>
		/// <p>Returns an Enumeration of all the property names.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the property names</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the property names</p><br />
		/// </exception>
		public virtual Enumeration getPropertyNames()
		{
			// The delegate is called before anything is traced, so a failure here leaves no trace
			// record at all. The enumeration is traced as an object, not walked, so it is not
			// consumed.
			Enumeration _enum = @delegate.getPropertyNames();

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQRoot", "getPropertyNames()", "getter", _enum);
			}
			
			return _enum;
		}

		/// <summary>
		/// <p>Returns the value of the <code>short</code> property with the specified
		/// name.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		/// <seealso cref="com.ibm.mq.jms.MQRoot.setShortProperty(java.lang.String,short) MQRoot.setShortProperty(java.lang.String,short)">
		/// </seealso>
		public virtual short getShortProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "getShortProperty(String)", new object[]{name});
			}
			
			// A short widened to int and narrowed back is unchanged, so the caller gets the
			// delegate's value.
			int b = @delegate.getShortProperty(name);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "getShortProperty(String)", Short.valueOf((short) b));
			}
			
			return (short) b;
		}

		/// <summary>
		/// <p>Returns <code>true</code> if the JMS message has the specified property
		/// name; <code>false</code> if not.</p><br />
		/// <p><code>JMSException</code> is thrown:<br />
		/// </p><br />
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </summary>
		/// <exception cref="JMSException">
		/// <p> - if there is a problem retrieving the specified property.</p><br />
		/// </exception>
		public virtual bool propertyExists(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "propertyExists(String)", new object[]{name});
			}
			
			// The result is carried as 0 or 1 and converted back, so the caller gets the
			// delegate's answer unchanged.
			int b = @delegate.propertyExists(name) ? 1 : 0;
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "propertyExists(String)", Boolean.valueOf(b != 0));
			}

			return b != 0;
		}

		/// <summary>
		/// Removes all the map's properties, delegating the request to the delegate
		/// JmsPropertyContext.
		/// </summary>
		public virtual void clear()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "clear()");
			}

            @delegate.clear();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "clear()");
			}
		}

		/// <summary>
		/// <p>Returns true if this map contains the specified key, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual bool containsKey(object key)
		{
			// The key type is not checked here. Whatever the delegate's Map does with a non-string
			// or null key applies unchanged.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "containsKey(Object)", new object[]{key});
			}

			int b = @delegate.containsKey(key) ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "containsKey(Object)", Boolean.valueOf(b != 0));
			}

			return b != 0;
		}

		/// <summary>
		/// <p>Returns true if this map contains the specified value, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual bool containsValue(object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "containsValue(Object)", new object[]{value});
			}

			int b = @delegate.containsValue(value) ? 1 : 0;

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "containsValue(Object)", Boolean.valueOf(b != 0));
			}

			return b != 0;
		}

		/// <summary>
		/// <p>Returns a Set of the mappings contained in this map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual Set entrySet()
		{
			// The set comes straight from the delegate. Whether changes through it reach the
			// stored properties follows the delegate's Map.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "entrySet()");
			}

			Set s = @delegate.entrySet();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "entrySet()", s);
			}

			return s;
		}

		/// <summary>
		/// <p>Returns the value of the <code>key</code> in this map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual object get(object key)
		{
			// Per the Map contract, null is returned both for an absent key and for a key mapped
			// to null. Use containsKey to tell them apart.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "get(Object)", new object[]{key});
			}
			
			object obj = @delegate.get(key);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "get(Object)", obj);
			}
			
			return obj;
		}

		/// <summary>
		/// <p>Returns true if this map is empty, delegating the request to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual bool isEmpty()
		{
			// As with getPropertyNames, the call runs before tracing, and a failure leaves no
			// trace record.
			bool z = @delegate.isEmpty();

			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.MQRoot", "isEmpty()", "getter", Boolean.valueOf(z));
			}

			return z;
		}

		/// <summary>
		/// <p>Returns a Set of the keys of this map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual Set keySet()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "keySet()");
			}

			// The key set comes straight from the delegate, with no copy made here.
			Set s = @delegate.keySet();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "keySet()", s);
			}

			return s;
		}

		/// <summary>
		/// <p>Copies all the mappings from the specified Map to this Map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual void putAll(Map properties)
		{
			// This goes through the delegate's Map.putAll, not setBatchProperties. Whether related
			// properties are checked together then depends on the delegate.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "putAll(Map)", new object[]{properties});
			}

            @delegate.putAll(properties);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "putAll(Map)");
			}
		}

		/// <summary>
		/// <p>Removes the mapping with the specified key from this map if present, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual object remove(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "remove(Object)", new object[]{key});
			}

			// Per the Map contract, the result is the removed value, or null if the key was
			// absent.
			object obj = @delegate.remove(key);

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "remove(Object)", obj);
			}

			return obj;
		}

		/// <summary>
		/// <p>Returns the number of mappings in this map (i.e its size), delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual int size()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "size()");
			}

			int i = @delegate.size();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "size()", Integer.valueOf(i));
			}

			return i;
		}

		/// <summary>
		/// <p>Returns a Collection of the values of this map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public virtual Collection values()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.MQRoot", "values()");
			}

			// The collection is the delegate's own values view, returned without a copy.
			Collection c = @delegate.values();

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.MQRoot", "values()", c);
			}

			return c;
		}

		/// <summary>
		/// <p>Compares the specified object to this Map for equality, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public override bool equals(object o)
		{
			// Equality depends only on the delegates. Two instances of different MQRoot subclasses
			// count as equal when their delegates are equal, and the concrete type is ignored.
			return o is MQRoot && Object.instancehelper_equals(@delegate, ((MQRoot) o).@delegate);
		}

		/// <summary>
		/// <p>Returns the hash code value for this Map, delegating the request
		/// to the delegate JmsPropertyContext.</p><br />
		/// </summary>
		public override int hashCode()
		{
			// The hash follows the delegate so it stays consistent with equals. Without a
			// delegate, the identity hash of this object is used instead.
			return @delegate != null ? Object.instancehelper_hashCode(@delegate) : java.lang.System.identityHashCode(this);
		}

		/// <summary>
		/// <p>Associates the specified value with the specified key in this map; the key
		/// must be a <code>String</code>.</p><br />
		/// </summary>
		[EditorBrowsable(EditorBrowsableState.Never)]
		public virtual object put(object x0, object x1)
		{
			// This untyped overload satisfies the Map interface and forwards to the string
			// overload. A key that is not a string fails the cast before the delegate is reached,
			// while a null key passes as a null string.
			return this.put((string) x0, x1);
		}

		/// <summary>
		/// Writes this object's state for serialization.
		/// </summary>
		[System.Security.SecurityCritical]
		[HideFromJava]
		protected virtual void GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			// This writes the same state that the serialization constructor reads back, so the two
			// must stay paired. A change to one without the other breaks round-tripping.
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		// The interface method forwards to the protected virtual one. A subclass can then change
		// what is written by overriding that method instead of re-implementing the interface.
		void System.Runtime.Serialization.ISerializable.GetObjectData(System.Runtime.Serialization.SerializationInfo info, System.Runtime.Serialization.StreamingContext context)
		{
			this.GetObjectData(info, context);
		}
	}
}
