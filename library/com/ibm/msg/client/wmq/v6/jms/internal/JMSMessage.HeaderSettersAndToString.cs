/*
 * Holds the write side of a JMS message: typed property setters, header setters, property removal,
 * a reply-to test, a text dump and a serialization hook. The four property setters check in the
 * same order: read-only flag, then blank name, then isSettablePropertyName, and only then put the
 * boxed value into the shared properties map. The correlation ID and message ID setters each store
 * one form of the value and null the other cached form, so only one form is set after each call.
 * toString reads headers and every property back through the getters. writeObject swaps
 * HELD_INTERNAL markers in properties for real values before default serialization writes the
 * fields.
 */
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using java.io;
using java.lang;
using java.util;
using javax.jms;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : Object, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map, ProviderMessage, ISerializable
	{
		/// <summary>
		/// Stores an int property as a boxed Integer. The first failed check throws and leaves
		/// properties untouched, and the last argument of each Trace.throwing tells the three throw
		/// sites apart.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			184,
			68,
			103,
			255,
			4,
			69,
			105,
			103,
			103,
			178,
			167,
			112,
			114,
			103,
			103,
			178,
			167,
			105,
			109,
			103,
			178,
			167,
			147,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setIntProperty(string name, int value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setIntProperty(String,int)", new object[]
				{
					name,
					Integer.valueOf(value)
				});
			}
			// The read-only test comes first, so a read-only message rejects a call with the
			// not-writeable exception even when the name is also invalid.
			if (propertiesReadOnly)
			{
				JMSException e = newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setIntProperty(String,int)", e, 1);
				}
				throw e;
			}
			// A null name, or one that trims to nothing such as "   ", throws
			// IllegalArgumentException with message 1020 rather than a JMSException. Trimming is
			// used only for this test; the stored key is the name exactly as given.
			if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				string errorMessage = jmsStrings.getErrorMessage(1020, name);
				IllegalArgumentException e2 = new IllegalArgumentException(errorMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setIntProperty(String,int)", e2, 2);
				}
				throw e2;
			}
			// Names that are not blank can still be refused by isSettablePropertyName, and they
			// get the exception built by newMessageFormatException under the same code 1020.
			if (!isSettablePropertyName(name))
			{
				JMSException e3 = newMessageFormatException(1020, name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setIntProperty(String,int)", e3, 3);
				}
				throw e3;
			}
			// put replaces any earlier value under this name whatever its type, so
			// setStringProperty("x","a") followed by setIntProperty("x",5) leaves Integer 5 under
			// "x".
			properties.put(name, Integer.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setIntProperty(String,int)");
			}
		}

		/// <summary>
		/// Keeps the correlation ID as raw bytes in nativeCorrelId and clears the string form in
		/// correlationId in both branches, so an older string value cannot outlive the new bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			184,
			246,
			103,
			250,
			74,
			99,
			103,
			103,
			130,
			109,
			176,
			167,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSCorrelationIDAsBytes(byte[] correlID)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSCorrelationIDAsBytes(byte [ ])", new object[]
				{
					correlID
				});
			}
			if (correlID == null)
			{
				// Null clears both forms, leaving the message with no correlation ID.
				nativeCorrelId = null;
				correlationId = null;
			}
			else
			{
				// Copying into a new array of equal length means later changes to the caller's
				// array do not reach the message. An empty input gives an empty, non-null
				// nativeCorrelId.
				nativeCorrelId = new byte[correlID.Length];
				ByteCodeHelper.arraycopy_primitive_1(correlID, 0, nativeCorrelId, 0, correlID.Length);
				correlationId = null;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSCorrelationIDAsBytes(byte [ ])");
			}
		}

		/// <summary>
		/// Translates two negative codes before storing. -2 is stored as 2 and -3 is stored as -2,
		/// both with hideDeliveryMode set. Any other value, for example 1, is stored unchanged with
		/// hideDeliveryMode cleared, and no range check is applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			185,
			39,
			103,
			255,
			0,
			70,
			101,
			103,
			103,
			98,
			101,
			104,
			103,
			130,
			103,
			167,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSDeliveryMode(int deliveryMode)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSDeliveryMode(int)", new object[]
				{
					Integer.valueOf(deliveryMode)
				});
			}
			if (deliveryMode == -2)
			{
				this.deliveryMode = 2;
				hideDeliveryMode = true;
			}
			else
			{
				// The -3 case stores -2, so a later read of deliveryMode returns -2, not the value
				// that was passed in.
				if (deliveryMode == -3)
				{
					this.deliveryMode = -2;
					hideDeliveryMode = true;
				}
				else
				{
					this.deliveryMode = deliveryMode;
					hideDeliveryMode = false;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSDeliveryMode(int)");
			}
		}

		/// <summary>
		/// Stores the expiration unchanged with no validation. Tracing uses a single Trace.data
		/// call instead of an entry/exit pair.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			185,
			81,
			103,
			251,
			72,
			231,
			69
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSExpiration(long expiration)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSExpiration(long)", "setter", Long.valueOf(expiration));
			}
			this.expiration = expiration;
		}

		/// <summary>
		/// Nulls nativeMessageId so the string id is the only form held. A null id leaves the
		/// message with neither form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			185,
			111,
			103,
			214,
			103,
			135
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSMessageID(string id)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSMessageID(String)", "setter", id);
			}
			messageId = id;
			nativeMessageId = null;
		}

		/// <summary>
		/// Any int is stored as the priority; no range check is applied here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			185,
			140,
			103,
			219,
			135
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSPriority(int priority)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSPriority(int)", "setter", Integer.valueOf(priority));
			}
			this.priority = priority;
		}

		/// <summary>
		/// The bool goes through 0 or 1 and back, so the stored value always equals the argument.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			153,
			009,
			066,
			103,
			219,
			135
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSRedelivered(bool redelivered)
		{
			int redeliveredValue = redelivered ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSRedelivered(boolean)", "setter", Boolean.valueOf(redeliveredValue != 0));
			}
			this.redelivered = (redeliveredValue != 0);
		}

		/// <summary>
		/// The timestamp is stored unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			185,
			184,
			103,
			187,
			135
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setJMSTimestamp(long timestamp)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setJMSTimestamp(long)", "setter", Long.valueOf(timestamp));
			}
			this.timestamp = timestamp;
		}

		/// <summary>
		/// Runs the same three checks in the same order as setIntProperty, then stores a boxed Long
		/// under the name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			186,
			120,
			103,
			255,
			4,
			69,
			105,
			103,
			103,
			178,
			167,
			112,
			114,
			103,
			103,
			178,
			167,
			105,
			109,
			103,
			178,
			167,
			147,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setLongProperty(string name, long value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setLongProperty(String,long)", new object[]
				{
					name,
					Long.valueOf(value)
				});
			}
			if (propertiesReadOnly)
			{
				JMSException e = newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setLongProperty(String,long)", e, 1);
				}
				throw e;
			}
			if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				string errorMessage = jmsStrings.getErrorMessage(1020, name);
				IllegalArgumentException e2 = new IllegalArgumentException(errorMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setLongProperty(String,long)", e2, 2);
				}
				throw e2;
			}
			if (!isSettablePropertyName(name))
			{
				JMSException e3 = newMessageFormatException(1020, name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setLongProperty(String,long)", e3, 3);
				}
				throw e3;
			}
			properties.put(name, Long.valueOf(value));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setLongProperty(String,long)");
			}
		}

		/// <summary>
		/// Runs the same checks as setIntProperty and stores a boxed Short.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			152,
			178,
			130,
			103,
			255,
			4,
			69,
			105,
			103,
			103,
			178,
			167,
			112,
			114,
			103,
			103,
			178,
			167,
			105,
			109,
			103,
			178,
			167,
			147,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setShortProperty(string name, short value)
		{
			// The short is widened to int and cast back when boxed. No value changes, because the
			// int came from a short, so -5 is stored as -5.
			int intValue = value;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setShortProperty(String,short)", new object[]
				{
					name,
					Short.valueOf((short)intValue)
				});
			}
			if (propertiesReadOnly)
			{
				JMSException e = newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setShortProperty(String,short)", e, 1);
				}
				throw e;
			}
			if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				string errorMessage = jmsStrings.getErrorMessage(1020, name);
				IllegalArgumentException e2 = new IllegalArgumentException(errorMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setShortProperty(String,short)", e2, 2);
				}
				throw e2;
			}
			if (!isSettablePropertyName(name))
			{
				JMSException e3 = newMessageFormatException(1020, name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setShortProperty(String,short)", e3, 3);
				}
				throw e3;
			}
			properties.put(name, Short.valueOf((short)intValue));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setShortProperty(String,short)");
			}
		}

		/// <summary>
		/// Runs the same checks as setIntProperty. Only the name is checked; the value is passed to
		/// put as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			187,
			55,
			103,
			254,
			69,
			105,
			103,
			103,
			178,
			167,
			112,
			114,
			103,
			103,
			178,
			167,
			105,
			109,
			103,
			178,
			167,
			142,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void setStringProperty(string name, string value)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setStringProperty(String,String)", new object[]
				{
					name,
					value
				});
			}
			if (propertiesReadOnly)
			{
				JMSException e = newMessageNotWriteableException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setStringProperty(String,String)", e, 1);
				}
				throw e;
			}
			if (name == null || String.instancehelper_length(String.instancehelper_trim(name)) == 0)
			{
				string errorMessage = jmsStrings.getErrorMessage(1020, name);
				IllegalArgumentException e2 = new IllegalArgumentException(errorMessage);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setStringProperty(String,String)", e2, 2);
				}
				throw e2;
			}
			if (!isSettablePropertyName(name))
			{
				JMSException e3 = newMessageFormatException(1020, name);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setStringProperty(String,String)", e3, 3);
				}
				throw e3;
			}
			properties.put(name, value);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "setStringProperty(String,String)");
			}
		}

		/// <summary>
		/// Removes the entry straight from properties. Neither the read-only flag nor the name
		/// checks used by the setters run here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			187,
			110,
			103,
			186,
			109,
			103,
			178
		})]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		public virtual void removeProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "removeProperty(String)", new object[]
				{
					name
				});
			}
			properties.remove(name);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "removeProperty(String)");
			}
		}

		/// <summary>
		/// Returns true when either the string form replyToString or the object form replyTo is
		/// set; only when both are null is the result false.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			187,
			232,
			103,
			144,
			117,
			103,
			182
		})]
		public virtual bool _hasJMSReplyTo()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_hasJMSReplyTo()");
			}
			// The result is kept as 0 or 1 so the same value feeds both the exit trace and the
			// return.
			int hasReplyTo = (replyToString == null && replyTo == null) ? 0 : 1;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_hasJMSReplyTo()", Boolean.valueOf(hasReplyTo != 0));
			}
			return hasReplyTo != 0;
		}

		/// <summary>
		/// Builds a multi-line dump: a header line, one line per JMS header, then one "name:value"
		/// line for each name from getPropertyNames.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			190,
			83,
			166,
			127,
			38,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			127,
			7,
			159,
			7,
			135,
			104,
			113,
			127,
			24,
			235,
			72,
			226,
			58,
			225,
			72,
			103
		})]
		public override string toString()
		{
			StringBuffer stringBuffer = new StringBuffer();
			// A JMSException from any getter is swallowed, so toString never throws one. It then
			// returns only the lines built before the failure, and any later headers and
			// properties are missing.
			try
			{
				// The first label comes from jmsStrings message 1013 and is followed by
				// messageClass.
				stringBuffer.append(new StringBuilder().append("\n").append(jmsStrings.getMessage(1013)).append(": ").append(messageClass).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSType:         ").append(type).toString());
				// deliveryMode is printed as stored, so a message set with -3 shows -2 here.
				stringBuffer.append(new StringBuilder().append("\n  JMSDeliveryMode: ").append(deliveryMode).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSExpiration:   ").append(expiration).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSPriority:     ").append(priority).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSMessageID:    ").append(getJMSMessageID()).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSTimestamp:    ").append(timestamp).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSCorrelationID:").append(getJMSCorrelationID()).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSDestination:  ").append(getJMSDestinationAsString()).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSReplyTo:      ").append(getJMSReplyToAsString()).toString());
				stringBuffer.append(new StringBuilder().append("\n  JMSRedelivered:  ").append(redelivered).toString());
				// Each property value is read through getObjectProperty, so a property whose read
				// fails ends the dump at that point.
				Enumeration propertyNames = getPropertyNames();
				while (propertyNames.hasMoreElements())
				{
					string text = (string)propertyNames.nextElement();
					stringBuffer.append(new StringBuilder().append("\n  ").append(text).append(":").append(getObjectProperty(text)).toString());
				}
			}
			catch (JMSException)
			{
			}
			return stringBuffer.toString();
		}

		/// <summary>
		/// Java serialization hook. It resolves placeholder property values, then writes the fields
		/// with defaultWriteObject. Before that it records the class name of the current jmsStrings
		/// in jmsStringResourcesClassName, so the name is written with the other fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			190,
			125,
			103,
			218,
			104,
			246,
			75,
			255,
			160,
			75,
			70,
			103,
			100,
			115,
			244,
			61,
			246,
			84,
			226,
			51,
			98,
			103,
			242,
			69,
			110,
			103,
			178,
			168,
			102,
			103,
			176
		})]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		private void writeObject(ObjectOutputStream objOutStream)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "writeObject(java.io.ObjectOutputStream)", new object[]
				{
					objOutStream
				});
			}
			if (jmsStrings != null)
			{
				jmsStringResourcesClassName = Object.instancehelper_getClass(jmsStrings).getName();
			}
			// Only these 19 names are checked for markers. A HELD_INTERNAL value under any other
			// name is written as it is.
			string[] internalPropertyNames = new string[]
			{
				"JMSXUserID",
				"JMSXAppID",
				"JMS_IBM_PutDate",
				"JMS_IBM_PutTime",
				"JMSXDeliveryCount",
				"JMS_IBM_MsgType",
				"JMSXGroupSeq",
				"JMS_IBM_PutApplType",
				"JMS_IBM_Feedback",
				"JMS_IBM_Report_Exception",
				"JMS_IBM_Report_Expiration",
				"JMS_IBM_Report_COA",
				"JMS_IBM_Report_COD",
				"JMS_IBM_Report_PAN",
				"JMS_IBM_Report_NAN",
				"JMS_IBM_Report_Pass_Correl_ID",
				"JMS_IBM_Report_Pass_Msg_ID",
				"JMS_IBM_Report_Discard_Msg",
				"JMS_IBM_Last_Msg_In_Group"
			};
			try
			{
				for (int i = 0; i < internalPropertyNames.Length; i++)
				{
					string text = internalPropertyNames[i];
					// The == test matches only the exact HELD_INTERNAL object. Absent entries and
					// entries with any other value are left alone.
					if (properties.get(text) == HELD_INTERNAL)
					{
						// The resolved value replaces the marker in the live map, so the message
						// keeps the real value after serialization too.
						properties.put(text, getInternalPropForName(text));
					}
				}
			}
			catch (JMSException ex)
			{
				// A JMSException is rethrown as an IOException carrying only its message text,
				// because IOException is the declared exception type here. defaultWriteObject is
				// then skipped, and any entries already resolved stay resolved in the map.
				JMSException ex2 = ByteCodeHelper.MapException<JMSException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "writeObject(java.io.ObjectOutputStream)", ex2);
				}
				IOException e = new IOException(Throwable.instancehelper_getMessage(ex2));
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "writeObject(java.io.ObjectOutputStream)", e);
				}
				throw e;
			}
			// This has to run after the loop so that the serialized properties hold real values
			// instead of markers.
			objOutStream.defaultWriteObject();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "writeObject(java.io.ObjectOutputStream)");
			}
		}
	}
}
