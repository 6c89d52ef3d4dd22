// Stand-in for the converter's runtime helpers (IKVM.Runtime.ByteCodeHelper): exception mapping, dynamic casts, volatile 64-bit access, array copies and Java's numeric conversions.
using System;
using System.Runtime.CompilerServices;
using System.Threading;

namespace IKVM.Runtime
{
    public static class ByteCodeHelper
    {
        public enum MapFlags { None = 0, NoRemapping = 1, Unused = 2 }

        private static readonly ConditionalWeakTable<Exception, Exception> mapped = new ConditionalWeakTable<Exception, Exception>();

        // The Java view of a .NET exception, so a `catch` written for Java types catches it: x as T, or null when it is not one.
        public static T MapException<T>(Exception x, MapFlags mode) where T : Exception
        {
            if (x == null) return null;
            if ((mode & MapFlags.NoRemapping) == 0 && !(x is java.lang.Throwable)) x = mapped.GetValue(x, map);
            return x as T;
        }

        private static Exception map(Exception x)
        {
            switch (x)
            {
                case java.lang.Throwable _: return x;
                case NullReferenceException _: return withOrigin(new java.lang.NullPointerException(), x);
                case InvalidCastException _: return withOrigin(new java.lang.ClassCastException(x.Message), x);
                case IndexOutOfRangeException _: return withOrigin(new java.lang.ArrayIndexOutOfBoundsException(x.Message), x);
                case ArgumentNullException _: return withOrigin(new java.lang.NullPointerException(x.Message), x);
                case ArgumentOutOfRangeException _: return withOrigin(new java.lang.IndexOutOfBoundsException(x.Message), x);
                case ArgumentException _ when x.GetType() == typeof(ArgumentException): return withOrigin(new java.lang.IllegalArgumentException(x.Message), x);
                case FormatException _ when x.GetType() == typeof(FormatException): return withOrigin(new java.lang.NumberFormatException(x.Message), x);
                case DivideByZeroException _: return withOrigin(new java.lang.ArithmeticException("/ by zero"), x);
                case ThreadInterruptedException _: return withOrigin(java.lang.Thread.interruptedException(), x);
                case OutOfMemoryException _: return withOrigin(new java.lang.OutOfMemoryError(x.Message), x);
                case ArrayTypeMismatchException _: return withOrigin(new java.lang.ArrayStoreException(x.Message), x);
                case System.Security.SecurityException _: return withOrigin(new java.lang.SecurityException(x.Message), x);
                case NotSupportedException _ when x.GetType() == typeof(NotSupportedException): return withOrigin(new java.lang.UnsupportedOperationException(x.Message), x);
                case TypeInitializationException t: return withOrigin(new java.lang.ExceptionInInitializerError(MapException<Exception>(t.InnerException ?? t, MapFlags.None)), x);
                case System.Reflection.TargetInvocationException t when t.InnerException != null: return MapException<Exception>(t.InnerException, MapFlags.None);
            }
            // The I/O and network exceptions of .NET, as the Java exception types the stream and socket stand-ins use.
            string javaName = x switch
            {
                System.IO.EndOfStreamException _ => "java.io.EOFException",
                ObjectDisposedException _ => "java.io.IOException",
                System.IO.FileNotFoundException _ => "java.io.FileNotFoundException",
                System.IO.DirectoryNotFoundException _ => "java.io.FileNotFoundException",
                System.Net.Sockets.SocketException s when s.SocketErrorCode == System.Net.Sockets.SocketError.ConnectionRefused => "java.net.ConnectException",
                System.Net.Sockets.SocketException s when s.SocketErrorCode == System.Net.Sockets.SocketError.TimedOut => "java.net.SocketTimeoutException",
                System.Net.Sockets.SocketException s when s.SocketErrorCode == System.Net.Sockets.SocketError.HostNotFound => "java.net.UnknownHostException",
                System.Net.Sockets.SocketException _ => "java.net.SocketException",
                System.IO.IOException _ => "java.io.IOException",
                UnauthorizedAccessException _ => "java.io.FileNotFoundException",
                _ => null,
            };
            Type t2 = javaName == null ? null : typeof(ByteCodeHelper).Assembly.GetType(javaName);
            if (t2 != null && t2.GetConstructor(new[] { typeof(string) }) != null)
                return withOrigin((Exception)Activator.CreateInstance(t2, x.Message), x);
            return x;
        }

