/*
 * Source of the current time and of delays; sleep may throw InterruptedException.
 */
namespace com.ibm.disthub2.impl.gd
{
    public interface Clock
    {
        [IKVM.Attributes.ThrowsAttribute(new string[] { "java.lang.InterruptedException" })]
        void sleep(long delta);
        long currentTime();
    }
}
