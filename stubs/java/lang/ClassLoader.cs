// Stand-in for the Java class library (java.lang.ClassLoader): the one loader over the process's assemblies and its resource files (the program folder and java.class.path), with Java's assertion-status settings.
namespace java.lang
{
    public class ClassLoader : Object
    {
        private static readonly ClassLoader system = new ClassLoader(null);
        private readonly ClassLoader parent;
        private bool defaultAssertionStatus;
        private readonly global::System.Collections.Concurrent.ConcurrentDictionary<string, bool> assertionStatus = new global::System.Collections.Concurrent.ConcurrentDictionary<string, bool>();

        protected ClassLoader() : this(getSystemClassLoader()) { }
        protected ClassLoader(ClassLoader parent) { this.parent = parent; }

        public static ClassLoader getSystemClassLoader() => system;
        public ClassLoader getParent() => parent;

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

        public virtual java.io.InputStream getResourceAsStream(string name)
        {
            java.net.URL url = getResource(name);
            try { return url?.openStream(); }
            catch (java.io.IOException) { return null; }
        }

        public static java.net.URL getSystemResource(string name) => system.getResource(name);
        public static java.io.InputStream getSystemResourceAsStream(string name) => system.getResourceAsStream(name);

        private static string findFile(string name)
        {
            var roots = new global::System.Collections.Generic.List<string> { global::System.AppContext.BaseDirectory };
            string cp = System.getProperty("java.class.path");
            if (cp != null) roots.AddRange(cp.Split(global::System.IO.Path.PathSeparator, global::System.StringSplitOptions.RemoveEmptyEntries));
            foreach (string root in roots)
            {
                string f = global::System.IO.Path.GetFullPath(global::System.IO.Path.Combine(root, name.TrimStart('/')));
                if (global::System.IO.File.Exists(f)) return f;
            }
            return null;
        }

        public void setDefaultAssertionStatus(bool enabled) { defaultAssertionStatus = enabled; assertionStatus.Clear(); }
        public void setClassAssertionStatus(string className, bool enabled) => assertionStatus[className] = enabled;
        public void setPackageAssertionStatus(string packageName, bool enabled) => assertionStatus[packageName + ".*"] = enabled;
        public void clearAssertionStatus() { defaultAssertionStatus = false; assertionStatus.Clear(); }

        // Java's order: the class's own setting, then the nearest enclosing package's, then the default.
        internal bool desiredAssertionStatus(string className)
        {
            if (assertionStatus.TryGetValue(className, out bool on)) return on;
            for (string p = className; p.LastIndexOf('.') > 0;)
            {
                p = p.Substring(0, p.LastIndexOf('.'));
                if (assertionStatus.TryGetValue(p + ".*", out on)) return on;
            }
            return defaultAssertionStatus;
        }
    }
}
