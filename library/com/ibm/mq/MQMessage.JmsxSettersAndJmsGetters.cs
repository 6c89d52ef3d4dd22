/*
 * Maps JMS and JMSX message properties onto this message's descriptor fields and its cached
 * property map. Setters validate the value's type, write the matching descriptor field through
 * setMQMDProperty and, for group ID and sequence, also store the value in the properties map as a
 * one-element Vector. Getters read that map first, taking element 0, and fall back to a descriptor
 * field, a default or a failure when the key is absent. Type errors and missing required keys
 * raise MQException with completion code MQCC_FAILED. Every trace call is guarded by Trace.isOn,
 * so tracing costs nothing when it is off.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using java.nio.charset;
using java.text;
using java.util;

#pragma warning disable 109

namespace com.ibm.mq
{
	public partial class MQMessage : MQMD, DataInput, DataOutput
	{
		/// <summary>
		/// Writes the value straight to the putApplName descriptor field with no type check,
		/// leaving the properties map untouched, so getJMSXAppID always reads the descriptor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			180,
			92,
			103,
			150,
			110
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private void setJMSXAppID(object obj)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMessage", "setJMSXAppID(Object)", "setter", obj);
			}
			this.setMQMDProperty("putApplName", obj);
		}

		/// <summary>
		/// Accepts only a java.lang.Integer and stores it as the BackoutCount field, so the
		/// delivery count and the backout count are one value. Any other type, including null,
		/// throws MQException with reason 2473, and the exit trace is skipped.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			107,
			103,
			186,
			104,
			108,
			130,
			141,
			103,
			145,
			135,
			103,
			146
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void setJMSXDeliveryCount(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSXDeliveryCount(Object)", new object[]
				{
					obj
				});
			}
			// Boxed Integer is required; a Long or Short with the same value is still rejected.
			if (obj is Integer)
			{
				this.setMQMDProperty("BackoutCount", obj);
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSXDeliveryCount(Object)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSXDeliveryCount(Object)");
			}
		}

		/// <summary>
		/// Caches the group ID string under "jms.Gid" and stores its bytes, encoded in this
		/// message's character set, in the groupId descriptor field. Non-string input throws reason
		/// 2473, and an unknown charset throws reason 2330.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			137,
			103,
			154,
			107,
			102,
			104,
			146,
			byte.MaxValue,
			33,
			88,
			229,
			42,
			97,
			103,
			178,
			142,
			103,
			147,
			136,
			98,
			103,
			147,
			142,
			103,
			147,
			136,
			130,
			142,
			103,
			147,
			168,
			103,
			144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private void setJMSXGroupID(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)", new object[]
				{
					obj
				});
			}
			if (obj is string)
			{
				// The cache is written before encoding, so if encoding then fails the "jms.Gid"
				// entry stays set while groupId keeps its old value.
				Vector v = new Vector();
				v.add(obj);
				this.properties.put("jms.Gid", v);
				try
				{
					// getCharacterSetString maps the numeric characterSet to a charset name, so
					// the same string yields different bytes under different character sets.
					this.setMQMDProperty("groupId", java.lang.String.instancehelper_getBytes((string)obj, this.getCharacterSetString(this.characterSet)));
				}
				catch (UnsupportedEncodingException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)", e, 1);
					}
					// Both the unsupported-encoding and the unsupported-charset catches map to the
					// same reason 2330; the trailing trace index (1, 2, 3) tells the three throw
					// sites apart.
					MQException ex = new MQException(MQException.MQCC_FAILED, 2330, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)", ex, 1);
					}
					throw ex;
				}
				catch (UnsupportedCharsetException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)", e, 2);
					}
					MQException ex = new MQException(MQException.MQCC_FAILED, 2330, this);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)", ex, 2);
					}
					throw ex;
				}
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)", ex, 3);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSXGroupID(Object)");
			}
		}

		/// <summary>
		/// Requires an Integer, caches it under "jms.Seq" and also writes it to MsgSeqNumber, so
		/// getJMSXGroupSeq returns this value whichever source it reads. Any other type throws
		/// reason 2473.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			223,
			103,
			154,
			104,
			102,
			104,
			114,
			108,
			130,
			141,
			103,
			145,
			135,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private void setJMSXGroupSeq(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "setJMSXGroupSeq(Object)", new object[]
				{
					obj
				});
			}
			if (obj is Integer)
			{
				Vector v = new Vector();
				v.add(obj);
				this.properties.put("jms.Seq", v);
				this.setMQMDProperty("MsgSeqNumber", obj);
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2473, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "setJMSXGroupSeq(Object)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "setJMSXGroupSeq(Object)");
			}
		}

		/// <summary>
		/// Returns the putApplName descriptor field as is, with no lookup in the properties map.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			99,
			108,
			103,
			150
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSXAppID()
		{
			object value = this.getMQMDProperty("putApplName");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMessage", "getJMSXAppID()", "getter", value);
			}
			return value;
		}

		/// <summary>
		/// Reads BackoutCount, the same field setJMSXDeliveryCount writes, so setting 3 and then
		/// getting returns 3.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			129,
			108,
			103,
			150
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSXDeliveryCount()
		{
			object value = this.getMQMDProperty("BackoutCount");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMessage", "getJMSXDeliveryCount()", "getter", value);
			}
			return value;
		}

		/// <summary>
		/// Returns UserIdentifier from the descriptor; this part has no matching setter.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			181,
			18,
			108,
			103,
			150
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSXUserID()
		{
			object value = this.getMQMDProperty("UserIdentifier");
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMessage", "getJMSXUserID()", "getter", value);
			}
			return value;
		}

		/// <summary>
		/// Prefers the string cached under "jms.Cid"; otherwise renders the correlId bytes as hex
		/// behind an "ID:" prefix. For a two-byte array, binToHex appends four hex digits, so the
		/// result is "ID:" followed by those four characters.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			178,
			52,
			103,
			208,
			114,
			118,
			104,
			130,
			102,
			118,
			108,
			109,
			167,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSCorrelationID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSCorrelationID()");
			}
			object obj;
			if (this.properties.containsKey("jms.Cid"))
			{
				Vector vector = (Vector)this.properties.get("jms.Cid");
				obj = vector.elementAt(0);
			}
			else
			{
				StringBuffer stringBuffer = new StringBuffer();
				// The cast assumes correlId is a byte array; a null array would fail at
				// array.Length.
				byte[] array = (byte[])this.getMQMDProperty("correlId");
				binToHex(array, 0, array.Length, stringBuffer);
				// The prefix is inserted at position 0 after the hex digits are appended, so it
				// lands in front.
				stringBuffer.insert(0, "ID:");
				obj = stringBuffer.toString();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSCorrelationID()", obj);
			}
			return obj;
		}

		/// <summary>
		/// Returns the value cached under "jms.Dlv" if present, otherwise the persistence
		/// descriptor field, with no conversion between the two representations.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			178,
			115,
			103,
			208,
			114,
			118,
			104,
			130,
			172,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSDeliveryMode()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSDeliveryMode()");
			}
			Vector vector;
			object obj;
			if (this.properties.containsKey("jms.Dlv"))
			{
				vector = (Vector)this.properties.get("jms.Dlv");
				obj = vector.elementAt(0);
			}
			else
			{
				obj = this.getMQMDProperty("persistence");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSDeliveryMode()", obj);
			}
			return obj;
		}

		/// <summary>
		/// Has no descriptor fallback: without a "jms.Dst" entry it throws reason 2471, so callers
		/// must treat a missing destination as an exception rather than null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			178,
			144,
			103,
			208,
			114,
			118,
			104,
			130,
			141,
			103,
			145,
			135,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSDestination()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSDestination()");
			}
			Vector vector;
			object result;
			if (this.properties.containsKey("jms.Dst"))
			{
				vector = (Vector)this.properties.get("jms.Dst");
				result = vector.elementAt(0);
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2471, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getJMSDestination()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSDestination()", result);
			}
			return result;
		}

		/// <summary>
		/// Returns the cached "jms.Exp" value, or a Long of 0 when no entry exists. This is the one
		/// getter here that neither throws nor reads the descriptor.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			178,
			223,
			103,
			208,
			114,
			118,
			104,
			194,
			168,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSExpiration()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSExpiration()");
			}
			Vector vector;
			object obj;
			if (this.properties.containsKey("jms.Exp"))
			{
				vector = (Vector)this.properties.get("jms.Exp");
				obj = vector.elementAt(0);
			}
			else
			{
				obj = Long.valueOf(0L);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSExpiration()", obj);
			}
			return obj;
		}

		/// <summary>
		/// Always builds the ID from the MsgId descriptor bytes, with no properties map lookup.
		/// Each byte becomes two hex characters after "ID:".
		/// </summary>
		[LineNumberTable(new byte[]
		{
			179,
			30,
			103,
			176,
			102,
			118,
			108,
			109,
			135,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSMessageID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSMessageID()");
			}
			StringBuffer stringBuffer = new StringBuffer();
			byte[] array = (byte[])this.getMQMDProperty("MsgId");
			binToHex(array, 0, array.Length, stringBuffer);
			stringBuffer.insert(0, "ID:");
			string text = stringBuffer.toString();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSMessageID()", text);
			}
			return text;
		}

		/// <summary>
		/// Returns the cached "jms.Pri" value, otherwise the priority descriptor field.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			179,
			75,
			103,
			208,
			114,
			118,
			104,
			130,
			172,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSPriority()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSPriority()");
			}
			Vector vector;
			object obj;
			if (this.properties.containsKey("jms.Pri"))
			{
				vector = (Vector)this.properties.get("jms.Pri");
				obj = vector.elementAt(0);
			}
			else
			{
				obj = this.getMQMDProperty("priority");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSPriority()", obj);
			}
			return obj;
		}

		/// <summary>
		/// Like getJMSDestination, throws reason 2471 when "jms.Rto" is absent, and has no fallback
		/// to descriptor reply-to fields.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			179,
			141,
			103,
			144,
			130,
			114,
			118,
			104,
			130,
			141,
			103,
			145,
			135,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSReplyTo()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSReplyTo()");
			}
			Vector vector;
			object result;
			if (this.properties.containsKey("jms.Rto"))
			{
				vector = (Vector)this.properties.get("jms.Rto");
				result = vector.elementAt(0);
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2471, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getJMSReplyTo()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSReplyTo()", result);
			}
			return result;
		}

		/// <summary>
		/// Returns a Long in milliseconds. A cached Long is returned as is, a cached string is
		/// parsed with Long.parseLong, and with no cache entry the put date-time is converted
		/// through getTimeInMillis.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			179,
			188,
			103,
			144,
			130,
			114,
			118,
			104,
			104,
			98,
			98,
			104,
			103,
			140,
			130,
			177,
			103,
			145
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSTimestamp()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSTimestamp()");
			}
			// Starts as null, so a cached value that is neither Long nor string is returned as
			// null.
			object obj = null;
			if (this.properties.containsKey("jms.Tms"))
			{
				Vector vector = (Vector)this.properties.get("jms.Tms");
				object value = vector.elementAt(0);
				if (value is Long)
				{
					obj = value;
				}
				else if (value is string)
				{
					string s = (string)value;
					// A string such as "1700" becomes Long 1700; a non-numeric string lets
					// parseLong's NumberFormatException escape.
					obj = Long.valueOf(Long.parseLong(s));
				}
			}
			else
			{
				obj = Long.valueOf(this.putDateTime.getTimeInMillis());
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSTimestamp()", obj);
			}
			return obj;
		}

		[LineNumberTable(new byte[]
		{
			180,
			36,
			103,
			144,
			130,
			98,
			98,
			98,
			98,
			114,
			118,
			109,
			99,
			130,
			142,
			103,
			146,
			168,
			114,
			118,
			110,
			130,
			114,
			103,
			130,
			231,
			69,
			114,
			118,
			141,
			114,
			118,
			141,
			102,
			126,
			159,
			1,
			103,
			146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		private object getJMSType()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSType()");
			}
			string messageSet = null;
			string messageFormat = null;
			string type;
			if (this.properties.containsKey("mcd.Type"))
			{
				Vector vector = (Vector)this.properties.get("mcd.Type");
				string s = (string)vector.elementAt(0);
				type = s;
			}
			else
			{
				MQException ex = new MQException(MQException.MQCC_FAILED, 2471, this);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMessage", "getJMSType()", ex);
				}
				throw ex;
			}
			string messageDomain;
			if (this.properties.containsKey("mcd.Msd"))
			{
				Vector vector = (Vector)this.properties.get("mcd.Msd");
				messageDomain = (string)vector.elementAt(0);
			}
			else if ("MQSTR   ".Equals(this.format))
			{
				messageDomain = "jms_text";
			}
			else
			{
				messageDomain = "jms_bytes";
			}
			if (this.properties.containsKey("mcd.Set"))
			{
				Vector vector = (Vector)this.properties.get("mcd.Set");
				messageSet = (string)vector.elementAt(0);
			}
			if (this.properties.containsKey("mcd.Fmt"))
			{
				Vector vector = (Vector)this.properties.get("mcd.Fmt");
				messageFormat = (string)vector.elementAt(0);
			}
			if (messageSet != null || messageFormat != null)
			{
				// An empty format string is treated like a missing one, so no "?format=" query is
				// added.
				string pattern = ((messageFormat == null || messageFormat.Equals("")) ? "mcd://{0}/{1}/{2}" : "mcd://{0}/{1}/{2}?format={3}");
				type = MessageFormat.format(pattern, new object[]
				{
					messageDomain,
					messageSet,
					type,
					messageFormat
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSType()", type);
			}
			return type;
		}

		/// <summary>
		/// Returns the string cached under "jms.Gid" if set; otherwise decodes the groupId
		/// descriptor bytes in this message's character set. Returns null when neither the cache
		/// nor groupId exists.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			187,
			103,
			144,
			98,
			146,
			118,
			104,
			133,
			118,
			134,
			byte.MaxValue,
			6,
			77,
			226,
			53,
			98,
			103,
			178,
			142,
			103,
			146,
			200,
			103,
			145
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSXGroupID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSXGroupID()");
			}
			object obj = null;
			if (this.properties.containsKey("jms.Gid"))
			{
				Vector vector = (Vector)this.properties.get("jms.Gid");
				obj = vector.elementAt(0);
			}
			else
			{
				byte[] array = (byte[])this.getMQMDProperty("groupId");
				if (array != null)
				{
					try
					{
						// Decoding uses the current characterSet, so changing it after the group
						// ID was set can alter the decoded text. The cached string from
						// setJMSXGroupID is preferred for that reason.
						obj = java.lang.String.newhelper(array, this.getCharacterSetString(this.characterSet));
					}
					catch (UnsupportedEncodingException e)
					{
						if (Trace.isOn)
						{
							Trace.catchBlock(this, "com.ibm.mq.MQMessage", "getJMSXGroupID()", e);
						}
						// An unsupported encoding becomes MQException reason 2330, matching the
						// setter's encoding failure.
						MQException ex = new MQException(MQException.MQCC_FAILED, 2330, this);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.MQMessage", "getJMSXGroupID()", ex);
						}
						throw ex;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSXGroupID()", obj);
			}
			return obj;
		}

		/// <summary>
		/// Returns the cached "jms.Seq" Integer, otherwise the MsgSeqNumber descriptor field, which
		/// setJMSXGroupSeq keeps equal to the cached value.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			180,
			247,
			103,
			208,
			114,
			118,
			104,
			130,
			172,
			103,
			145
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.MQException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private object getJMSXGroupSeq()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMessage", "getJMSXGroupSeq()");
			}
			Vector vector;
			object obj;
			if (this.properties.containsKey("jms.Seq"))
			{
				vector = (Vector)this.properties.get("jms.Seq");
				obj = vector.elementAt(0);
			}
			else
			{
				obj = this.getMQMDProperty("MsgSeqNumber");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMessage", "getJMSXGroupSeq()", obj);
			}
			return obj;
		}
	}
}
