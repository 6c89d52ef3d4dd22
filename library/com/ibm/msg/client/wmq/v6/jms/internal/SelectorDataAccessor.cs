/*
 * Resolves field names from a message selector to values, reading from a JMS provider message and,
 * for some names, from the MQ message it was built from. A matcher calls getFieldValue with a
 * name. The method strips an optional "JMS." prefix and routes the name by prefix: "JMSX" names,
 * then "JMS_" names, then other "JMS" header names, and finally user properties. The found value
 * is then wrapped: strings are returned unchanged, Booleans become BooleanValue, any other object
 * becomes NumericValue, and null stays null. The header methods and getPropertiesTopic always
 * report nothing, and MQ or JMS failures during a lookup surface as NoSuchFieldNameException.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.msg.client.wmq.v6.jms.@internal{




using Trace = com.ibm.msg.client.commonservices.trace.Trace;
using MQException = com.ibm.mq.MQException;
using BadMessageFormatMatchingException = com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException;
using FormattedMessage = com.ibm.disthub2.impl.matching.FormattedMessage;
using NoSuchFieldNameException = com.ibm.disthub2.impl.matching.NoSuchFieldNameException;
using BooleanValue = com.ibm.disthub2.impl.matching.selector.BooleanValue;
using NumericValue = com.ibm.disthub2.impl.matching.selector.NumericValue;
using MQMsg2 = com.ibm.msg.client.wmq.v6.@base.@internal.MQMsg2;
using WMQDestinationURIParser = com.ibm.msg.client.wmq.common.@internal.WMQDestinationURIParser;
using Encoding = System.Text.Encoding;
using JMSException = javax.jms.JMSException;
using JmsReadablePropertyContext = com.ibm.msg.client.jms.JmsReadablePropertyContext;
using ProviderMessage = com.ibm.msg.client.provider.ProviderMessage;
	/// <summary>
	/// Implementation of the FormattedMessage interface, to provide access
	/// to properties of a WMQ JMS message.
	/// </summary>
	internal sealed class SelectorDataAccessor : java.lang.Object, FormattedMessage
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Source file name - also appears as production level in trace.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/SelectorDataAccessor.java";
		/// <summary>
		/// Runs once when the type is initialised and writes the identification string to trace
		/// only if tracing is on at that moment.
		/// </summary>
		static SelectorDataAccessor()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// The provider JMS message to examine.
		/// </summary>
		private ProviderMessage omsgJMS;

		/// <summary>
		/// The underlying MQSeries message to examine.
		/// </summary>
		private MQMsg2 omsgMQSeries;

		/// <summary>
		/// Header values are not supported, so none is valid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool isValidHeaderValue(string s)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "isValidHeaderValue(String)", new object[] {s});

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "isValidHeaderValue(String)", false);

			// The argument is never inspected, so the answer is false for every name and no
			// selector header lookup succeeds through this accessor.
			return false;
		}

		/// <summary>
		/// Header values are not supported, so no value is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getHeaderValue(string s)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getHeaderValue(String)", new object[] {s});

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getHeaderValue(String)", null);

			// Returns null for every name; the argument only appears in trace.
			return null;
		}

		/// <summary>
		/// Header values are not supported, so no value is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getHeaderStringValue(string s)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getHeaderStringValue(String)", new object[] {s});

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getHeaderStringValue(String)", null);

			return null;
		}

		/// <summary>
		/// Header values are not supported, so no value is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getHeaderNumberValue(string s)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getHeaderNumberValue(String)", new object[] {s});

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getHeaderNumberValue(String)", null);

			return null;
		}

		/// <summary>
		/// The properties topic is not used, so no value is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string getPropertiesTopic()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getPropertiesTopic()");

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getPropertiesTopic()", null);

			// A null topic is returned on every call; nothing in this class stores a topic.
			return null;
		}

		/// <summary>
		/// Constructor for SelectorDataAccessor, which takes a JMS ProviderMessage and the MQSeries message
		/// it was built from.
		/// </summary>
		/// <param name="oMessageJMS"> - the JMS message API object
		/// 	</param>
		/// <param name="omsgMQSeries"> - the MQ message API object
		/// 	</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SelectorDataAccessor(ProviderMessage oMessageJMS,MQMsg2 omsgMQSeries) : base()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "<init>(ProviderMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)", new object[] {oMessageJMS, omsgMQSeries});

			// Both references are stored as given with no null check. getFieldValue tests
			// omsgMQSeries for null in some branches but dereferences omsgJMS directly, so a
			// missing JMS message only fails when a field is looked up.
			this.omsgJMS = oMessageJMS;
			this.omsgMQSeries = omsgMQSeries;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "<init>(ProviderMessage,com.ibm.msg.client.wmq.v6.base.internal.MQMsg2)");
		}

		/// <summary>
		/// Get the Java Object, which is the value of the data element which the string
		/// references.
		/// 
		/// null is returned if the referenced field or property has no value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object getFieldValue(string fieldName)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", new object[] {fieldName});

			// The outer handler only traces and rethrows NoSuchFieldNameException, including the
			// ones built by the inner catch blocks. Callers therefore see that single exception
			// type for both MQ and JMS failures.
			try
			{
				try
				{
					object o = null;

					// If the fieldName is in the form 'JMS.x' then substring the fieldName
					// so that it is in the form that the JMS ProviderMessage object accepts.
					if (fieldName.IndexOf("JMS.").Equals(0))
					{
						if (Trace.isOn)
							Trace.traceData(this, "fieldName = '" + fieldName + "'", null);

						fieldName = fieldName.Substring(4);

						if (Trace.isOn)
							Trace.traceData(this, "fieldName = '" + fieldName + "'", null);
					}

					// JMS Extension property
					if (fieldName.IndexOf("JMSX").Equals(0))
					{
						// These three names are read from the MQ message only when one is present.
						// Other JMSX names, and these names when there is no MQ message or its
						// value is null, fall back to the JMS message property below.
						if (fieldName.Equals("JMSXApplID"))
						{
							if (omsgMQSeries != null)
							{
								o = omsgMQSeries.getPutApplicationName();
							}
						}
						else if (fieldName.Equals("JMSXDeliveryCount"))
						{
							if (omsgMQSeries != null)
							{
								// JMSXDeliveryCount = MQ Backout Count + 1
								o = java.lang.Integer.valueOf(omsgMQSeries.getBackoutCount() + 1);
							}
						}
						else if (fieldName.Equals("JMSXUserID"))
						{
							if (omsgMQSeries != null)
							{
								o = omsgMQSeries.getUserId();
							}
						}

						if (o == null)
							o = omsgJMS.getObjectProperty(fieldName);
					}
					// JMS Provider-specific message properties
					else if (fieldName.IndexOf("JMS_").Equals(0) && omsgMQSeries != null)
					{
						if (fieldName.Equals("JMS_IBM_Feedback"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getFeedback());
						}
						else if (fieldName.Equals("JMS_IBM_Format"))
						{
							o = omsgJMS.getObjectProperty("JMS_IBM_Format");
						}
						else if (fieldName.Equals("JMS_IBM_MsgType"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getMessageType());
						}
						else if (fieldName.Equals("JMS_IBM_PutApplType"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getPutApplicationType());
						}
						else if (fieldName.Equals("JMS_IBM_PutDate"))
						{
							// The put date is decoded as UTF-8, while the put time below uses
							// Encoding.Default; the two decodings can differ for bytes outside
							// ASCII.
							o = Encoding.UTF8.GetString(omsgMQSeries.getPutDateAsBytes());
						}
						else if (fieldName.Equals("JMS_IBM_PutTime"))
						{
							o = Encoding.Default.GetString(omsgMQSeries.getPutTimeAsBytes());
						}
						else if (fieldName.Equals("JMS_IBM_Report_COA"))
						{
							// Each report entry masks the MQ report field with a fixed constant
							// and returns the masked bits as an Integer rather than a boolean. A
							// selector must therefore compare against the bit value, and the
							// result is 0 when none of the masked bits are set.
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 1792);
						}
						else if (fieldName.Equals("JMS_IBM_Report_COD"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 14336);
						}
						else if (fieldName.Equals("JMS_IBM_Report_Pass_Correl_ID"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 64);
						}
						else if (fieldName.Equals("JMS_IBM_Report_Exception"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 117440512);
						}
						else if (fieldName.Equals("JMS_IBM_Report_Expiration"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 14680064);
						}
						else if (fieldName.Equals("JMS_IBM_Report_Pass_Msg_ID"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 128);
						}
						else if (fieldName.Equals("JMS_IBM_Report_NAN"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 2);
						}
						else if (fieldName.Equals("JMS_IBM_Report_PAN"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 1);
						}
						else if (fieldName.Equals("JMS_IBM_Report_Discard_Msg"))
						{
							o = java.lang.Integer.valueOf(omsgMQSeries.getReport() & 134217728);
						}
						else if (fieldName.Equals("JMS_IBM_Last_Msg_In_Group"))
						{
							// The flag test is evaluated once for trace and again for the result;
							// both use the same mask.
							if (Trace.isOn)
								Trace.traceData(this, "@PN - Last ProviderMessage in group returning " + (((omsgMQSeries.getMessageFlags() & 16) > 0) ? true : false), null);

							// The result is true when any bit of the mask is set in the message
							// flags; the conditional operator adds nothing to the comparison.
							o = java.lang.Boolean.valueOf(((omsgMQSeries.getMessageFlags() & 16) > 0) ? true : false);
						}
						//ARM Correlator string, set by ARM enabled applications
						else if (fieldName.Equals("JMS_IBM_ArmCorrelator"))
						{
							o = omsgJMS.getObjectProperty("JMS_IBM_ArmCorrelator");
						}
						//Resource Monitoring Correlator, set by a message producing application
						else if (fieldName.Equals("JMS_IBM_RMCorrelator"))
						{
							o = omsgJMS.getObjectProperty("JMS_IBM_RMCorrelator");
						}
					}
					else if (fieldName.IndexOf("JMS_").Equals(0))
					{
						// This branch is reached for any JMS_ name when there is no MQ message.
						// Every such name yields null, including those the branch above would read
						// from JMS properties.
						o = null;
					}
					// JMS Header properties and User properties
					else if (fieldName.IndexOf("JMS").Equals(0))
					{
						// Only the listed header names are mapped. Any other name beginning with
						// "JMS", such as "JMSFoo", leaves o null and is not tried as a user
						// property.
						if (fieldName.Equals("JMSCorrelationID"))
						{
							o = omsgJMS.getJMSCorrelationID();
						}
						else if (fieldName.Equals("JMSDeliveryMode"))
						{
							//convert the Integer to a String
							switch (omsgJMS.getJMSDeliveryMode().intValue())
							{
								case 1:
									o = "NON_PERSISTENT";
									break;

								case 2:
									o = "PERSISTENT";
									break;

								default:
									o = null;
									break;
							}
						}
						else if (fieldName.Equals("JMSDestination"))
						{
							// The destination address string is parsed and only its name part is
							// returned, so a selector matches the bare destination name.
							// JMSReplyTo below works the same way.
							string address = omsgJMS.getJMSDestinationAsString();
							WMQDestinationURIParser dup = new WMQDestinationURIParser(address);
							o = dup.getDestinationName();
						}
						else if (fieldName.Equals("JMSExpiration"))
						{
							// Whatever these getters return is classified below. A boxed Boolean
							// becomes a BooleanValue, and any other non-string object is treated
							// as a number.
							o = omsgJMS.getJMSExpiration();
						}
						else if (fieldName.Equals("JMSMessageID"))
						{
							o = omsgJMS.getJMSMessageID();
						}
						else if (fieldName.Equals("JMSPriority"))
						{
							o = omsgJMS.getJMSPriority();
						}
						else if (fieldName.Equals("JMSRedelivered"))
						{
							o = omsgJMS.getJMSRedelivered();
						}
						else if (fieldName.Equals("JMSReplyTo"))
						{
							string address = omsgJMS.getJMSReplyToAsString();
							WMQDestinationURIParser dup = new WMQDestinationURIParser(address);
							o = dup.getDestinationName();
						}
						else if (fieldName.Equals("JMSTimestamp"))
						{
							o = omsgJMS.getJMSTimestamp();
						}
						else if (fieldName.Equals("JMSType"))
						{
							o = omsgJMS.getJMSType();
						}
					}
					else
					{
						if (Trace.isOn)
							Trace.traceData(this, "Checking for user property " + fieldName, null);
						// Any name without a "JMS" prefix is treated as an application property of
						// the JMS message.
						o = omsgJMS.getObjectProperty(fieldName);
					}
					// A missing value is returned as plain null rather than wrapped, so the
					// matcher can tell an absent field from a present one.
					if (o == null)
					{
						if (Trace.isOn)
							Trace.traceData(this, "Property " + fieldName + " has a null value", null);
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", null, 1);

						return null;
					}
					else if (o is string)
					{
						if (Trace.isOn)
							Trace.traceData(this, "Property " + fieldName + " has string value " + o, null);
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", o, 2);

						// Strings pass through unwrapped, unlike booleans and numbers, which are
						// converted to selector value types.
						return o;
					}
					else if (o is java.lang.Boolean)
					{
						bool b = ((java.lang.Boolean) o).booleanValue();

						if (Trace.isOn)
							Trace.traceData(this, "Property " + fieldName + " has boolean value " + o, null);

						BooleanValue bv = BooleanValue.valueOf(b);

						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", bv, 3);

						return bv;
					}
					else
					{
						if (Trace.isOn)
							Trace.traceData(this, "Property " + fieldName + " has numeric value " + o, null);

						// Every non-null value that is neither a string nor a Boolean is cast to
						// java.lang.Number. A value of any other type throws a cast exception that
						// none of the catch blocks here handle.
						NumericValue nv = new NumericValue((java.lang.Number) o);

						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", nv, 4);

						return nv;
					}
				}
				catch (MQException e)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", e, 2);
					// The MQ failure is reported with the same "JMSException:" prefix as JMS
					// failures, followed by the field name and the cause text.
					NoSuchFieldNameException nsfne = new NoSuchFieldNameException("JMSException: " + fieldName + " " + e.toString());

					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", nsfne, 1);

					throw nsfne;
				}
				catch (JMSException e)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", e, 3);

					// A JMS failure, for example from a property getter, is reported to the
					// matcher as an unknown field instead of propagating as a JMSException.
					NoSuchFieldNameException nsfne = new NoSuchFieldNameException("JMSException: " + fieldName + " " + e.toString());

					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", nsfne, 2);

					throw nsfne;
				}
			}
			catch (NoSuchFieldNameException nsfne)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", nsfne, 4);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.SelectorDataAccessor", "getFieldValue(String)", nsfne, 3);

				// The exception is rethrown unchanged after tracing, so its message and any cause
				// text set above are preserved.
				throw nsfne;
			}
		}
	}

}
