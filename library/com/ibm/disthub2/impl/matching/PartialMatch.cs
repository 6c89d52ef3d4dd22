/*
 * Keeps a singly linked chain of string-keyed entries in nondecreasing key-length order, and each
 * entry can carry a hashChild and a starChild matcher. The public constructor makes the chain
 * head, whose key is set to the empty string and whose keylen stays 0. get returns the entry for a
 * key, inserting one in length order when none exists, and remove unlinks a given entry. isEmpty
 * and isEmptyChain tell callers whether an entry, or the chain from the head, still holds
 * anything.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using String = java.lang.String;

namespace com.ibm.disthub2.impl.matching
{
	[Implements(new string[] { "com.ibm.disthub2.spi.ClientLogConstants" })]
	internal sealed class PartialMatch : java.lang.Object, ClientLogConstants
	{
		public static void lx()
		{
		}

		[LineNumberTable(new byte[] { 159, 170, 104, 107 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PartialMatch()
		{
			key = "";
		}

		// Walks from this entry and stops at an equal key, or just before the first entry with a
		// longer key, where it inserts a new entry. Trace: with "ab" then "xyz" after the head,
		// get("cd") moves past "ab" because length 2 is not greater. It stops before "xyz" of
		// length 3 and links "cd" between them, so equal-length keys stay in insertion order.
		[LineNumberTable(new byte[] { 3, 110, 185, 103, 98, 142, 110, 185, 130, 182, 178, 110, 190, 231, 45 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal PartialMatch get(string str)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "get", str);
			}
			int key_length = String.instancehelper_length(str);
			PartialMatch next_pmatch = this;
			while (true)
			{
				if (String.instancehelper_equals(next_pmatch.key, str))
				{
					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "get", next_pmatch);
					}
					return next_pmatch;
				}
				if (next_pmatch.next == null || next_pmatch.next.keylen > key_length)
				{
					break;
				}
				next_pmatch = next_pmatch.next;
			}
			next_pmatch.next = new PartialMatch(str, next_pmatch.next);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "get", next_pmatch.next);
			}
			return next_pmatch.next;
		}

		[LineNumberTable(new byte[] { 57, 110, 184, 190, 110, 190 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isEmpty()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isEmpty");
			}
			// A key length of 0, as on the head, means never empty; next is ignored here, unlike
			// in isEmptyChain.
			int empty = ((keylen <= 0 || hashChild != null || starChild != null) ? 0 : 1);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isEmpty", new java.lang.Boolean(empty != 0 ? true : false));
			}
			return empty != 0;
		}

		[LineNumberTable(new byte[] { 35, 110, 185, 101, 106, 105, 172, 110, 186, 225, 55, 233, 75, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void @remove(PartialMatch pmatch)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "remove", pmatch);
			}
			// The head can't be unlinked from its own chain, so asking for it does nothing.
			if (pmatch == this)
			{
				return;
			}
			PartialMatch next_pmatch = this;
			while (true)
			{
				if (next_pmatch.next == null)
				{
					break;
				}
				if (next_pmatch.next == pmatch)
				{
					next_pmatch.next = pmatch.next;
					if (debug.debugIt(64))
					{
						debug.debug(-142394261359015L, "remove");
					}
					return;
				}
				next_pmatch = next_pmatch.next;
			}
			// Reached only when pmatch was not found anywhere after this entry.
			Assert.failure("Partial Match chain damage detected");
		}

		[LineNumberTable(new byte[] { 74, 110, 184, 189, 110, 190 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isEmptyChain()
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "isEmptyChain");
			}
			// Unlike isEmpty, key length is ignored here and any successor counts as content.
			int empty = ((next != null || hashChild != null || starChild != null) ? 0 : 1);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "isEmptyChain", new java.lang.Boolean(empty != 0 ? true : false));
			}
			return empty != 0;
		}

		// Links the new entry in front of pmatch and caches the key length that get compares
		// against.
		[LineNumberTable(new byte[] { 159, 175, 136, 110, 186, 103, 108, 167, 110, 154 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private PartialMatch(string str, PartialMatch pmatch)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "PartialMatch", str, pmatch);
			}
			key = str;
			keylen = String.instancehelper_length(str);
			next = pmatch;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "PartialMatch");
			}
		}

		[LineNumberTable(15)]
		static PartialMatch()
		{
			debug = new DebugObject("PartialMatch");
		}

		[ModifiersAttribute(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;

		internal PartialMatch next;

		internal string key;

		// Length of key, kept so get can keep its length order and stop its walk early.
		internal int keylen;

		internal Matcher hashChild;

		internal Matcher starChild;

		private const string copyright = "Licensed Material - Property of Example Vendor \n(c) Copyright Example Vendor 2000, 2001 - All Rights Reserved.";
	}
}
