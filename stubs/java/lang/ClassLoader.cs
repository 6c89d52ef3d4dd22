// Stand-in for the Java class library (java.lang.ClassLoader): the one loader over the process's assemblies and its resource files (the program folder and java.class.path).
namespace java.lang
{
    /// <summary>
    /// Resources are only plain files under the program folder and the java.class.path folders, not
    /// jar entries on the class path as in Java.
    /// </summary>
    public class ClassLoader : Object
    {
        private static readonly ClassLoader system = new ClassLoader(null);
        private readonly ClassLoader parent;

        protected ClassLoader(ClassLoader parent) { this.parent = parent; }

        public static ClassLoader getSystemClassLoader() => system;

        public virtual Class loadClass(string name) => loadClass(name, false);
        protected internal virtual Class loadClass(string name, bool resolve) => parent != null ? parent.loadClass(name, resolve) : findClass(name);
        protected internal virtual Class findClass(string name) => Class.forType(Class.findType(name ?? throw new NullPointerException()) ?? throw new ClassNotFoundException(name));

        // A resource is a file under the program folder or a java.class.path folder, by its '/'-separated name.
        public virtual java.net.URL getResource(string name)
        {
            if (parent != null) return parent.getResource(name) ?? findResource(name);
            return findResource(name);
        }

        protected internal virtual java.net.URL findResource(string name)
        {
            string f = findFile(name ?? throw new NullPointerException());
            return f == null ? null : new java.net.URL("file:" + f.Replace('\\', '/'));
        }

        public static java.net.URL getSystemResource(string name) => system.getResource(name);

        private static string findFile(string name)
        {
            var roots = new global::System.Collections.Generic.List<string> { global::System.AppContext.BaseDirectory };
            string cp = System.getProperty("java.class.path");
            if (cp != null) roots.AddRange(cp.Split(global::System.IO.Path.PathSeparator, global::System.StringSplitOptions.RemoveEmptyEntries));
            foreach (string root in roots)
            {
                // A leading '/' is dropped, so "/a.txt" is found, where Java's
                // ClassLoader.getResource gives null for such a name.
                string f = global::System.IO.Path.GetFullPath(global::System.IO.Path.Combine(root, name.TrimStart('/')));
                if (global::System.IO.File.Exists(f)) return f;
            }
            return null;
        }
    }
}
