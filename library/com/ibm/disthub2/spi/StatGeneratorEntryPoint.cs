namespace com.ibm.disthub2.spi
{
using System;
using IKVM.Attributes;

/// <summary>
/// Entry point that fans a stats request out to every generator it represents. Each
/// registerStatListener call returns its own session handle, and that same handle is what
/// unregisterStatListener expects.
/// </summary>
[Implements(new System.String[] { "com.ibm.disthub2.spi.EntryPoint" })]
public interface StatGeneratorEntryPoint : EntryPoint {

    /**
    * Gathers stats for all generators to a given StatReport;
    */
    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalStatException"})]
    void gatherStats(StatReport sr);

    /**
    * Causes all generators represented by this entry point to send stat reports
    * @param sl the StatListener to receive the reports
    * @param sr The report format requested
    * @param interval the number of milliseconds between updates, -1 indicates
    * indefinately
    */
    [Throws(new System.String[] {"com.ibm.disthub2.spi.IllegalStatException"})]
    StatListenerInstance registerStatListener(StatListener sl, StatReport sr, long interval);

    /**
    * Ends a particular stat listener session
    * @param sli the StatListener session being affected
    */
    void unregisterStatListener(StatListenerInstance sli);

}
}
