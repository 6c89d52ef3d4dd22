/*
 * Handle to a scheduled timer, cancelled directly or asynchronously (returning a boolean).
 */
namespace com.ibm.disthub2.impl.gd
{
    public interface TimerHandle
    {
        void cancelTimer();
        bool asyncCancelTimer();
    }
}
