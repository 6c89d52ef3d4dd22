/*
 * Defines read-only, typed access to named properties. Callers can test whether a name exists,
 * read a value as a primitive, a string, an object or a byte array, and list the names present.
 * The type extends java.io Serializable, so implementations take on the Serializable contract.
 * Every member declares javax.jms.JMSException through its Throws attribute, which Java callers
 * see as a checked exception.
 */
namespace com.ibm.msg.client.jms
{
	using global::java.io;
	using global::java.util;
	using global::IKVM.Attributes;
	using global::javax.jms;

	[Implements(new string[] { "java.io.Serializable" })]
	public interface JmsReadablePropertyContext
		: Serializable.__Interface
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsReadablePropertyContext.java";

		// Reports whether the name is present, so a caller can check for a missing property before
		// calling one of the typed getters below.
		[Throws(new string[] { "javax.jms.JMSException" })]
		bool propertyExists(string str);

		// Reads a character-valued property
		[Throws(new string[] { "javax.jms.JMSException" })]
		char getCharProperty(string str);

		// Each typed getter takes only the property name. Whether a stored value of another type
		// is converted or rejected is left to the implementation.
		[Throws(new string[] { "javax.jms.JMSException" })]
		bool getBooleanProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		byte getByteProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		short getShortProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		int getIntProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		long getLongProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		float getFloatProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		double getDoubleProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		string getStringProperty(string str);

		[Throws(new string[] { "javax.jms.JMSException" })]
		object getObjectProperty(string str);

		// Returns a reference type, an array, unlike the primitive getters above, so a null result
		// is possible in the type system.
		[Throws(new string[] { "javax.jms.JMSException" })]
		byte[] getBytesProperty(string str);

		// The Signature attribute keeps the Java type Enumeration<?>. In C# the result is a raw
		// Enumeration, so callers must cast each element, which they expect to be a name.
		[Throws(new string[] { "javax.jms.JMSException" })]
		[Signature("()Ljava/util/Enumeration<*>;")]
		Enumeration getPropertyNames();

		// Repeats both constants with the same text in a class that HideFromJava keeps out of the
		// Java-facing view. A change to one copy does not reach the other.
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsReadablePropertyContext.java";
		}
	}
}
