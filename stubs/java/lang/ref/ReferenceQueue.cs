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

        public virtual Reference remove() => remove(0);

        public virtual Reference remove(long timeout)
        {
            if (timeout < 0) throw new IllegalArgumentException("Negative timeout value");
            lock (queue)
            {
                long end = System.currentTimeMillis() + timeout;
                while (queue.Count == 0)
                {
                    long left = end - System.currentTimeMillis();
                    if (timeout != 0 && left <= 0) return null;
                    try { global::System.Threading.Monitor.Wait(queue, timeout == 0 ? global::System.Threading.Timeout.Infinite : (int)global::System.Math.Min(left, int.MaxValue)); }
                    catch (global::System.Threading.ThreadInterruptedException) { throw Thread.interruptedException(); }
                }
                return queue.Dequeue();
            }
        }
    }
}