        // The .NET exception stays reachable as the Java one's cause, for its stack and message.
        private static Exception withOrigin(Exception j, Exception origin)
        {
            if (j is java.lang.Throwable t && t.getCause() == null && !(origin is ThreadInterruptedException) && !(origin is NullReferenceException))
                try { t.initCause(origin); } catch (java.lang.IllegalStateException) { }
            return j;
        }

        // A cast to a class named by its Java name (resolved at run time): the object, or ClassCastException.
        public static object DynamicCast(object obj, RuntimeTypeHandle context, string className)
        {
            if (obj == null || DynamicInstanceOf(obj, context, className)) return obj;
            throw new java.lang.ClassCastException(java.lang.Object.instancehelper_getClass(obj).getName() + " cannot be cast to " + className);
        }

        public static bool DynamicInstanceOf(object obj, RuntimeTypeHandle context, string className)
        {
            // This stub ignores context and looks the class up by its name alone, whereas IKVM
            // resolves the name through the class loader of the context type.
            Type t = java.lang.Class.findType(className.Replace('/', '.')) ?? throw new java.lang.NoClassDefFoundError(className.Replace('.', '/'));
            return obj != null && java.lang.Class.forType(t).isInstance(obj);
        }

        public static long VolatileRead(ref long location) => Volatile.Read(ref location);
        public static void VolatileWrite(ref long location, long value) => Volatile.Write(ref location, value);

        public static void arraycopy(object src, int srcStart, object dest, int destStart, int len) => java.lang.System.arraycopy(src, srcStart, dest, destStart, len);

        // Copies between arrays of the same element type (checked by the converter), with Java's bounds checks.
        public static void arraycopy_fast(Array src, int srcStart, Array dest, int destStart, int len)
        {
            check(src, srcStart, dest, destStart, len);
            Array.Copy(src, srcStart, dest, destStart, len);
        }

        public static void arraycopy_primitive_1(Array src, int srcStart, Array dest, int destStart, int len) => primitive(src, srcStart, dest, destStart, len, 1);
        public static void arraycopy_primitive_2(Array src, int srcStart, Array dest, int destStart, int len) => primitive(src, srcStart, dest, destStart, len, 2);

        private static void primitive(Array src, int srcStart, Array dest, int destStart, int len, int size)
        {
            check(src, srcStart, dest, destStart, len);
            Buffer.BlockCopy(src, srcStart * size, dest, destStart * size, len * size);
        }

        private static void check(Array src, int srcStart, Array dest, int destStart, int len)
        {
            if (src == null || dest == null) throw new java.lang.NullPointerException();
            if (srcStart < 0 || destStart < 0 || len < 0 || srcStart > src.Length - len || destStart > dest.Length - len)
                throw new java.lang.ArrayIndexOutOfBoundsException("arraycopy: last index " + ((long)srcStart + len) + " out of bounds for length " + src.Length);
        }

        // Java's new T[a][b]...: nested arrays made for every given length.
        public static object multianewarray(RuntimeTypeHandle typeHandle, int[] lengths)
        {
            foreach (int l in lengths) if (l < 0) throw new java.lang.NegativeArraySizeException(l.ToString());
            return make(Type.GetTypeFromHandle(typeHandle), lengths, 0);
        }

        private static Array make(Type arrayType, int[] lengths, int i)
        {
            Type element = arrayType.GetElementType();
            Array a = Array.CreateInstance(element, lengths[i]);
            if (i + 1 < lengths.Length && element.IsArray)
                for (int k = 0; k < a.Length; k++) a.SetValue(make(element, lengths, i + 1), k);
            return a;
        }

        // Java's floating-point to integer conversions: NaN gives 0, out-of-range values saturate.
        public static int d2i(double d) => double.IsNaN(d) ? 0 : d >= int.MaxValue ? int.MaxValue : d <= int.MinValue ? int.MinValue : (int)d;
        public static long d2l(double d) => double.IsNaN(d) ? 0 : d >= long.MaxValue ? long.MaxValue : d <= long.MinValue ? long.MinValue : (long)d;
        public static int f2i(float f) => d2i(f);
        public static long f2l(float f) => d2l(f);
    }
}
