/*
 * A callback with one argumentless method, onLowWater, that implementers supply.
 */
namespace com.ibm.disthub2.impl.durable
{
    public interface LowWaterListener
    {
        void onLowWater();
    }
}
