/*
 * Clock backed by the real system: sleep blocks the calling thread and currentTime reads
 * wall-clock time, with no scaling or offset. Both methods are virtual, so a subclass can replace
 * either one.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.gd.Clock"
	})]
	public class TrivialClock : global::java.lang.Object, Clock
	{
		private const string copyright = "Licensed Material - Property of Example Vendor \n5648-C63 (c) Copyright Example Vendor Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Example Vendor Corp.";
		
		[global::IKVM.Attributes.LineNumberTableAttribute(30)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TrivialClock()
		{
		}
		
		// Delegates to Thread.sleep, so l is in milliseconds, an interrupt surfaces as
		// InterruptedException, and a negative l raises IllegalArgumentException.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 175, 104 })]
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.lang.InterruptedException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void sleep(long l)
		{
			global::java.lang.Thread.sleep(l);
		}
		
		// Milliseconds since the Unix epoch; this follows the system clock, so the value can jump
		// backwards if that clock is changed.
		[global::IKVM.Attributes.LineNumberTableAttribute(36)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual long currentTime()
		{
			return global::java.lang.System.currentTimeMillis();
		}
	}
}
