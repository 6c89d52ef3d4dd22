/*
 * Wraps another JMS property context and forwards each typed property getter and setter, and each
 * Map operation, to it. The wrapper holds no property data itself: every call reads or writes the
 * single wrapped context reference, and entry and exit trace records are written around the call
 * only while tracing is on. Setters check that reference for null and quietly do nothing when it
 * is missing; the getters and Map methods call through directly. The validation and
 * canonical-mapping hooks are answered here with fixed results (true or null) unless a subclass
 * overrides them. Construction also hands the wrapper back to the wrapped context when that
 * context accepts a callback, and serialization goes through the shared Serialization helper.
 */
using System;
using System.ComponentModel;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using ikvm.@internal;
using java.util;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// Implements Map and the JMS property interfaces purely by delegation, so size, contents and
	/// enumerations always reflect the wrapped context. The views returned by entrySet, keySet and
	/// values are whatever the wrapped context returns; this class builds no collections of its
	/// own.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.jms.JmsPropertyContext", "com.ibm.msg.client.jms.JmsValidationInterface" })]
	[System.Serializable]
	public class DHPropertyContext : java.lang.Object, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map, JmsValidationInterface, ISerializable
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Identification string written to trace once by the static constructor.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/DHPropertyContext.java";

		// Identifies the serialized form of the class under Java serialization rules; changing it
		// makes earlier serialized instances fail to read back.
		private const long serialVersionUID = -4819587634472345271L;

		// The only state of the wrapper and the target of every forwarded call. It is set by the
		// protected constructor. Setters and setBatchProperties skip the call when it is null,
		// while every other forwarding method dereferences it directly.
		internal JmsPropertyContext jmsPropertyContext = null;

		// Runs once, when the type is initialised, and writes the identification string only if
		// tracing is on at that moment; turning tracing on later does not emit it again.
		[LineNumberTable(new byte[] { 159, 191, 103, 187 })]
		static DHPropertyContext()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "static", "SCCS id", sccsid);
			}
		}

		// Returns null for every key and value. The three-argument overload delegates here, so
		// overriding this one method changes both overloads.
		public virtual object mapFromCanonical(string keyIn, object valueIn)
		{
			return null;
		}

		// Returns null for every key and value; the three-argument overload delegates here, so its
		// result is also null unless this method is overridden.
		public virtual Vector mapToCanonical(string keyIn, object valueIn)
		{
			return null;
		}

		// Returns whatever previous value the wrapped context reports for the key. The
		// object-keyed put near the end of the class casts its key and routes here.
		[LineNumberTable(new byte[] { 162, 72, 103, 190, 110, 103, 177 })]
		public virtual object put(string arg0, object arg1)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "put(String,Object)", new object[2]
				{
					arg0,
					arg1
				});
			}
			// No null check here, unlike the typed setters.
			object obj = jmsPropertyContext.put(arg0, arg1);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "put(String,Object)", obj);
			}
			return obj;
		}

		// Only a JmsPropertyContext is needed; the wrapper keeps the reference rather than copying
		// its entries.
		[LineNumberTable(new byte[] { 26, 8, 167, 103, 186, 199, 104, 140, 103, 178 })]
		protected internal DHPropertyContext(JmsPropertyContext jmsPropertyContext)
		{
			this.jmsPropertyContext = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "<init>(JmsPropertyContext)", new object[1] { jmsPropertyContext });
			}
			// The field is assigned before the callback registration below, so any call the
			// wrapped context makes back into this wrapper finds it already set.
			this.jmsPropertyContext = jmsPropertyContext;
			// When the wrapped context accepts a provider callback, it is given this wrapper as
			// its provider property context, which creates a two-way link between the objects.
			if (jmsPropertyContext is ProviderPropertyContextCallback)
			{
				((ProviderPropertyContextCallback)jmsPropertyContext).setProviderPropertyContext(this);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "<init>(JmsPropertyContext)");
			}
		}

		[LineNumberTable(new byte[] { 52, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual bool getBooleanProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getBooleanProperty(String)", new object[1] { name });
			}
			// The boolean is held as 1 or 0 and turned back with num != 0, so true gives 1 and
			// then true; the value is unchanged and is boxed only for the trace record.
			int num = (jmsPropertyContext.getBooleanProperty(name) ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getBooleanProperty(String)", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		[LineNumberTable(new byte[] { 71, 103, 186, 110, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual byte getByteProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getByteProperty(String)", new object[1] { name });
			}
			// Passed through unchanged; C# byte covers 0 to 255, so no sign handling happens here.
			byte b = jmsPropertyContext.getByteProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getByteProperty(String)", java.lang.Byte.valueOf(b));
			}
			return b;
		}

		[LineNumberTable(new byte[] { 90, 103, 186, 109, 103, 177 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual byte[] getBytesProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getBytesProperty(String)", new object[1] { name });
			}
			// The array reference comes straight from the wrapped context; this method makes no
			// copy of its own.
			byte[] bytesProperty = jmsPropertyContext.getBytesProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getBytesProperty(String)", bytesProperty);
			}
			return bytesProperty;
		}

		[LineNumberTable(new byte[] { 109, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual char getCharProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getCharProperty(String)", new object[1] { name });
			}
			// The char is widened to int and narrowed back, which is lossless because every char
			// value from 0 to 65535 fits in an int; for example, 'A' becomes 65 and then 'A'
			// again.
			int num = jmsPropertyContext.getCharProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getCharProperty(String)", java.lang.Character.valueOf((char)num));
			}
			return (char)num;
		}

		[LineNumberTable(new byte[] { 160, 64, 103, 186, 110, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual double getDoubleProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getDoubleProperty(String)", new object[1] { name });
			}
			double doubleProperty = jmsPropertyContext.getDoubleProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getDoubleProperty(String)", java.lang.Double.valueOf(doubleProperty));
			}
			return doubleProperty;
		}

		[LineNumberTable(new byte[] { 160, 83, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual float getFloatProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getFloatProperty(String)", new object[1] { name });
			}
			float floatProperty = jmsPropertyContext.getFloatProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getFloatProperty(String)", java.lang.Float.valueOf(floatProperty));
			}
			return floatProperty;
		}

		[LineNumberTable(new byte[] { 160, 102, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int getIntProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getIntProperty(String)", new object[1] { name });
			}
			int intProperty = jmsPropertyContext.getIntProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getIntProperty(String)", java.lang.Integer.valueOf(intProperty));
			}
			return intProperty;
		}

		[LineNumberTable(new byte[] { 160, 121, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual long getLongProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getLongProperty(String)", new object[1] { name });
			}
			long longProperty = jmsPropertyContext.getLongProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getLongProperty(String)", java.lang.Long.valueOf(longProperty));
			}
			return longProperty;
		}

		[LineNumberTable(new byte[] { 160, 140, 103, 186, 109, 103, 177 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual object getObjectProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getObjectProperty(String)", new object[1] { name });
			}
			// Whatever object type the wrapped context stores is returned as is; no conversion is
			// made here.
			object objectProperty = jmsPropertyContext.getObjectProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getObjectProperty(String)", objectProperty);
			}
			return objectProperty;
		}

		[LineNumberTable(new byte[] { 160, 159, 108, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual Enumeration getPropertyNames()
		{
			// Traced with a single data record after the call rather than an entry and exit pair,
			// so the trace shows only the returned enumeration.
			Enumeration propertyNames = jmsPropertyContext.getPropertyNames();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getPropertyNames()", "getter", propertyNames);
			}
			return propertyNames;
		}

		[LineNumberTable(new byte[] { 160, 174, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual short getShortProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getShortProperty(String)", new object[1] { name });
			}
			// Widened to int and cast back to short, which is exact for the whole short range; for
			// example, -5 stays -5.
			int shortProperty = jmsPropertyContext.getShortProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getShortProperty(String)", java.lang.Short.valueOf((short)shortProperty));
			}
			return (short)shortProperty;
		}

		[LineNumberTable(new byte[] { 160, 193, 103, 186, 109, 103, 177 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual string getStringProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getStringProperty(String)", new object[1] { name });
			}
			string stringProperty = jmsPropertyContext.getStringProperty(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "getStringProperty(String)", stringProperty);
			}
			return stringProperty;
		}

		[LineNumberTable(new byte[] { 160, 212, 103, 186, 109, 103, 182 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual bool propertyExists(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "propertyExists(String)", new object[1] { name });
			}
			// Same 1 or 0 round trip as the boolean getter, so the answer from the wrapped context
			// is returned unchanged.
			int num = (jmsPropertyContext.propertyExists(name) ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "propertyExists(String)", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		[LineNumberTable(new byte[] { 160, 231, 103, 182, 104, 174 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBatchProperties(Map properties)
		{
			// The map is traced before the null check, so it appears in the trace even when
			// nothing is forwarded.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setBatchProperties(Map)", "setter", properties);
			}
			// A missing wrapped context makes this a silent no-op with no exception.
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setBatchProperties(properties);
			}
		}

		[LineNumberTable(new byte[] { 159, 52, 98, 103, 191, 4, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBooleanProperty(string name, bool value)
		{
			// Held as 1 or 0 and converted back with num != 0, so the wrapped context receives the
			// original boolean value.
			int num = (value ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setBooleanProperty(String,boolean)", new object[2]
				{
					name,
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Each setter uses this guard: with no wrapped context the value is dropped without an
			// exception, and the exit trace is still written.
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setBooleanProperty(name, num != 0);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setBooleanProperty(String,boolean)");
			}
		}

		[LineNumberTable(new byte[] { 159, 47, 131, 103, 191, 4, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setByteProperty(string name, byte value)
		{
			// The widen-and-narrow step is exact for C# byte; for example, 200 becomes 200 and
			// then (byte)200, which is 200.
			int num = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setByteProperty(String,byte)", new object[2]
				{
					name,
					java.lang.Byte.valueOf((byte)num)
				});
			}
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setByteProperty(name, (byte)num);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setByteProperty(String,byte)");
			}
		}

		[LineNumberTable(new byte[] { 161, 33, 103, 190, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setBytesProperty(string name, byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setBytesProperty(String,byte [ ])", new object[2] { name, value });
			}
			if (jmsPropertyContext != null)
			{
				// The caller's array reference is handed on as is; no copy is made here.
				jmsPropertyContext.setBytesProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setBytesProperty(String,byte [ ])");
			}
		}

		[LineNumberTable(new byte[] { 159, 36, 66, 103, 191, 4, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setCharProperty(string name, char value)
		{
			// Widened to int and narrowed back, so any char, such as 'z' (122), reaches the
			// wrapped context unchanged.
			int num = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setCharProperty(String,char)", new object[2]
				{
					name,
					java.lang.Character.valueOf((char)num)
				});
			}
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setCharProperty(name, (char)num);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setCharProperty(String,char)");
			}
		}

		[LineNumberTable(new byte[] { 161, 75, 103, 191, 5, 104, 142, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setDoubleProperty(string name, double value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setDoubleProperty(String,double)", new object[2]
				{
					name,
					java.lang.Double.valueOf(value)
				});
			}
			if (jmsPropertyContext != null)
			{
				// The value is boxed only for the trace record; the primitive double itself is
				// what is forwarded.
				jmsPropertyContext.setDoubleProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setDoubleProperty(String,double)");
			}
		}

		[LineNumberTable(new byte[] { 161, 96, 103, 191, 5, 104, 142, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setFloatProperty(string name, float value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setFloatProperty(String,float)", new object[2]
				{
					name,
					java.lang.Float.valueOf(value)
				});
			}
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setFloatProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setFloatProperty(String,float)");
			}
		}

		[LineNumberTable(new byte[] { 161, 117, 103, 191, 4, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setIntProperty(string name, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setIntProperty(String,int)", new object[2]
				{
					name,
					java.lang.Integer.valueOf(value)
				});
			}
			if (jmsPropertyContext != null)
			{
				// Forwarded without range checks; any limit on the value is left to the wrapped
				// context.
				jmsPropertyContext.setIntProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setIntProperty(String,int)");
			}
		}

		[LineNumberTable(new byte[] { 161, 138, 103, 191, 4, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setLongProperty(string name, long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setLongProperty(String,long)", new object[2]
				{
					name,
					java.lang.Long.valueOf(value)
				});
			}
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setLongProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setLongProperty(String,long)");
			}
		}

		[LineNumberTable(new byte[] { 161, 160, 103, 190, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setObjectProperty(string name, object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setObjectProperty(String,Object)", new object[2] { name, value });
			}
			if (jmsPropertyContext != null)
			{
				// This class's validate accepts everything, so any check of the object's type is
				// left to the wrapped context.
				jmsPropertyContext.setObjectProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setObjectProperty(String,Object)");
			}
		}

		[LineNumberTable(new byte[] { 159, 5, 162, 103, 191, 4, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setShortProperty(string name, short value)
		{
			// Widened and cast back to short, exact for the full range from -32768 to 32767.
			int num = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setShortProperty(String,short)", new object[2]
				{
					name,
					java.lang.Short.valueOf((short)num)
				});
			}
			if (jmsPropertyContext != null)
			{
				jmsPropertyContext.setShortProperty(name, (short)num);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setShortProperty(String,short)");
			}
		}

		[LineNumberTable(new byte[] { 161, 203, 103, 190, 104, 141, 103, 178 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setStringProperty(string name, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setStringProperty(String,String)", new object[2] { name, value });
			}
			if (jmsPropertyContext != null)
			{
				// A null value is forwarded as null; its handling belongs to the wrapped context.
				jmsPropertyContext.setStringProperty(name, value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "setStringProperty(String,String)");
			}
		}

		[LineNumberTable(new byte[] { 161, 222, 103, 144, 107, 103, 146 })]
		public virtual void clear()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "clear()");
			}
            // Not guarded against a null context. It empties the wrapped context itself, so
            // anything else holding that context sees the removal.
            jmsPropertyContext.clear();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "clear()");
			}
		}

		[LineNumberTable(new byte[] { 161, 236, 103, 186, 109, 103, 182 })]
		public virtual bool containsKey(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "containsKey(Object)", new object[1] { key });
			}
			// The key is an object here, unlike the string names used by the typed getters, and it
			// is passed on without conversion.
			int num = (jmsPropertyContext.containsKey(key) ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "containsKey(Object)", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		[LineNumberTable(new byte[] { 161, 252, 103, 186, 109, 103, 182 })]
		public virtual bool containsValue(object value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "containsValue(Object)", new object[1] { value });
			}
			// The search runs over the wrapped context's values; the boolean is round-tripped
			// through 1 or 0 only for tracing.
			int num = (jmsPropertyContext.containsValue(value) ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "containsValue(Object)", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		[LineNumberTable(new byte[] { 162, 12, 103, 176, 108, 103, 177 })]
		public virtual Set entrySet()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "entrySet()");
			}
			// The set comes from the wrapped context, so its behaviour when modified or iterated
			// is whatever that context provides.
			Set result = jmsPropertyContext.entrySet();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "entrySet()", result);
			}
			return result;
		}

		[LineNumberTable(new byte[] { 162, 28, 103, 186, 109, 103, 177 })]
		public virtual object get(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "get(Object)", new object[1] { key });
			}
			// Returns the raw stored object for the key, with no type conversion, unlike the typed
			// getters.
			object obj = jmsPropertyContext.get(key);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "get(Object)", obj);
			}
			return obj;
		}

		[LineNumberTable(new byte[] { 162, 44, 108, 103, 187 })]
		public virtual bool isEmpty()
		{
			// Like getPropertyNames, this writes one data trace record after the call instead of
			// an entry and exit pair.
			int num = (jmsPropertyContext.isEmpty() ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "isEmpty()", "getter", java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		[LineNumberTable(new byte[] { 162, 56, 103, 176, 108, 103, 177 })]
		public virtual Set keySet()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "keySet()");
			}
			// The key view belongs to the wrapped context; no filtering or copying is done here.
			Set result = jmsPropertyContext.keySet();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "keySet()", result);
			}
			return result;
		}

		[LineNumberTable(new byte[] { 162, 88, 103, 186, 108, 103, 178 })]
		public virtual void putAll(Map arg0)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "putAll(Map)", new object[1] { arg0 });
			}
            // Forwards the whole map in one call. Unlike setBatchProperties there is no null
            // check, and it is traced with an entry and exit pair.
            jmsPropertyContext.putAll(arg0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "putAll(Map)");
			}
		}

		[LineNumberTable(new byte[] { 162, 104, 103, 186, 109, 103, 177 })]
		public virtual object remove(object key)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "remove(Object)", new object[1] { key });
			}
			// Returns the value the wrapped context reports as removed, which may be null when the
			// key was absent.
			object result = jmsPropertyContext.remove(key);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "remove(Object)", result);
			}
			return result;
		}

		[LineNumberTable(new byte[] { 162, 120, 103, 144, 108, 103, 182 })]
		public virtual int size()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "size()");
			}
			// The count is the wrapped context's entry count, since the wrapper holds no entries
			// of its own.
			int num = jmsPropertyContext.size();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "size()", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		[LineNumberTable(new byte[] { 162, 135, 103, 176, 108, 103, 177 })]
		public virtual Collection values()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "values()");
			}
			// The value collection comes straight from the wrapped context.
			Collection result = jmsPropertyContext.values();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "values()", result);
			}
			return result;
		}

		// Gives null for every key, so no canonical name is ever supplied by this class.
		public virtual string getCanonicalKey(string keyIn)
		{
			return null;
		}

		// Always returns true and never throws, so this class accepts any name and value pair;
		// stricter checks come only from an override or from the wrapped context.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual bool validate(object name, object value)
		{
			return true;
		}

		// Returns null without examining any property.
		public virtual string crossPropertyValidate()
		{
			return null;
		}

		// The context argument is traced but not passed on. The result comes from the two-argument
		// overload, which is null unless overridden.
		[LineNumberTable(new byte[] { 162, 190, 103, 223, 3, 105, 103, 177 })]
		public virtual object mapFromCanonical(JmsPropertyContext context, string keyIn, object valueIn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "mapFromCanonical(JmsPropertyContext,String,Object)", new object[3] { context, keyIn, valueIn });
			}
			object result = mapFromCanonical(keyIn, valueIn);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "mapFromCanonical(JmsPropertyContext,String,Object)", result);
			}
			return result;
		}

		// Ignores the context argument apart from tracing and returns the two-argument overload's
		// result, which is null by default.
		[LineNumberTable(new byte[] { 162, 204, 103, 223, 3, 105, 103, 177 })]
		public virtual Vector mapToCanonical(JmsPropertyContext context, string keyIn, object valueIn)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "mapToCanonical(JmsPropertyContext,String,Object)", new object[3] { context, keyIn, valueIn });
			}
			Vector result = mapToCanonical(keyIn, valueIn);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.DHPropertyContext", "mapToCanonical(JmsPropertyContext,String,Object)", result);
			}
			return result;
		}

		// Untyped entry point for the Map interface. The cast throws InvalidCastException for a
		// non-string key before anything is forwarded, while a null key passes the cast as a null
		// string.
		[EditorBrowsable(EditorBrowsableState.Never)]
		[LineNumberTable(47)]
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		public virtual object put(object x0, object x1)
		{
			return put((string)x0, x1);
		}

		// Wraps this instance by reference inside the Serializable value; no property data is
		// copied.
		[HideFromJava]
		public static implicit operator java.io.Serializable(DHPropertyContext p)
		{
			java.io.Serializable result = default(java.io.Serializable);
			result.__n419d09ce27d40ccf8a2fb2a7 = p;
			return result;
		}

		// Uses the Object equality helper on this wrapper, so equality does not compare the
		// wrapped context's entries.
		[HideFromJava]
		bool Map.equals(object p0)
		{
			return java.lang.Object.instancehelper_equals(this, p0);
		}

		// Pairs with the equals method above, so objects that compare equal there also return the
		// same hash code.
		[HideFromJava]
		int Map.hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(this);
		}

		// Writes the object's fields through the shared Serialization helper. It is protected and
		// virtual so subclasses can extend it; the explicit interface method below routes here.
		[HideFromJava]
		[SecurityCritical]
		protected virtual void GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			Serialization.writeObject(this, p0);
		}

		void ISerializable.GetObjectData(SerializationInfo p0, StreamingContext p1)
		{
			// Routes the interface call to the virtual method, so an override in a subclass also
			// takes effect for ISerializable callers.
			GetObjectData(p0, p1);
		}

		// The field initializer first sets the wrapped context to null, then
		// Serialization.readObject restores whatever fields it reads. The callback registration
		// and the tracing done by the other constructor are not repeated here.
		[HideFromJava]
		protected DHPropertyContext(SerializationInfo p0, StreamingContext p1)
		{
			Serialization.readObject(this, p0);
		}
	}
}
