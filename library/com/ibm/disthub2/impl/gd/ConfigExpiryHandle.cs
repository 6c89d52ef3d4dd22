/*
 * Timer callback bound to an EdgeOutputStreamInfo owner: the constructor checks and keeps the
 * owner, and timerExpired, run when the timer fires, throws NoClassDefFoundError naming the server
 * Config class instead of returning.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.gd.ExpiryHandle"
	})]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class ConfigExpiryHandle : global::java.lang.Object, ExpiryHandle
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(1901)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal ConfigExpiryHandle(object owner)
		{
			// Checks that owner can be treated as an EdgeOutputStreamInfo; the cast result is
			// discarded, so only a failing check has any effect.
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(owner, typeof(ConfigExpiryHandle).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			this.owner = owner;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(1903)]
		public void timerExpired(TimerHandle th)
		{
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object owner;
	}
}
