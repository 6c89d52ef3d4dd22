// Stand-in for the naming API (javax.naming.directory.BasicAttributes): attribute values by id; put replaces and returns the old value.
using System.Collections.Generic;

namespace javax.naming.directory
{
    public class BasicAttributes : global::java.lang.Object, Attributes
    {
        private readonly Dictionary<string, object> attrs = new Dictionary<string, object>();

        public BasicAttributes() { }

        public BasicAttributes(string attrID, object val)
        {
            put(attrID, val);
        }

        public virtual object put(string attrID, object val)
        {
            attrs.TryGetValue(attrID, out object old);
            attrs[attrID] = val;
            return old;
        }
    }
}
