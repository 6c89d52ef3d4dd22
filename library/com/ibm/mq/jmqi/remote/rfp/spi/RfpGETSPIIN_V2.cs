/*
 * Extends the version-1 get-SPI input layout with an options field placed right after the maximum
 * message length. It inherits V1's setters for the first three fields and overrides setOptions so
 * the value is actually written. It also grows the reported size by four bytes.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi {

[global::IKVM.Attributes.SourceFile("RfpGETSPIIN.java")]
[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Super)]
internal sealed class RfpGETSPIIN_V2:com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1 {
    /// <summary>
    /// Same value as the literal in setOptions; the field starts just past V1's 24 bytes.
    /// </summary>
    private const int OPTIONS_OFFSET = 24;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    public static void EnsureSpiInV2StaticInitialized() {
    }
    
    /// <summary>
    /// Passes 2 as spiVersion; V1's three-argument constructor would fix it at 1.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 179, 108})]
    protected internal RfpGETSPIIN_V2(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset, 2) {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 67, 98, 103, 191, 9, 188, 103, 
        178})]
    public override void setOptions(int val, bool reversed) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V2", "setOptions(int,boolean)", new object[] { java.lang.Integer.valueOf(val), java.lang.Boolean.valueOf(reversed)});
        }
        // Example: with offset 40 the value fills indices 64 to 67, and the reversed flag goes to
        // Int32Codec.writeI32 unchanged.
        Int32Codec.writeI32(val, getRfpBuffer(), offset + 24, reversed);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V2", "setOptions(int,boolean)");
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 206, 99, 103, 187})]
    public override int getStructSize() {
        // 24 (options offset) + 4 bytes = 28.
        int x = 28;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V2", "getStructSize()", "getter", java.lang.Integer.valueOf(x));
        }
        return x;
    }
    
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 75, 165, 103, 187})]
    static RfpGETSPIIN_V2() {
        // Makes sure V1's static constructor, which runs the base hook, has run before this one
        // traces.
        com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1.EnsureSpiInV1StaticInitialized();
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V2", "static", "SCCS id", sccsid);
        }
    }
}
}
