// Stand-in for the Java class library (java.util.Enumeration): members as the converted code calls them.
namespace java.util
{
	public interface Enumeration
	{
		bool hasMoreElements();
		object nextElement();
	}
}
