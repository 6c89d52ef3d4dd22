/*
 * Abstract base that keeps two low-water marks for one input stream, iack and irelease, each the
 * minimum of the matching oack or orelease values over the output streams flagged in a boolean
 * mask. The per-stream values live in the shared StreamGraph, and each mask index selects
 * container.ostream at that same index. Both marks start at zero, and updateiack and
 * updateIRelease recompute them by a scan. When a mark rises, or when schedPS is set, the update
 * calls a subclass scheduling hook.
 */
namespace com.ibm.disthub2.impl.gd
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.ServerLogConstants"
	})]
	public abstract class InputStreamInfo : global::java.lang.Object, com.ibm.disthub2.spi.ServerLogConstants, com.ibm.disthub2.spi.ClientLogConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		private const string copyright = "Licensed Material - Property of Example Vendor \n5648-C63 (c) Copyright Example Vendor Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Example Vendor Corp.";

		public abstract void removeCuriousD(long l);

		public abstract void setParentConn(object ssc);

		protected internal abstract string printName();

		public abstract void removeCs(com.ibm.disthub2.impl.gd.KnIncrement ki, com.ibm.disthub2.impl.util.FastVector fv);

		public abstract void removeCuriousPrefix(long l1, long l2, com.ibm.disthub2.impl.util.FastVector fv);

		protected internal abstract int sendNack(long l1, long l2, bool b1, bool b2, bool b3, object mpsp);

		public abstract void releaseMemory();

		// Called by updateiack after iack rises, or on request through schedPS.
		protected internal abstract void scheduleiack();

		protected internal abstract void scheduleReleaseReply();
		
		// Recomputes iack as the minimum oack over the flagged output streams and raises it if
		// that minimum is higher. It never lowers iack.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 120, 66, 106, 108, 138, 186, 138, 115, 100, 226, 54, 233, 78, 137, 110, 159, 40, 103, 136, 99, 104 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void updateiack(bool schedPS)
		{
			int flag = (schedPS ? 1 : 0);
			// Starting at long.MaxValue lets any flagged oack lower it. If no entry is flagged it
			// stays MaxValue, so iack jumps to long.MaxValue unless it is already there.
			long quentum = long.MaxValue;
			int i = 0;
			for (;;)
			{
				if (i < ostream.Length)
				{
					// Unflagged streams are skipped, so their progress cannot hold iack back.
					if (ostream[i])
					{
						// iack is only ever copied from an oack, so an oack below it means the two
						// are out of step.
						if (container.ostream[i].oack < iack)
						{
							com.ibm.disthub2.impl.util.Assert.failure("oack should never be less than iack since iack never directly updated");
						}
						long l = container.ostream[i].oack;
						if (l < quentum)
						{
							quentum = l;
						}
					}
					i++;
					continue;
				}
				break;
			}
			// Example: the mask is {true,false,true} and oack values are {7,3,5}, so the minimum
			// is 5. With iack at 4, iack becomes 5 and an ack is scheduled. With iack at 5, it is
			// unchanged.
			if (quentum > iack)
			{
				if (com.ibm.disthub2.impl.gd.InputStreamInfo.debug.debugIt(16))
				{
					com.ibm.disthub2.impl.gd.InputStreamInfo.debug.debug(-153415734321212L, new global::java.lang.StringBuffer().append("iack(").append(container.pubendId).append(") updated =").append(quentum).toString());
				}
				iack = quentum;
				// A reply is scheduled whenever iack advances. schedPS forces one even when iack
				// does not move.
				scheduleiack();
			}
			else
			{
				if (flag != 0)
				{
					scheduleiack();
				}
			}
		}
		
		// Same scan as updateiack, applied to orelease and irelease. On a rise, or when schedPS is
		// set, it calls scheduleReleaseReply.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 159, 111, 162, 106, 108, 138, 186, 138, 115, 100, 226, 54, 233, 78, 137, 110, 159, 40, 103, 136, 99, 104 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void updateIRelease(bool schedPS)
		{
			int flag = (schedPS ? 1 : 0);
			long quentum = long.MaxValue;
			int i = 0;
			for (;;)
			{
				if (i < ostream.Length)
				{
					if (ostream[i])
					{
						if (container.ostream[i].orelease < irelease)
						{
							// irelease only ever takes a minimum of orelease values, so an
							// orelease below it means the two are out of step.
							com.ibm.disthub2.impl.util.Assert.failure("orelease should never be less than irelease since irelease never directly updated");
						}
						long l = container.ostream[i].orelease;
						if (l < quentum)
						{
							quentum = l;
						}
					}
					i++;
					continue;
				}
				break;
			}
			if (quentum > irelease)
			{
				// The message is built only when the level check passes, so no string work is done
				// otherwise.
				if (com.ibm.disthub2.impl.gd.InputStreamInfo.debug.debugIt(16))
				{
					com.ibm.disthub2.impl.gd.InputStreamInfo.debug.debug(-153415734321212L, new global::java.lang.StringBuffer().append("irelease(").append(container.pubendId).append(") updated =").append(quentum).toString());
				}
				irelease = quentum;
				scheduleReleaseReply();
			}
			else
			{
				if (flag != 0)
				{
					scheduleReleaseReply();
				}
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] { 8, 136, 103, 103, 104, 104 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public InputStreamInfo(string str, com.ibm.disthub2.impl.gd.StreamGraph sg, bool[] barr)
		{
			container = sg;
			// barr is kept as given. Its length must not exceed container.ostream, since both are
			// indexed by the same i.
			ostream = barr;
			// Both marks start at zero, so the first update raises them to the flagged minimum.
			iack = 0L;
			irelease = 0L;
		}
		
		internal com.ibm.disthub2.impl.gd.StreamGraph container;

		internal bool[] ostream;

		// Low-water mark of acknowledgements across the flagged output streams. Only updateiack
		// and the constructor write it here.
		internal long iack;

		internal long irelease;
		
		protected internal static com.ibm.disthub2.impl.client.DebugObject debug;
		
		// Status codes, presumably for sendNack, which returns an int.
		public const int SUCCESS = 0;

		public const int SOFT_ERROR = 1;

		public const int HARD_ERROR = 2;
	}
}
