// Stand-in for the management API (javax.management.StandardMBean): an implementation object exposed through its management interface.

namespace javax.management
{
    public class StandardMBean : global::java.lang.Object
    {
        private readonly object implementation;
        private readonly global::java.lang.Class mbeanInterface;

        public StandardMBean(object implementation, global::java.lang.Class mbeanInterface)
        {
            if (implementation == null)
            {
                throw new global::java.lang.IllegalArgumentException("implementation is null");
            }
            // A null mbeanInterface goes unchecked here; JMX derives one from the implementation's
            // class or throws NotCompliantMBeanException.
            if (mbeanInterface != null && !mbeanInterface.isInstance(implementation))
            {
                throw new NotCompliantMBeanException("Class " + global::java.lang.Object.instancehelper_getClass(implementation).getName() + " is not an instance of " + mbeanInterface.getName());
            }
            this.implementation = implementation;
            this.mbeanInterface = mbeanInterface;
        }
    }
}
