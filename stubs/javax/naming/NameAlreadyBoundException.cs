// Stand-in for the naming API (javax.naming.NameAlreadyBoundException): a NamingException.

namespace javax.naming
{
    public class NameAlreadyBoundException : NamingException
    {
        public NameAlreadyBoundException(string explanation) : base(explanation) { }
    }
}
