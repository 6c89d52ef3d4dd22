// Stand-in for the Java class library (java.util.Set): members as the converted code calls them.
namespace java.util
{
	public interface Set : Collection
	{
	}
}
