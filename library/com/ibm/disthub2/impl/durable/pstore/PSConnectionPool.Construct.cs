namespace com.ibm.disthub2.impl.durable.pstore
{
    public partial class PSConnectionPool
    {
        /// <summary>
        /// Makes a new pooled connection. The connection settings come from the broker's persistent
        /// store manager, a server class that this client does not hold; like the other calls into it
        /// (PStoreAccessor), this reports the class as missing.
        /// </summary>
        public override object construct()
        {
            throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.durable.pstore.PersistentStoreManager");
        }
    }
}
