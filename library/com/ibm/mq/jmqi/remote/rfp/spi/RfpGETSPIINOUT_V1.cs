/*
 * Gives the get-SPI in/out structure a layout in which the later area moves with the sizes of the
 * message-descriptor and get-message-options areas. The two size setters keep two cached values.
 * setMsgDescSize computes where the get-message-options area starts, and setGetMsgOptsSize adds
 * its own size to that start to give the total length, so they must run in that order. The offset
 * getters add the structure's start in the buffer, while getStructSize returns a length measured
 * from that start.
 */
namespace com.ibm.mq.jmqi.remote.rfp.spi {
[global::IKVM.Attributes.SourceFile("RfpGETSPIINOUT.java")]
internal class RfpGETSPIINOUT_V1:com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT {
    /// <summary>
    /// Bytes before the message descriptor; the literal 12 in setMsgDescSize and getMsgDescOffset
    /// has the same value. checkID reads the first four of these bytes as the ID.
    /// </summary>
    private const int MSG_DESC_OFFSET = 12;
    
    /// <summary>
    /// Total length relative to offset. It is correct only if setGetMsgOptsSize ran after the
    /// latest setMsgDescSize.
    /// </summary>
    private int structSize;
    
    /// <summary>
    /// Start of the get-message-options area, relative to offset rather than to the buffer.
    /// </summary>
    private int getMsgOptsOffset;
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    public static void EnsureV1StaticInitialized() {
    }
    
    /// <summary>
    /// Fixes spiVersion at 1; V2 uses the six-argument form to pass 2.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 89, 112})]
    protected internal RfpGETSPIINOUT_V1(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int msgDescSize, int getMsgOptsSize) : this(env, buffer, offset, msgDescSize, getMsgOptsSize, 1) {
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 100, 237, 43, 103, 231, 85, 103, 
        255, 38, 69, 104, 200, 103, 178})]
    protected internal RfpGETSPIINOUT_V1(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int msgDescSize, int getMsgOptsSize, int spiVersion) : base(env, buffer, offset, spiVersion) {
        this.structSize = 0;
        this.getMsgOptsOffset = 0;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "<init>(JmqiEnvironment,byte [ ],int,int,int,int)", new object[] { env, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(msgDescSize), java.lang.Integer.valueOf(getMsgOptsSize), java.lang.Integer.valueOf(spiVersion)});
        }
        // The order matters because setGetMsgOptsSize reads the getMsgOptsOffset that this call
        // sets.
        setMsgDescSize(msgDescSize);
        setGetMsgOptsSize(getMsgOptsSize);
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "<init>(JmqiEnvironment,byte [ ],int,int,int,int)");
        }
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 168, 103, 187, 106})]
    protected internal override void setMsgDescSize(int sz) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "setMsgDescSize(int)", "setter", java.lang.Integer.valueOf(sz));
        }
        // Example: sz 300 gives getMsgOptsOffset 12 + 300 = 312.
        getMsgOptsOffset = 12 + sz;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 159, 103, 187, 110})]
    protected internal override void setGetMsgOptsSize(int sz) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "setGetMsgOptsSize(int)", "setter", java.lang.Integer.valueOf(sz));
        }
        // Continuing the example, sz 100 gives structSize 312 + 100 = 412.
        structSize = getMsgOptsOffset + sz;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 124, 103, 191, 1})]
    public override int getStructSize() {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "getStructSize()", "getter", java.lang.Integer.valueOf(structSize));
        }
        return structSize;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 136, 106, 103, 187})]
    public override int getMsgDescOffset() {
        // With offset 40 this returns 52.
        int x = offset + 12;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "getMsgDescOffset()", "getter", java.lang.Integer.valueOf(x));
        }
        return x;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        160, 149, 110, 103, 187})]
    public override int getGetMsgOptsOffset() {
        // With offset 40 and the example sizes this returns 40 + 312 = 352, and with structSize
        // 412 the structure ends at index 452.
        int x = offset + getMsgOptsOffset;
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "getGetMsgOptsOffset()", "getter", java.lang.Integer.valueOf(x));
        }
        return x;
    }
    
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 99, 101, 103, 187})]
    static RfpGETSPIINOUT_V1() {
        // Forces the base class's static constructor to run so its ID arrays are ready. The sccsid
        // traced below is the base's constant.
        com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT.EnsureStaticInitialized();
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1", "static", "SCCS id", sccsid);
        }
    }
}
}
