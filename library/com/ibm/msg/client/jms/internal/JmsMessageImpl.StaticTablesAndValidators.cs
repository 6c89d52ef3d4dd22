/*
 * Builds two static lookup tables shared by every JmsMessageImpl, once per process, in the static
 * constructor. The first maps each provider-specific property name to the class its value must
 * have. The second is a two-level map: the outer key is the type being requested, the inner key is
 * the class of the value held, and the entry is the validator that converts one to the other. The
 * nested validators return a value of the target class unchanged, widen or parse where the table
 * allows, and otherwise throw a JMSException that JmsErrorUtils builds from a message key and an
 * inserts map.
 */
using System;
using System.Runtime.Serialization;

using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using ikvm.@internal;

namespace com.ibm.msg.client.jms.@internal
{
	public partial class JmsMessageImpl : JmsPropertyContextImpl, Message
	{
		/// <summary>
		/// Deserialization constructor: it passes info and context straight to the base, and its
		/// own body restores nothing.
		/// </summary>
		[IKVM.Attributes.HideFromJava]
		protected JmsMessageImpl(SerializationInfo info, StreamingContext context):base(info, context)
		{
		}
		
		// Class set-up hook that callers run first; the static constructor does the work.
		public static void tm() { }

		// Set when assertions are disabled for this class.
		internal static bool tl;

