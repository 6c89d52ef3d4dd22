/*
 * Enumerates the three kinds of recorded event, each carrying a level change, a display prefix and
 * a one-letter tag. Event writes the tag into its delimited records and reads it back through
 * getByTag. The prefix marks the event in dumps, and newLevel applies the level change so that
 * entries indent the following output and exits undo it. values returns a copy of the fixed array,
 * and valueOf looks a constant up by its name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	[Serializable]
	[Modifiers(Modifiers.Super | Modifiers.Enum | Modifiers.Final)]
	[Signature("Ljava/lang/Enum<Lcom/ibm/mq/jmqi/monitoring/EventType;>;")]
	public sealed class EventType : java.lang.Enum
	{
		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static EventType DATA;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static EventType ENTRY;

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final | Modifiers.Enum)]
		public static EventType EXIT;

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/EventType.java";

		/// <summary>
		/// Amount newLevel adds to the indentation level: 0 for DATA, 1 for ENTRY and -1 for EXIT.
		/// </summary>
		private int update;

		private string prefix;

		/// <summary>
		/// Short code written into serialised event records and matched exactly by getByTag.
		/// </summary>
		private string tag;

		/// <summary>
		/// All constants in declaration order; values clones this array so callers cannot change
		/// it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static EventType[] allValues;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureInitialized()
		{
		}

		public string getPrefix()
		{
			return prefix;
		}

		public string getTag()
		{
			return tag;
		}

		/// <summary>
		/// Linear, case-sensitive search over the constants that returns null rather than throwing
		/// when nothing matches. For example, "E" gives ENTRY, while "e" or a null tag gives null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			30, 115, 110, 2, 230, 69
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static EventType getByTag(string tag)
		{
			EventType[] array = values();
			int num = array.Length;
			for (int i = 0; i < num; i++)
			{
				EventType eventType = array[i];
				if (java.lang.String.instancehelper_equals(eventType.tag, tag))
				{
					return eventType;
				}
			}
			return null;
		}

		/// <summary>
		/// For example, ENTRY turns level 2 into 3, EXIT turns 3 back into 2, and DATA leaves the
		/// level unchanged.
		/// </summary>
		public int newLevel(int level)
		{
			return level + update;
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static EventType[] values()
		{
			return (EventType[])EventType.allValues.Clone();
		}

		/// <summary>
		/// text and seq are the constant's name and ordinal, passed to the base enum; the remaining
		/// arguments set the per-constant level change, prefix and tag.
		/// </summary>
		[Signature("(ILjava/lang/String;Ljava/lang/String;)V")]
		[LineNumberTable(new byte[]
		{
			6, 106, 103, 104, 104
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private EventType(string text, int seq, int update, string prefix, string tag)
			: base(text, seq)
		{
			this.update = update;
			this.prefix = prefix;
			this.tag = tag;
			GC.KeepAlive(this);
		}

		[LineNumberTable(26)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static EventType valueOf(string name)
		{
			return (EventType)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<EventType>.Value, name);
		}

		/// <summary>
		/// Creates the constants with ordinals 0 to 2 and then builds allValues in the same order,
		/// which is the order values and getByTag walk.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 170, 31, 50
		})]
		static EventType()
		{
			EventType.DATA = new EventType("DATA", 0, 0, "", "D");
			EventType.ENTRY = new EventType("ENTRY", 1, 1, " -->", "E");
			EventType.EXIT = new EventType("EXIT", 2, -1, "<--", "X");
			EventType.allValues = new EventType[]
			{
				EventType.DATA,
				EventType.ENTRY,
				EventType.EXIT
			};
		}
	}
}
