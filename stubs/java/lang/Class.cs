// Stand-in for the Java class library (java.lang.Class): a Java class over a .NET type, found by Java name (a.b.C$D = .NET a.b.C+D) in the loaded assemblies.
using System.Collections.Concurrent;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace java.lang
{
    /// <summary>
    /// Maps Java names to .NET types and back, caching both ways; unlike Java, the class loader and
    /// caller arguments are ignored, so a lookup goes through the loaded assemblies whatever loader
    /// is passed.
    /// </summary>
    [global::System.Serializable]
    public sealed class Class : Object
    {
        private static readonly ConcurrentDictionary<global::System.Type, Class> byType = new ConcurrentDictionary<global::System.Type, Class>();
        private static readonly ConcurrentDictionary<string, global::System.Type> byName = new ConcurrentDictionary<string, global::System.Type>();
        private static readonly (global::System.Type type, string name, char code)[] primitives =
        {
            (typeof(int), "int", 'I'), (typeof(long), "long", 'J'), (typeof(short), "short", 'S'), (typeof(byte), "byte", 'B'), (typeof(sbyte), "byte", 'B'),
            (typeof(bool), "boolean", 'Z'), (typeof(char), "char", 'C'), (typeof(float), "float", 'F'), (typeof(double), "double", 'D'), (typeof(void), "void", 'V'),
        };
        private static bool scannedFolder;

        private readonly global::System.Type type;
        private string name;

        private Class(global::System.Type type) { this.type = type; }

        public static Class forType(global::System.Type type) => type == null ? null : byType.GetOrAdd(type == typeof(String) ? typeof(string) : type, t => new Class(t));
        public static implicit operator Class(global::System.Type type) => forType(type);
        public global::System.Type getType() => type;

        public string getName() => name ??= javaName(type, false);

        private static string javaName(global::System.Type t, bool descriptor)
        {
            foreach (var p in primitives) if (p.type == t) return descriptor ? p.code.ToString() : p.name;
            if (t.IsArray) return "[" + javaName(t.GetElementType(), true);
            string n = t == typeof(string) ? "java.lang.String" : t == typeof(object) ? "java.lang.Object" : t == typeof(global::System.Exception) ? "java.lang.Throwable"
                : (t.FullName ?? t.Name).Replace('+', '$');
            if (t.Namespace != null && (t.Namespace == "System" || t.Namespace.StartsWith("System.") || t.Namespace.StartsWith("Microsoft.")) && !n.StartsWith("java.")) n = "cli." + n;
            return descriptor ? "L" + n + ";" : n;
        }

        public string getCanonicalName() => type.IsArray ? forType(type.GetElementType()).getCanonicalName() + "[]" : getName().Replace('$', '.');

        public static Class forName(string className) => forName(className, true, null);
        public static Class forName(string className, ikvm.@internal.CallerID callerID) => forName(className, true, null);

        public static Class forName(string className, bool initialize, ClassLoader loader)
        {
            if (className == null) throw new NullPointerException();
            global::System.Type t = findType(className) ?? throw new ClassNotFoundException(className);
            if (initialize) initializeType(t);
            return forType(t);
        }

        internal static void initializeType(global::System.Type t)
        {
            try { RuntimeHelpers.RunClassConstructor(t.TypeHandle); }
            catch (global::System.TypeInitializationException e) { throw new ExceptionInInitializerError(IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(e.InnerException ?? e, IKVM.Runtime.ByteCodeHelper.MapFlags.None)); }
        }

        internal static global::System.Type findType(string javaName)
        {
            if (byName.TryGetValue(javaName, out var known)) return known;
            global::System.Type t = resolve(javaName);
            if (t == null && !scannedFolder)
            {
                // Assemblies beside the program that nothing has loaded yet.
                scannedFolder = true;
                foreach (string f in global::System.IO.Directory.GetFiles(global::System.AppContext.BaseDirectory, "*.dll"))
                    try { AssemblyName an = AssemblyName.GetAssemblyName(f); if (!loaded(an.Name)) Assembly.Load(an); } catch (global::System.Exception) { }
                t = resolve(javaName);
            }
            if (t != null) byName[javaName] = t;
            return t;
        }

        private static bool loaded(string name)
        {
            foreach (Assembly a in global::System.AppDomain.CurrentDomain.GetAssemblies()) if (a.GetName().Name == name) return true;
            return false;
        }

        private static global::System.Type resolve(string n)
        {
            if (n.StartsWith("["))
            {
                int dims = 0;
                while (dims < n.Length && n[dims] == '[') dims++;
                string e = n.Substring(dims);
                global::System.Type el = null;
                if (e.Length == 1) foreach (var p in primitives) { if (p.code == e[0] && p.type != typeof(void) && p.type != typeof(sbyte)) el = p.type; }
                else if (e.StartsWith("L") && e.EndsWith(";")) el = resolve(e.Substring(1, e.Length - 2));
                if (el == null) return null;
                for (int i = 0; i < dims; i++) el = el.MakeArrayType();
                return el;
            }
            if (n == "java.lang.String") return typeof(string);
            if (n == "java.lang.Object") return typeof(Object);
            string net = (n.StartsWith("cli.") ? n.Substring(4) : n).Replace('$', '+');
            global::System.Type t = global::System.Type.GetType(net, false);
            if (t != null) return t;
            foreach (Assembly a in global::System.AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a.IsDynamic) continue;
                t = a.GetType(net, false);
                if (t != null) return t;
            }
            return null;
        }

        public object newInstance() => newInstance(null);

        public object newInstance(ikvm.@internal.CallerID callerID)
        {
            if (type.IsAbstract || type.IsInterface || type.IsArray || type.IsPrimitive) throw new InstantiationException(getName());
            ConstructorInfo c = type.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, global::System.Type.EmptyTypes, null);
            if (c == null) throw new InstantiationException(getName());
            if (!c.IsPublic && !c.IsAssembly && !c.IsFamilyOrAssembly) throw new IllegalAccessException("Class " + getName() + " has no public no-argument constructor");
            initializeType(type);
            try { return c.Invoke(null); }
            catch (TargetInvocationException e) { throw IKVM.Runtime.ByteCodeHelper.MapException<global::System.Exception>(e.InnerException, IKVM.Runtime.ByteCodeHelper.MapFlags.None); }
        }

        public bool isInstance(object obj) => obj != null && (type.IsInstanceOfType(obj) || ghost(obj));
        private bool ghost(object obj) => (type == typeof(CharSequence) && CharSequence.IsInstance(obj)) || (type == typeof(Cloneable) && Cloneable.IsInstance(obj)) || (type == typeof(java.io.Serializable) && java.io.Serializable.IsInstance(obj));
        public bool isInterface() => type.IsInterface;
        public bool isPrimitive() => type.IsPrimitive || type == typeof(void);

        public Class[] getInterfaces()
        {
            var all = type.GetInterfaces();
            var own = new global::System.Collections.Generic.List<Class>();
            // Drops only what the base type brings in, so interfaces reached through another
            // interface stay in the list, where Java lists just the directly declared ones; on an
            // interface type every super-interface appears.
            foreach (var i in all) if (type.BaseType == null || !i.IsAssignableFrom(type.BaseType)) own.Add(forType(i));
            return own.ToArray();
        }

        public Package getPackage() => type.Namespace == null ? null : Package.getPackage(getName().Substring(0, global::System.Math.Max(0, getName().LastIndexOf('.'))));
        // A resource beside the class: a relative name is taken in the class's package folder, a leading '/' from the root.
        public java.net.URL getResource(string name) => (getClassLoader() ?? ClassLoader.getSystemClassLoader()).getResource(resolveName(name));

        private string resolveName(string name)
        {
            if (name == null) throw new NullPointerException();
            if (name.StartsWith("/")) return name.Substring(1);
            string n = getName();
            int dot = n.LastIndexOf('.');
            return dot < 0 ? name : n.Substring(0, dot).Replace('.', '/') + "/" + name;
        }

        /// <summary>
        /// Primitive arrays such as int[] and the void class get the system loader here, while Java
        /// gives null for both.
        /// </summary>
        public ClassLoader getClassLoader() => getName().StartsWith("java.") || getName().StartsWith("cli.") || type.IsPrimitive ? null : ClassLoader.getSystemClassLoader();
        public ClassLoader getClassLoader(ikvm.@internal.CallerID callerID) => getClassLoader();
        // Java runs with assertions off unless started with -ea; nothing here turns them on.
        public bool desiredAssertionStatus() => false;

        public reflect.Method getMethod(string name, Class[] parameterTypes) => getMethod(name, parameterTypes, null);

        public reflect.Method getMethod(string name, Class[] parameterTypes, ikvm.@internal.CallerID callerID)
        {
            // On an interface type, .NET's lookup skips methods declared in super-interfaces,
            // which Java's getMethod finds.
            MethodInfo m = type.GetMethod(name ?? throw new NullPointerException(), BindingFlags.Public | BindingFlags.Instance | BindingFlags.Static | BindingFlags.FlattenHierarchy, null, types(parameterTypes), null);
            return m != null ? new reflect.Method(m) : throw new NoSuchMethodException(getName() + "." + name + argList(parameterTypes));
        }

        public reflect.Constructor getConstructor(Class[] parameterTypes) => getConstructor(parameterTypes, null);

        public reflect.Constructor getConstructor(Class[] parameterTypes, ikvm.@internal.CallerID callerID)
        {
            ConstructorInfo c = type.GetConstructor(BindingFlags.Public | BindingFlags.Instance, null, types(parameterTypes), null);
            return c != null ? new reflect.Constructor(c) : throw new NoSuchMethodException(getName() + ".<init>" + argList(parameterTypes));
        }

        private static global::System.Type[] types(Class[] classes)
        {
            if (classes == null) return global::System.Type.EmptyTypes;
            var r = new global::System.Type[classes.Length];
            for (int i = 0; i < r.Length; i++) r[i] = classes[i].type;
            return r;
        }

        private static string argList(Class[] classes)
        {
            var parts = new string[classes?.Length ?? 0];
            for (int i = 0; i < parts.Length; i++) parts[i] = classes[i]?.getName() ?? "null";
            return "(" + string.Join(", ", parts) + ")";
        }

        public override string toString() => (isInterface() ? "interface " : isPrimitive() ? "" : "class ") + getName();
    }
}
