// Stand-in for the Java class library (java.util.concurrent.locks.ReentrantLock): members as the converted code calls them.
// A .NET monitor on a private object, with the owner and hold count kept for isHeldByCurrentThread/isLocked.
using System.Runtime.Serialization;
using System.Threading;

namespace java.util.concurrent.locks
{
	[System.Serializable]
	public class ReentrantLock : java.lang.Object, java.io.Serializable.__Interface
	{
		[System.NonSerialized] private object sync = new object();
		[System.NonSerialized] private Thread owner;
		[System.NonSerialized] private int holds;

		public ReentrantLock() { }
		protected ReentrantLock(SerializationInfo info, StreamingContext context) { }

		private object Sync => LazyInitializer.EnsureInitialized(ref sync, () => new object());

		private void Acquired()
		{
			owner = Thread.CurrentThread;
			holds++;
		}

		public virtual void @lock()
		{
			Monitor.Enter(Sync);
			Acquired();
		}

		public virtual void unlock()
		{
			if (owner != Thread.CurrentThread) throw new java.lang.IllegalMonitorStateException();
			if (--holds == 0) owner = null;
			Monitor.Exit(Sync);
		}

		public virtual bool isHeldByCurrentThread() => owner == Thread.CurrentThread;

		public override string toString()
		{
			Thread o = owner;
			return base.toString() + (o == null ? "[Unlocked]" : "[Locked by thread " + o.Name + "]");
		}
	}
}
