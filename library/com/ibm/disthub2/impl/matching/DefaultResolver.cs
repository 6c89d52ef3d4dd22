/*
 * Resolves selector identifiers that name message header fields to shared static accessors and
 * prepares them for position assignment. resolve asks nameToAccessor for an accessor that matches
 * the identifier's name and type. An identifier with no accessor, or of type 4 or 2, is set to
 * type 2 and returned as is. Any other identifier gets "JMS." prefixed to its name and is passed
 * to the PositionAssigner. The static constructor builds the six header accessors and lists them
 * in headerPositions, whose order fixes the index findHeaderFieldIndex reports.
 */
using IKVM.Attributes;
using java.lang;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.matching.selector;
using com.ibm.disthub2.impl.util;
using String = java.lang.String;

namespace com.ibm.disthub2.impl.matching
{
	[Implements(new string[] { "com.ibm.disthub2.impl.matching.selector.Resolver" })]
	public sealed class DefaultResolver : java.lang.Object, Resolver
	{
		public static void ma()
		{
		}

		// Names that don't start with "JMS", and names starting with "JMS_" or "JMSX", get the
		// shared DisthubValueAccessor.mc. Each of the six known header names gets its own accessor
		// only when the type fits, and null otherwise. Any other "JMS" name gets null. For
		// example, "JMSPriority" with type 1 or 0 yields JMSPriority, but with type -5 it yields
		// null, while "JMSXGroupID" and "color" both yield mc.
		[LineNumberTable(new byte[] { 58, 112, 109, 103, 130, 102, 109, 103, 130, 102, 109, 104, 130, 102, 109, 104, 130, 102, 109, 104, 130, 102, 109, 104, 130, 102, 122, 130 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DisthubValueAccessor nameToAccessor(string str, int i)
		{
			if (String.instancehelper_startsWith(str, "JMS"))
			{
				if (String.instancehelper_equals(str, "JMSPriority"))
				{
					// Priority and timestamp accept type 1 or 0; the other four headers below
					// accept -5 or 0 instead.
					if (i != 1 && i != 0)
					{
						return null;
					}
					return JMSPriority;
				}
				if (String.instancehelper_equals(str, "JMSTimestamp"))
				{
					if (i != 1 && i != 0)
					{
						return null;
					}
					return JMSTimestamp;
				}
				if (String.instancehelper_equals(str, "JMSMessageID"))
				{
					if (i != -5 && i != 0)
					{
						return null;
					}
					return JMSMessageID;
				}
				if (String.instancehelper_equals(str, "JMSCorrelationID"))
				{
					if (i != -5 && i != 0)
					{
						return null;
					}
					return JMSCorrelationID;
				}
				if (String.instancehelper_equals(str, "JMSDeliveryMode"))
				{
					if (i != -5 && i != 0)
					{
						return null;
					}
					return JMSDeliveryMode;
				}
				if (String.instancehelper_equals(str, "JMSType"))
				{
					if (i != -5 && i != 0)
					{
						return null;
					}
					return JMSType;
				}
				// Reached only by a "JMS" name that matched none of the six headers, so "JMSFoo"
				// returns null while "JMS_Foo" falls through to mc.
				if (!String.instancehelper_startsWith(str, "JMS_") && !String.instancehelper_startsWith(str, "JMSX"))
				{
					return null;
				}
			}
			return DisthubValueAccessor.mc;
		}

		[LineNumberTable(new byte[] { 0, 168, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DefaultResolver()
		{
			positions = new FastHashtable();
			nextPosition = 0;
		}

		// Compares by reference against headerPositions, so JMSPriority is index 0 and
		// JMSDeliveryMode is index 5; any other accessor, including mc, throws
		// IllegalStateException.
		[LineNumberTable(new byte[] { 110, 107, 44, 134 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int findHeaderFieldIndex(DisthubValueAccessor dva)
		{
			for (int i = 0; i < headerPositions.Length; i++)
			{
				if (dva == headerPositions[i])
				{
					return i;
				}
			}

			throw new IllegalStateException();
		}

		// Trace: "color" of type 0 gets mc, so its name becomes "JMS.color" and the assigner is
		// called. "JMSPriority" of type -5 gets null, so it becomes type 2 and gets no position.
		// The accessor is stored before the check, so a rejected identifier keeps its null or mc
		// accessor.
		[LineNumberTable(new byte[] { 121, 247, 70, 122, 103, 194, 191, 6, 135 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Selector resolve(Identifier i, PositionAssigner pa, object obj)
		{
			i.accessor = nameToAccessor(i.name, i.type);
			if (i.accessor == null || i.type == 4 || i.type == 2)
			{
				i.type = 2;
				return i;
			}
			// The prefix is added only after the lookup, so nameToAccessor sees the unprefixed
			// name.
			i.name = new StringBuffer().append("JMS.").append(i.name).toString();
			pa.assign(i);
			return i;
		}

		[LineNumberTable(197)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object pushContext(object obj, Identifier i)
		{
			throw new IllegalStateException();
		}

		[LineNumberTable(200)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void restoreContext(object obj)
		{
			throw new IllegalStateException();
		}

		// headerPositions is filled in this order, and findHeaderFieldIndex reports that order, so
		// reordering it changes every index. Priority, type and correlation ID get no conversion
		// action.
		[LineNumberTable(new byte[] { 7, 140, 141, 141, 246, 70, 246, 71, 246, 75 })]
		static DefaultResolver()
		{
			JMSPriority = new DisthubValueAccessor(2, null);
			JMSType = new DisthubValueAccessor(19, null);
			JMSCorrelationID = new DisthubValueAccessor(17, null);
			DisthubValueAccessor.md();
			JMSMessageID = new DisthubValueAccessor(11, new MessageIdAction());
			DisthubValueAccessor.md();
			JMSTimestamp = new DisthubValueAccessor(18, new TimestampAction());
			DisthubValueAccessor.md();
			JMSDeliveryMode = new DisthubValueAccessor(20, new DeliveryModeAction());
			headerPositions = new DisthubValueAccessor[] { JMSPriority, JMSType, JMSCorrelationID, JMSMessageID, JMSTimestamp, JMSDeliveryMode };
		}

		[InnerClass(null, Modifiers.Static)]
		[Implements(new string[] { "com.ibm.disthub2.impl.matching.DisthubValueAccessor$Action" })]
		[SourceFile("DefaultResolver.java")]
		[ModifiersAttribute(Modifiers.Super)]
		sealed class MessageIdAction : java.lang.Object, DisthubValueAccessor.Action
		{
			[LineNumberTable(65)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MessageIdAction()
			{
			}

			// Prepends "ID:" to the value's string form, so "abc" becomes "ID:abc".
			[LineNumberTable(66)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public object convert(object obj)
			{
				return new StringBuffer().append("ID:").append(obj).toString();
			}
		}

		[InnerClass(null, Modifiers.Static)]
		[Implements(new string[] { "com.ibm.disthub2.impl.matching.DisthubValueAccessor$Action" })]
		[SourceFile("DefaultResolver.java")]
		[ModifiersAttribute(Modifiers.Super)]
		sealed class TimestampAction : java.lang.Object, DisthubValueAccessor.Action
		{
			[LineNumberTable(72)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal TimestampAction()
			{
			}

			// A missing timestamp is reported as a NumericValue built from 0 instead of null.
			[LineNumberTable(73)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public object convert(object obj)
			{
				return obj != null ? obj : new NumericValue(0L, true);
			}
		}

		[InnerClass(null, Modifiers.Static)]
		[Implements(new string[] { "com.ibm.disthub2.impl.matching.DisthubValueAccessor$Action" })]
		[SourceFile("DefaultResolver.java")]
		[ModifiersAttribute(Modifiers.Super)]
		sealed class DeliveryModeAction : java.lang.Object, DisthubValueAccessor.Action
		{
			[LineNumberTable(79)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DeliveryModeAction()
			{
			}

			// The value must be a BooleanValue: true maps to "PERSISTENT" and false to
			// "NON_PERSISTENT".
			[LineNumberTable(80)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public object convert(object obj)
			{
				return !((BooleanValue)obj).booleanValue() ? "NON_PERSISTENT" : "PERSISTENT";
			}
		}

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor JMSPriority;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor JMSType;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor JMSCorrelationID;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor JMSMessageID;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor JMSTimestamp;

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor JMSDeliveryMode;

		// The six header accessors, in the order that defines header field indices.
		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DisthubValueAccessor[] headerPositions;

		private FastHashtable positions;

		private int nextPosition;

		private const string copyright = "Licensed Material - Property of Example Vendor \n(c) Copyright Example Vendor 2000, 2001 - All Rights Reserved.";
	}
}
