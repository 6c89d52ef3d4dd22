// Stand-in for the Java class library (java.util.jar.JarOutputStream): members as the converted code calls them.
namespace java.util.jar
{
	// A ZIP output stream for jar archives.
	public class JarOutputStream : java.util.zip.ZipOutputStream
	{
		public JarOutputStream(java.io.OutputStream @out) : base(@out) { }
	}
}
