// Stand-in for the naming API (javax.naming.NamingException): a naming failure with its root cause and unresolved name.

namespace javax.naming
{
    public class NamingException : global::java.lang.Exception
    {
        protected global::System.Exception rootException;
        protected Name remainingName;

        public NamingException() { }
        public NamingException(string explanation) : base(explanation) { }

        public virtual global::System.Exception getRootCause() => rootException;
        public virtual void setRootCause(global::System.Exception e) { rootException = e; }
        public virtual Name getRemainingName() => remainingName;
        public virtual void setRemainingName(Name name) { remainingName = name; }
    }
}
