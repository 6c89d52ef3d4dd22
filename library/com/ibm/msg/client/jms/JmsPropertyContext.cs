/*
 * Root contract for the property-bearing objects in this namespace. It is a Serializable Map of
 * String to Object that is also readable through JmsReadablePropertyContext. It adds a typed
 * setter for char, boolean, byte, short, int, long, float and double, one each for String, Object
 * and byte arrays, and a batch setter. Every interface in this namespace derives from it, except
 * JmsExceptionDetail, JmsMessageReference, JmsMessageReferenceHandler and
 * JmsPropertyCacheInterface, so a change here reaches all the others.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
namespace com.ibm.msg.client.jms
{
	/// <summary>
	/// The Signature attribute gives the Map type as Map&lt;String,Object&gt;, but C# sees a raw
	/// Map. Keys and values put through the Map side therefore lose their types at compile time.
	/// </summary>
	[Implements(new string[]
	{
		"com.ibm.msg.client.jms.JmsReadablePropertyContext",
		"java.util.Map"
	})]
	[Signature("Ljava/lang/Object;Lcom/ibm/msg/client/jms/JmsReadablePropertyContext;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
	public interface JmsPropertyContext : JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsPropertyContext.java";
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		[HideFromJava]
		public static class __Fields
		{
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsPropertyContext.java";
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
		// Each setter takes the property name first and the value second, and all twelve declare
		// JMSException. The attribute is metadata only, so C# callers must handle the exception
		// without a compiler prompt.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setCharProperty(string str, char ch);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setBooleanProperty(string str, bool b);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setByteProperty(string str, byte b);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setShortProperty(string str, short s);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setIntProperty(string str, int i);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setLongProperty(string str, long l);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setFloatProperty(string str, float f);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setDoubleProperty(string str, double d);
		// Both parameters are strings: str1 is the property name and str2 is its value.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setStringProperty(string str1, string str2);
		// Accepts an untyped value, whereas the typed setters fix the value type at compile time.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setObjectProperty(string str, object obj);
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		void setBytesProperty(string str, byte[] barr);
		// By its Signature, the batch map is Map<Object,Object>, so its keys are not typed as
		// String the way the context's own Map keys are.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/util/Map<Ljava/lang/Object;Ljava/lang/Object;>;)V")]
		void setBatchProperties(Map map);
	}
}
