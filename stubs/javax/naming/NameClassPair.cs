// Stand-in for the naming API (javax.naming.NameClassPair): a bound name and the class name of its object.

namespace javax.naming
{
    public class NameClassPair : global::java.lang.Object
    {
        private readonly string name;
        private readonly string className;

        public NameClassPair(string name, string className)
        {
            this.name = name;
            this.className = className;
        }

        public virtual string getName() => name;
        public virtual string getClassName() => className;
    }
}
