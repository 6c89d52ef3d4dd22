// Stand-in for the connector API (javax.resource.spi.ConnectionEvent): a managed connection's event for its listeners.

namespace javax.resource.spi
{
    public class ConnectionEvent : global::java.lang.Object
    {
        private readonly object source;
        private readonly int id;
        private readonly global::java.lang.Exception exception;
        private object connectionHandle;

        public ConnectionEvent(ManagedConnection source, int eventId) : this(source, eventId, null) { }

        /// <summary>
        /// A null source is accepted here; Java's EventObject constructor throws
        /// IllegalArgumentException.
        /// </summary>
        public ConnectionEvent(ManagedConnection source, int eventId, global::java.lang.Exception exception)
        {
            this.source = source;
            this.id = eventId;
            this.exception = exception;
        }

        public virtual void setConnectionHandle(object connectionHandle) { this.connectionHandle = connectionHandle; }
    }
}
