// Stand-in for the Java class library (java.lang.Runnable): a task run by a thread.
namespace java.lang
{
    public interface Runnable
    {
        void run();
    }
}
