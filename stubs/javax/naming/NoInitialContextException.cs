// Stand-in for the naming API (javax.naming.NoInitialContextException): a NamingException.

namespace javax.naming
{
    public class NoInitialContextException : NamingException
    {
        public NoInitialContextException(string explanation) : base(explanation) { }
    }
}
