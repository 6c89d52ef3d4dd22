// Stand-in for the Java class library (java.io.FilenameFilter): members as the converted code calls them.
namespace java.io
{
	public interface FilenameFilter
	{
		bool accept(File dir, string name);
	}
}
