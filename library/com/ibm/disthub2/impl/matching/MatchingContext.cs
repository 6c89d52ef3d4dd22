/*
 * Resolves selector identifiers to values for the message currently loaded, layering identifier
 * lookup over the inherited EvalCache. A caller first picks one message source with a setMessage
 * overload, which clears the other, and may call setPrefix. getIdentifierValue then takes one of
 * two paths: for a MessageHandle it uses an accessor, either attached to the identifier or
 * resolved from the prefix-stripped name, or walks the JMS property table; for a FormattedMessage
 * it reads the named field. Values found in the property table or the formatted message are passed
 * through typeCheck, or typeCast when MatchSpace is permissive, so a value of the wrong kind
 * yields null, the same as an absent one.
 */
namespace com.ibm.disthub2.impl.matching
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ibm.disthub2.impl.client;
	using com.ibm.disthub2.impl.formats;
	using com.ibm.disthub2.impl.matching.selector;
	using com.ibm.disthub2.spi;
	using java.lang;
	using System = global::System;
	using java.util;
	using IKVM.Attributes;
	using RuntimeException = java.lang.RuntimeException;
	using String = java.lang.String;
	using ByteCodeHelper = IKVM.Runtime.ByteCodeHelper;

	[Implements(new string[] { "com.ibm.disthub2.impl.matching.selector.EvalContext", "com.ibm.disthub2.spi.ClientLogConstants" })]
	public sealed class MatchingContext : EvalCache, EvalContext, ClientLogConstants
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;
		private MessageDataHandle handle;
		private FormattedMessage msg;
		private string prefix;
		private int prefixLen;

		/// <summary>
		/// *** For JMS messages ***
		/// 
		/// Access a property in the JMS properties section for the current
		/// message. Return the JAVA value of this property. 
		/// </summary>
		[LineNumberTable(new byte[] { 160, 121, 110, 127, 0, 130, 111, 103, 148, 134, 239, 69, 110, 127, 19, 105, 104, 99, 226, 53, 255, 7, 79, 2, 97, 139, 99, 110, 127, 19, 162, 105, 110, 99, 159, 21, 159, 25 }), ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" }), MethodImpl(MethodImplOptions.NoInlining)]
		private object jmsPropertyAccess(string s, int i)
		{
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "jmsPropertyAccess", s, new Integer(i));
			}
			object obj = null;
			try
			{
				// When the property table is absent, null is returned before any row is read.
				if (!handle.isPresent(23))
				{
					return null;
				}
				// The walk starts at row 0 and follows successor links until it reaches null.
				MessageDataHandle property = (MessageDataHandle)handle.getTableRow(23, 0);
				while (true)
				{
					if (property == null)
					{
						break;
					}
					// A matching name whose internal value is null does not end the walk, so a
					// later row with the same name can still supply the value.
					if (java.lang.String.instancehelper_equals(s, property.getString(0)))
					{
						if (debug.debugIt(16))
						{
							debug.debug(-153415734321212L, "jmsPropertyAccess", new java.lang.StringBuffer().append("match on ").append(s).toString());
						}
						int j = property.getChoice(11);
						obj = property.getInternalValue(j);
						if (obj != null)
						{
							break;
						}
					}
					property = (MessageDataHandle)property.getSuccessor();
				}
			}
			catch (System.Exception exception)
			{
				// Non-runtime exceptions are rethrown unchanged; a runtime failure while reading
				// the table prints a stack trace and becomes BadMessageFormatMatchingException.
				if (ByteCodeHelper.MapException<RuntimeException>(exception, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				java.lang.Throwable.instancehelper_printStackTrace(new java.lang.Exception());
				throw new BadMessageFormatMatchingException();
			}
			if (obj == null)
			{
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "jmsPropertyAccess", new java.lang.StringBuffer().append("null return for ").append(s).toString());
				}
				return null;
			}
			// typeCheck returns null when the value does not suit code i, so the caller cannot
			// tell a mistyped property from a missing one.
			obj = typeCheck(obj, i);
			if (debug.debugIt(16))
			{
				if (obj == null)
				{
					debug.debug(-153415734321212L, "jmsPropertyAccess", new java.lang.StringBuffer().append(s).append(" failed typeCheck").toString());
				}
				else
				{
					debug.debug(-153415734321212L, "jmsPropertyAccess", new java.lang.StringBuffer().append(s).append("=").append(obj).toString());
				}
			}
			return obj;
		}

		/// <summary>
		/// *** For formatted messages ***
		/// 
		/// Access a field in the formatted message. Return the JAVA value
		/// of this field. Allow auto-conversion of numeric types if activated
		/// by the permissive flag.
		/// </summary>
		[LineNumberTable(new byte[] { 79, 100, 162, 109, 99, 180, 2, 97, 130, 167, 105, 110, 127, 19, 226, 69, 105, 110, 127, 19 }), ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" }), MethodImpl(MethodImplOptions.NoInlining)]
		private object fmtMsgAccess(string s, int i)
		{
			// Code 4 always yields null for formatted messages, without looking the field up.
			if (i == 4)
			{
				return null;
			}
			object obj;
			try
			{
				// A missing field raises NoSuchFieldNameException, which is treated as an absent
				// value.
				obj = msg.getFieldValue(s);
			}
			catch (NoSuchFieldNameException)
			{
				return null;
			}
			if (obj == null)
			{
				return null;
			}
			// The permissive setting chooses loose coercion through typeCast over the strict check
			// in typeCheck.
			if (MatchSpace.getPermissive())
			{
				object obj3 = typeCast(obj, i);
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "fmtMsgAccess", new java.lang.StringBuffer().append("Have cast value to: ").append(obj3).toString());
				}
				return obj3;
			}
			object obj4 = typeCheck(obj, i);
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "fmtMsgAccess", new java.lang.StringBuffer().append("Have checked value : ").append(obj4).toString());
			}
			return obj4;
		}

		/// <summary>
		///  Do the auto-conversion of types.  If permissive selection has been
		///  selected, the message property is loosely coerced into the correct
		///  type.  In this case the message value may not converted compatibly
		///  with the spec.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 91, 110, 127, 35, 155, 130, 141, 137, 104, 98, 136, 108, 162 })]
		private object typeCast(object obj, int i)
		{
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "typeCast", new java.lang.StringBuffer().append(java.lang.Object.instancehelper_getClass(obj).getName()).append(",code=").append(i).toString());
			}
			// For any code other than 0, -6 and -5 a numeric result is produced: a NumericValue is
			// returned as is, another Number is wrapped, and anything else goes to
			// Evaluator.castToNumber.
			switch (i)
			{
				default:
				{
					if (obj is NumericValue)
					{
						return obj;
					}
					else if (obj is Number)
					{
						return new NumericValue((Number)obj);
					}
					else
					{
						return Evaluator.castToNumber(obj);
					}
				}

				case 0:
				{
					return obj;
				}

				case -6:
				{
					return Evaluator.castToBoolean(obj);
				}

				// Even in permissive mode, code -5 does no conversion; a non-string gives null.
				case -5:
				{
					return obj is string ? obj : null;
				}
			}
		}

		[LineNumberTable(new byte[] { 113, 142, 134, 131, 114, 172, 108, 136, 190, 155, 130, 141, 141, 104, 98, 136, 108, 162 })]
		private object typeCheck(object obj, int i)
		{
			if (debug.debugIt(16))
			{
				StringBuffer stringbuffer = new StringBuffer();
				if (obj != null)
				{
					stringbuffer.append(java.lang.Object.instancehelper_getClass(obj).getName());
					stringbuffer.append(",");
				}
				stringbuffer.append("code=");
				stringbuffer.append(i);
				debug.debug(-153415734321212L, "typeCheck", stringbuffer.toString());
			}
			// Same cases as typeCast but with no conversion: a non-Number under a numeric code
			// gives null, and code -6 accepts only a BooleanValue.
			switch (i)
			{
				default:
				{
					if (obj is NumericValue)
					{
						return obj;
					}
					else if (obj is Number)
					{
						return new NumericValue((Number)obj);
					}
					else
					{
						return null;
					}
				}

				case 0:
				{
					return obj;
				}

				case -6:
				{
					return obj is BooleanValue ? obj : null;
				}

				case -5:
				{
					return obj is string ? obj : null;
				}
			}
		}

		[LineNumberTable(new byte[] { 159, 184, 232, 80 })]
		public MatchingContext()
		{
			// With an empty prefix startsWith is always true and the substring at prefixLen 0
			// keeps the whole name.
			prefix = "";
		}

		public void setMessage(MessageHandle mh)
		{
			// Clearing msg makes getIdentifierValue use only the handle path; the two overloads
			// are mutually exclusive.
			handle = mh;
			msg = null;
		}

		public void setMessage(FormattedMessage fm)
		{
			msg = fm;
			handle = null;
		}

		[LineNumberTable(new byte[] { 32, 103, 108 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void setPrefix(string str)
		{
			// prefixLen is cached so the later substring calls strip exactly this prefix.
			prefix = str;
			prefixLen = java.lang.String.instancehelper_length(str);
		}

		/// <summary>
		///  Evaluate an Identifier by returning boxed envelope value, or jms
		///  properties value.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 120, 162, 109, 171, 141, 177, 110, 127, 24, 115, 98, 120, 99, 162, 136, 187, 143, 136, 162 }), ThrowsAttribute(new string[] { "com.ibm.disthub2.impl.matching.BadMessageFormatMatchingException" }), MethodImpl(MethodImplOptions.NoInlining)]
		public object getIdentifierValue(Identifier identifier, bool flag)
		{
			// When flag is true j is forced to 0, so typeCheck and typeCast return the value
			// unchanged.
			int i = flag ? 1 : 0;
			// For example, flag false with identifier.type -5 gives j = -5, which then accepts
			// only strings.
			int j = i == 0 ? identifier.type : 0;
			if (handle != null)
			{
				DisthubValueAccessor disthubvalueaccessor;
				// An accessor already attached to the identifier is used directly, without the
				// prefix test.
				if (identifier.accessor is DisthubValueAccessor)
				{
					disthubvalueaccessor = (DisthubValueAccessor)identifier.accessor;
				}
				else
				{
					if (debug.debugIt(16))
					{
						debug.debug(-153415734321212L, "getIdentifierValue", new java.lang.StringBuffer().append("DM/NS match on ").append(identifier.name).toString());
					}
					// Names that lack the prefix cannot resolve on this path and yield null.
					if (!java.lang.String.instancehelper_startsWith(identifier.name, prefix))
					{
						return null;
					}
					// The prefix is stripped before resolution; with prefix "a." the name "a.b" is
					// resolved as "b".
					disthubvalueaccessor = DefaultResolver.nameToAccessor(java.lang.String.instancehelper_substring(identifier.name, prefixLen), j);
					if (disthubvalueaccessor == null)
					{
						return null;
					}
				}
				// The mc accessor sends the lookup to the JMS property table, using the name after
				// prefixLen characters.
				if (disthubvalueaccessor == DisthubValueAccessor.mc)
				{
					return jmsPropertyAccess(java.lang.String.instancehelper_substring(identifier.name, prefixLen), j);
				}
				// Values from other accessors come straight from the handle and are not
				// type-checked here.
				return disthubvalueaccessor.getValue(handle);
			}
			// With neither message source set, every identifier evaluates to null.
			if (msg == null)
			{
				return null;
			}
			// Formatted messages are looked up by the full name; the prefix is not applied.
			return fmtMsgAccess(identifier.name, j);
		}

		[LineNumberTable(46)]
		static MatchingContext()
		{
			debug = new DebugObject("MatchingContext");
		}
	}
}
