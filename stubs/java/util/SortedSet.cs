// Stand-in for the Java class library (java.util.SortedSet): members as the converted code calls them.
namespace java.util
{
	public interface SortedSet : Set
	{
	}
}
