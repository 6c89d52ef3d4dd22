/*
 * Stores and reads named message properties. Each typed setter boxes its value into a Java wrapper
 * and passes it to setProperty, either directly or through an overload that supplies a null
 * descriptor. setProperty may rewrite the name into a folder form, validates it, records any
 * descriptor in propertyDescTable, and then routes the value to the MQMD fields, the JMS fields or
 * the properties table. Each typed getter calls getProperty, which resolves the name along a
 * similar path, and then checks the type of the object it gets back. Both tables hold one Vector
 * per name, so repeated sets under one name add values and repeated reads rotate through them.
 */
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using java.util;
using System.Runtime.CompilerServices;

namespace com.ibm.mq;

public partial class MQMessage : MQMD, DataInput, DataOutput
{
	/// <summary>
	/// Adds the value to the list held under the normalized name instead of replacing it. For
	/// example, setting one name to 1 and then 2 leaves [1, 2] in the properties table, and later
	/// reads return 1, then 2, then 1 again. Names that start with "jms" in any letter case keep
	/// their spelling. All other names outside the mq branch go through makeUsrFolderExplicit.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	private void setProperty(string name, MQPropertyDescriptor descriptor, object value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setProperty(String,MQPropertyDescriptor,Object)", new object[3] { name, descriptor, value });
		}
		string propertyName = name;
		// This prefix test ignores case, as the getter's "mq" test does, so a name like "MQx"
		// takes the mq branch both here and on read.
		if (String.instancehelper_startsWith(String.instancehelper_toLowerCase(propertyName), "mq"))
		{
			propertyName = makeMqFolderExplicit(propertyName);
		}
		else
		{
			// An MCD element name is refused with reason 2471 before anything is validated or
			// stored, although getProperty reads such names directly.
			if (TYPE_MCD_ELEMENTS.contains(propertyName))
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2471, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"setProperty(String,MQPropertyDescriptor,Object)", ex);
				}
				throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			// makeUsrFolderExplicit receives the original name, which is still equal to
			// propertyName at this point.
			if (!String.instancehelper_startsWith(String.instancehelper_toLowerCase(propertyName), "jms"))
			{
				propertyName = makeUsrFolderExplicit(name);
			}
		}
		// Validation is skipped only when propertyValidation equals 1. It checks the rewritten
		// name, so any folder prefix added above is part of what is checked.
		if (propertyValidation != 1)
		{
			validatePropertyName(propertyName);
		}
		// A null descriptor, as passed by the two-argument setters, skips both descriptor
		// validation and recording.
		if (descriptor != null)
		{
			validatePropertyDescriptor(descriptor);
		}
		// Descriptors are appended per name in call order, so the first one stored is the one
		// getProperty later copies fields from. If the name is a key that maps to null, nothing is
		// recorded.
		if (descriptor != null)
		{
			Vector descriptors;
			if (propertyDescTable.containsKey(propertyName))
			{
				descriptors = (Vector)propertyDescTable.get(propertyName);
				if (descriptors != null)
				{
					descriptors.addElement(descriptor);
					propertyDescTable.put(propertyName, descriptors);
				}
			}
			else
			{
				descriptors = new Vector();
				descriptors.addElement(descriptor);
				propertyDescTable.put(propertyName, descriptors);
			}
		}
		// This prefix test is case-sensitive and runs on the rewritten name. Cutting the 10
		// characters of "Root.MQMD." turns "Root.MQMD.Priority" into "Priority" for
		// setMQMDProperty. Values sent here or to setJmsProperty never reach the properties table.
		if (String.instancehelper_startsWith(propertyName, "Root.MQMD."))
		{
			setMQMDProperty(String.instancehelper_substring(propertyName, 10), value);
		}
		else if (ALL_JMS_PROPERTY_NAMES.contains(propertyName))
		{
			setJmsProperty(propertyName, value);
		}
		else
		{
			// A new name gets a one-element Vector. An existing name has the value appended, and
			// the same Vector is put back under the key.
			Vector values;
			if (properties.containsKey(propertyName))
			{
				values = (Vector)properties.get(propertyName);
				if (values != null)
				{
					values.addElement(value);
				}
			}
			else
			{
				values = new Vector();
				values.addElement(value);
			}
			properties.put(propertyName, values);
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setProperty(String,MQPropertyDescriptor,Object)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setBytesProperty(string name, MQPropertyDescriptor descriptor, byte[] value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setBytesProperty(String,MQPropertyDescriptor,byte [ ])", new object[3] { name, descriptor, value });
		}
		// getBytesProperty accepts back only an object that is a byte[].
		setProperty(name, descriptor, value);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setBytesProperty(String,MQPropertyDescriptor,byte [ ])");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setByteProperty(string name, MQPropertyDescriptor descriptor, byte value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setByteProperty(String,MQPropertyDescriptor,byte)", new object[3]
            {
                name,
                descriptor,
                Byte.valueOf(value)
            });
		}
		// The value is stored as java.lang.Byte, and getByteProperty accepts only that wrapper. A
		// value set here therefore cannot be read with getShortProperty.
		setProperty(name, descriptor, Byte.valueOf(value));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setByteProperty(String,MQPropertyDescriptor,byte)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setShortProperty(string name, MQPropertyDescriptor descriptor, short value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setShortProperty(String,MQPropertyDescriptor,short)", new object[3]
            {
                name,
                descriptor,
                Short.valueOf(value)
            });
		}
		setProperty(name, descriptor, Short.valueOf(value));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setShortProperty(String,MQPropertyDescriptor,short)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setShortProperty(string name, short value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setShortProperty(String,short)", new object[2]
            {
                name,
                Short.valueOf(value)
            });
		}
		// Delegates with a null descriptor, so no descriptor is validated or recorded for this
		// value.
		setShortProperty(name, null, value);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setShortProperty(String,short)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setIntProperty(string name, MQPropertyDescriptor descriptor, int value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setIntProperty(String,MQPropertyDescriptor,int)", new object[3]
            {
                name,
                descriptor,
                Integer.valueOf(value)
            });
		}
		// Stored as java.lang.Integer. The getters shown check exact types, so for a name kept in
		// the properties table, setIntProperty("n", 5) followed by getShortProperty("n") raises
		// reason 2473 even though 5 fits in a short.
		setProperty(name, descriptor, Integer.valueOf(value));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setIntProperty(String,MQPropertyDescriptor,int)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setIntProperty(string name, int value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setIntProperty(String,int)", new object[2]
            {
                name,
                Integer.valueOf(value)
            });
		}
		setIntProperty(name, null, value);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setIntProperty(String,int)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setLongProperty(string name, MQPropertyDescriptor descriptor, long value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setLongProperty(String,MQPropertyDescriptor,long)", new object[3]
            {
                name,
                descriptor,
                Long.valueOf(value)
            });
		}
		setProperty(name, descriptor, Long.valueOf(value));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setLongProperty(String,MQPropertyDescriptor,long)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setLongProperty(string name, long value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setLongProperty(String,long)", new object[2]
            {
                name,
                Long.valueOf(value)
            });
		}
		setLongProperty(name, null, value);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setLongProperty(String,long)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setFloatProperty(string name, MQPropertyDescriptor descriptor, float value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setFloatProperty(String,MQPropertyDescriptor,float)", new object[3]
            {
                name,
                descriptor,
                Float.valueOf(value)
            });
		}
		// The value is wrapped with new Float rather than valueOf. The stored object is still a
		// java.lang.Float either way.
		setProperty(name, descriptor, new Float(value));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setFloatProperty(String,MQPropertyDescriptor,float)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setDoubleProperty(string name, MQPropertyDescriptor descriptor, double value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setDoubleProperty(String,MQPropertyDescriptor,double)", new object[3]
            {
                name,
                descriptor,
                Double.valueOf(value)
            });
		}
		// As with floats, the stored object is a java.lang.Double regardless of how it is
		// constructed.
		setProperty(name, descriptor, new Double(value));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setDoubleProperty(String,MQPropertyDescriptor,double)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setStringProperty(string name, MQPropertyDescriptor descriptor, string value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setStringProperty(String,MQPropertyDescriptor,String)", new object[3] { name, descriptor, value });
		}
		setProperty(name, descriptor, value);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setStringProperty(String,MQPropertyDescriptor,String)");
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual void setObjectProperty(string name, MQPropertyDescriptor descriptor, object value)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "setObjectProperty(String,MQPropertyDescriptor,Object)", new object[3] { name, descriptor, value });
		}
		// Any object travels the same path. Its runtime type decides which typed getter can read
		// it back, and among the setters shown, only this one can store a Boolean for
		// getBooleanProperty.
		setProperty(name, descriptor, value);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"setObjectProperty(String,MQPropertyDescriptor,Object)");
		}
	}

	/// <summary>
	/// A null from getProperty, which is returned for a missing mq-folder name, fails the Boolean
	/// check and raises reason 2473. getBytesProperty, by contrast, returns null in that case.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual bool getBooleanProperty(string name, MQPropertyDescriptor descriptor)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "getBooleanProperty(String,MQPropertyDescriptor)", new object[2] { name, descriptor });
		}
		object result = getProperty(name, descriptor);
		bool flag;
		if (result is Boolean)
		{
			flag = ((Boolean)result).booleanValue();
		}
		else
		{
			MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"getBooleanProperty(String,MQPropertyDescriptor)", ex);
			}
			throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"getBooleanProperty(String,MQPropertyDescriptor)", Boolean.valueOf(flag));
		}
		return flag;
	}

	/// <summary>
	/// Checks the raw name against the MQMD prefix and the JMS name set first, then rewrites mq and
	/// user names into folder form. A null name raises 2471, and so does a user-folder name with no
	/// entry. Missing mq-folder names, MCD elements and JMS synonyms return null instead. When a
	/// descriptor is given, it is filled from the first stored descriptor for the name.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	private object getProperty(string name, MQPropertyDescriptor descriptor)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "getProperty(String,MQPropertyDescriptor)", new object[2] { name, descriptor });
		}
		string propertyName = name;
		object result = null;
		if (propertyName == null)
		{
			MQException ex = new MQException(MQException.MQCC_FAILED, 2471, this);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"getProperty(String,MQPropertyDescriptor)", ex, 1);
			}
			throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
		}
		// Unlike setProperty, this tests the name as given, before any folder rewriting. The
		// prefix length is computed from the literal, which is 10 here.
		if (String.instancehelper_startsWith(propertyName, "Root.MQMD."))
		{
			result = getMQMDProperty(String.instancehelper_substring(propertyName, String.instancehelper_length("Root.MQMD.")));
		}
		else if (ALL_JMS_PROPERTY_NAMES.contains(propertyName))
		{
			result = getJmsProperty(propertyName);
		}
		else if (String.instancehelper_startsWith(String.instancehelper_toLowerCase(propertyName), "mq"))
		{
			propertyName = makeMqFolderExplicit(propertyName);
		}
		else if (!TYPE_MCD_ELEMENTS.contains(propertyName) && !JMSPropertySynonyms.containsKey(propertyName))
		{
			propertyName = makeUsrFolderExplicit(propertyName);
			if (!properties.containsKey(propertyName))
			{
				MQException ex2 = new MQException(MQException.MQCC_FAILED, 2471, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"getProperty(String,MQPropertyDescriptor)", ex2, 2);
				}
				throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex2);
			}
		}
		// This lookup runs after every branch, including the MQMD and JMS ones, whose names are
		// left unchanged. A non-empty list stored under such a name would replace their result.
		// Rotation example: [a, b] returns a and becomes [b, a], so the next read returns b.
		Vector values = (Vector)properties.get(propertyName);
		if (values != null && values.size() > 0)
		{
			result = values.elementAt(0);
			// Vector.remove(Object) drops the first equal element, which is element 0 itself.
			// Re-adding it at the end rotates the list.
			values.remove(result);
			values.addElement(result);
		}
		if (propertyDescTable.containsKey(propertyName))
		{
			Vector descriptors = (Vector)propertyDescTable.get(propertyName);
			if (descriptors != null && descriptors.size() > 0)
			{
				// This element is read before the reordering below, so the copied context,
				// copyOptions and support always come from the list's current first descriptor.
				// The caller's descriptor object is changed in place, and that is how those fields
				// are handed back. Unlike the value list, the descriptor list is not rotated on
				// each read.
				MQPropertyDescriptor stored = (MQPropertyDescriptor)descriptors.elementAt(0);
				// With more than one descriptor, the caller's descriptor is removed if present and
				// then appended. Nothing is appended when it was never stored or is null.
				if (descriptors.size() > 1)
				{
					if (descriptors.remove(descriptor))
					{
						descriptors.addElement(descriptor);
					}
				}
				if (descriptor != null)
				{
					descriptor.context = stored.context;
					descriptor.copyOptions = stored.copyOptions;
					descriptor.support = stored.support;
				}
			}
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"getProperty(String,MQPropertyDescriptor)", result);
		}
		return result;
	}

	/// <summary>
	/// A null result is returned as null rather than rejected, so a missing mq-folder property or a
	/// stored null reads as null here. Any non-null value that is not a byte[] raises reason 2473.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual byte[] getBytesProperty(string name, MQPropertyDescriptor descriptor)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "getBytesProperty(String,MQPropertyDescriptor)", new object[2] { name, descriptor });
		}
		object result = getProperty(name, descriptor);
		byte[] array;
		if (result == null)
		{
			array = null;
		}
		else
		{
			if (!(result is byte[]))
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"getBytesProperty(String,MQPropertyDescriptor)", ex);
				}
				throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
			}
			array = (byte[])result;
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"getBytesProperty(String,MQPropertyDescriptor)", array);
		}
		return array;
	}

	/// <summary>
	/// Only a java.lang.Byte passes. A Short or Integer holding a small number, or a null result,
	/// still raises reason 2473.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual byte getByteProperty(string name, MQPropertyDescriptor descriptor)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "getByteProperty(String,MQPropertyDescriptor)", new object[2] { name, descriptor });
		}
		object result = getProperty(name, descriptor);
		byte byteValue;
		if (result is Byte)
		{
			byteValue = ((Byte)result).byteValue();
		}
		else
		{
			MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"getByteProperty(String,MQPropertyDescriptor)", ex);
			}
			throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"getByteProperty(String,MQPropertyDescriptor)", Byte.valueOf(byteValue));
		}
		return byteValue;
	}

	/// <summary>
	/// Requires exactly a java.lang.Short, as stored by setShortProperty. A null result also raises
	/// 2473.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual short getShortProperty(string name, MQPropertyDescriptor descriptor)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "getShortProperty(String,MQPropertyDescriptor)", new object[2] { name, descriptor });
		}
		object result = getProperty(name, descriptor);
		short shortValue;
		if (result is Short)
		{
			shortValue = ((Short)result).shortValue();
		}
		else
		{
			MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.MQMessage", (object)"getShortProperty(String,MQPropertyDescriptor)", ex);
			}
			throw Throwable.__nb13fd5996ee5e4f6b5d3ea20(ex);
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"getShortProperty(String,MQPropertyDescriptor)", Short.valueOf(shortValue));
		}
		return shortValue;
	}

	/// <summary>
	/// Passes a null descriptor, so no descriptor fields are copied out. The stored descriptor list
	/// is not reordered, because setProperty never stores a null descriptor for remove to match.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	[Throws(new string[] { "com.ibm.mq.MQException" })]
	public virtual short getShortProperty(string name)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, (object)"com.ibm.mq.MQMessage", "getShortProperty(String)", new object[1] { name });
		}
		short shortValue = getShortProperty(name, null);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.mq.MQMessage", (object)"getShortProperty(String)", Short.valueOf(shortValue));
		}
		return shortValue;
	}
}
