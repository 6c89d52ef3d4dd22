// Stand-in for the Java class library (java.io.Closeable): members as the converted code calls them.
namespace java.io
{
	public interface Closeable
	{
		void close();
	}
}
