/*
 * Runs work handed to schedule; BaseConfig.THREADER can hold one and is null by default.
 */
namespace com.ibm.disthub2.client
{
    public interface ThreadProvider
    {
        void schedule(java.lang.Runnable work);
    }
}
