// Stand-in for the naming API (javax.naming.BinaryRefAddr): a RefAddr holding a copy of a byte array.

namespace javax.naming
{
    public class BinaryRefAddr : RefAddr
    {
        private readonly byte[] buf;

        public BinaryRefAddr(string addrType, byte[] src) : base(addrType) { buf = (byte[])src.Clone(); }

        public override object getContent() => buf;
    }
}
