// Stand-in for the Java class library (java.lang.Package): a package (a .NET namespace) and the title and version of the assembly that holds it.
using System.Reflection;

namespace java.lang
{
    public class Package : Object
    {
        private static readonly global::System.Collections.Concurrent.ConcurrentDictionary<string, Package> packages = new global::System.Collections.Concurrent.ConcurrentDictionary<string, Package>();
        private readonly string name;
        private readonly Assembly assembly;

        private Package(string name, Assembly assembly) { this.name = name; this.assembly = assembly; }

        // The package when some loaded assembly has a type in that namespace, else null.
        public static Package getPackage(string name)
        {
            if (name == null) throw new NullPointerException();
            if (packages.TryGetValue(name, out Package p)) return p;
            foreach (Assembly a in global::System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                global::System.Type[] types;
                try { types = a.GetTypes(); } catch (ReflectionTypeLoadException e) { types = e.Types; }
                foreach (global::System.Type t in types)
                    if (t != null && t.Namespace == name) return packages.GetOrAdd(name, new Package(name, a));
            }
            return null;
        }

        public string getName() => name;
        /// <summary>
        /// Implementation and specification values come from the assembly's attributes, unlike
        /// Java, which reads them from the jar manifest that defined the package.
        /// </summary>
        public string getImplementationTitle() => assembly.GetCustomAttribute<AssemblyTitleAttribute>()?.Title;
        public string getImplementationVersion() => assembly.GetCustomAttribute<AssemblyInformationalVersionAttribute>()?.InformationalVersion ?? assembly.GetCustomAttribute<AssemblyFileVersionAttribute>()?.Version;
        public string getImplementationVendor() => assembly.GetCustomAttribute<AssemblyCompanyAttribute>()?.Company;
        public string getSpecificationTitle() => assembly.GetCustomAttribute<AssemblyProductAttribute>()?.Product;
        public override string toString() => "package " + name;
    }
}