		/// <summary>
		/// Runs once before the class is first used, so both tables are complete before any
		/// instance can read them; tm exists only to trigger this.
		/// </summary>
		static JmsMessageImpl()
		{
			JmsPropertyContextImpl.tr();
			tl = !ClassLiteral<JmsMessageImpl>.Value.desiredAssertionStatus();
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.jms.internal.JmsMessageImpl", "static", "SCCS id", sccsid);

			JMS_IBM_props = null;
			if (Trace.isOn)
				Trace.entry("com.ibm.msg.client.jms.internal.JmsMessageImpl",
							 "static()");
			// The initial capacity of 50 and load factor of 1 match the 50 names put below, so the
			// threshold equals the entry count.
			JMS_IBM_props = new java.util.Hashtable(50, 1f);
			// Each value is the class a property must hold: mostly Integer or String, with Boolean
			// for Last_Msg_In_Group and byte[] for the MQMD identifier and token fields.
			JMS_IBM_props.put("JMS_IBM_Format", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MsgType", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Feedback", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_PutApplType", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_Exception", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_Expiration", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_COA", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_COD", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_PAN", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_NAN", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_Pass_Msg_ID", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_Pass_Correl_ID", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Report_Discard_Msg", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Encoding", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_Character_Set", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_Last_Msg_In_Group", ClassLiteral<java.lang.Boolean>.Value);
			JMS_IBM_props.put("JMS_IBM_PutDate", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_PutTime", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_ConnectionID", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_ArmCorrelator", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_RMCorrelator", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_TOG_ARM_Correlator", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_Retain", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Report", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_MsgType", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Expiry", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Feedback", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Encoding", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_CodedCharSetId", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Format", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Priority", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Persistence", ClassLiteral<java.lang.Integer>.Value);
			// byte[] entries use the array class literal, so a value must be a byte array, not a
			// boxed type, to match.
			JMS_IBM_props.put("JMS_IBM_MQMD_MsgId", ClassLiteral<byte[]>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_CorrelId", ClassLiteral<byte[]>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_BackoutCount", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_ReplyToQ", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_ReplyToQMgr", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_UserIdentifier", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_AccountingToken", ClassLiteral<byte[]>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_ApplIdentityData", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_PutApplType", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_PutApplName", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_PutDate", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_PutTime", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_ApplOriginData", ClassLiteral<java.lang.String>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_GroupId", ClassLiteral<byte[]>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_MsgSeqNumber", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_Offset", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_MsgFlags", ClassLiteral<java.lang.Integer>.Value);
			JMS_IBM_props.put("JMS_IBM_MQMD_OriginalLength", ClassLiteral<java.lang.Integer>.Value);
			if (Trace.isOn)
				Trace.exit("com.ibm.msg.client.jms.internal.JmsMessageImpl",
							"static()");


			// Outer key is the requested type and inner key is the class of the value held; for
			// example, reading a Long when an Integer is held selects longValidator, then its
			// Integer entry, which is a JmsLongPropertyValidator.
			jmsPropertyValidators = new java.util.HashMap();
			if (Trace.isOn)
				Trace.entry("com.ibm.msg.client.jms.internal.JmsMessageImpl",
							 "static()");

			// Boolean property validation map
			java.util.HashMap boolValidator = new java.util.HashMap();
			// Boolean accepts only Boolean or String values; a numeric class has no entry here, so
			// the lookup finds no validator for it.
			boolValidator.put(ClassLiteral<java.lang.Boolean>.Value, new JmsBooleanPropertyValidator());
			boolValidator.put(ClassLiteral<java.lang.String>.Value, new JmsBooleanPropertyValidator());

			// Byte property validation map
			java.util.HashMap byteValidator = new java.util.HashMap();
			// Byte accepts only Byte or String; no larger integer class is listed.
			byteValidator.put(ClassLiteral<java.lang.Byte>.Value, new JmsBytePropertyValidator());
			byteValidator.put(ClassLiteral<java.lang.String>.Value, new JmsBytePropertyValidator());

			// Short property validation map
			java.util.HashMap shortValidator = new java.util.HashMap();
			// Short accepts Byte and Short, but not Integer or Long, so each target lists only
			// classes of the same or smaller width.
			shortValidator.put(ClassLiteral<java.lang.Byte>.Value, new JmsShortPropertyValidator());
			shortValidator.put(ClassLiteral<java.lang.Short>.Value, new JmsShortPropertyValidator());
			shortValidator.put(ClassLiteral<java.lang.String>.Value, new JmsShortPropertyValidator());

			// Integer property validation map
			java.util.HashMap integerValidator = new java.util.HashMap();
			integerValidator.put(ClassLiteral<java.lang.Byte>.Value, new JmsIntegerPropertyValidator());
			integerValidator.put(ClassLiteral<java.lang.Short>.Value, new JmsIntegerPropertyValidator());
			integerValidator.put(ClassLiteral<java.lang.Integer>.Value, new JmsIntegerPropertyValidator());
			integerValidator.put(ClassLiteral<java.lang.String>.Value, new JmsIntegerPropertyValidator());

			// Long property validation map
			java.util.HashMap longValidator = new java.util.HashMap();
			// Long accepts every integer width from Byte up, plus String.
			longValidator.put(ClassLiteral<java.lang.Byte>.Value, new JmsLongPropertyValidator());
			longValidator.put(ClassLiteral<java.lang.Short>.Value, new JmsLongPropertyValidator());
			longValidator.put(ClassLiteral<java.lang.Integer>.Value, new JmsLongPropertyValidator());
			longValidator.put(ClassLiteral<java.lang.Long>.Value, new JmsLongPropertyValidator());
			longValidator.put(ClassLiteral<java.lang.String>.Value, new JmsLongPropertyValidator());

			// Float property validation map
			java.util.HashMap floatValidator = new java.util.HashMap();
			// Float accepts only Float and String, whereas the Double map below also accepts
			// Float.
			floatValidator.put(ClassLiteral<java.lang.Float>.Value, new JmsFloatPropertyValidator());
			floatValidator.put(ClassLiteral<java.lang.String>.Value, new JmsFloatPropertyValidator());

			// Double property validation map
			java.util.HashMap doubleValidator = new java.util.HashMap();
			// Double lists Float beside Double, matching the Float widening branch in
			// JmsDoublePropertyValidator.convert.
			doubleValidator.put(ClassLiteral<java.lang.Float>.Value, new JmsDoublePropertyValidator());
			doubleValidator.put(ClassLiteral<java.lang.Double>.Value, new JmsDoublePropertyValidator());
			doubleValidator.put(ClassLiteral<java.lang.String>.Value, new JmsDoublePropertyValidator());

			// String property validation map
			java.util.HashMap stringValidator = new java.util.HashMap();
			// String is the only target that accepts all eight classes, so any stored value can be
			// read as a String.
			stringValidator.put(ClassLiteral<java.lang.Boolean>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.Byte>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.Short>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.Integer>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.Long>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.Float>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.Double>.Value, new JmsStringPropertyValidator());
			stringValidator.put(ClassLiteral<java.lang.String>.Value, new JmsStringPropertyValidator());

			// Combine them into the map of maps.
			jmsPropertyValidators.put(ClassLiteral<java.lang.Boolean>.Value, boolValidator);
			jmsPropertyValidators.put(ClassLiteral<java.lang.Byte>.Value, byteValidator);
			jmsPropertyValidators.put(ClassLiteral<java.lang.Short>.Value, shortValidator);
			jmsPropertyValidators.put(ClassLiteral<java.lang.Integer>.Value, integerValidator);
			jmsPropertyValidators.put(ClassLiteral<java.lang.Long>.Value, longValidator);
			jmsPropertyValidators.put(ClassLiteral<java.lang.Float>.Value, floatValidator);
			jmsPropertyValidators.put(ClassLiteral<java.lang.Double>.Value, doubleValidator);
			// The outer map uses the same eight classes as keys as the inner maps do.
			jmsPropertyValidators.put(ClassLiteral<java.lang.String>.Value, stringValidator);
			if (Trace.isOn)
				Trace.exit("com.ibm.msg.client.jms.internal.JmsMessageImpl",
							"static()");
		}

		// Following class implements a message property value validator for JMS property type "boolean"
		// as JMS rules are allowing setting & getting(conversion) 
		internal sealed class JmsBooleanPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			/// <summary>
			/// Each put in the static constructor creates its own instance; the class has no
			/// fields, so the instances are interchangeable.
			/// </summary>
			internal JmsBooleanPropertyValidator() : base()
			{
				return ;
			}
			
			/// <summary>
			/// Returns a Boolean or throws: a Boolean passes unchanged, a String is parsed, and
			/// anything else, including null, fails with JMSCC0068.
			/// </summary>
			public java.lang.Boolean convert(System.String param, System.Object obj)
			{
				if (obj is java.lang.Boolean)
				{
					return (java.lang.Boolean) obj;
				}
				else
					if (obj is System.String)
					{
						// java.lang.Boolean(String) gives true only for "true" in any letter case
						// and false for any other text, so "TRUE" gives true and "yes" gives false
						// without an error.
						return new java.lang.Boolean((System.String) obj);
					}
				
				// The inserts fill the placeholders of the error message; the other-type insert is
				// null when obj is null, because getClass cannot be called on null.
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("XMSC_INSERT_PROPERTY", param);
				inserts.put("XMSC_INSERT_TYPE", "java.lang.Boolean");
				inserts.put("XMSC_INSERT_OTHER_TYPE", (obj == null ? null : java.lang.Object.instancehelper_getClass(obj)));
				
				javax.jms.JMSException jmsex = (javax.jms.JMSException) JmsErrorUtils.createException ("JMSCC0068", inserts);
				throw jmsex;
			}
			
			/// <summary>
			/// Probes convertibility by running convert with an empty property name and treating
			/// any JMSException as false; here that means true only for Boolean or String
			/// instances.
			/// </summary>
			public bool isConvertible(System.Object obj1)
			{
				try
				{
					convert("", obj1);
				}
				catch (javax.jms.JMSException )
				{
					return false;
				}
				
				return true;
			}
			
			/// <summary>
			/// Explicit interface implementation, so callers holding a
			/// JMSMessagePropertyValueConverter get the typed result back as an Object.
			/// </summary>
			System.Object JMSMessagePropertyValueConverter.convert(System.String parm, System.Object obj)
			{
				return convert(parm, obj);
			}
		}
		
		// Following class implements a message property value validator for JMS property type "byte"
		// as JMS rules are allowing setting & getting(conversion) 
		
		internal sealed class JmsBytePropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			internal JmsBytePropertyValidator() : base()
			{
				return ;
			}
			
			/// <summary>
			/// A Byte passes unchanged; a String must parse as a decimal byte; null and every other
			/// class, Short included, fail with JMSCC0068.
			/// </summary>
			public java.lang.Byte convert(System.String param, System.Object src)
			{
				if (src is java.lang.Byte)
				{
					return (java.lang.Byte) src;
				}
				else
					if (src is System.String)
					{
						try
						{
							// The parse accepts only values from -128 to 127, so "127" succeeds
							// while "200" or "abc" throws NumberFormatException, which falls
							// through to JMSCC0069.
							return new java.lang.Byte((System.String) src);
						}
						catch (java.lang.NumberFormatException)
						{
						}
						
						// Parse failures add the offending value as an extra insert, which
						// separates them from the wrong-class case below; src is known not to be
						// null here.
						java.util.HashMap inserts = new java.util.HashMap();
						inserts.put("XMSC_INSERT_PROPERTY", param);
						inserts.put("XMSC_INSERT_TYPE", "java.lang.Byte");
						inserts.put("XMSC_INSERT_OTHER_TYPE", java.lang.Object.instancehelper_getClass(src));
						inserts.put("XMSC_INSERT_VALUE", src);
						
						javax.jms.JMSException jmsex = (javax.jms.JMSException) JmsErrorUtils.createException ("JMSCC0069", inserts);
						throw jmsex;
					}
				
				// Reached for null or for any class other than Byte or String; null leaves the
				// other-type insert empty.
				java.util.HashMap inserts1 = new java.util.HashMap();
				inserts1.put("XMSC_INSERT_PROPERTY", param);
				inserts1.put("XMSC_INSERT_TYPE", "java.lang.Byte");
				inserts1.put("XMSC_INSERT_OTHER_TYPE", (src == null ? null : java.lang.Object.instancehelper_getClass(src)));
				
				javax.jms.JMSException jmsex1 = (javax.jms.JMSException) JmsErrorUtils.createException ("JMSCC0068", inserts1);
				throw jmsex1;
			}
			
			/// <summary>
			/// Returns true only when convert succeeds; a String is convertible only if it parses
			/// as a byte, so "12" passes and "300" does not.
			/// </summary>
			public bool isConvertible(System.Object obj1)
			{
				try
				{
					convert("", obj1);
				}
				catch (javax.jms.JMSException )
				{
					return false;
				}
				
				return true;
			}
			
			System.Object JMSMessagePropertyValueConverter.convert(System.String parm, System.Object obj)
			{
				return convert(parm, obj);
			}
		}
		
