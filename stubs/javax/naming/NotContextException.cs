// Stand-in for the naming API (javax.naming.NotContextException): a NamingException.

namespace javax.naming
{
    public class NotContextException : NamingException
    {
        public NotContextException() { }
        public NotContextException(string explanation) : base(explanation) { }
    }
}
