// Stand-in for the naming API (javax.naming.NameNotFoundException): a NamingException.

namespace javax.naming
{
    public class NameNotFoundException : NamingException
    {
        public NameNotFoundException(string explanation) : base(explanation) { }
    }
}
