// Stand-in for the reliable-multicast transport (com.ibm.rmm.ifc.channel.ChannelIf): the control channel the transport sends its reports over.

namespace com.ibm.rmm.ifc.channel
{
    public interface ChannelIf
    {
    }
}
