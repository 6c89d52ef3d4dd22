// Stand-in for the Java class library (java.util.EventListener): members as the converted code calls them.
namespace java.util
{
	public interface EventListener
	{
	}
}
