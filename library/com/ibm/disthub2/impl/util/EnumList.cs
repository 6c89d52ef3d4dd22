/*
 * Walks every entry of a LongHashTable and yields, per the constructor flag, either each entry's
 * long key boxed as a Long or its data object. It scans the bucket array HTab in index order and
 * follows each bucket's ListItem chain until isEnd. It then skips ahead to the next non-empty
 * bucket.
 */
using System;
using com.ibm.disthub2.impl.client;
using IKVM.Attributes;
using ikvm.@internal;
using ikvm.lang;

namespace com.ibm.disthub2.impl.util
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"java.util.Enumeration"
	})]
	public class EnumList : global::java.lang.Object, global::java.util.Enumeration
	{
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			51,
			127,
			6,
			98,
			150
		})]
		private ListItem advance(ListItem exl)
		{
			// Moves index to the next non-null bucket and returns its first item, or null after
			// the last bucket. For example, with HTab [null, A, null, B] and index 1, it returns B
			// and leaves index at 3.
			while (this.index + 1 < this.@enum.m_capacity)
			{
				this.index++;
				ListItem listItem = this.@enum.HTab[this.index];
				ListItem result = listItem;
				if (listItem != null)
				{
					return result;
				}
			}
			return null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			159,
			124,
			162,
			111,
			113,
			103,
			146,
			127,
			0,
			114
		})]
		public EnumList(LongHashTable lht, bool b)
		{
			this.@enum = lht;
			// The entry count is read once here, and hasMoreElements compares against it, so the
			// enumeration ends after that many items.
			this.size = this.@enum.size();
			this.keys = b;
			this.count = (this.index = 0);
			ListItem listItem = this.@enum.HTab[this.index];
			ListItem listItem2 = listItem;
			this.ptr = listItem;
			if (listItem2 == null)
			{
				this.ptr = this.advance(this.ptr);
			}
		}

		public virtual bool hasMoreElements()
		{
			return this.count < this.size;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			39,
			167,
			127,
			13,
			174
		})]
		public virtual object nextElement()
		{
			ListItem listItem = this.ptr;
			// Steps past the item before returning it. Call this only while hasMoreElements is
			// true, because ptr is null once every bucket has been used up.
			this.ptr = (this.ptr.isEnd() ? this.advance(this.ptr) : this.ptr.next);
			this.count++;
			object result;
			if (this.keys)
			{
				result = new global::java.lang.Long(listItem.key);
			}
			else
			{
				result = listItem.data;
			}
			return result;
		}

		[global::IKVM.Attributes.LineNumberTable(71)]
		static EnumList()
		{
			EnumList.debug = new DebugObject("EnumList");
		}

		private LongHashTable @enum;

		private ListItem ptr;

		private int count;

		private int size;

		private int index;

		private bool keys;

		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static DebugObject debug;
	}
}
