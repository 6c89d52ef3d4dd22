// Stand-in for the file-system naming provider (com.sun.jndi.fscontext.RefFSContextFactory): the initial
// context is the directory named by java.naming.provider.url (a file: URL), the current directory if none.
using System.IO;

namespace com.sun.jndi.fscontext
{
    public class RefFSContextFactory : global::java.lang.Object, global::javax.naming.spi.InitialContextFactory
    {
        public RefFSContextFactory() { }

        public virtual global::javax.naming.Context getInitialContext(global::java.util.Hashtable environment)
        {
            string url = environment == null ? null : (string)environment.get("java.naming.provider.url");
            string dir = url == null ? Directory.GetCurrentDirectory() : toPath(url);
            if (!Directory.Exists(dir))
            {
                global::javax.naming.NameNotFoundException e = new global::javax.naming.NameNotFoundException(url);
                e.setRemainingName(new global::javax.naming.CompositeName(dir));
                throw e;
            }
            return new RefFSContext(dir, environment);
        }

        private static string toPath(string url)
        {
            if (!url.StartsWith("file:", System.StringComparison.OrdinalIgnoreCase))
            {
                throw new global::javax.naming.InvalidNameException("Not a file URL: " + url);
            }
            string path = System.Uri.UnescapeDataString(url.Substring(5));
            if (path.StartsWith("//"))
            {
                path = path.Substring(path.IndexOf('/', 2) < 0 ? path.Length : path.IndexOf('/', 2));
            }
            // "/C:/dir" names a drive path on Windows.
            if (path.Length >= 3 && path[0] == '/' && path[2] == ':')
            {
                path = path.Substring(1);
            }
            return path.Length == 0 ? "/" : path;
        }
    }
}
