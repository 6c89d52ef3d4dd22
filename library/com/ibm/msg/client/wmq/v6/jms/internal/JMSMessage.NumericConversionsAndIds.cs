/*
 * Converts loosely typed property values held by a message into specific numeric types, turns
 * identifiers between byte arrays and a prefixed hex string, checks property names before they are
 * set, and builds the JMS exceptions these paths return or throw. Each numeric converter accepts
 * its own boxed Java type, some narrower boxed types and strings. Any other type gets one
 * message-format error built with code 1017. The id helpers form a pair: _idToString writes a
 * three-character prefix and then two hex characters per byte, and _stringToId hands the string to
 * hexToBin with an offset of 3. Every method wraps its work in Trace calls, and their trailing
 * numbers tell which return or throw path was taken.
 */
using System;
using com.ibm.msg.client.commonservices.@base;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.common.nls;
using com.ibm.msg.client.commonservices.messaging.mapping;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.compat.@base.@internal;
using com.ibm.msg.client.wmq.compat.jms.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms;
using j = com.ibm.msg.client.wmq.v6.jms.@internal;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage
	{
	/// <summary>
	/// Returns a property value as a double, accepting only Double, Float and string. Integer boxes
	/// such as Integer or Long are not widened and fall through to the format error. String text is
	/// parsed by Java's Double.valueOf, so text that cannot be parsed raises Java's
	/// NumberFormatException from that call, not the message-format error.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual double toDouble(object a)
	{
		// The Trace.isOn guard stops the argument array from being allocated when tracing is off;
		// every method here uses the same pattern.
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toDouble(Object)", new object[] {a});
		}
		// A null value is rejected with a NullPointerException here, whereas toInt, toLong and
		// toShort use NumberFormatException for null.
		if (a == null)
		{
			java.lang.@NullPointerException b = new java.lang.@NullPointerException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toDouble(Object)", b, 1);
			}
			// mapException converts the Java exception object into a form that can be thrown on
			// .NET; every throw in this file goes through it.
			throw ikvm.runtime.Util.mapException(b);
		}
		double ab;
		if (a is java.lang.@Double)
		{
			ab = ((java.lang.@Double) a).doubleValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toDouble(Object)", java.lang.@Double.valueOf(ab), 1);
			}
			return ab;
		}
		if (a is java.lang.@Float)
		{
			// Float widens to double with its binary value kept, so 0.1f yields
			// 0.10000000149011612 rather than 0.1.
			ab = ((java.lang.@Float) a).doubleValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toDouble(Object)", java.lang.@Double.valueOf(ab), 2);
			}
			return ab;
		}
		if (a is string)
		{
			ab = java.lang.@Double.valueOf((string) a).doubleValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toDouble(Object)", java.lang.@Double.valueOf(ab), 3);
			}
			return ab;
		}
		// Any other type, such as Boolean or Integer, gets the message-format exception with code
		// 1017 and the offending class as its insert.
		javax.jms.JMSException d = newMessageFormatException(1017, java.lang.Object.instancehelper_getClass(a));
		if (Trace.isOn)
		{
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toDouble(Object)", d, 2);
		}
		throw ikvm.runtime.Util.mapException(d);
	}

	/// <summary>
	/// Returns a property value as a float from Float or string only. A Double is rejected with the
	/// format error, so no narrowing from double ever happens here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual float toFloat(object a)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toFloat(Object)", new object[] {a});
		}
		if (a == null)
		{
			java.lang.@NullPointerException b = new java.lang.@NullPointerException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toFloat(Object)", b, 1);
			}
			throw ikvm.runtime.Util.mapException(b);
		}
		float ab;
		if (a is java.lang.@Float)
		{
			ab = ((java.lang.@Float) a).floatValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toFloat(Object)", java.lang.@Float.valueOf(ab), 1);
			}
			return ab;
		}
		if (a is string)
		{
			// Parsing goes through Java's Float.valueOf, so "1.5" gives 1.5f, while out-of-range
			// text such as "1e40" gives infinity rather than an error.
			ab = java.lang.@Float.valueOf((string) a).floatValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toFloat(Object)", java.lang.@Float.valueOf(ab), 2);
			}
			return ab;
		}
		javax.jms.JMSException d = newMessageFormatException(1017, java.lang.Object.instancehelper_getClass(a));
		if (Trace.isOn)
		{
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toFloat(Object)", d, 2);
		}
		throw ikvm.runtime.Util.mapException(d);
	}

	/// <summary>
	/// Returns an int from Integer, Short, Byte or string. Long is not accepted, so a long-valued
	/// property is never truncated here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual int toInt(object a)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", new object[] {a});
		}
		// Null raises NumberFormatException, which matches how Java's Integer.valueOf treats a
		// null string.
		if (a == null)
		{
			java.lang.@NumberFormatException b = new java.lang.@NumberFormatException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", b, 1);
			}
			throw ikvm.runtime.Util.mapException(b);
		}
		int ac;
		if (a is java.lang.@Integer)
		{
			ac = ((java.lang.@Integer) a).intValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", java.lang.@Integer.valueOf(ac), 1);
			}
			return ac;
		}
		if (a is java.lang.@Short)
		{
			ac = ((java.lang.@Short) a).intValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", java.lang.@Integer.valueOf(ac), 2);
			}
			return ac;
		}
		if (a is java.lang.@Byte)
		{
			ac = ((java.lang.@Byte) a).intValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", java.lang.@Integer.valueOf(ac), 3);
			}
			return ac;
		}
		if (a is string)
		{
			// Integer.valueOf parses signed decimal text only: "42" gives 42, while "0x2A" and
			// "2147483648" raise NumberFormatException.
			ac = java.lang.@Integer.valueOf((string) a).intValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", java.lang.@Integer.valueOf(ac), 4);
			}
			return ac;
		}
		javax.jms.JMSException d = newMessageFormatException(1017, java.lang.Object.instancehelper_getClass(a));
		if (Trace.isOn)
		{
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toInt(Object)", d, 2);
		}
		throw ikvm.runtime.Util.mapException(d);
	}

	/// <summary>
	/// Formats an identifier as 'I', 'D', ':' followed by two hex characters per byte. It returns
	/// null for a null array and also when the byte sum is zero. The char array is sized 3 + 2n, so
	/// a 24-byte id gives 51 characters.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public static string _idToString(byte[] id)
	{
		if (Trace.isOn)
		{
			Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_idToString(byte [ ])", new object[] {id});
		}
		if (id == null)
		{
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_idToString(byte [ ])", (object) null, 1);
			}
			return null;
		}
		int length = id.Length;
		char[] cs = new char[3 + 2 * length];
		cs[0] = 'I';
		cs[1] = 'D';
		cs[2] = ':';
		// C# bytes are unsigned, so the sum is zero only when the array is empty or every byte is
		// zero; both cases return null instead of a bare prefix.
		int checksum = 0;
		for (int i = 0; i < length; i ++)
		{
			// id[i] lies in 0..255, so ii / 16 and ii % 16 both stay in 0..15 as indexes into
			// BIN2HEX. For example, byte 26 gives BIN2HEX[1] and then BIN2HEX[10].
			int ii = id[i];
			checksum += ii;
			cs[2 * i + 3] = BIN2HEX[ii / 16];
			cs[2 * i + 4] = BIN2HEX[ii % 16];
		}
		if (checksum == 0)
		{
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_idToString(byte [ ])", (object) null, 2);
			}
			return null;
		}
		string  ac = new string(cs);
		if (Trace.isOn)
		{
			Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_idToString(byte [ ])", ac, 3);
		}
		return ac;
	}

	/// <summary>
	/// Returns a long from Long, Integer, Short, Byte or string, the widest set of the converters
	/// here. Double and Float get the format error.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual long toLong(object a)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", new object[] {a});
		}
		if (a == null)
		{
			java.lang.@NumberFormatException b = new java.lang.@NumberFormatException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", b, 1);
			}
			throw ikvm.runtime.Util.mapException(b);
		}
		long value;
		if (a is java.lang.@Long)
		{
			value = ((java.lang.@Long) a).longValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", java.lang.@Long.valueOf(value), 1);
			}
			return value;
		}
		if (a is java.lang.@Integer)
		{
			value = ((java.lang.@Integer) a).longValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", java.lang.@Long.valueOf(value), 2);
			}
			return value;
		}
		if (a is java.lang.@Short)
		{
			value = ((java.lang.@Short) a).longValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", java.lang.@Long.valueOf(value), 3);
			}
			return value;
		}
		if (a is java.lang.@Byte)
		{
			value = ((java.lang.@Byte) a).longValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", java.lang.@Long.valueOf(value), 4);
			}
			return value;
		}
		if (a is string)
		{
			// Long.valueOf parses signed decimal text, so "-9000000000" gives -9000000000; text
			// outside the long range raises NumberFormatException.
			value = java.lang.@Long.valueOf((string) a).longValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", java.lang.@Long.valueOf(value), 5);
			}
			return value;
		}
		javax.jms.JMSException d = newMessageFormatException(1017, java.lang.Object.instancehelper_getClass(a));
		if (Trace.isOn)
		{
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toLong(Object)", d, 2);
		}
		throw ikvm.runtime.Util.mapException(d);
	}

	/// <summary>
	/// Returns a short from Short, Byte or string. Integer is rejected even when its value would
	/// fit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual short toShort(object a)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toShort(Object)", new object[] {a});
		}
		if (a == null)
		{
			java.lang.@NumberFormatException b = new java.lang.@NumberFormatException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toShort(Object)", b, 1);
			}
			throw ikvm.runtime.Util.mapException(b);
		}
		// The value is held in an int and cast back on each return. Every accepted source already
		// fits in a short, so the cast never changes it.
		int ac;
		if (a is java.lang.@Short)
		{
			ac = ((java.lang.@Short) a).shortValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toShort(Object)", java.lang.@Short.valueOf((short) ac), 1);
			}
			return (short) ac;
		}
		if (a is java.lang.@Byte)
		{
			ac = ((java.lang.@Byte) a).shortValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toShort(Object)", java.lang.@Short.valueOf((short) ac), 2);
			}
			return (short) ac;
		}
		if (a is string)
		{
			// Short.valueOf("32768") raises NumberFormatException because the value is above the
			// short range; it does not wrap.
			ac = java.lang.@Short.valueOf((string) a).shortValue();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toShort(Object)", java.lang.@Short.valueOf((short) ac), 3);
			}
			return (short) ac;
		}
		javax.jms.JMSException d = newMessageFormatException(1017, java.lang.Object.instancehelper_getClass(a));
		if (Trace.isOn)
		{
			Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "toShort(Object)", d, 2);
		}
		throw ikvm.runtime.Util.mapException(d);
	}

	/// <summary>
	/// Builds a MessageNotWriteableException without throwing it. Its text and its native key both
	/// come from jmsStrings under the same error code, so the two stay consistent. Callers throw
	/// the returned object.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual javax.jms.JMSException newMessageNotWriteableException()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageNotWriteableException()");
		}
		int errorCode = 8;
		string s = jmsStrings.getErrorMessage(errorCode);
		javax.jms.JMSException e = new javax.jms.MessageNotWriteableException(s, jmsStrings.getNativeKey(errorCode));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newMessageNotWriteableException()", e);
		}
		return e;
	}

	/// <summary>
	/// Decides whether a name may be used for a property: it must be a Java identifier, and a name
	/// starting with "JMS" is allowed only if it is a known IBM name or one of the listed JMSX or
	/// JMS_IBM_MQMD names. For example, "orderId" passes, "9lives" fails at its first character and
	/// "my-prop" fails at the hyphen.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private bool isSettablePropertyName(string a)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", new object[] {a});
		}
		if (a == null)
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", java.lang.@Boolean.valueOf(false), 1);
			}
			return false;
		}
		if (!java.lang.Character.isJavaIdentifierStart(a[0]))
		{
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", java.lang.@Boolean.valueOf(false), 2);
			}
			return false;
		}
		for (int i = 1; i < a.Length; i++)
		{
			if (!java.lang.Character.isJavaIdentifierPart(a[i]))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", java.lang.@Boolean.valueOf(false), 3);
				}
				return false;
			}
		}
		// The prefix test is ordinal and case sensitive, so "jmsFlag" counts as an ordinary name
		// and is accepted.
		if (a.StartsWith("JMS", StringComparison.Ordinal))
		{
			// The map from jmsStrings.getJMS_IBM_names() is checked first, and the equality chain
			// then covers the listed JMSX names and the MQMD field names. Any other JMS-prefixed
			// name returns false at exit point 5.
			if (jmsStrings.getJMS_IBM_names().containsKey(a) || a.Equals("JMSXGroupID") || a.Equals("JMSXGroupSeq") || a.Equals("JMSXUserID") || a.Equals("JMSXAppID") || a.Equals("JMSXDeliveryCount") || a.Equals("JMSXState") || a.Equals("JMSXProducerTXID") || a.Equals("JMSXConsumerTXID") || a.Equals("JMSXRcvTimestamp") || a.Equals("JMS_IBM_MQMD_Report") || a.Equals("JMS_IBM_MQMD_MsgType") || a.Equals("JMS_IBM_MQMD_Expiry") || a.Equals("JMS_IBM_MQMD_Feedback") || a.Equals("JMS_IBM_MQMD_Encoding") || a.Equals("JMS_IBM_MQMD_CodedCharSetId") || a.Equals("JMS_IBM_MQMD_Format") || a.Equals("JMS_IBM_MQMD_Priority") || a.Equals("JMS_IBM_MQMD_Persistence") || a.Equals("JMS_IBM_MQMD_MsgId") || a.Equals("JMS_IBM_MQMD_CorrelId") || a.Equals("JMS_IBM_MQMD_BackoutCount") || a.Equals("JMS_IBM_MQMD_ReplyToQ") || a.Equals("JMS_IBM_MQMD_ReplyToQMgr") || a.Equals("JMS_IBM_MQMD_UserIdentifier") || a.Equals("JMS_IBM_MQMD_AccountingToken") || a.Equals("JMS_IBM_MQMD_ApplIdentityData") || a.Equals("JMS_IBM_MQMD_PutApplType") || a.Equals("JMS_IBM_MQMD_PutApplName") || a.Equals("JMS_IBM_MQMD_PutDate") || a.Equals("JMS_IBM_MQMD_PutTime") || a.Equals("JMS_IBM_MQMD_ApplOriginData") || a.Equals("JMS_IBM_MQMD_GroupId") || a.Equals("JMS_IBM_MQMD_MsgSeqNumber") || a.Equals("JMS_IBM_MQMD_Offset") || a.Equals("JMS_IBM_MQMD_MsgFlags") || a.Equals("JMS_IBM_MQMD_OriginalLength"))
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", java.lang.@Boolean.valueOf(true), 4);
				}
				return true;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", java.lang.@Boolean.valueOf(false), 5);
			}
			return false;
		}
		// A name that passes the identifier checks and lacks the JMS prefix is always settable.
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "isSettablePropertyName(String)", java.lang.@Boolean.valueOf(true), 6);
		}
		return true;
	}

	/// <summary>
	/// Parses a string in the form _idToString produces back into bytes. The 3 passed to hexToBin
	/// equals the length of the prefix _idToString writes, so parsing starts at the first hex
	/// digit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual byte[] _stringToId(string idString)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_stringToId(String)", new object[] {idString});
		}
		byte[] test = hexToBin(idString, 3);
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_stringToId(String)", test);
		}
		return test;
	}

	/// <summary>
	/// Builds a plain JMSException for error code a, with b and c as the message inserts and the
	/// native key taken from the same code. The exception is returned for the caller to throw.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual javax.jms.JMSException newJMSException(int a, object b, object c)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException(int,Object,Object)", new object[] {java.lang.@Integer.valueOf(a), b, c});
		}
		string d = jmsStrings.getErrorMessage(a, b, c);
		javax.jms.JMSException e = new javax.jms.JMSException(d, jmsStrings.getNativeKey(a));
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "newJMSException(int,Object,Object)", e);
		}
		return e;
	}
	}

}//com.ibm.msg.client.wmq.v6.jms.internal
