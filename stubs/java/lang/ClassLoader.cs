// Stand-in for the Java class library (java.lang.ClassLoader): the one loader over the process's assemblies, with Java's assertion-status settings.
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
