/*
 * Keeps the provider-maintained message properties in dedicated fields, either fixed-size byte
 * buffers or ints, rather than in the properties map. Each _set...From... method copies a header
 * value into its field and puts the HELD_INTERNAL marker into the properties map under the JMS
 * property name, so the name is still listed and found. getInternalPropForName turns a field back
 * into a Java object by name. The typed _get...AsInt readers check for the marker and otherwise
 * fall back to getIntProperty. Message and correlation IDs are converted from their native bytes
 * on first read and then cached.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.workqueue;
using com.ibm.msg.client.commonservices.timer;
using com.ibm.msg.client.wmq;
using com.ibm.msg.client.wmq.@internal;
using com.ibm.msg.client.wmq.common;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.compat.@base.@internal;
using com.ibm.msg.client.wmq.compat.jms.@internal;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.msg.client.wmq.v6.jms.@internal;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.provider;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	public abstract partial class JMSMessage : java.lang.Object, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map, ProviderMessage, System.Runtime.Serialization.ISerializable
	{
		/// <summary>
		/// Maps a fixed set of property names to their backing fields. User ID, application ID, put
		/// date and put time come back as strings from convertBytesToString. Counts, types,
		/// feedback and report options come back boxed as java.lang.Integer, last-in-group as
		/// java.lang.Boolean, and the two correlators from their helper methods. For example, after
		/// _setJMSXGroupSeqFromInt(3), the name "JMSXGroupSeq" yields Integer 3. Any name outside
		/// the list throws JMSException 1001.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		private object getInternalPropForName(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getInternalPropForName(String)", new object[1] { name });
			}
			// Despite its name, this local can also hold an Integer, a Boolean or a correlator
			// object, depending on the branch taken.
			object text;
			if (java.lang.String.instancehelper_equals(name, "JMSXUserID"))
			{
				text = convertBytesToString(userIDAsBytes, false);
				// Registering with a default of false means trimming happens only when the
				// property store has the option set to true. The user ID comes from a fixed-length
				// buffer, so trimming removes the padding that fills it out.
				PropertyStore.register("com.ibm.mq.jms.trimJMSXUserID", false);
				bool booleanProperty = PropertyStore.getBooleanProperty("com.ibm.mq.jms.trimJMSXUserID");
				if (booleanProperty && text != null)
				{
					text = java.lang.String.instancehelper_trim((string)text);
					if (Trace.isOn)
					{
						Trace.data(this, "getInternalPropForName(String)", "JMXUserID without pad", text);
					}
				}
			}
			else if (java.lang.String.instancehelper_equals(name, "JMSXAppID"))
			{
				text = convertBytesToString(putApplNameAsBytes, false);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_PutDate"))
			{
				text = convertBytesToString(putDateAsBytes, true);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_PutTime"))
			{
				text = convertBytesToString(putTimeAsBytes, true);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMSXDeliveryCount"))
			{
				text = java.lang.Integer.valueOf(deliveryCountAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_MsgType"))
			{
				text = java.lang.Integer.valueOf(msgTypeAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMSXGroupSeq"))
			{
				text = java.lang.Integer.valueOf(groupSeqAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_PutApplType"))
			{
				text = java.lang.Integer.valueOf(putApplTypeAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Feedback"))
			{
				text = java.lang.Integer.valueOf(feedbackAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_Exception"))
			{
				text = java.lang.Integer.valueOf(reportExceptionAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_Expiration"))
			{
				text = java.lang.Integer.valueOf(reportExpirationAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_COA"))
			{
				text = java.lang.Integer.valueOf(reportCOAAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_COD"))
			{
				text = java.lang.Integer.valueOf(reportCODAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_PAN"))
			{
				text = java.lang.Integer.valueOf(reportPANAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_NAN"))
			{
				text = java.lang.Integer.valueOf(reportNANAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_Pass_Correl_ID"))
			{
				text = java.lang.Integer.valueOf(passCorrelIDAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_Pass_Msg_ID"))
			{
				text = java.lang.Integer.valueOf(reportMsgIDAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Report_Discard_Msg"))
			{
				text = java.lang.Integer.valueOf(reportDiscardAsInt);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_Last_Msg_In_Group"))
			{
				text = java.lang.Boolean.valueOf(lastMsgInGroupAsBool);
			}
			else if (java.lang.String.instancehelper_equals(name, "JMS_IBM_ArmCorrelator"))
			{
				text = _getJMSIBMArmCorrelator();
			}
			else
			{
				// RMCorrelator is the last name accepted, so the error is raised here, before text
				// is assigned, for any name not matched above.
				if (!java.lang.String.instancehelper_equals(name, "JMS_IBM_RMCorrelator"))
				{
					JMSException ex = newJMSException(1001);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getInternalPropForName(String)", ex);
					}
					throw ex;
				}
				text = _getJMSIBMWrmCorrelator();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getInternalPropForName(String)", text);
			}
			return text;
		}
		
		/// <summary>
		/// Converts the native ID to a string on first call and caches it. nativeMessageId is
		/// cleared afterwards, so later calls return the cached string directly. Returns null when
		/// neither form is set.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual string getJMSMessageID()
		{
			if (messageId == null && nativeMessageId != null)
			{
				messageId = _idToString(nativeMessageId);
				nativeMessageId = null;
			}
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSMessageID()", "getter", messageId);
			}
			return messageId;
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual string getJMSCorrelationID()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSCorrelationID()");
			}
			// Converts the native correlation ID lazily as the message ID does. Unlike that
			// getter, it leaves nativeCorrelId in place after the conversion.
			if (correlationId == null && nativeCorrelId != null)
			{
				correlationId = _idToString(nativeCorrelId);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getJMSCorrelationID()", correlationId);
			}
			return correlationId;
		}
		
		/// <summary>
		/// The enumeration wraps an iterator over the live key set of properties. Names stored with
		/// the HELD_INTERNAL marker appear in it just like ordinary application properties.
		/// </summary>
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual java.util.Enumeration getPropertyNames()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getPropertyNames()");
			}
			java.util.Iterator iterator = properties.keySet().iterator();
			PropertyNamesEnumeration names = new PropertyNamesEnumeration(this, iterator);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getPropertyNames()", names);
			}
			return names;
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual string getStringProperty(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getStringProperty(String)", new object[1] { name });
			}
			// A null name is rejected with JMSException 1003 before any lookup takes place.
			if (name == null)
			{
				JMSException ex = newJMSException(1003, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getStringProperty(String)", ex);
				}
				throw ex;
			}
			// The value may be of any stored type. It is turned into text with toString, so
			// Integer 5 becomes "5" and Boolean true becomes "true". A missing property returns
			// null rather than throwing.
			object internalPropForName = _getProperty(name);
			if (internalPropForName == null)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getStringProperty(String)", null, 1);
				}
				return null;
			}
			string result = java.lang.Object.instancehelper_toString(internalPropForName);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "getStringProperty(String)", result, 2);
			}
			return result;
		}
		
		/// <summary>
		/// Writes straight into the properties map without checking the name or the value type, and
		/// returns the value that was replaced, or null if there was none. Storing an application
		/// value over a name that held HELD_INTERNAL replaces the marker, so the typed getters then
		/// read from the map instead of the field.
		/// </summary>
		public virtual object put(string arg0, object arg1)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "put(String,Object)", new object[2] { arg0, arg1 });
			}
			object previous = properties.put(arg0, arg1);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "put(String,Object)", previous);
			}
			return previous;
		}
		
		/// <summary>
		/// Only records the three values; no string is converted here.
		/// </summary>
		public virtual void _setCcsidForStrings(int _ccsid, bool _ccsidIsAscii, bool _stringsNeedCcsidConversion)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setCcsidForStrings(int,boolean,boolean)", new object[3]
				{
					java.lang.Integer.valueOf(_ccsid),
					java.lang.Boolean.valueOf(_ccsidIsAscii),
					java.lang.Boolean.valueOf(_stringsNeedCcsidConversion)
				});
			}
			ccsidForStrings = _ccsid;
			ccsidForStringsIsAscii = _ccsidIsAscii;
			stringsNeedCcsidConversion = _stringsNeedCcsidConversion;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setCcsidForStrings(int,boolean,boolean)");
			}
		}
		
		public virtual void _setJMSXUserIDFromBytes(byte[] id)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXUserIDFromBytes(byte [ ])", new object[1] { id });
			}
			// Copies at most the buffer's length, so longer input is cut off. Shorter input
			// overwrites only the leading bytes and leaves the rest of the buffer as it was. For
			// example, with a 12-byte buffer, a 20-byte id copies 12 bytes and a 5-byte id copies
			// 5. A null id fails at id.Length.
			int count = java.lang.Math.min(id.Length, userIDAsBytes.Length);
			java.lang.System.arraycopy(id, 0, userIDAsBytes, 0, count);
			// The marker records that the real value lives in userIDAsBytes, not in the map.
			properties.put("JMSXUserID", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXUserIDFromBytes(byte [ ])");
			}
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void _setJMSXPutAppIDFromBytes(byte[] id)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXPutAppIDFromBytes(byte [ ])", new object[1] { id });
			}
			// Uses the same bounded copy as the user ID. Input longer than putApplNameAsBytes is
			// truncated, and bytes past a shorter input are left unchanged.
			int count = java.lang.Math.min(id.Length, putApplNameAsBytes.Length);
			java.lang.System.arraycopy(id, 0, putApplNameAsBytes, 0, count);
			properties.put("JMSXAppID", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXPutAppIDFromBytes(byte [ ])");
			}
		}
		
		public virtual void _setJMSXDeliveryCountFromInt(int c)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXDeliveryCountFromInt(int)", new object[1] { java.lang.Integer.valueOf(c) });
			}
			// The int is kept unboxed in its field. getInternalPropForName boxes it only when it
			// is read by name.
			deliveryCountAsInt = c;
			properties.put("JMSXDeliveryCount", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXDeliveryCountFromInt(int)");
			}
		}
		
		public virtual void _setJMSIBMMsgTypeFromInt(int t)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMMsgTypeFromInt(int)", new object[1] { java.lang.Integer.valueOf(t) });
			}
			// Stores the type and marks the map entry so that _getJMSIBMMsgTypeAsInt reads this
			// field.
			msgTypeAsInt = t;
			properties.put("JMS_IBM_MsgType", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMMsgTypeFromInt(int)");
			}
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int _getJMSIBMMsgTypeAsInt()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMMsgTypeAsInt()");
			}
			// The check compares the map entry to HELD_INTERNAL by reference. If the marker is
			// there, the header field is returned. If not, for instance because the application
			// stored its own value with put, the value is read through getIntProperty.
			int result = ((properties.get("JMS_IBM_MsgType") == HELD_INTERNAL) ? msgTypeAsInt : getIntProperty("JMS_IBM_MsgType"));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMMsgTypeAsInt()", java.lang.Integer.valueOf(result));
			}
			return result;
		}
		
		public virtual void _setJMSXGroupSeqFromInt(int g)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXGroupSeqFromInt(int)", new object[1] { java.lang.Integer.valueOf(g) });
			}
			// Stores the sequence number and marks the entry so that _getJMSXGroupSeqAsInt and
			// getInternalPropForName both use groupSeqAsInt.
			groupSeqAsInt = g;
			properties.put("JMSXGroupSeq", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSXGroupSeqFromInt(int)");
			}
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int _getJMSXGroupSeqAsInt()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSXGroupSeqAsInt()");
			}
			// Prefers the header field when the marker is present and otherwise reads the value
			// through getIntProperty.
			int result = ((properties.get("JMSXGroupSeq") == HELD_INTERNAL) ? groupSeqAsInt : getIntProperty("JMSXGroupSeq"));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSXGroupSeqAsInt()", java.lang.Integer.valueOf(result));
			}
			return result;
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void _setJMSIBMPutDateFromBytes(byte[] b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPutDateFromBytes(byte [ ])", new object[1] { b });
			}
			// Uses the same bounded copy as the ID setters. getInternalPropForName later converts
			// this buffer with the true flag, as it does for put time.
			int count = java.lang.Math.min(b.Length, putDateAsBytes.Length);
			java.lang.System.arraycopy(b, 0, putDateAsBytes, 0, count);
			properties.put("JMS_IBM_PutDate", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPutDateFromBytes(byte [ ])");
			}
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void _setJMSIBMPutTimeFromBytes(byte[] b)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPutTimeFromBytes(byte [ ])", new object[1] { b });
			}
			// Truncates input longer than putTimeAsBytes and leaves trailing buffer bytes
			// untouched when the input is shorter.
			int count = java.lang.Math.min(b.Length, putTimeAsBytes.Length);
			java.lang.System.arraycopy(b, 0, putTimeAsBytes, 0, count);
			properties.put("JMS_IBM_PutTime", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPutTimeFromBytes(byte [ ])");
			}
		}
		
		public virtual void _setJMSIBMPutApplTypeFromInt(int t)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPutApplTypeFromInt(int)", new object[1] { java.lang.Integer.valueOf(t) });
			}
			// Stores the application type. It is read back by name only, through
			// getInternalPropForName.
			putApplTypeAsInt = t;
			properties.put("JMS_IBM_PutApplType", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMPutApplTypeFromInt(int)");
			}
		}
		
		public virtual void _setJMSIBMFeedbackFromInt(int f)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMFeedbackFromInt(int)", new object[1] { java.lang.Integer.valueOf(f) });
			}
			// Stores the feedback code and marks the entry so that _getJMSIBMFeedbackAsInt returns
			// this field.
			feedbackAsInt = f;
			properties.put("JMS_IBM_Feedback", HELD_INTERNAL);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_setJMSIBMFeedbackFromInt(int)");
			}
		}
		
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int _getJMSIBMFeedbackAsInt()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMFeedbackAsInt()");
			}
			// Like the other typed readers, it returns feedbackAsInt only while the map still
			// holds the marker. Otherwise it delegates to getIntProperty.
			int result = ((properties.get("JMS_IBM_Feedback") == HELD_INTERNAL) ? feedbackAsInt : getIntProperty("JMS_IBM_Feedback"));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.JMSMessage", "_getJMSIBMFeedbackAsInt()", java.lang.Integer.valueOf(result));
			}
			return result;
		}
	}
}
