// Stand-in for the naming API (javax.naming.StringRefAddr): a RefAddr holding a string.

namespace javax.naming
{
    public class StringRefAddr : RefAddr
    {
        private readonly string contents;

        public StringRefAddr(string addrType, string addr) : base(addrType) { contents = addr; }

        public override object getContent() => contents;
    }
}
