// Stand-in for the naming API (javax.naming.ContextNotEmptyException): a NamingException.

namespace javax.naming
{
    public class ContextNotEmptyException : NamingException
    {
        public ContextNotEmptyException(string explanation) : base(explanation) { }
    }
}
