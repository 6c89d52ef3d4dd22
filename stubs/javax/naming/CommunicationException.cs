// Stand-in for the naming API (javax.naming.CommunicationException): a NamingException.

namespace javax.naming
{
    public class CommunicationException : NamingException
    {
        public CommunicationException() { }
        public CommunicationException(string explanation) : base(explanation) { }
    }
}
