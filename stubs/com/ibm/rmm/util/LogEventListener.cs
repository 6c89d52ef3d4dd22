// Stand-in for the reliable-multicast transport (com.ibm.rmm.util.LogEventListener): members as the converted code calls them.

namespace com.ibm.rmm.util
{
    public interface LogEventListener
    {
        void onLogEvent(int msgId, object[] args, global::System.Exception t, string source);
        void onDebugEvent(int msgId, object[] args, object obj, string source);
    }
}
