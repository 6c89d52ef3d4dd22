// Stand-in for the naming API (javax.naming.InvalidNameException): a NamingException.

namespace javax.naming
{
    public class InvalidNameException : NamingException
    {
        public InvalidNameException(string explanation) : base(explanation) { }
    }
}
