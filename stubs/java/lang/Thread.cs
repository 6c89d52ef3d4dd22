// Stand-in for the Java class library (java.lang.Thread): a Java thread on a System.Threading.Thread, with Java's interrupt status and uncaught-exception report.
using System.Threading;

namespace java.lang
{
    public class Thread : Object, Runnable
    {
        public const int NORM_PRIORITY = 5, MAX_PRIORITY = 10;
        private static int threadNumber;
        [global::System.ThreadStatic] private static Thread current;

        private readonly Runnable target;
        private ThreadGroup group;
        private volatile string name;
        private bool daemon;
        private int priority = NORM_PRIORITY;
        private global::System.Threading.Thread thread;
        private volatile bool interruptFlag;
        private ClassLoader contextClassLoader;
        private volatile global::System.Exception pendingStop;

        public Thread() : this(null, null, null) { }
        public Thread(Runnable target) : this(null, target, null) { }
        public Thread(Runnable target, string name) : this(null, target, name ?? throw new NullPointerException("name cannot be null")) { }
        public Thread(string name) : this(null, null, name ?? throw new NullPointerException("name cannot be null")) { }

        public Thread(ThreadGroup group, Runnable target, string name)
        {
            Thread parent = current;
            this.group = group ?? parent?.group ?? ThreadGroup.main;
            this.target = target;
            this.name = name ?? "Thread-" + (Interlocked.Increment(ref threadNumber) - 1);
            daemon = parent != null && parent.daemon;
            priority = global::System.Math.Min(parent?.priority ?? NORM_PRIORITY, this.group.getMaxPriority());
            contextClassLoader = parent?.contextClassLoader ?? ClassLoader.getSystemClassLoader();
        }

        // The Java view of a .NET thread that no Java Thread started (the main thread, pool threads).
        private Thread(global::System.Threading.Thread t)
        {
            thread = t;
            group = ThreadGroup.main;
            name = t.Name ?? (t.ManagedThreadId == 1 || t == mainThread ? "main" : "Thread-" + (Interlocked.Increment(ref threadNumber) - 1));
            daemon = t.IsBackground;
            contextClassLoader = ClassLoader.getSystemClassLoader();
        }

        private static readonly global::System.Threading.Thread mainThread = global::System.Threading.Thread.CurrentThread;

        public static Thread currentThread() => current ??= new Thread(global::System.Threading.Thread.CurrentThread);

        // Converter hook that makes sure the class is initialized; touching it does that.
        public static void __n3f1040d18b54b1c2cd1e4b5e() { }

        public virtual void run() => target?.run();

        public virtual void start()
        {
            lock (this)
            {
                if (thread != null) throw new IllegalThreadStateException();
                thread = new global::System.Threading.Thread(body) { IsBackground = daemon, Name = name, Priority = dotnetPriority(priority) };
            }
            thread.Start();
        }

        private void body()
        {
            current = this;
            try { run(); }
            catch (ThreadDeath) { }
            catch (global::System.Exception e)
            {
                // Java reports an uncaught exception and ends only this thread.
                try { Throwable.printUncaught(this, e); } catch (global::System.Exception) { }
            }
            finally { lock (this) Monitor.PulseAll(this); }
        }

        public bool isAlive() { var t = thread; return t != null && t.IsAlive; }

        public void setDaemon(bool on)
        {
            if (isAlive()) throw new IllegalThreadStateException();
            daemon = on;
            if (thread != null && current != this) thread.IsBackground = on;
        }

        public string getName() => name;
        public void setName(string name) { this.name = name ?? throw new NullPointerException("name cannot be null"); }
        public ThreadGroup getThreadGroup() => isAlive() || thread == null ? group : null;
        public int getPriority() => priority;

        private static ThreadPriority dotnetPriority(int p) => p <= 2 ? ThreadPriority.Lowest : p <= 4 ? ThreadPriority.BelowNormal : p == 5 ? ThreadPriority.Normal : p <= 8 ? ThreadPriority.AboveNormal : ThreadPriority.Highest;

        public ClassLoader getContextClassLoader() => contextClassLoader;
        public void setContextClassLoader(ClassLoader cl) => contextClassLoader = cl;

        public void interrupt()
        {
            interruptFlag = true;
            var t = thread;
            if (t != null) t.Interrupt();
        }

        public bool isInterrupted() => interruptFlag;

        public static bool interrupted()
        {
            Thread t = currentThread();
            if (!t.interruptFlag) return false;
            t.interruptFlag = false;
            // Take back the pending .NET interrupt too, so the next wait is not broken by it.
            try { global::System.Threading.Thread.Sleep(0); } catch (ThreadInterruptedException) { }
            return true;
        }

        // Called where a wait or sleep was broken by interrupt(): Java clears the status when it throws.
        // A stop(Throwable) asked for by another thread is thrown there instead.
        internal static global::System.Exception interruptedException()
        {
            Thread t = current;
            if (t == null) return new InterruptedException();
            t.interruptFlag = false;
            global::System.Exception stop = t.pendingStop;
            t.pendingStop = null;
            return stop ?? new InterruptedException();
        }

        public static void sleep(long millis)
        {
            if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
            Thread t = currentThread();
            if (t.interruptFlag) { interrupted(); throw interruptedException(); }
            // Sleeps at most int.MaxValue milliseconds, about 24.8 days, unlike Java, which sleeps
            // for the whole long value.
            try { global::System.Threading.Thread.Sleep(global::System.TimeSpan.FromMilliseconds(global::System.Math.Min(millis, int.MaxValue))); }
            catch (ThreadInterruptedException) { throw interruptedException(); }
        }

        public static void yield() => global::System.Threading.Thread.Yield();
        public static bool holdsLock(object obj) => Monitor.IsEntered(obj ?? throw new NullPointerException());

        public void join() => join(0);

        public void join(long millis)
        {
            if (millis < 0) throw new IllegalArgumentException("timeout value is negative");
            var t = thread;
            if (t == null) return;
            // A timed join likewise waits at most int.MaxValue milliseconds, unlike Java, which
            // waits for the whole long value.
            try
            {
                if (millis == 0) t.Join();
                else t.Join(global::System.TimeSpan.FromMilliseconds(global::System.Math.Min(millis, int.MaxValue)));
            }
            catch (ThreadInterruptedException) { throw interruptedException(); }
        }

        // Java's stop() makes the thread throw ThreadDeath (or the given exception) where it is; .NET can't inject one,
        // so the thread is interrupted and throws it where it waits, sleeps or joins.
        public void stop() => stop(new ThreadDeath());

        public void stop(global::System.Exception obj)
        {
            if (obj == null) throw new NullPointerException();
            if (current == this) throw obj;
            pendingStop = obj;
            interrupt();
        }

        public override string toString() => "Thread[" + name + "," + priority + "," + (group?.getName() ?? "") + "]";
    }
}
