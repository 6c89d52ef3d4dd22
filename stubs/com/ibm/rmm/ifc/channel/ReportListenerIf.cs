// Stand-in for the reliable-multicast transport (com.ibm.rmm.ifc.channel.ReportListenerIf): members as the converted code calls them.

namespace com.ibm.rmm.ifc.channel
{
    public interface ReportListenerIf
    {
        void onReport(ReportIf report, global::com.ibm.rmm.util.RmmAddressIf source);
    }
}
