// Stand-in for the Java class library (java.lang.ref.WeakReference): a reference cleared as soon as its referent is only weakly reachable.
namespace java.lang.@ref
{
    public class WeakReference : Reference
    {
        public WeakReference(object referent, ReferenceQueue q) : base(referent, q) { }
    }
}
