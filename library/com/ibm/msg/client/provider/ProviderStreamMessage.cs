/*
 * Declares the provider-level contract for a stream-style message built on ProviderMessage, with
 * no implementation here. It has typed write methods for each primitive, for strings, for byte
 * arrays and for arbitrary objects, plus one untyped readObject, and also reset, stepBack and
 * getStreamData. Every method carries an IKVM Throws attribute naming javax.jms.JMSException. C#
 * does not enforce checked exceptions, so this attribute is the only record of that contract, and
 * Java-facing callers see it as a declared exception. The #define lines set trace symbols for
 * conditional compilation.
 */
#define ENABLE_TRACE
#define TRACE_LEVEL_ENTRY
#define TRACE_LEVEL_EVENT
#define TRACE_LEVEL_INFO
#define TRACE_LEVEL_DATA
#define TRACE_LEVEL_ERROR
#define TRACE_LEVEL_ASSERT

namespace com.ibm.msg.client.provider
{
	using System;
	
	public interface ProviderStreamMessage : ProviderMessage
	{
		
		public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// This is an opaque identification string. The same text is repeated in __Fields, so both
		/// copies must stay identical.
		/// </summary>
		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderStreamMessage.java";
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  reset();
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  stepBack();
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeBoolean(bool b);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeByte(byte b);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeShort(short s);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeChar(char ch);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeInt(int i);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeLong(long l);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeFloat(float f);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeDouble(double d);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeString(System.String str);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeBytes(byte[] barr);
		
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeObject(System.Object obj);
		
		/// <summary>
		/// Only one read method is declared and it returns object, so callers must type-check or
		/// cast the value themselves.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		System.Object readObject();
		
		/// <summary>
		/// This returns a java.util.ArrayList from the IKVM class library, not a .NET list, so
		/// callers use the Java collection API on the result.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		java.util.ArrayList getStreamData();
		
		/// <summary>
		/// This overload adds two int parameters to writeBytes(byte[]). C# picks between the two
		/// overloads by argument count, and the meaning of i1 and i2 is left to the implementation.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "javax.jms.JMSException" })]
		void  writeBytes(byte[] barr, int i1, int i2);
	
		/// <summary>
		/// The nested class repeats the interface constants for .NET callers. HideFromJava keeps it
		/// out of the Java view, and new hides any same-named nested class inherited from
		/// ProviderMessage.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		new static class __Fields
		{
			public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.provider/src/com/ibm/msg/client/provider/ProviderStreamMessage.java";
			public const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		}
	}
}
