/*
 * Exposes the shared property store through a small control surface, for changing one property and
 * for rendering properties as text. Each method holds no state of its own and goes straight to
 * static PropertyStore calls, so every instance reads and writes the same underlying values.
 * setProperty writes through update, while viewAllProperties and viewProperty read back and format
 * the name followed by a tab and the value's string form.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.msg.client.commonservices.propertystore
{
	[Implements(new string[]
	{
		"com.ibm.msg.client.commonservices.propertystore.PropertyStoreControl"
	})]
	public class PropertyStoreControlImpl : Object, PropertyStoreControl
	{
		internal const string copyright_notice =
			"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2009 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid =
			"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/propertystore/PropertyStoreControlImpl.java";

		[LineNumberTable(25)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PropertyStoreControlImpl()
		{
		}

		[LineNumberTable(new byte[]
		{
			159,
			182,
			105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setProperty(string propertyName, object newValue)
		{
			// The new value goes straight to the shared store, so later reads through either view
			// method see it.
			PropertyStore.update(propertyName, newValue);
		}

		[LineNumberTable(new byte[]
		{
			159,
			188,
			134,
			134,
			127,
			1,
			127,
			2,
			127,
			13,
			130
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string viewAllProperties()
		{
			// Works on the map that getAll returns, and builds the whole listing from that one
			// map.
			global::java.util.HashMap hashMap = PropertyStore.getAll();
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			// HashMap iteration order is unspecified, so the order of lines in the listing can
			// differ between runs and should not be relied on.
			global::java.util.Iterator iterator = hashMap.keySet().iterator();
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				string text = (string)iterator.next();
				stringBuffer.append(new global::java.lang.StringBuilder().append(text).append(":\t").toString());
				// Each entry ends in a newline, so a key "a" holding 1 renders as "a:\t1\n" and an
				// empty store yields an empty string.
				stringBuffer.append(new global::java.lang.StringBuilder().append(global::java.lang.Object.instancehelper_toString(hashMap.get(text))).append("\n").toString());
			}
			return stringBuffer.toString();
		}

		[LineNumberTable(new byte[]
		{
			10,
			134,
			127,
			2,
			108,
			136
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string viewProperty(string propertyName)
		{
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			stringBuffer.append(new global::java.lang.StringBuilder().append(propertyName).append(":\t").toString());
			// Unlike viewAllProperties, no newline is appended, so a single property renders as
			// "name:\tvalue" with nothing after it.
			string text = global::java.lang.Object.instancehelper_toString(PropertyStore.getObjectProperty(propertyName));
			stringBuffer.append(text);
			return stringBuffer.toString();
		}
	}
}
