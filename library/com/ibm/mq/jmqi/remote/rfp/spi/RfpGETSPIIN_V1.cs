/*
 * Writes the version-1 get-SPI input fields as 32-bit integers at fixed positions after the
 * structure's start in the buffer. Each setter passes the value and its reversed flag unchanged to
 * Int32Codec.writeI32 at offset plus a constant, so no position depends on a size set earlier.
 * Version 1 has no options field: setOptions only traces, and the reported size is 24 bytes. V2
 * extends the layout with that field.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi {

[global::IKVM.Attributes.SourceFile("RfpGETSPIIN.java")]
internal class RfpGETSPIIN_V1:com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN {
    /// <summary>
    /// These offsets are relative to offset, and the setters below use the same values as literals.
    /// Each field is four bytes wide, so the three fields fill bytes 12 to 23.
    /// </summary>
    protected internal const int BATCHSIZE_OFFSET = 12;
    
    protected internal const int BATCHINTERVAL_OFFSET = 16;
    
    protected internal const int MAXMSGLENGTH_OFFSET = 20;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    public static void EnsureSpiInV1StaticInitialized() {
    }
    
    /// <summary>
    /// Fixes spiVersion at 1; V2 calls the four-argument form with 2.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        118, 108})]
    protected internal RfpGETSPIIN_V1(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset) : this(env, buffer, offset, 1) {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        123, 109})]
    protected internal RfpGETSPIIN_V1(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion) {
    }
    
    /// <summary>
    /// Example: with offset 40 the value fills buffer indices 52 to 55. The buffer comes from
    /// getRfpBuffer() while offset is the field, so both must already be set on the object.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 97, 98, 103, 223, 9, 188, 103, 
        178})]
    public override void setBatchSize(int val, bool reversed) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setBatchSize(int,boolean)", new object[] { java.lang.Integer.valueOf(val), java.lang.Boolean.valueOf(reversed)});
        }
        Int32Codec.writeI32(val, getRfpBuffer(), offset + 12, reversed);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setBatchSize(int,boolean)");
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 92, 98, 103, 223, 9, 188, 103, 
        178})]
    public override void setBatchInterval(int val, bool reversed) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setBatchInterval(int,boolean)", new object[] { java.lang.Integer.valueOf(val), java.lang.Boolean.valueOf(reversed)});
        }
        // With offset 40 this fills indices 56 to 59, right after the batch size.
        Int32Codec.writeI32(val, getRfpBuffer(), offset + 16, reversed);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setBatchInterval(int,boolean)");
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 87, 98, 103, 223, 9, 188, 103, 
        178})]
    public override void setMaxMsgLength(int val, bool reversed) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setMaxMsgLength(int,boolean)", new object[] { java.lang.Integer.valueOf(val), java.lang.Boolean.valueOf(reversed)});
        }
        // This is the last field of the layout, at offset+20 to offset+23, which is why
        // getStructSize returns 24.
        Int32Codec.writeI32(val, getRfpBuffer(), offset + 20, reversed);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setMaxMsgLength(int,boolean)");
        }
    }
    
    /// <summary>
    /// Leaves the buffer untouched in this version. Only the V2 override stores the value.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 82, 98, 103, 255, 9, 70, 103, 
        178})]
    public override void setOptions(int val, bool reversed) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setOptions(int,boolean)", new object[] { java.lang.Integer.valueOf(val), java.lang.Boolean.valueOf(reversed)});
        }
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "setOptions(int,boolean)");
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 146, 99, 103, 187})]
    public override int getStructSize() {
        // 20 (offset of the last field) + 4 bytes = 24.
        int x = 24;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(x));
        }
        return x;
    }
    
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 106, 101, 103, 187})]
    static RfpGETSPIIN_V1() {
        // Runs the base type's static hook first, so its statics are ready before the trace below
        // reads sccsid.
        com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN.StaticInitHookGetSpiIn();
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIIN_V1", "static", "SCCS id", sccsid);
        }
    }
}
}
