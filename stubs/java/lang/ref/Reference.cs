// Stand-in for the Java class library (java.lang.ref.Reference): a reference the collector may clear, queued on its ReferenceQueue once its referent is collected.
using System.Runtime.CompilerServices;

namespace java.lang.@ref
{
    public abstract class Reference : Object
    {
        // Lives exactly as long as the referent; its finalizer tells the queued references that the referent is gone.
        private sealed class Watch
        {
            internal readonly global::System.Collections.Generic.List<Reference> refs = new global::System.Collections.Generic.List<Reference>();
            ~Watch()
            {
                lock (refs) foreach (Reference r in refs) r.collected();
            }
        }

        private static readonly ConditionalWeakTable<object, Watch> watches = new ConditionalWeakTable<object, Watch>();
        private readonly global::System.WeakReference target;
        private readonly ReferenceQueue queue;
        private bool enqueued;

        internal Reference(object referent, ReferenceQueue queue)
        {
            target = new global::System.WeakReference(referent);
            this.queue = queue;
            if (referent != null && queue != null)
            {
                Watch w = watches.GetValue(referent, _ => new Watch());
                lock (w.refs) w.refs.Add(this);
            }
        }

        public virtual object get() => target.Target;

        private void collected() => enqueue();

        public virtual bool enqueue()
        {
            lock (this)
            {
                if (enqueued || queue == null) return false;
                enqueued = true;
            }
            target.Target = null;
            queue.add(this);
            return true;
        }
    }
}
