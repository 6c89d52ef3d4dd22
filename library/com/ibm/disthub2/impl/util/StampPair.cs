using System;
namespace com.ibm.disthub2.impl.util
{
	/// <summary>
	/// A process id and the latest stamp seen from it; dirty marks a pair changed since it was
	/// last written out.
	/// </summary>
	public class StampPair : java.lang.Object
	{
		public long pid;
		public long stamp;
		public bool dirty;

		public StampPair(long pid, long stamp) : this(pid, stamp, false)
		{
		}

		public StampPair(long pid, long stamp, bool dirty)
		{
			this.pid = pid;
			this.stamp = stamp;
			this.dirty = dirty;
		}
	}
}
