// Stand-in for the Java class library (java.lang.Object): the root class of the converted code, and the instancehelper_* forms that work on any object.
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Threading;

namespace java.lang
{
    [global::System.Serializable]
    public class Object
    {
        private static readonly ConcurrentDictionary<global::System.Type, bool> finalizes = new ConcurrentDictionary<global::System.Type, bool>();

        public Object()
        {
            // Java runs finalize() on collection; only types that override it keep the .NET finalizer.
            if (!finalizes.GetOrAdd(GetType(), overridesFinalize))
                global::System.GC.SuppressFinalize(this);
        }

        private static bool overridesFinalize(global::System.Type t)
        {
            try { return t.GetMethod("finalize", global::System.Type.EmptyTypes).DeclaringType != typeof(Object); }
            catch (global::System.Reflection.AmbiguousMatchException) { return true; }
        }

        ~Object()
        {
            try { finalize(); } catch (global::System.Exception) { }
        }

        public virtual string toString() => instancehelper_getClass(this).getName() + "@" + Integer.toHexString(hashCode());
        public virtual bool equals(object obj) => ReferenceEquals(this, obj);
        public virtual int hashCode() => RuntimeHelpers.GetHashCode(this);
        public virtual object clone() => instancehelper_clone(this);
        public virtual void finalize() { }

        public Class getClass() => instancehelper_getClass(this);
        public void wait() => instancehelper_wait(this);
        public void notifyAll() => instancehelper_notifyAll(this);

        public override string ToString() => toString();
        public override bool Equals(object obj) => equals(obj);
        public override int GetHashCode() => hashCode();

        public static Class instancehelper_getClass(object o)
        {
            if (o == null) throw new NullPointerException();
            return Class.forType(o.GetType());
        }

        public static string instancehelper_toString(object o)
        {
            if (o == null) throw new NullPointerException();
            if (o is Object jo) return jo.toString();
            if (o is string s) return s;
            if (o is global::System.Exception e) return Throwable.instancehelper_toString(e);
            if (o is global::System.Array) return instancehelper_getClass(o).getName() + "@" + Integer.toHexString(RuntimeHelpers.GetHashCode(o));
            if (o is bool b) return b ? "true" : "false";
            if (o is double d) return Double.toString(d);
            if (o is float f1) return Float.toString(f1);
            if (o is global::System.IFormattable f) return f.ToString(null, global::System.Globalization.CultureInfo.InvariantCulture);
            return o.ToString();
        }

        public static bool instancehelper_equals(object o, object other)
        {
            if (o == null) throw new NullPointerException();
            return o.Equals(other);
        }

        public static int instancehelper_hashCode(object o)
        {
            if (o == null) throw new NullPointerException();
            if (o is string s) return String.instancehelper_hashCode(s);
            // A value that is neither a java.lang.Object, a string nor an array gets its .NET
            // hash, so a bool gives 1 or 0 here where Java's Boolean gives 1231 or 1237.
            return o is global::System.Array ? RuntimeHelpers.GetHashCode(o) : o.GetHashCode();
        }

        public static object instancehelper_clone(object o)
        {
            if (o == null) throw new NullPointerException();
            if (o is global::System.Array a) return a.Clone();
            if (!(o is Cloneable.__Interface)) throw new CloneNotSupportedException(instancehelper_getClass(o).getName());
            return memberwiseClone(o);
        }

        private static readonly global::System.Reflection.MethodInfo memberwise = typeof(object).GetMethod("MemberwiseClone", global::System.Reflection.BindingFlags.Instance | global::System.Reflection.BindingFlags.NonPublic);
        private static object memberwiseClone(object o) => o is Object jo ? jo.MemberwiseClone() : memberwise.Invoke(o, null);

        private static void checkOwner(object o)
        {
            if (o == null) throw new NullPointerException();
            if (!Monitor.IsEntered(o)) throw new IllegalMonitorStateException("current thread is not owner");
        }

        public static void instancehelper_wait(object o) => instancehelper_wait(o, 0L);

        public static void instancehelper_wait(object o, long timeout)
        {
            checkOwner(o);
            if (timeout < 0) throw new IllegalArgumentException("timeout value is negative");
            try
            {
                // A timeout above int.MaxValue milliseconds (about 24.8 days) is cut to that
                // length here, while Java waits the full time.
                if (timeout == 0) Monitor.Wait(o);
                else Monitor.Wait(o, global::System.TimeSpan.FromMilliseconds(global::System.Math.Min(timeout, int.MaxValue)));
            }
            catch (ThreadInterruptedException)
            {
                throw Thread.interruptedException();
            }
        }

        /// <summary>
        /// Unlike Java, nanos outside 0 to 999999 is not rejected with IllegalArgumentException
        /// here; any positive nanos adds one millisecond.
        /// </summary>
        public static void instancehelper_wait(object o, long timeout, int nanos) => instancehelper_wait(o, timeout + (nanos > 0 && timeout < long.MaxValue ? 1 : 0));

        public static void instancehelper_notify(object o)
        {
            checkOwner(o);
            Monitor.Pulse(o);
        }

        public static void instancehelper_notifyAll(object o)
        {
            checkOwner(o);
            Monitor.PulseAll(o);
        }
    }
}
