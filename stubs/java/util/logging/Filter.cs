// Stand-in for the Java class library (java.util.logging.Filter): members as the converted code calls them.
namespace java.util.logging
{
	public interface Filter
	{
	}
}
