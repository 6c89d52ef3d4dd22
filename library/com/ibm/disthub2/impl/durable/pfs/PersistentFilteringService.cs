/*
 * The persistent filtering service. init takes a FastVector of paths, and open gives the
 * FilteredWriteStream for a pubend id. openSubscriber and closeSubscriber take a
 * DurableSubscriptionTarget, and openForRead gives a FilteredReadStream for a pubend id and such a
 * target. Each of the five methods may throw java.io.IOException.
 */
namespace com.ibm.disthub2.impl.durable.pfs
{
    public interface PersistentFilteringService
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void init(com.ibm.disthub2.impl.util.FastVector paths);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.impl.durable.pfs.FilteredWriteStream open(long pubendId);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void openSubscriber(com.ibm.disthub2.impl.durable.DurableSubscriptionTarget dst);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        void closeSubscriber(com.ibm.disthub2.impl.durable.DurableSubscriptionTarget dst);
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        com.ibm.disthub2.impl.durable.pfs.FilteredReadStream openForRead(long pubendId, com.ibm.disthub2.impl.durable.DurableSubscriptionTarget dst);
    }
}
