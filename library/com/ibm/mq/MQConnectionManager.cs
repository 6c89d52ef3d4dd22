namespace com.ibm.mq
{
	using Throws = IKVM.Attributes.ThrowsAttribute;

    /// <summary>
    /// Hands out connections for a managed connection factory, so a container can supply pooling in
    /// place of direct creation.
    /// </summary>
    public interface MQConnectionManager
    {
        /// <summary>Allocates a connection from the given managed connection factory.
        /// </summary>
        [Throws("javax.resource.ResourceException")]
        object allocateConnection(MQManagedConnectionFactory mcf, javax.resource.spi.ConnectionRequestInfo info);
    }
}
