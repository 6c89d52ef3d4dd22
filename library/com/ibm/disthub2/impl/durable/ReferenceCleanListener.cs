/*
 * A callback with one argumentless method, onClean, that implementers supply.
 */
namespace com.ibm.disthub2.impl.durable
{
    public interface ReferenceCleanListener
    {
        void onClean();
    }
}
