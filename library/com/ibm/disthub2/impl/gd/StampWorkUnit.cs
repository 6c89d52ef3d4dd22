/*
 * Low-priority, lazy work unit for the persistent update thread, carrying a stamp for an
 * EdgeOutputStreamInfo owner. Units form a backward chain through prev, which prevWork exposes,
 * and hold an index slot that the caller sets and reads back. execute, committed and commitFailed
 * all end by throwing NoClassDefFoundError naming EdgeOutputStreamInfo; committed does so while
 * holding the owner's lock.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.durable.SimplePSUpdateThread$PriorityPSWorkUnit"
	})]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class StampWorkUnit : global::java.lang.Object, com.ibm.disthub2.impl.durable.SimplePSUpdateThread.PriorityPSWorkUnit, com.ibm.disthub2.impl.durable.PSUpdateThread.PSWorkUnit
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 157, 211, 81, 111, 103, 103 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal StampWorkUnit(object owner, long stamp, StampWorkUnit prev)
		{
			// Checks owner against EdgeOutputStreamInfo before it is stored; nothing here rejects
			// a null prev.
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(owner, typeof(StampWorkUnit).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			this.owner = owner;
			this.stamp = stamp;
			this.prev = prev;
		}
		
		// Always false, so this unit never asks for high priority.
		public bool highPriority()
		{
			return false;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 166, 138, 157, 97, 154 })]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int execute()
		{
			// An IOException caught from the try is mapped and passed as the argument of an
			// ExceptionBuilder reason string, which is used to build a new IOException.
			global::java.io.IOException failure;
			try
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
			catch (global::java.io.IOException e)
			{
				failure = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.io.IOException>(e, global::IKVM.Runtime.ByteCodeHelper.MapFlags.NoRemapping);
			}
			new global::java.io.IOException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1233237508, new object[] { failure }));
			_ = owner;
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 166, 150, 109 })]
		public void committed()
		{
			// The owner's lock is held when the throw happens and is released as it leaves the
			// block.
			lock (owner)
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(1811)]
		public void commitFailed(global::java.io.IOException ioe)
		{
			_ = owner;
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
		}
		
		// Returns the unit passed as prev at construction, so callers can walk back through
		// earlier stamps.
		public com.ibm.disthub2.impl.durable.PSUpdateThread.PSWorkUnit prevWork()
		{
			return prev;
		}
		
		// Always true, marking every unit as lazy.
		public bool isLazy()
		{
			return true;
		}
		
		// Stores whatever position the caller assigns; in this class only getIndex reads it.
		public void setIndex(int index)
		{
			this.index = index;
		}
		
		public int getIndex()
		{
			return index;
		}
		
		internal long stamp;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object owner;
		
		internal StampWorkUnit prev;
		
		internal int index;
	}
}
