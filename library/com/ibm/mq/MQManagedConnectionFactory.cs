namespace com.ibm.mq
{
	using System;
	using Throws = IKVM.Attributes.ThrowsAttribute;
	using Implements = IKVM.Attributes.ImplementsAttribute;

    /// <summary>
    /// Marked Serializable and Cloneable so a container can store and copy the factory; equals and
    /// hashCode let it tell matching factories apart when picking pooled connections.
    /// </summary>
    [Implements(new string[]{"java.io.Serializable", "java.lang.Cloneable"})]
    public interface MQManagedConnectionFactory : java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
    {
        /// <summary>Creates a Connection Factory instance using the given connection manager.
        /// </summary>
        [Throws("javax.resource.ResourceException")]
        object createConnectionFactory(MQConnectionManager cxManager);

        /// <summary> Creates a Connection Factory instance.</summary>
        [Throws("javax.resource.ResourceException")]
        object createConnectionFactory();

        /// <summary> Creates a new physical connection to the underlying EIS resource
        /// manager.
        /// 
        /// </summary>
        [Throws("javax.resource.ResourceException")]
        MQManagedConnectionJ11 createManagedConnection(javax.resource.spi.ConnectionRequestInfo info);

        /// <summary>Matches an existing ManagedConnectionJ11 from the given connections.
        /// </summary>
        [Throws("javax.resource.ResourceException")]
        MQManagedConnectionJ11 matchManagedConnections(java.util.Vector managedConnections, javax.resource.spi.ConnectionRequestInfo info);

        /// <summary>sets the PrintWriter used for logging. </summary>
        [Throws("javax.resource.ResourceException")]
        void  setLogWriter(java.io.PrintWriter out_Renamed);

        /// <summary>returns the log writer </summary>
        [Throws("javax.resource.ResourceException")]
        java.io.PrintWriter getLogWriter();

        /// <summary>returns a hash code value for object </summary>
        int hashCode();

        /// <summary>checks for equality of two objects </summary>
        bool equals(System.Object obj);

        /// <summary>creates and returns a copy of the ManagedConnectionFactory. </summary>
        System.Object clone();
    }
}
