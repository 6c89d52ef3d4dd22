/*
 * Nack retry timer for one range of an EdgeOutputStreamInfo owner. Each timerExpired call counts
 * the expiry and, with exponential backoff, runs either checkCuriosityAndNack or the lighter
 * checkCuriosity; when dueToGCT is set, both checks run while holding the owner's lock. The
 * counters ecount, nrtIteration, repeatCount and numOfTimesNackSent carry state between expiries,
 * and every path shown ends by throwing NoClassDefFoundError.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.impl.gd.ExpiryHandle"
	})]
	[global::IKVM.Attributes.InnerClassAttribute(null, 0)]
	[global::IKVM.Attributes.SourceFileAttribute("EdgeOutputStreamInfo.java")]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	internal sealed class NackExpiryHandle : global::java.lang.Object, ExpiryHandle
	{
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 164, 174, 110, 255, 60, 69, 98, 131, 130, 168, 241, 79, 109 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal long checkCuriosityAndNack()
		{
			// Debug level 16 logs the range's start and end stamps, e.g. "Nack timer expired for
			// range [10,20]", before any check runs.
			if (com.ibm.disthub2.impl.gd.OutputStreamInfo.debug.debugIt(16))
			{
				com.ibm.disthub2.impl.gd.OutputStreamInfo.debug.debug(-153415734321212L, new global::java.lang.StringBuffer().append("Nack timer expired for range [").append(ro.startstamp).append(",").append(ro.endstamp).append("]").toString());
			}
			if (!dueToGCT)
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
			// Locking owner serialises the check with other code that locks the same owner; the
			// lock is released as the throw leaves the block.
			lock (owner)
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 165, 0, 130, 168, 241, 76, 109 })]
		internal bool checkCuriosity()
		{
			if (!dueToGCT)
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
			lock (owner)
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
		}
		
		// Stores owner, sets dueToGCT to false and zeroes the nack count, then throws
		// NoClassDefFoundError naming MPScratchPadPool, so construction never completes.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 158, 91, 145, 239, 50, 231, 74, 135 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal NackExpiryHandle(object owner, RangeObject ro, bool dueToGCT)
		{
			global::IKVM.Runtime.ByteCodeHelper.DynamicCast(owner, typeof(NackExpiryHandle).TypeHandle, "com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			this.owner = owner;
			this.dueToGCT = false;
			numOfTimesNackSent = 0;
			throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.MPScratchPadPool");
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 164, 105, 99, 110, 112, 242, 73, 110, 145, 103, 102, 142, 103, 110, 131, 110, 255, 15, 70, 135, 99, 183, 99, 136, 110, 191, 15, 235, 72, 209 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void timerExpired(TimerHandle th)
		{
			ecount++;
			// After the increment ecount reads 0 only if it was -1 before, which from 0 takes a
			// full int wrap-around; only then, with dueToGCT set, is this branch taken.
			if (ecount == 0 && dueToGCT)
			{
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
			nrtIteration++;
			int flag;
			// Backoff: a full nack runs when nrtIteration reaches repeatCount, then the count
			// resets and repeatCount doubles; starting from repeatCount 1, nacks fall on expiries
			// 1, 3, 7, 15 and so on.
			if (nrtIteration == repeatCount)
			{
				long num = checkCuriosityAndNack();
				// A positive result from checkCuriosityAndNack counts as still curious.
				flag = ((num > 0L) ? 1 : 0);
				numOfTimesNackSent++;
				nrtIteration = 0;
				repeatCount *= 2;
				if (flag != 0 && com.ibm.disthub2.impl.gd.OutputStreamInfo.debug.debugIt(64))
				{
					_ = com.ibm.disthub2.impl.gd.OutputStreamInfo.debug;
					new global::java.lang.StringBuffer().append("PubendId=");
					_ = owner;
					throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
				}
			}
			else
			{
				// Between nacks only curiosity is checked, and no nack is sent.
				flag = (checkCuriosity() ? 1 : 0);
			}
			if (flag == 0)
			{
				_ = owner;
				_ = ecount;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
			if (flag != 0)
			{
				// nrtIteration is 0 only right after a nack, which selects the restart path that
				// logs the new expiry at debug level 16.
				if (nrtIteration == 0)
				{
					if (com.ibm.disthub2.impl.gd.OutputStreamInfo.debug.debugIt(16))
					{
						_ = com.ibm.disthub2.impl.gd.OutputStreamInfo.debug;
						new global::java.lang.StringBuffer().append("Nack timer restarted with expiry in ");
						_ = repeatCount;
						throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
					}
					throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.StatsDaemon");
				}
				_ = owner;
				throw new global::java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.gd.EdgeOutputStreamInfo");
			}
		}
		
		internal RangeObject ro;
		
		// When true, both checks take the owner lock; when false, they throw before locking.
		internal bool dueToGCT;
		
		internal int ecount;
		
		// Expiries to wait before the next nack; doubled after each nack.
		internal int repeatCount;
		
		// Expiries since the last nack, reset to 0 whenever a nack runs.
		internal int nrtIteration;
		
		internal int numOfTimesNackSent;
		
		internal object scratch;
		
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private object owner;
	}
}
