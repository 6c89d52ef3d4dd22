/*
 * Callback a timer invokes on expiry, given that timer's TimerHandle.
 */
namespace com.ibm.disthub2.impl.gd
{
    public interface ExpiryHandle
    {
        void timerExpired(com.ibm.disthub2.impl.gd.TimerHandle th);
    }
}
