/*
 * Uses the same layout and size arithmetic as V1 and differs only in reporting SPI version 2 to
 * the base. getInstance builds this class for every target version other than 1.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
[global::IKVM.Attributes.SourceFile("RfpGETSPIINOUT.java")]
[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
internal sealed class RfpGETSPIINOUT_V2:com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1 {
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    public static void EnsureV2StaticInitialized() {
    }
    
    /// <summary>
    /// Passes 2 as spiVersion through V1's six-argument constructor, which still applies the two
    /// sizes in the required order.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 195, 112})]
    protected internal RfpGETSPIINOUT_V2(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int msgDescSize, int getMsgOptsSize) : base(env, buffer, offset, msgDescSize, getMsgOptsSize, 2) {
    }
    
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 69, 101, 103, 187})]
    static RfpGETSPIINOUT_V2() {
        // Makes sure V1's static constructor, and through it the base's, has run before this one
        // traces.
        com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1.EnsureV1StaticInitialized();
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V2", "static", "SCCS id", sccsid);
        }
    }
}
}
