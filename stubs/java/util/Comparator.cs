// Stand-in for the Java class library (java.util.Comparator): members as the converted code calls them.
namespace java.util
{
	public interface Comparator
	{
		int compare(object a, object b);
	}
}
