// Stand-in for the management API (javax.management.ObjectName): a "domain:key=value,..." name, checked when made; equal when the text is equal.

namespace javax.management
{
    public class ObjectName : global::java.lang.Object
    {
        private readonly string name;

        public ObjectName(string name)
        {
            if (name == null)
            {
                throw new global::java.lang.NullPointerException("'name' parameter can't be null");
            }
            int colon = name.IndexOf(':');
            if (colon < 0)
            {
                throw new MalformedObjectNameException("Domain part must be specified");
            }
            string keys = name.Substring(colon + 1);
            if (keys.Length == 0)
            {
                throw new MalformedObjectNameException("Key properties cannot be empty");
            }
            foreach (string pair in keys.Split(','))
            {
                int eq = pair.IndexOf('=');
                if (eq <= 0 || eq == pair.Length - 1)
                {
                    throw new MalformedObjectNameException("Invalid key property: " + pair);
                }
            }
            this.name = name;
        }

        public override string toString() => name;
        /// <summary>
        /// Compares the exact text, unlike JMX, which compares canonical names, so "d:a=1,b=2" and
        /// "d:b=2,a=1" differ here but are equal there.
        /// </summary>
        public override bool equals(object obj) => obj is ObjectName other && other.name == name;
        public override int hashCode() => name.GetHashCode();
    }
}
