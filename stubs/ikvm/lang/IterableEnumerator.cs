// Stand-in for the converter's bridge (ikvm.lang.IterableEnumerator): a Java Iterable walked as a .NET IEnumerator (foreach).
using System.Collections;

namespace ikvm.lang
{
    public sealed class IterableEnumerator : IEnumerator
    {
        private readonly java.lang.Iterable src;
        private java.util.Iterator iter;
        private object current;

        public IterableEnumerator(java.lang.Iterable src)
        {
            this.src = src;
            iter = src.iterator();
        }

        public object Current => current;

        public bool MoveNext()
        {
            if (!iter.hasNext()) return false;
            current = iter.next();
            return true;
        }

        public void Reset() => iter = src.iterator();
    }
}
