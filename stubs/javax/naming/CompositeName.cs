// Stand-in for the naming API (javax.naming.CompositeName): a name made of "/"-separated components, printed as given.

namespace javax.naming
{
    public class CompositeName : global::java.lang.Object, Name
    {
        private readonly string name;

        public CompositeName(string n) { name = n; }

        public override string toString() => name;
    }
}
