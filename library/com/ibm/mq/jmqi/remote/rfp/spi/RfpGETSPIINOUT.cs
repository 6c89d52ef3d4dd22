/*
 * Maps the get-SPI in/out verb structure onto a byte buffer supplied by the caller and keeps one
 * reusable instance per remote session. getInstance picks the layout class from the target version
 * on first use and stores it in the session. On later calls it only re-points the stored object at
 * the new buffer, offset and area sizes. The static constructor fills the ID arrays that
 * initEyecatcher writes and checkID compares against. The subclasses supply the size-dependent
 * offsets through the four abstract members.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp.spi {

/// <summary>
/// 
/// GET VERB INFORMATION OUTPUT STRUCTURE as returned by a MQ resource manager
/// 
/// Instances are cached per remote session and reused for every GET on the SPI;
/// the buffer, offset and sizes are reset each time an instance is handed out.
/// 
/// </summary>
public abstract class RfpGETSPIINOUT:com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT {
    public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/spi/RfpGETSPIINOUT.java";
    internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 " 
+ "All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedu" 
+ @"le Contract with IBM Corp.";
    /// <summary>
    /// initEyecatcher passes these bytes to the base. The static constructor fills them with the
    /// same values as the _ASCII array.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    private static byte[] rfpVB_ID_GET_INOUT;
    
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    private static byte[] rfpVB_ID_GET_INOUT_ASCII;
    
    /// <summary>
    /// checkID also accepts this form, so a structure that carries either this or the _ASCII form
    /// passes.
    /// </summary>
    [global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
    private static byte[] rfpVB_ID_GET_INOUT_EBCDIC;
    
    /// <summary>
    /// The body is empty. Calling it from another type's static constructor forces this class's
    /// static constructor to run first, so the ID arrays are set before they are used.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::System.Runtime.CompilerServices.SpecialName()]
    public static void EnsureStaticInitialized() {
    }
    
    /// <summary>
    /// Returns the session's cached structure re-pointed at the given buffer and sizes, or builds
    /// one and stores it in the session.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        36, 103, 255, 41, 69, 142, 99, 147, 
        109, 162, 141, 110, 130, 103, 103, 104, 
        200, 103, 176})]
    public static com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT getInstance(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.remote.impl.RemoteSession remoteSession, byte[] buffer, int offset, int targetVersion, int msgDescSize, int getMsgOptsSize) {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", new object[] { env, remoteSession, buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(targetVersion), java.lang.Integer.valueOf(msgDescSize), java.lang.Integer.valueOf(getMsgOptsSize)});
        }
        // The cache slot is keyed by the pair (3, 0). The stored object keeps the class that the
        // first call chose, so a later call with a different targetVersion still gets that class
        // back.
        com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT x = ((com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT) remoteSession.getSpiStruct(3, 0));
        if (x == null) {
            // Only a targetVersion of exactly 1 selects V1. A value of 2, or any other value
            // including 0 or a negative number, selects V2.
            switch (targetVersion) {
                case 1:
                {
                    x = new com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1(env, buffer, offset, msgDescSize, getMsgOptsSize);
                    break;
                }
                
                default:
                {
                    x = new com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V2(env, buffer, offset, msgDescSize, getMsgOptsSize);
                    break;
                }
                
            }
            // The cast always succeeds because V2 derives from V1.
            remoteSession.putSpiStruct(3, 0, (com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT_V1) x);
        } else {
            // On reuse, env is not replaced. The message-descriptor size must be set before the
            // get-message-options size, because the second setter adds to the offset that the
            // first one computes.
            x.setRfpBuffer(buffer);
            x.setRfpOffset(offset);
            x.setMsgDescSize(msgDescSize);
            x.setGetMsgOptsSize(getMsgOptsSize);
        }
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT", "getInstance(JmqiEnvironment,RemoteSession,byte [ ],int,int,int,int)", x);
        }
        return x;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        74, 109})]
    public virtual void initEyecatcher() {
        base.initEyecatcher(rfpVB_ID_GET_INOUT);
    }
    
    /// <summary>
    /// Reads the bytes from offset to offset+3, so the buffer must hold them or the indexing
    /// throws. Because &amp;&amp; binds tighter than ||, the result is true only when all four
    /// bytes match the _ASCII array or all four match the _EBCDIC array, never a mix of the two.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        81, 103, 144, 255, 160, 98, 74, 103, 
        246, 71})]
    public virtual bool checkID() {
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT", "checkID()");
        }
        bool ret = ((sbyte) (buffer[offset]) == (sbyte) (rfpVB_ID_GET_INOUT_ASCII[0])) && ((sbyte) (buffer[offset + 1]) == (sbyte) (rfpVB_ID_GET_INOUT_ASCII[1])) && ((sbyte) (buffer[offset + 2]) == (sbyte) (rfpVB_ID_GET_INOUT_ASCII[2])) && ((sbyte) (buffer[offset + 3]) == (sbyte) (rfpVB_ID_GET_INOUT_ASCII[3])) || ((sbyte) (buffer[offset]) == (sbyte) (rfpVB_ID_GET_INOUT_EBCDIC[0])) && ((sbyte) (buffer[offset + 1]) == (sbyte) (rfpVB_ID_GET_INOUT_EBCDIC[1])) && ((sbyte) (buffer[offset + 2]) == (sbyte) (rfpVB_ID_GET_INOUT_EBCDIC[2])) && ((sbyte) (buffer[offset + 3]) == (sbyte) (rfpVB_ID_GET_INOUT_EBCDIC[3]));
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT", "checkID()", java.lang.Boolean.valueOf(ret));
        }
        return ret;
    }
    
    [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        14, 109})]
    public RfpGETSPIINOUT(com.ibm.mq.jmqi.JmqiEnvironment env, byte[] buffer, int offset, int spiVersion) : base(env, buffer, offset, spiVersion) {
    }
    
    /// <summary>
    /// InitStaticsVerbStruct runs first so that the base type's statics are ready before this type
    /// traces and fills its arrays.
    /// </summary>
    [global::IKVM.Attributes.LineNumberTable(new byte[] {
        159, 133, 69, 103, 249, 94, 127, 0, 
        127, 0})]
    static RfpGETSPIINOUT() {
        com.ibm.mq.jmqi.remote.rfp.spi.RfpVERBSTRUCT.InitStaticsVerbStruct();
        if (com.ibm.msg.client.commonservices.trace.Trace.isOn) {
            com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.spi.RfpGETSPIINOUT", "static", "SCCS id", sccsid);
        }
        rfpVB_ID_GET_INOUT = new byte[] {83, 80, 71, 85};
        rfpVB_ID_GET_INOUT_ASCII = new byte[] {83, 80, 71, 85};
        rfpVB_ID_GET_INOUT_EBCDIC = new byte[] {(unchecked(0xe2)), (unchecked(0xd7)), (unchecked(0xc7)), (unchecked(0xe4))};
    }
    
    /// <summary>
    /// In V1 this is an absolute buffer index that already includes offset.
    /// </summary>
    public abstract int getMsgDescOffset();
    
    /// <summary>
    /// Absolute buffer index; it moves whenever the message-descriptor size changes.
    /// </summary>
    public abstract int getGetMsgOptsOffset();
    
    /// <summary>
    /// V1 derives the get-message-options offset from this size, so call it before
    /// setGetMsgOptsSize.
    /// </summary>
    protected internal abstract void setMsgDescSize(int size);
    
    /// <summary>
    /// V1 adds this size to the offset set by setMsgDescSize to get the total structure length.
    /// </summary>
    protected internal abstract void setGetMsgOptsSize(int size);
}
}
