/*
 * Timer callback that keeps an EdgeOutputStreamInfo owner, a scratch object and two long
 * thresholds. The constructor stores the owner and then throws NoClassDefFoundError naming
 * MPScratchPadPool, so no instance is handed back; timerExpired throws the same error naming
 * EdgeOutputStreamInfo.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.gd.ExpiryHandle"
	})]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class CuriosityExpiryHandle : global::java.lang.Object, ExpiryHandle
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 158, 37, 113, 15 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal CuriosityExpiryHandle(object owner)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(owner, typeof(CuriosityExpiryHandle).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			this.owner = owner;
			// The throw comes after owner is stored, so the field is set on an object the caller
			// never receives.
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPadPool");
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(1453)]
		public void timerExpired(TimerHandle th)
		{
			_ = owner;
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
		}
		
		// Not assigned in this class, so it stays 0 unless set from elsewhere in the assembly.
		internal long alreadyCuriousThreshold;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object owner;
		
		internal object scratch;
		
		internal long realDCT;
	}
}
