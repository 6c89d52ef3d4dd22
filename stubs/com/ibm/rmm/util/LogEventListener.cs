// Stand-in for the reliable-multicast transport (com.ibm.rmm.util.LogEventListener): members as the converted code calls them.

namespace com.ibm.rmm.util
{
    public interface LogEventListener
    {
    }
}
