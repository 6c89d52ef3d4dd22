// Stand-in for the naming API (javax.naming.RefAddr): an address of a Reference, typed by its addrType.

namespace javax.naming
{
    public abstract class RefAddr : global::java.lang.Object
    {
        protected string addrType;

        protected RefAddr(string addrType) { this.addrType = addrType; }

        public virtual string getType() => addrType;
        public abstract object getContent();
    }
}
