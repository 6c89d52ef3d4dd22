// Stand-in for the Java class library (java.util.SortedMap): members as the converted code calls them.
namespace java.util
{
	public interface SortedMap : Map
	{
	}
}