		/// <summary>
		/// Validator for the double target type; unlike the Byte validator, it also widens a Float.
		/// </summary>
		internal sealed class JmsDoublePropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			internal JmsDoublePropertyValidator() : base()
			{
				return ;
			}
			
			/// <summary>
			/// Tries Double, then Float, then String in that order; Integer, Long and null all
			/// reach JMSCC0068, just as the Double map lists no integer class.
			/// </summary>
			public java.lang.Double convert(System.String param, System.Object src)
			{
				if (src is java.lang.Double)
				{
					return (java.lang.Double) src;
				}
				else
					if (src is java.lang.Float)
					{
						java.lang.Float theSrc = (java.lang.Float) src;
						// Widens through doubleValue, so a Float of 1.5f becomes the Double 1.5
						// exactly.
						return new java.lang.Double(theSrc.doubleValue());
					}
					else
						if (src is System.String)
						{
							try
							{
								// The String constructor parses decimal and exponent forms, so
								// "1.5e3" becomes 1500.0; unparsable text falls through to
								// JMSCC0069.
								return new java.lang.Double((System.String) src);
							}
							catch (java.lang.NumberFormatException)
							{
							}
							
							// Carries the failed String as the value insert, so the message can
							// show what could not be parsed.
							java.util.HashMap inserts = new java.util.HashMap();
							inserts.put("XMSC_INSERT_PROPERTY", param);
							inserts.put("XMSC_INSERT_TYPE", "java.lang.Double");
							inserts.put("XMSC_INSERT_OTHER_TYPE", java.lang.Object.instancehelper_getClass(src));
							inserts.put("XMSC_INSERT_VALUE", src);
							javax.jms.JMSException jmsex = (javax.jms.JMSException) JmsErrorUtils.createException ("JMSCC0069", inserts);
							throw jmsex;
						}
				
				// Wrong class or null: the message key differs from the parse failure above, and
				// no value insert is added.
				java.util.HashMap inserts1 = new java.util.HashMap();
				inserts1.put("XMSC_INSERT_PROPERTY", param);
				inserts1.put("XMSC_INSERT_TYPE", "java.lang.Double");
				inserts1.put("XMSC_INSERT_OTHER_TYPE", (src == null ? null : java.lang.Object.instancehelper_getClass(src)));
				javax.jms.JMSException jmsex1 = (javax.jms.JMSException) JmsErrorUtils.createException ("JMSCC0068", inserts1);
				throw jmsex1;
			}
			
			/// <summary>
			/// Same probe as the other validators: an empty property name, with any JMSException
			/// mapped to false.
			/// </summary>
			public bool isConvertible(System.Object obj1)
			{
				try
				{
					convert("", obj1);
				}
				catch (javax.jms.JMSException )
				{
					return false;
				}
				
				return true;
			}
			
			System.Object JMSMessagePropertyValueConverter.convert(System.String parm, System.Object obj)
			{
				return convert(parm, obj);
			}
		}
		
		internal sealed partial class JmsFloatPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			/// <summary>
			/// The static constructor creates a separate instance for each of the two Float-map
			/// entries.
			/// </summary>
			internal JmsFloatPropertyValidator() : base()
			{
				return ;
			}
		}
	}
}
