// Stand-in for the Java class library (java.util.HashSet): members as the converted code calls them.
// Backed by a HashMap's keys (insertion order).
using System.Runtime.Serialization;

namespace java.util
{
	[System.Serializable]
	public class HashSet : AbstractSet, Set, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private static readonly object Present = new object();
		private HashMap map;

		public HashSet() { map = new HashMap(); }
		public HashSet(int initialCapacity) { map = new HashMap(initialCapacity); }
		public HashSet(Collection c) : this() { addAll(c); }

		public override Iterator iterator() => map.keySet().iterator();
		public override int size() => map.size();
		public override bool isEmpty() => map.isEmpty();
		public override bool contains(object o) => map.containsKey(o);
		public override bool add(object o) => map.put(o, Present) == null;

		public override bool remove(object o)
		{
			if (!map.containsKey(o)) return false;
			map.remove(o);
			return true;
		}

		public override void clear() => map.clear();

		public override object clone()
		{
			var c = (HashSet)MemberwiseClone();
			c.map = (HashMap)map.clone();
			return c;
		}
	}
}
