/*
 * An enumeration with two record kinds, THREAD and EVENT, each holding a display tag ("Thread" and
 * "Event"). The static constructor creates both constants, then the allTypes array in ordinal
 * order. values() hands out copies of that array. getByTag searches those copies by tag, while
 * valueOf looks a constant up by its name.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;


namespace com.ibm.mq.jmqi.monitoring
{
	[Serializable]
	[Signature("Ljava/lang/Enum<Lcom/ibm/mq/jmqi/monitoring/RecordType;>;")]
	[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Super | Modifiers.Enum)]
	public sealed class RecordType : java.lang.Enum
	{
		public string getTag()
		{
			return this.tag;
		}

		[Modifiers(Modifiers.Public | Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(27)]
		public static RecordType[] values()
		{
			// A copy is returned so that callers cannot reorder or overwrite the shared allTypes
			// array.
			return (RecordType[])RecordType.allTypes.Clone();
		}

		[LineNumberTable(new byte[]
		{
			13,
			115,
			110,
			2,
			230,
			69
		})]
		public static RecordType getByTag(string tag)
		{
			// This is a linear scan over the two constants, and the first one whose tag matches
			// wins.
			RecordType[] array = RecordType.values();
			RecordType[] array2 = array;
			int num = array2.Length;
			for (int i = 0; i < num; i++)
			{
				RecordType recordType = array2[i];
				// The comparison is ordinal and case-sensitive, so "Thread" matches THREAD but
				// "thread" matches nothing. Both tags are non-null, so a null tag also finds no
				// match.
				if (string.Equals(recordType.tag, tag))
				{
					return recordType;
				}
			}
			// An unknown tag gives null rather than an exception, so callers must check the
			// result.
			return null;
		}

		[Modifiers(Modifiers.Private)]
		[LineNumberTable(new byte[]
		{
			159,
			188,
			106,
			103
		})]
		private RecordType(string text, int ordinal, string _tag) : base(text, ordinal)
		{
			this.tag = _tag;
			GC.KeepAlive(this);
		}

		[LineNumberTable(27)]
		public static RecordType valueOf(string name)
		{
			// This looks up the constant name such as "THREAD", not the tag "Thread".
			return (RecordType)java.lang.Enum.valueOf(ikvm.@internal.ClassLiteral<RecordType>.Value, name);
		}

		[LineNumberTable(new byte[]
		{
			159,
			172,
			149,
			245,
			59
		})]
		static RecordType()
		{
			RecordType.ThreadRecord = new RecordType("THREAD", 0, "Thread");
			RecordType.EventRecord = new RecordType("EVENT", 1, "Event");
			// The array is built after both constants exist, so it holds no null entries.
			RecordType.allTypes = new RecordType[] { RecordType.ThreadRecord, RecordType.EventRecord };
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
		public static RecordType THREAD
		{
			[HideFromJava]
			get
			{
				return RecordType.ThreadRecord;
			}
		}

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
		public static RecordType EVENT
		{
			[HideFromJava]
			get
			{
				return RecordType.EventRecord;
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/RecordType.java";

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
		internal static RecordType ThreadRecord;

		[Modifiers(Modifiers.Public | Modifiers.Final | Modifiers.Static | Modifiers.Enum)]
		internal static RecordType EventRecord;

		internal string tag;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final | Modifiers.Synthetic)]
		private static RecordType[] allTypes;

		/// <summary>
		/// The names here mirror the two constants in the same order.
		/// </summary>
		[Serializable]
		[HideFromJava]
		public enum __Enum
		{
			THREAD,
			EVENT
		}
	}
}
