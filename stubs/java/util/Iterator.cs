// Stand-in for the Java class library (java.util.Iterator): members as the converted code calls them.
namespace java.util
{
	public interface Iterator
	{
		bool hasNext();
		object next();
		void remove();
	}
}
