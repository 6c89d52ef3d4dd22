// Stand-in for the Java class library (java.util.TreeSet): members as the converted code calls them.
// Backed by a TreeMap's keys (sorted).
namespace java.util
{
	[System.Serializable]
	public class TreeSet : AbstractSet, SortedSet, java.io.Serializable.__Interface
	{
		private readonly TreeMap map;

		public TreeSet() { map = new TreeMap(); }
		public TreeSet(Collection c) : this() { addAll(c); }

		public override Iterator iterator() => map.keySet().iterator();
		public override int size() => map.size();
		public override bool contains(object o) => map.containsKey(o);
		public override bool add(object o) => map.put(o, this) == null;

		public override bool remove(object o)
		{
			if (!map.containsKey(o)) return false;
			map.remove(o);
			return true;
		}

		public override void clear() => map.clear();
	}
}
