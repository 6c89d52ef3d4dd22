// Stand-in for the Java class library (java.lang.ThreadGroup): a named group that threads belong to.
namespace java.lang
{
    public class ThreadGroup : Object
    {
        internal static readonly ThreadGroup main = new ThreadGroup(null, "main", 0);
        private readonly string name;
        private readonly ThreadGroup parent;
        private int maxPriority = Thread.MAX_PRIORITY;

        private ThreadGroup(ThreadGroup parent, string name, int unused) { this.parent = parent; this.name = name; }

        public string getName() => name;
        public int getMaxPriority() => maxPriority;
        public override string toString() => Class.forType(GetType()).getName() + "[name=" + name + ",maxpri=" + maxPriority + "]";
    }
}
