namespace com.ibm.mq
{
	using System;

    /// <summary>
    /// Receives notice of pooled connections ending, so a listener can drop them; both callbacks
    /// pass the managed connection and the queue manager it serves.
    /// </summary>
    public interface MQConnectionEventListener
    {

        /// <summary>Called during connection destroy.
        /// A connection listener should remove any connections
        /// which it has stored, which have been disconnected as
        /// a result of destroying the connection factory </summary>
        void  connectionClosed(MQManagedConnectionJ11 mcj11, MQQueueManager mqqm, bool forced);
        /// <summary>Called when an error occurs on an existing connection.
        /// Any connection listener which has stored such a connection
        /// should remove it when this method is called. </summary>
        void  connectionErrorOccurred(MQManagedConnectionJ11 mcj11, MQQueueManager mqqm, java.lang.Exception e);
    }
}
