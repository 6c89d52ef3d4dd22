/*
 * Declares an abstract checkpoint that can be turned into bytes, advanced by applying increments,
 * and printed as a string. The nested Increment type is also serializable to bytes. Both types are
 * rebuilt from bytes through static factories that hand the arrays to implementation classes in
 * the impl.client package.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.client
{
	public abstract class Checkpoint : java.lang.Object
	{
		public abstract byte[] toByteArray();

		/// <summary>
		/// Subclasses fold the given increment into this checkpoint's state.
		/// </summary>
		public abstract void update(Checkpoint.Increment ci);

		public abstract override string toString();

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(42)]
		[Throws(new string[] { "java.io.IOException" })]
		public static Checkpoint create(byte[] barr)
		{
			// The concrete type returned is chosen by CheckpointImpl, and an IOException can
			// propagate from it.
			return com.ibm.disthub2.impl.client.CheckpointImpl.create(barr);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[] { 159, 180, 232, 73 })]
		public Checkpoint()
		{
		}

		[InnerClass(null, Modifiers.Public | Modifiers.Static | Modifiers.Abstract)]
		[SourceFile("Checkpoint.java")]
		public abstract class Increment : java.lang.Object
		{
			public abstract byte[] toByteArray();

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(49)]
			[Throws(new string[] { "java.io.IOException" })]
			public static Checkpoint.Increment create(byte[] barr)
			{
				// Follows the same delegation as Checkpoint.create, but to
				// CheckpointImpl.IncrementImpl.
				return com.ibm.disthub2.impl.client.CheckpointImpl.IncrementImpl.create(barr);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(47)]
			public Increment()
			{
			}

		}
	}
}
