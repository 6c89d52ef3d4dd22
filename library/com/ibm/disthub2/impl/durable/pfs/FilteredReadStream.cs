/*
 * Reads tick ranges: blockRead fills a KnTickBuffer going back from currTick, and close ends the
 * stream.
 */
namespace com.ibm.disthub2.impl.durable.pfs
{
    public interface FilteredReadStream
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.io.IOException" })]
        bool blockRead(long currTick, com.ibm.disthub2.impl.durable.pfs.KnTickBuffer ktb);
        void close();
    }
}
