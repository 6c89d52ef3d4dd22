using System;

namespace com.ibm.disthub2.impl.matching
{
	/// <summary>
	/// Something a subscription delivers to. The match type (0 to 11) picks the list a matcher
	/// keeps the target in, and the index is the target's slot in that list, kept up to date by
	/// the matcher. A type 4 target is linked through setISP to the type 3 target of the same
	/// selector.
	/// </summary>
	public abstract class MatchTarget : java.lang.Object
	{
		private int matchType;
		private string targetName;
		private int index;
		private MatchTarget isp;

		protected MatchTarget(int type, string targetName)
		{
			this.matchType = type;
			this.targetName = targetName;
			this.index = 0;
		}

		/// <summary>
		/// The static hook that subclasses run before their own static setup.
		/// </summary>
		public static void lo()
		{
		}

		public int type()
		{
			return this.matchType;
		}

		public virtual string getTargetName()
		{
			return this.targetName;
		}

		public int getIndex()
		{
			return this.index;
		}

		public void setIndex(int i)
		{
			this.index = i;
		}

		/// <summary>
		/// Called when a matcher drops the target: the index no longer names any slot, so a later
		/// removal with this target finds nothing.
		/// </summary>
		public void invalidate()
		{
			this.index = int.MaxValue;
		}

		public virtual void setISP(MatchTarget mt)
		{
			this.isp = mt;
		}


		/// <summary>
		/// A copy of this target with its own index, so each conjunction of a selector can keep
		/// the target in a different slot.
		/// </summary>
		public virtual MatchTarget duplicate()
		{
			MatchTarget mt = (MatchTarget)this.MemberwiseClone();
			mt.index = 0;
			return mt;
		}
	}
}
