// Stand-in for the reliable-multicast transport (com.ibm.rmm.ifc.channel.ReportIf): members as the converted code calls them.

namespace com.ibm.rmm.ifc.channel
{
    public interface ReportIf
    {
        byte[] getData();
    }
}
