// Stand-in for the Java class library (java.lang.System): one property table that programs and the launcher fill, the process's standard streams, the clock, arraycopy, the environment and native libraries.
using System.Runtime.InteropServices;

namespace java.lang
{
    public static class System
    {
        private static java.util.Properties props = new java.util.Properties();
        /// <summary>
        /// Unlike Java, where out, err and in are final and are replaced only through setOut,
        /// setErr and setIn, these are plain public fields that any code can assign.
        /// </summary>
        public static java.io.PrintStream @out = new java.io.PrintStream(global::System.Console.OpenStandardOutput());
        public static java.io.PrintStream err = new java.io.PrintStream(global::System.Console.OpenStandardError());
        public static java.io.InputStream @in = new java.io.DotNetInputStream(global::System.Console.OpenStandardInput());

        static System()
        {
            bool win = RuntimeInformation.IsOSPlatform(OSPlatform.Windows);
            string home = global::System.Environment.GetFolderPath(global::System.Environment.SpecialFolder.UserProfile);
            // The Java level whose class library these stand-ins give; the rest describes this process and machine.
            props.setProperty("java.version", "1.8.0");
            props.setProperty("java.specification.version", "1.8");
            // java.vendor, java.vm.name, java.home and java.class.path describe the .NET runtime
            // and the application's base folder here, whereas a Java VM reports its own vendor,
            // its VM name, its installation folder and its class path.
            props.setProperty("java.vendor", ".NET " + global::System.Environment.Version);
            props.setProperty("java.vm.name", RuntimeInformation.FrameworkDescription);
            props.setProperty("java.home", global::System.AppContext.BaseDirectory);
            props.setProperty("java.class.path", global::System.AppContext.BaseDirectory);
            props.setProperty("java.library.path", global::System.Environment.GetEnvironmentVariable(win ? "PATH" : "LD_LIBRARY_PATH") ?? "");
            props.setProperty("java.io.tmpdir", global::System.IO.Path.GetTempPath());
            props.setProperty("os.name", win ? "Windows" : RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? "Mac OS X" : RuntimeInformation.IsOSPlatform(OSPlatform.Linux) ? "Linux" : RuntimeInformation.OSDescription);
            props.setProperty("os.arch", RuntimeInformation.OSArchitecture switch { Architecture.X64 => "amd64", Architecture.X86 => "x86", Architecture.Arm64 => "aarch64", var a => a.ToString().ToLowerInvariant() });
            props.setProperty("os.version", global::System.Environment.OSVersion.Version.ToString());
            props.setProperty("sun.arch.data.model", global::System.Environment.Is64BitProcess ? "64" : "32");
            props.setProperty("user.name", global::System.Environment.UserName);
            props.setProperty("user.home", home);
            props.setProperty("user.dir", global::System.IO.Directory.GetCurrentDirectory());
            props.setProperty("user.language", global::System.Globalization.CultureInfo.CurrentCulture.TwoLetterISOLanguageName);
            props.setProperty("file.separator", global::System.IO.Path.DirectorySeparatorChar.ToString());
            props.setProperty("path.separator", global::System.IO.Path.PathSeparator.ToString());
            props.setProperty("line.separator", global::System.Environment.NewLine);
            // Fixed to UTF-8 whatever the locale, whereas a Java 8 VM takes file.encoding from the
            // platform's locale.
            props.setProperty("file.encoding", "UTF-8");
        }

        public static string getProperty(string key)
        {
            checkKey(key);
            return props.getProperty(key);
        }

        public static string getProperty(string key, string def) => getProperty(key) ?? def;

        public static string setProperty(string key, string value)
        {
            checkKey(key);
            if (value == null) throw new NullPointerException();
            return (string)props.setProperty(key, value);
        }

        private static void checkKey(string key)
        {
            if (key == null) throw new NullPointerException("key can't be null");
            if (key.Length == 0) throw new IllegalArgumentException("key can't be empty");
        }

        public static java.util.Properties getProperties() => props;
        public static void setOut(java.io.PrintStream s) => @out = s;
        public static void setErr(java.io.PrintStream s) => err = s;

        public static string getenv(string name) => global::System.Environment.GetEnvironmentVariable(name ?? throw new NullPointerException());
        public static long currentTimeMillis() => global::System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public static int identityHashCode(object o) => o == null ? 0 : global::System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(o);
        public static void exit(int status) => Runtime.getRuntime().exit(status);

        public static void arraycopy(object src, int srcPos, object dest, int destPos, int length)
        {
            if (src == null || dest == null) throw new NullPointerException();
            if (!(src is global::System.Array s)) throw new ArrayStoreException("arraycopy: source type " + Object.instancehelper_getClass(src).getName() + " is not an array");
            if (!(dest is global::System.Array d)) throw new ArrayStoreException("arraycopy: destination type " + Object.instancehelper_getClass(dest).getName() + " is not an array");
            global::System.Type st = s.GetType().GetElementType(), dt = d.GetType().GetElementType();
            if (st != dt && (st.IsPrimitive || dt.IsPrimitive)) throw new ArrayStoreException("arraycopy: type mismatch: can not copy " + Object.instancehelper_getClass(src).getName() + " into " + Object.instancehelper_getClass(dest).getName());
            if (srcPos < 0 || destPos < 0 || length < 0 || srcPos > s.Length - length || destPos > d.Length - length)
                throw new ArrayIndexOutOfBoundsException("arraycopy: last source index " + ((long)srcPos + length) + " out of bounds for length " + s.Length);
            if (st == dt || dt.IsAssignableFrom(st)) { global::System.Array.Copy(s, srcPos, d, destPos, length); return; }
            // Element by element, so that a bad element stops the copy with the earlier ones in place, as Java does.
            object[] so = (object[])s, dobj = (object[])d;
            if (ReferenceEquals(so, dobj) && srcPos < destPos) { global::System.Array.Copy(s, srcPos, d, destPos, length); return; }
            for (int i = 0; i < length; i++)
            {
                object o = so[srcPos + i];
                if (o != null && !dt.IsInstanceOfType(o)) throw new ArrayStoreException("arraycopy: element type mismatch");
                dobj[destPos + i] = o;
            }
        }

        public static string mapLibraryName(string libname)
        {
            if (libname == null) throw new NullPointerException();
            if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows)) return libname + ".dll";
            return "lib" + libname + (RuntimeInformation.IsOSPlatform(OSPlatform.OSX) ? ".dylib" : ".so");
        }

        public static void load(string filename) => Runtime.getRuntime().load(filename);
        public static void loadLibrary(string libname) => Runtime.getRuntime().loadLibrary(libname);
    }
}
