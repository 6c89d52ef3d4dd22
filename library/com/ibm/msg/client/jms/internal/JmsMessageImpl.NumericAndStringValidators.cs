/*
 * Converts a JMS message property value to one target type (Float, Integer, Long, Short or
 * String), or rejects it with a JMSException built by JmsErrorUtils.createException. Each
 * validator's typed convert accepts the exact target type as is and widens only the smaller
 * integer boxes it lists. It parses strings with the target type's string constructor and rejects
 * every other input, null included. A string that fails to parse raises JMSCC0069 and also records
 * the offending value; any other unaccepted input raises JMSCC0068. isConvertible runs convert
 * with an empty property name and maps a JMSException to false, and the untyped interface convert
 * forwards to the typed one.
 */
namespace com.ibm.msg.client.jms.@internal 
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;

	public partial class JmsMessageImpl : JmsPropertyContextImpl, javax.jms.Message
	{
		internal sealed partial class JmsFloatPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			/// <summary>
			/// Accepts only a Float or a string; it does not widen other numbers. For example, an
			/// Integer 3 or a Double falls into the JMSCC0068 branch.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 170, 194, 136, 135, 171, 127, 0, 161, 102, 109, 113, 114, 109, 145, 231, 69, 102, 109, 113, 120, 146 }), Throws(new string[] { "javax.jms.JMSException" })]
			public java.lang.Float convert(string property, object sourceValue)
			{
				if (sourceValue is java.lang.Float)
				{
					return (java.lang.Float)sourceValue;
				}
				else if (sourceValue is string)
				{
				    // The Float string constructor parses the text, so "1.5" gives 1.5f. A
				    // NumberFormatException is swallowed here so that control falls through to the
				    // JMSCC0069 error below.
				    try 
				    {
				        return new java.lang.Float((string)sourceValue);
				    }
				    catch (java.lang.NumberFormatException)
				    {
				        // do nothing
				    }
					// Insert values for the error text: the property name, the wanted type, the
					// actual class and, for this parse failure only, the rejected value itself.
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Float");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", java.lang.Object.instancehelper_getClass(sourceValue));
					insertMap.put("XMSC_INSERT_VALUE", sourceValue);
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0069", insertMap);
					throw exception;
				}
				else
				{
					// Reached for any other type and for null. Neither case gets an
					// XMSC_INSERT_VALUE entry.
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Float");
					// The null check keeps getClass from being called on a null source. The
					// other-type insert is then null.
					insertMap.put("XMSC_INSERT_OTHER_TYPE", sourceValue == null? null : java.lang.Object.instancehelper_getClass(sourceValue));
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0068", insertMap);
					throw exception;
				}
			}
			/// <summary>
			/// Returns true if convert succeeds and false if it throws a JMSException. Any other
			/// exception escapes to the caller.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 170, 185, 184, 2, 97, 130 })]
			public bool isConvertible(object sourceValue)
			{
				try
				{
					// The property name only feeds the error inserts, so an empty name is enough
					// for this yes/no check. The converted value is discarded.
					convert("", sourceValue);
				}
				catch (javax.jms.JMSException)
				{
					return false;
				}
				return true;
			}
			/// <summary>
			/// Untyped interface entry point. It forwards to the typed convert and returns its
			/// boxed result as object.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2853), Throws(new string[] { "javax.jms.JMSException" }), Modifiers(Modifiers.Bridge | Modifiers.Public | Modifiers.Synthetic)]
			object JMSMessagePropertyValueConverter.convert(string property, object sourceValue)
			{
				return convert(property, sourceValue);
			}
		}
		/// <summary>
		/// Integer target: accepts Integer, Byte, Short or a parsable string.
		/// </summary>
		[InnerClass(null, Modifiers.Static), Implements(new string[] { "com.ibm.msg.client.jms.internal.JMSMessagePropertyValueConverter" }), SourceFile("JmsMessageImpl.java"), Modifiers(Modifiers.Super)]
		internal sealed class JmsIntegerPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2718)]
			internal JmsIntegerPropertyValidator() : base()
			{
			}
			
			// Checks the types in order: exact Integer first, then Byte and Short, which are
			// widened losslessly, then string parsing. Long and floating-point inputs are rejected
			// with JMSCC0068.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 170, 59, 136, 135, 136, 103, 145, 136, 103, 145, 171, 127, 0, 161, 102, 109, 113, 114, 109, 146, 232, 70, 103, 110, 114, 121, 147 }), Throws(new string[] { "javax.jms.JMSException" })]
			public java.lang.Integer convert(string property, object sourceValue)
			{
				if (sourceValue is java.lang.Integer)
				{
					return (java.lang.Integer)sourceValue;
				}
				java.lang.Byte byteValue;
				if (sourceValue is java.lang.Byte)
				{
					byteValue = (java.lang.Byte)sourceValue;
					// Widening keeps the numeric value, so a Byte of -5 becomes Integer -5.
					return new java.lang.Integer(byteValue.intValue());
				}
				java.lang.Short shortValue;
				if (sourceValue is java.lang.Short)
				{
					shortValue = (java.lang.Short)sourceValue;
					return new java.lang.Integer(shortValue.intValue());
				}
				else if (sourceValue is string)
				{
				    try 
				    {
				        // The text must be a whole number in int range. "42" gives 42, while "4.2"
				        // or "3000000000" throws NumberFormatException and leads to JMSCC0069.
				        return new java.lang.Integer((string)sourceValue);
				    }
				    catch (java.lang.NumberFormatException)
				    {
				        // do nothing
				    }
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Integer");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", java.lang.Object.instancehelper_getClass(sourceValue));
					insertMap.put("XMSC_INSERT_VALUE", sourceValue);
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0069", insertMap);
					throw exception;
				}
				else
				{
					// Covers null and every type not accepted above, such as a Long of 1, even
					// when its value would fit.
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Integer");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", sourceValue == null? null : java.lang.Object.instancehelper_getClass(sourceValue));
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0068", insertMap);
					throw exception;
				}
			}
			// Same pattern as the other validators: a JMSException from convert means false.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 170, 50, 184, 2, 97, 130 })]
			public bool isConvertible(object sourceValue)
			{
				try
				{
					convert("", sourceValue);
				}
				catch (javax.jms.JMSException)
				{
					return false;
				}
				return true;
			}
			// Bridges the interface method to the Integer-returning convert.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2718), Throws(new string[] { "javax.jms.JMSException" }), Modifiers(Modifiers.Bridge | Modifiers.Public | Modifiers.Synthetic)]
			object JMSMessagePropertyValueConverter.convert(string property, object sourceValue)
			{
				return convert(property, sourceValue);
			}
		}
		/// <summary>
		/// Long target: the widest integer validator, accepting Long, Byte, Short, Integer or a
		/// parsable string.
		/// </summary>
		[InnerClass(null, Modifiers.Static), Implements(new string[] { "com.ibm.msg.client.jms.internal.JMSMessagePropertyValueConverter" }), SourceFile("JmsMessageImpl.java"), Modifiers(Modifiers.Super)]
		internal sealed class JmsLongPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2785)]
			internal JmsLongPropertyValidator() : base()
			{
			}
			
			// Each smaller integer box is widened through longValue. Float and Double are not
			// accepted even when they hold whole numbers.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 170, 126, 136, 135, 136, 103, 145, 136, 103, 145, 136, 103, 145, 171, 127, 0, 161, 103, 110, 114, 115, 110, 147, 232, 69, 103, 110, 114, 121, 147 }), Throws(new string[] { "javax.jms.JMSException" })]
			public java.lang.Long convert(string property, object sourceValue)
			{
				if (sourceValue is java.lang.Long)
				{
					return (java.lang.Long)sourceValue;
				}
				java.lang.Byte byteValue;
				if (sourceValue is java.lang.Byte)
				{
					byteValue = (java.lang.Byte)sourceValue;
					return new java.lang.Long(byteValue.longValue());
				}
				java.lang.Short shortValue;
				if (sourceValue is java.lang.Short)
				{
					shortValue = (java.lang.Short)sourceValue;
					return new java.lang.Long(shortValue.longValue());
				}
				java.lang.Integer intValue;
				if (sourceValue is java.lang.Integer)
				{
					intValue = (java.lang.Integer)sourceValue;
					// Example: an Integer of 7 comes back as a Long of 7L.
					return new java.lang.Long(intValue.longValue());
				}
				else if (sourceValue is string)
				{
				    try 
				    {
				        // The Long string constructor accepts only integral text within long
				        // range. Anything else lands in the JMSCC0069 path.
				        return new java.lang.Long((string)sourceValue);
				    }
				    catch (java.lang.NumberFormatException)
				    {
				        // do nothing
				    }
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Long");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", java.lang.Object.instancehelper_getClass(sourceValue));
					insertMap.put("XMSC_INSERT_VALUE", sourceValue);
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0069", insertMap);
					throw exception;
				}
				else
				{
					// Null and unlisted types, Float and Double among them, end up here with
					// JMSCC0068.
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Long");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", sourceValue == null? null : java.lang.Object.instancehelper_getClass(sourceValue));
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0068", insertMap);
					throw exception;
				}
			}
			// Probes convert with an empty name and reports whether a JMSException was thrown.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 170, 117, 184, 2, 97, 130 })]
			public bool isConvertible(object sourceValue)
			{
				try
				{
					convert("", sourceValue);
				}
				catch (javax.jms.JMSException)
				{
					return false;
				}
				return true;
			}
			// Interface forwarding to the Long-returning convert.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2785), Throws(new string[] { "javax.jms.JMSException" }), Modifiers(Modifiers.Bridge | Modifiers.Public | Modifiers.Synthetic)]
			object JMSMessagePropertyValueConverter.convert(string property, object sourceValue)
			{
				return convert(property, sourceValue);
			}
		}
		/// <summary>
		/// Short target: accepts Short, Byte or a parsable string. Integer and Long are rejected
		/// even for small values.
		/// </summary>
		[InnerClass(null, Modifiers.Static), Implements(new string[] { "com.ibm.msg.client.jms.internal.JMSMessagePropertyValueConverter" }), SourceFile("JmsMessageImpl.java"), Modifiers(Modifiers.Super)]
		internal sealed class JmsShortPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2658)]
			internal JmsShortPropertyValidator() : base()
			{
			}
			
			// Exact Short is returned unchanged, Byte is widened, and strings are parsed. Every
			// other input raises JMSCC0068.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 169, 255, 136, 135, 136, 103, 145, 171, 127, 0, 161, 102, 109, 113, 114, 109, 145, 231, 69, 103, 110, 114, 121, 147 }), Throws(new string[] { "javax.jms.JMSException" })]
			public java.lang.Short convert(string property, object sourceValue)
			{
				if (sourceValue is java.lang.Short)
				{
					return (java.lang.Short)sourceValue;
				}
				java.lang.Byte byteValue;
				if (sourceValue is java.lang.Byte)
				{
					byteValue = (java.lang.Byte)sourceValue;
					// Byte to short is lossless, so Byte 100 becomes Short 100.
					return new java.lang.Short(byteValue.shortValue());
				}
				else if (sourceValue is string)
				{
				    try 
				    {
				        // The Short string constructor also enforces the short range. "123" gives
				        // 123, but "40000" is out of range and throws NumberFormatException, which
				        // leads to JMSCC0069.
				        return new java.lang.Short((string)sourceValue);
				    }
				    catch (java.lang.NumberFormatException)
				    {
				        // do nothing
				    }
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Short");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", java.lang.Object.instancehelper_getClass(sourceValue));
					insertMap.put("XMSC_INSERT_VALUE", sourceValue);
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0069", insertMap);
					throw exception;
				}
				else
				{
					// An Integer of 1 ends up here, because only Short and Byte are widened.
					java.util.HashMap insertMap = new java.util.HashMap();
					insertMap.put("XMSC_INSERT_PROPERTY", property);
					insertMap.put("XMSC_INSERT_TYPE", "java.lang.Short");
					insertMap.put("XMSC_INSERT_OTHER_TYPE", sourceValue == null? null : java.lang.Object.instancehelper_getClass(sourceValue));
					javax.jms.JMSException exception = (javax.jms.JMSException) com.ibm.msg.client.jms.@internal.JmsErrorUtils.createException("JMSCC0068", insertMap);
					throw exception;
				}
			}
			// Returns false when convert rejects the value with a JMSException.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 169, 246, 184, 2, 97, 130 })]
			public bool isConvertible(object sourceValue)
			{
				try
				{
					convert("", sourceValue);
				}
				catch (javax.jms.JMSException)
				{
					return false;
				}
				return true;
			}
			// Forwards the interface call to the Short-returning convert.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2658), Throws(new string[] { "javax.jms.JMSException" }), Modifiers(Modifiers.Bridge | Modifiers.Public | Modifiers.Synthetic)]
			object JMSMessagePropertyValueConverter.convert(string property, object sourceValue)
			{
				return convert(property, sourceValue);
			}
		}
		/// <summary>
		/// String target: turns any value into its string form instead of checking its type.
		/// </summary>
		[InnerClass(null, Modifiers.Static), Implements(new string[] { "com.ibm.msg.client.jms.internal.JMSMessagePropertyValueConverter" }), SourceFile("JmsMessageImpl.java"), Modifiers(Modifiers.Super)]
		internal sealed class JmsStringPropertyValidator : java.lang.Object, JMSMessagePropertyValueConverter
		{
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2971)]
			internal JmsStringPropertyValidator() : base()
			{
			}
			
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2985), Throws(new string[] { "javax.jms.JMSException" })]
			public string convert(string property, object sourceValue)
			{
				// String.valueOf relies on the value's own toString, so an Integer of 5 becomes
				// "5". No JMSException is created in this method.
				return java.lang.String.valueOf(sourceValue);
			}
			// Because convert never creates a JMSException, this returns true for any input whose
			// string conversion completes.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] { 171, 47, 184, 2, 97, 130 })]
			public bool isConvertible(object sourceValue)
			{
				try
				{
					convert("", sourceValue);
				}
				catch (javax.jms.JMSException)
				{
					return false;
				}
				return true;
			}
			// Forwards the interface call to the String-returning convert.
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(2971), Throws(new string[] { "javax.jms.JMSException" }), Modifiers(Modifiers.Bridge | Modifiers.Public | Modifiers.Synthetic)]
			object JMSMessagePropertyValueConverter.convert(string property, object sourceValue)
			{
				return convert(property, sourceValue);
			}
		}
	}
}
