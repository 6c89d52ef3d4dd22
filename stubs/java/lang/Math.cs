// Stand-in for the Java class library (java.lang.Math): Java's math functions on .NET's.
namespace java.lang
{
    public static class Math
    {
        private static readonly global::System.Random random_ = new global::System.Random();

        public static int abs(int a) => a < 0 ? -a : a;
        public static long abs(long a) => a < 0 ? -a : a;
        public static double abs(double a) => global::System.Math.Abs(a);
        public static int min(int a, int b) => a <= b ? a : b;
        public static long min(long a, long b) => a <= b ? a : b;
        public static int max(int a, int b) => a >= b ? a : b;
        public static long max(long a, long b) => a >= b ? a : b;
        public static double random() { lock (random_) return random_.NextDouble(); }
        public static double log(double a) => global::System.Math.Log(a);
        public static double pow(double a, double b) => global::System.Math.Pow(a, b);
        public static double ceil(double a) => global::System.Math.Ceiling(a);
    }
}
