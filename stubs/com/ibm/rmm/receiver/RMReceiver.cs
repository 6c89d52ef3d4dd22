// Stand-in for the reliable-multicast transport (com.ibm.rmm.receiver.RMReceiver): the transport runs on its own native
// library, which is not present here; getInstance reports that as the UnsatisfiedLinkError the caller handles.

namespace com.ibm.rmm.receiver
{
    public abstract class RMReceiver : global::java.lang.Object
    {
        public static RMReceiver getInstance(global::java.util.Properties properties, int a, int b, global::com.ibm.rmm.util.LogEventListener logListener)
        {
            throw new global::java.lang.UnsatisfiedLinkError("no native reliable multicast transport (com.ibm.rmm) in this runtime");
        }

        public static string eventDescription(int type) => "RMM event " + type;

        public abstract bool joinMulticastGroup(string group);
        public abstract void leaveMulticastGroup(string group);
        public abstract StreamSetR createStreamSetReceiver(StreamSelector selector, bool reliable);
        public abstract void stop();
    }
}
