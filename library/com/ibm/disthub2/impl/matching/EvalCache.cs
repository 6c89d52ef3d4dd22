namespace com.ibm.disthub2.impl.matching
{
	using System;
	using System.Runtime.CompilerServices;
	using com.ibm.disthub2.impl.client;
	using com.ibm.disthub2.spi;
	using java.lang;
	using java.util;
	using IKVM.Attributes;
	using Object = java.lang.Object;
	using String = java.lang.String;

	[Implements(new string[] { "com.ibm.disthub2.spi.ClientExceptionConstants", "com.ibm.disthub2.spi.ClientLogConstants" })]
	public class EvalCache : Object, ClientExceptionConstants, ExceptionConstants, ClientLogConstants
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;
		internal int generation;
		internal int[] cacheTag;
		internal object[] cacheValue;

		[LineNumberTable(new byte[] { 6, 232, 71 }), MethodImpl(MethodImplOptions.NoInlining)]
		public EvalCache()
		{
			// Starts at 1, and all generation values stay at 1 or above. Tag 0, the default for
			// new or cleared slots, therefore never matches.
			generation = 1;
		}

		/// <summary>
		///  Invalidate the current cache contents.  This function increments
		///  the generation id which creates a layer of indirection in front
		///  of the tag values.  The result is to have ALL tag values from 
		///  previous generations appear invalid.
		/// </summary>
		[LineNumberTable(new byte[] { 28, 110, 152, 147, 132, 109, 103, 102, 41, 134, 142, 110, 154, 225, 69, 110, 174, 135, 110, 122 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void prepareCache(int i)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "prepareCache");
			}
			// Before the first call, no arrays exist, so any positive i allocates them.
			int j = cacheTag != null ? cacheTag.Length : 0;
			if (i <= j)
			{
				// Before generation would overflow, it wraps to 1 and tags 0 to i-1 are zeroed.
				// Otherwise a stale tag could equal the reused generation.
				if (generation == 2147483647)
				{
					generation = 1;
					for (int k = 0; k < i; k++)
					{
						cacheTag[k] = 0;
					}
				}
				else
				{
					generation++;
				}
				if (debug.debugIt(64))
				{
					debug.debug(-142394261359015L, "prepareCache");
				}
				return;
			}
			// Arrays are sized at twice the request, leaving room for growth. For example, i=10
			// gives 20 slots, and later calls with i up to 20 reuse them.
			cacheTag = new int[2 * i];
			cacheValue = new object[2 * i];
			// New arrays hold only zero tags, so generation 1 starts with every slot invalid.
			generation = 1;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "prepareCache");
			}
		}

		/// <summary>
		/// Get an expression's value.  If the expression's tag doesn't match
		/// the current generation, null is returned.
		/// </summary>
		[LineNumberTable(new byte[] { 70, 110, 158, 98, 112, 137, 110, 153 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object getExprValue(int i)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getExprValue", new Integer(i));
			}
			// Null means either not cached this generation or a cached null. Callers cannot tell
			// the two apart. prepareCache must have been called with a size larger than i.
			object obj = null;
			if (cacheTag[i] == generation)
			{
				obj = cacheValue[i];
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getExprValue", obj);
			}
			return obj;
		}

		/// <summary>
		/// Record an expression's value.
		/// </summary>
		[LineNumberTable(new byte[] { 94, 110, 159, 0, 110, 105, 110, 122 }), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void saveExprValue(int i, object obj)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "saveExprValue", new Integer(i), obj);
			}
			// Tagging with the current generation keeps the value valid until the next
			// prepareCache.
			cacheTag[i] = generation;
			cacheValue[i] = obj;
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "saveExprValue");
			}
		}

		[LineNumberTable(61)]
		static EvalCache()
		{
			debug = new DebugObject("EvalCache");
		}
	}
}
