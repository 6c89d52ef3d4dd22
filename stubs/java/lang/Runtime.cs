// Stand-in for the Java class library (java.lang.Runtime): the running process: exit and shutdown hooks, memory figures, processors, native libraries.
using System.Runtime.InteropServices;

namespace java.lang
{
    public class Runtime : Object
    {
        private static readonly Runtime current = new Runtime();
        private readonly global::System.Collections.Generic.List<Thread> hooks = new global::System.Collections.Generic.List<Thread>();
        private bool shuttingDown;

        private Runtime()
        {
            global::System.AppDomain.CurrentDomain.ProcessExit += (s, e) => runHooks();
        }

        public static Runtime getRuntime() => current;

        public virtual void exit(int status)
        {
            runHooks();
            global::System.Environment.Exit(status);
        }

        // Java starts every registered hook thread at shutdown and waits for them all.
        private void runHooks()
        {
            Thread[] run;
            lock (hooks)
            {
                if (shuttingDown) return;
                shuttingDown = true;
                run = hooks.ToArray();
            }
            foreach (Thread t in run) t.start();
            foreach (Thread t in run) { try { t.join(); } catch (InterruptedException) { } }
        }

        /// <summary>
        /// A hook thread that has already been started is accepted here, while Java throws
        /// IllegalArgumentException for it.
        /// </summary>
        public virtual void addShutdownHook(Thread hook)
        {
            if (hook == null) throw new NullPointerException();
            lock (hooks)
            {
                if (shuttingDown) throw new IllegalStateException("Shutdown in progress");
                if (hooks.Contains(hook)) throw new IllegalArgumentException("Hook previously registered");
                hooks.Add(hook);
            }
        }

        /// <summary>
        /// A null hook just gives false here, while Java throws NullPointerException.
        /// </summary>
        public virtual bool removeShutdownHook(Thread hook)
        {
            lock (hooks)
            {
                if (shuttingDown) throw new IllegalStateException("Shutdown in progress");
                return hooks.Remove(hook);
            }
        }

        public virtual Process exec(string[] cmdarray) => exec(cmdarray, null, null);
        public virtual Process exec(string[] cmdarray, string[] envp) => exec(cmdarray, envp, null);
        public virtual Process exec(string[] cmdarray, string[] envp, java.io.File dir) => new Process(cmdarray, envp, dir?.getPath());

        public virtual int availableProcessors() => global::System.Environment.ProcessorCount;
        public virtual long freeMemory() => global::System.Math.Max(0, totalMemory() - global::System.GC.GetTotalMemory(false));
        public virtual long totalMemory() => global::System.GC.GetGCMemoryInfo().TotalCommittedBytes is long c && c > 0 ? c : global::System.GC.GetTotalMemory(false);
        public virtual long maxMemory() => global::System.GC.GetGCMemoryInfo().TotalAvailableMemoryBytes;

        public virtual void load(string filename)
        {
            if (filename == null) throw new NullPointerException();
            if (!global::System.IO.Path.IsPathRooted(filename)) throw new UnsatisfiedLinkError("Expecting an absolute path of the library: " + filename);
            if (!NativeLibrary.TryLoad(filename, out _)) throw new UnsatisfiedLinkError("Can't load library: " + filename);
        }

        // Looks for the mapped name in each java.library.path folder, then lets the platform search.
        public virtual void loadLibrary(string libname)
        {
            if (libname == "mqjbnd") return; // the local queue manager's bindings library: com.ibm.mq.jmqi.local.internal.base.Native, in this assembly
            string file = System.mapLibraryName(libname);
            string path = System.getProperty("java.library.path") ?? "";
            foreach (string dir in path.Split(global::System.IO.Path.PathSeparator, global::System.StringSplitOptions.RemoveEmptyEntries))
                if (NativeLibrary.TryLoad(global::System.IO.Path.Combine(dir, file), out _)) return;
            // Java searches only its library path properties and then throws, so this
            // platform-wide search can load a library that Java would not find.
            if (!NativeLibrary.TryLoad(file, out _)) throw new UnsatisfiedLinkError("no " + libname + " in java.library.path");
        }
    }
}
