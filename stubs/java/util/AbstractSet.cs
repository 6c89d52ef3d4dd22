// Stand-in for the Java class library (java.util.AbstractSet): members as the converted code calls them.
namespace java.util
{
	public abstract class AbstractSet : AbstractCollection, Set
	{
		protected AbstractSet() { }

		public override bool equals(object o)
		{
			if (ReferenceEquals(o, this)) return true;
			if (!(o is Set s) || s.size() != size()) return false;
			return containsAll(s);
		}

		public override int hashCode()
		{
			int h = 0;
			for (Iterator it = iterator(); it.hasNext();) h += JavaOps.Hash(it.next());
			return h;
		}
	}
}
