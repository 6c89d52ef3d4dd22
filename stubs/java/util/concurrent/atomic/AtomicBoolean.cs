// Stand-in for the Java class library (java.util.concurrent.atomic.AtomicBoolean): members as the converted code calls them.
using System.Threading;

namespace java.util.concurrent.atomic
{
	[System.Serializable]
	public class AtomicBoolean : java.lang.Object, java.io.Serializable.__Interface
	{
		private volatile int value;

		public AtomicBoolean(bool initialValue) { value = initialValue ? 1 : 0; }

		public bool get() => value != 0;
		public void set(bool newValue) { value = newValue ? 1 : 0; }

		public override string toString() => get() ? "true" : "false";
	}
}
