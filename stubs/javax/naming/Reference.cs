// Stand-in for the naming API (javax.naming.Reference): the class name, object factory and ordered addresses of an object bound by reference.
using System.Collections.Generic;

namespace javax.naming
{
    public class Reference : global::java.lang.Object
    {
        protected string className;
        protected string classFactory;
        protected string classFactoryLocation;
        private readonly List<RefAddr> addrs = new List<RefAddr>();

        public Reference(string className, string factory, string factoryLocation)
        {
            this.className = className;
            classFactory = factory;
            classFactoryLocation = factoryLocation;
        }

        public Reference(string className, RefAddr addr, string factory, string factoryLocation) : this(className, factory, factoryLocation)
        {
            addrs.Add(addr);
        }

        public virtual string getClassName() => className;
        public virtual string getFactoryClassName() => classFactory;

        public virtual void add(RefAddr addr) { addrs.Add(addr); }

        public virtual RefAddr get(string addrType)
        {
            foreach (RefAddr addr in addrs)
            {
                if (addr.getType() == addrType)
                {
                    return addr;
                }
            }
            return null;
        }

        /// <summary>
        /// Enumerates a copy taken at call time, so addresses added later are not seen; JNDI
        /// enumerates the live Vector of addresses.
        /// </summary>
        public virtual global::java.util.Enumeration getAll() => new Addresses(addrs.ToArray());

        private sealed class Addresses : global::java.lang.Object, global::java.util.Enumeration
        {
            private readonly RefAddr[] items;
            private int pos;

            internal Addresses(RefAddr[] items) { this.items = items; }

            public bool hasMoreElements() => pos < items.Length;

            public object nextElement()
            {
                if (pos >= items.Length)
                {
                    throw new global::java.util.NoSuchElementException("Reference addresses");
                }
                return items[pos++];
            }
        }
    }
}
