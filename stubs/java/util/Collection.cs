// Stand-in for the Java class library (java.util.Collection): members as the converted code calls them.
namespace java.util
{
	public interface Collection : java.lang.Iterable
	{
		int size();
		bool isEmpty();
		bool contains(object o);
		object[] toArray();
		object[] toArray(object[] a);
		bool add(object o);
		bool remove(object o);
		bool addAll(Collection c);
		void clear();
	}
}
