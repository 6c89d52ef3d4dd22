// Stand-in for the Java class library (java.lang.ref.ReferenceQueue): where references are put once their referents are collected.
namespace java.lang.@ref
{
    public class ReferenceQueue : Object
    {
        private readonly global::System.Collections.Generic.Queue<Reference> queue = new global::System.Collections.Generic.Queue<Reference>();

        internal void add(Reference r)
        {
            lock (queue)
            {
                queue.Enqueue(r);
                global::System.Threading.Monitor.PulseAll(queue);
            }
        }

        public virtual Reference poll()
        {
            lock (queue) return queue.Count > 0 ? queue.Dequeue() : null;
        }
    }
}
