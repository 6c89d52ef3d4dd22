/*
 * Collects key/value pairs and renders them as aligned text lines. Each line starts with an indent
 * string, then the key padded to the longest key, then the separator ":-  " and the value. append
 * turns nulls into "<null>" and Maps and Lists into nested TableBuilders. It keeps TableBuilder
 * values as they are and turns other values into their toString text. toStringBuilder can sort
 * entries by key before rendering. Nested tables start on a new line, and their lines are prefixed
 * again with the parent's indent.
 */
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.msg.client.commonservices.propertystore;
using IKVM.Attributes;
using java.lang;
using java.util;

namespace com.ibm.msg.client.commonservices.trace
{
	public class TableBuilder : java.lang.Object
	{
		[Modifiers(Modifiers.Super)]
		[Signature("Ljava/lang/Object;Ljava/lang/Comparable<Lcom/ibm/msg/client/commonservices/trace/TableBuilder$Entry;>;")]
		[Implements(new string[] { "java.lang.Comparable" })]
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("TableBuilder.java")]
		internal sealed class Entry : java.lang.Object, Comparable
		{
			internal string key;

			internal object value;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(56)]
			public int compareTo(TableBuilder.Entry entry)
			{
				return java.lang.String.instancehelper_compareTo(this.key, entry.key);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(44)]
			internal Entry()
			{
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[] { 11, 104, 103, 159, 12 })]
			public override bool equals(object obj)
			{
				if (obj is TableBuilder.Entry)
				{
					TableBuilder.Entry entry = (TableBuilder.Entry)obj;
					return ((!java.lang.String.instancehelper_equals(this.key, entry.key)) || (!Object.instancehelper_equals(this.value, entry.value))) ? false : true;
				}
				return false;
			}

			[LineNumberTable(70)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int hashCode()
			{
				// ORs the key and value hashes; equal entries share key and value, so their hashes
				// agree with equals.
				return java.lang.String.instancehelper_hashCode(this.key) | Object.instancehelper_hashCode(this.value);
			}

			[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
			[LineNumberTable(44)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public int compareTo(object obj)
			{
				// Bridge that lets Collections.sort and the .NET IComparable call both reach the
				// typed comparison.
				return this.compareTo((TableBuilder.Entry)obj);
			}

			[HideFromJava]
			int global::System.IComparable.CompareTo(object obj)
			{
				return this.compareTo(obj);
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/trace/TableBuilder.java";

		/// <summary>
		/// Set once in the static constructor; used to end lines and to find line breaks inside
		/// nested values.
		/// </summary>
		private static string lineSeparator;

		[Signature("Ljava/util/ArrayList<Lcom/ibm/msg/client/commonservices/trace/TableBuilder$Entry;>;")]
		internal java.util.ArrayList entries;

		/// <summary>
		/// Length of the longest key appended so far; it only grows and drives the padding.
		/// </summary>
		internal int maxKeyLength;

		internal string sep;

		/// <summary>
		/// A '|' followed by startIndentAmount spaces, e.g. "|   " for 3.
		/// </summary>
		internal string startIndent;

		private bool setOutputSorted;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 72, 106 })]
		public TableBuilder()
			: this(3, true)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/HashMap<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[LineNumberTable(new byte[] { 160, 169, 99, 103, 123, 119, 130 })]
		public virtual void populate(HashMap table)
		{
			// A null table is ignored; each key is cast to string and passed to append.
			if (table != null)
			{
				java.util.Set set = table.entrySet();
				Iterator iterator = set.iterator();
				while (true)
				{
					if (!iterator.hasNext())
					{
						break;
					}
					java.util.Map.Entry entry = (java.util.Map.Entry)iterator.next();
					this.append((string)entry.getKey(), entry.getValue());
				}
			}
		}

		[LineNumberTable(207)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			return this.toStringBuilder().toString();
		}

		[LineNumberTable(new byte[]
		{
			160, 104, 141, 102, 135, 99, 107, 133, 139, 198,
			103, 136, 123, 105, 121, 162, 135, 101, 136, 102,
			200, 105, 99, 105, 122, 162, 103, 98, 104, 103,
			130, 204, 141, 104, 110, 136, 111
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void append(string key, object value)
		{
			object obj2;
			// Locks the entries list so the add and the maxKeyLength update happen together for
			// concurrent appends.
			Monitor.Enter(obj2 = this.entries);
			try
			{
				TableBuilder.Entry entry = new TableBuilder.Entry();
				entry.key = key;
				if (value == null)
				{
					entry.value = "<null>";
				}
				else if (value is java.util.Map)
				{
					// A nested map is copied into a new default TableBuilder (indent 3, sorted),
					// converting its values with these same rules.
					TableBuilder tableBuilder = new TableBuilder();
					java.util.Map map = (java.util.Map)value;
					java.util.Set set = map.entrySet();
					Iterator iterator = set.iterator();
					while (true)
					{
						if (!iterator.hasNext())
						{
							break;
						}
						object obj3 = iterator.next();
						java.util.Map.Entry entry2 = (java.util.Map.Entry)obj3;
						tableBuilder.append((string)entry2.getKey(), entry2.getValue());
					}
					entry.value = tableBuilder;
				}
				else if (value is java.util.List)
				{
					// List items are keyed by position as "0", "1", and so on. With sorted output
					// these keys compare as text, so "10" comes before "2".
					TableBuilder tableBuilder2 = new TableBuilder();
					java.util.List list = (java.util.List)value;
					Iterator iterator2 = list.iterator();
					int num = 0;
					while (true)
					{
						if (!iterator2.hasNext())
						{
							break;
						}
						TableBuilder tableBuilder3 = tableBuilder2;
						int num2 = num++;
						object next = iterator2.next();
						tableBuilder3.append(Integer.toString(num2), next);
					}
					entry.value = tableBuilder2;
				}
				else if (value is TableBuilder)
				{
					// A TableBuilder is stored by reference, so entries appended to it later still
					// show in this table's output.
					entry.value = value;
				}
				else
				{
					// Other values become text now; later changes to the object do not affect the
					// output.
					entry.value = Object.instancehelper_toString(value);
				}
				this.entries.add(entry);
				int length = java.lang.String.instancehelper_length(key);
				if (java.lang.String.instancehelper_length(key) > this.maxKeyLength)
				{
					this.maxKeyLength = length;
				}
			}
			finally
			{
				Monitor.Exit(obj2);
			}
		}

		[LineNumberTable(new byte[]
		{
			104, 198, 104, 171, 98, 127, 4, 100, 104, 105,
			180, 109, 105, 41, 200, 205, 136, 105, 183, 105,
			159, 14, 169, 110, 140, 133
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual StringBuilder toStringBuilder()
		{
			StringBuilder stringBuilder = new StringBuilder();
			if (this.setOutputSorted)
			{
				// Sorting changes entries in place, so the sorted order remains for later calls.
				Collections.sort(entries);
			}
			int num = 0;
			Iterator iterator = this.entries.iterator();
			TableBuilder.Entry entry;
			while (true)
			{
				if (!iterator.hasNext())
				{
					break;
				}
				entry = (TableBuilder.Entry)iterator.next();
				num++;
				string key = entry.key;
				int length = java.lang.String.instancehelper_length(key);
				stringBuilder.append(this.startIndent).append(key);
				// Pads every key to maxKeyLength plus 2. With keys "id" and "name" (maximum 4),
				// "id" gets 4 spaces and "name" 2, so the separators line up.
				int num2 = this.maxKeyLength - length + 2;
				for (int i = 0; i < num2; i++)
				{
					stringBuilder.append(' ');
				}
				stringBuilder.append(this.sep);
				object value = entry.value;
				// A nested table's text starts on the next line, after one indent.
				if (value is TableBuilder)
				{
					stringBuilder.append(TableBuilder.lineSeparator).append(this.startIndent);
				}
				string text = Object.instancehelper_toString(value);
				// Every line break in the value text is followed by startIndent, so each nested
				// level adds another "|   " prefix to its lines.
				text = java.lang.String.instancehelper_replaceAll(text, TableBuilder.lineSeparator, TableBuilder.lineSeparator + this.startIndent);
				stringBuilder.append(text);
				// The separator goes only between entries, so the text has no trailing line break.
				if (num < this.entries.size())
				{
					stringBuilder.append(TableBuilder.lineSeparator);
				}
			}
			return stringBuilder;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 110, 162, 232, 22, 171, 167, 235, 69, 231,
			97, 105, 104, 101, 140, 103
		})]
		public TableBuilder(int startIndentAmount, bool outputSorted)
		{
			// The sort flag is first set to true and then overwritten with outputSorted, so the
			// argument decides sorting.
			int num = outputSorted ? 1 : 0;
			this.entries = new java.util.ArrayList();
			this.maxKeyLength = 0;
			this.sep = ":-  ";
			this.setOutputSorted = true;
			// The array holds startIndentAmount + 1 characters: a '|' followed by
			// startIndentAmount spaces.
			char[] array = new char[1 + startIndentAmount];
			Arrays.fill(array, ' ');
			array[0] = '|';
			this.startIndent = java.lang.String.newhelper(array);
			this.setOutputSorted = (num != 0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(147)]
		public virtual StringBuffer toStringBuffer()
		{
			// Copies the rendered text into a new StringBuffer; later appends do not change it.
			return new StringBuffer(this.toStringBuilder().toString());
		}

		[LineNumberTable(new byte[]
		{
			56, 166, 107, 202
		})]
		static TableBuilder()
		{
			// Registers the property name with "\n" in PropertyStore before reading
			// PropertyStore.line_separator.
			string text = "line.separator";
			PropertyStore.register(text, "\n");
			TableBuilder.lineSeparator = PropertyStore.line_separator;
		}
	}
}
