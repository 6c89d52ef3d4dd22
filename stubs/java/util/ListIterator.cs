// Stand-in for the Java class library (java.util.ListIterator): members as the converted code calls them.
namespace java.util
{
	public interface ListIterator : Iterator
	{
		void set(object o);
	}
}
