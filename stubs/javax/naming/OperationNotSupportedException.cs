// Stand-in for the naming API (javax.naming.OperationNotSupportedException): a NamingException.

namespace javax.naming
{
    public class OperationNotSupportedException : NamingException
    {
        public OperationNotSupportedException(string explanation) : base(explanation) { }
    }
}
