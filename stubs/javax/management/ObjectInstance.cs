// Stand-in for the management API (javax.management.ObjectInstance): what registerMBean returns, the name and class of the registered object.

namespace javax.management
{
    public class ObjectInstance : global::java.lang.Object
    {
        private readonly ObjectName name;
        private readonly string className;

        public ObjectInstance(ObjectName objectName, string className)
        {
            name = objectName;
            this.className = className;
        }
    }
}
