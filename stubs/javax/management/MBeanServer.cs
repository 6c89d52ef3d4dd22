// Stand-in for the management API (javax.management.MBeanServer): members as the converted code calls them.

namespace javax.management
{
    public interface MBeanServer
    {
        bool isRegistered(ObjectName name);
        ObjectInstance registerMBean(object @object, ObjectName name);
    }
}
