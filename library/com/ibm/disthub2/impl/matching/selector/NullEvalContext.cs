/*
 * An evaluation context that holds nothing: every identifier value and every cached expression
 * value reads as null, and sizing or saving to the cache does nothing.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.disthub2.impl.matching.selector
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.matching.selector.EvalContext" })]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synchronized)]
	[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
	[global::IKVM.Attributes.SourceFileAttribute("EvalContext.java")]
	internal sealed class NullEvalContext : java.lang.Object, com.ibm.disthub2.impl.matching.selector.EvalContext
	{
		public  object getIdentifierValue(com.ibm.disthub2.impl.matching.selector.Identifier identifier, bool flag)
		{
			return null;
		}

		// Null for every id, because saveExprValue keeps nothing.
		public  object getExprValue(int index)
		{
			return null;
		}

		public  void saveExprValue(int index, object value)
		{
		}

		public  void prepareCache(int size)
		{
		}

		[LineNumberTable(103)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal NullEvalContext()
		{
		}
	}
}
