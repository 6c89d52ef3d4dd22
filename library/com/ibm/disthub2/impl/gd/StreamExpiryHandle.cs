/*
 * Timer callback bound to an EdgeOutputStreamInfo owner. The constructor checks and stores the
 * owner, then throws NoClassDefFoundError naming EdgeOutputStreamInfo, so construction never
 * completes; timerExpired throws the same error when the timer fires.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.gd.ExpiryHandle"
	})]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class StreamExpiryHandle : global::java.lang.Object, ExpiryHandle
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 29, 145, 143 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public StreamExpiryHandle(object owner)
		{
			// The cast result is discarded, so only a failed check matters.
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(owner, typeof(StreamExpiryHandle).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			this.owner = owner;
			// The owner field is assigned before this throw, but the object is never returned to
			// the caller.
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(465)]
		public void timerExpired(TimerHandle th)
		{
			_ = owner;
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object owner;
	}
}
