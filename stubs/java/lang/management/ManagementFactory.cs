// Stand-in for the Java class library (java.lang.management.ManagementFactory): the process's one MBean server, a registry of management objects by name.
namespace java.lang.management
{
    public static class ManagementFactory
    {
        private static javax.management.MBeanServer platform;

        public static javax.management.MBeanServer getPlatformMBeanServer()
        {
            // The server starts empty, while the Java platform server already holds the JVM's own
            // MXBeans.
            lock (typeof(ManagementFactory)) return platform ??= new PlatformServer();
        }

        private sealed class PlatformServer : Object, javax.management.MBeanServer
        {
            private readonly global::System.Collections.Generic.Dictionary<string, object> beans = new global::System.Collections.Generic.Dictionary<string, object>();

            public bool isRegistered(javax.management.ObjectName name)
            {
                lock (beans) return beans.ContainsKey((name ?? throw new NullPointerException()).toString());
            }

            public javax.management.ObjectInstance registerMBean(object obj, javax.management.ObjectName name)
            {
                if (obj == null || name == null) throw new IllegalArgumentException("Object and name cannot be null");
                if (!compliant(obj.GetType())) throw new javax.management.NotCompliantMBeanException("MBean class " + Object.instancehelper_getClass(obj).getName() + " does not implement DynamicMBean, and neither follows the Standard MBean conventions");
                lock (beans)
                {
                    if (beans.ContainsKey(name.toString())) throw new javax.management.InstanceAlreadyExistsException(name.toString());
                    beans[name.toString()] = obj;
                }
                return new javax.management.ObjectInstance(name, Object.instancehelper_getClass(obj).getName());
            }

            // A standard MBean: the class or a superclass implements an interface named after it plus "MBean"; or it is a StandardMBean.
            private static bool compliant(global::System.Type t)
            {
                // Unlike Java, DynamicMBean implementations and MXBean interfaces are not accepted
                // here, and the interface name is matched without its namespace.
                if (typeof(javax.management.StandardMBean).IsAssignableFrom(t)) return true;
                for (var c = t; c != null; c = c.BaseType)
                    foreach (var i in c.GetInterfaces())
                        if (i.Name == c.Name + "MBean") return true;
                return false;
            }
        }
    }
}
