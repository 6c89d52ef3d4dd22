/*
 * Gives each thread its own HumanFormatter.ThreadContext: a thread's first lookup makes
 * initialValue call CreateThreadContext, which numbers the context using the held formatter.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;


namespace com.ibm.msg.client.commonservices.j2se.trace
{
	[Signature("Ljava/lang/ThreadLocal<Lcom/ibm/msg/client/commonservices/j2se/trace/HumanFormatter$ThreadContext;>;")]
	[InnerClass(null, default(Modifiers))]
	[EnclosingMethod("com.ibm.msg.client.commonservices.j2se.trace.HumanFormatter", null, null)]
	[SourceFile("HumanFormatter.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class ThreadContextLocal : ThreadLocal
	{
		[LineNumberTable(1065)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal ThreadContextLocal(HumanFormatter a)
		{
			// Kept so contexts made later on any thread draw their ids from this formatter.
			Formatter = a;
		}

		[LineNumberTable(1066)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal HumanFormatter.ThreadContext CreateThreadContext()
		{
			// NextThreadId runs only when a thread first needs a context, not on every lookup.
			return new HumanFormatter.ThreadContext(HumanFormatter.NextThreadId(Formatter));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void Initialize()
		{
		}

		[Modifiers(Modifiers.Protected | Modifiers.Bridge | Modifiers.Synthetic), LineNumberTable(1065)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override object initialValue()
		{
			// ThreadLocal calls this when a thread reads before any set, then keeps the result for
			// that thread.
			return CreateThreadContext();
		}

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal HumanFormatter Formatter;
	}
}
