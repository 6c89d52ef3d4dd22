// Stand-in for the Java class library (java.util.List): members as the converted code calls them.
namespace java.util
{
	public interface List : Collection
	{
		object get(int index);
		void add(int index, object element);
		object remove(int index);
		ListIterator listIterator();
	}
}
