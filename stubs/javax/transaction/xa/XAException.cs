// Stand-in for the transaction API (javax.transaction.xa.XAException): an XA failure with its public errorCode.

namespace javax.transaction.xa
{
    public class XAException : global::java.lang.Exception
    {
        public int errorCode;

        public XAException(string s) : base(s) { }
    }
}
