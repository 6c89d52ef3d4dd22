// Stand-in for the reliable-multicast transport (com.ibm.rmm.util.RmmLogger): the format of a transport log message, for java.text.MessageFormat.
// The transport's own message catalogue is not present, so each id formats as its number and arguments.

namespace com.ibm.rmm.util
{
    public static class RmmLogger
    {
        public static string getMsgFormat(int msgId) => "RMM message " + msgId + ": {0} {1} {2} {3}";
    }
}
