/*
 * The write stream that PersistentFilteringService.open returns for a pubend id. Its
 * implementation AFilteredWriteStream throws NoClassDefFoundError, naming the log stream class,
 * from each of these five methods.
 */
namespace com.ibm.disthub2.impl.durable.pfs
{
    public interface FilteredWriteStream
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        long logD(object dav, long protocolBackpointer, com.ibm.disthub2.impl.util.FastVector fv);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void chop(long bp);
        void registerCallback(object lcb);
        int getNumBufferedWrites();
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void releaseMemory();
    }
}
