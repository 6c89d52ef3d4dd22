/*
 * Models a cloneable reference to a message. The reference can report how much data it holds as an
 * int, yield a javax.jms.Message, or flatten itself to a byte array. JmsMessageReferenceHandler
 * takes it as the argument of handleMessageReference. Unlike most types here it is not a property
 * context and carries no Map behaviour.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
namespace com.ibm.msg.client.jms
{
	[Implements(new string[]
	{
		"java.lang.Cloneable"
	})]
	public interface JmsMessageReference : java.lang.Cloneable.__Interface
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsMessageReference.java";
		// Three int levels with values 0, 1 and 2. They are repeated in __Fields below, and each
		// pair must keep the same value.
		public const int NO_DATA = 0;
		public const int HEADER_DATA = 1;
		public const int FULL_DATA = 2;
		[HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/jms/JmsMessageReference.java";
			public const int NO_DATA = 0;
			public const int HEADER_DATA = 1;
			public const int FULL_DATA = 2;
		}
		// Returns an int. NO_DATA, HEADER_DATA and FULL_DATA are the named int levels this
		// interface declares alongside it.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		int getDataQuantity();
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		javax.jms.Message getMessage();
		// Returns the reference as raw bytes and declares JMSException, the same as
		// getDataQuantity and getMessage.
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		byte[] flatten();
		// clone comes from the Cloneable contract and, unlike the other three methods, declares no
		// JMSException.
		object clone();
	}
}
