/*
 * Maps a fixed 64-byte record of a user id, a 40-byte security id and an effective user id to and
 * from a byte buffer. The static size methods report the buffer space it needs, and
 * getRequiredBufferSize exposes that to the base class. writeToBuffer and readFromBuffer walk the
 * same three fields in the same order, so the two stay symmetric. Text fields are converted
 * through the environment's JmqiDC with the caller's codepage, while the security id is copied as
 * raw bytes.
 */
using System;
namespace com.ibm.mq.jmqi.system{
using JmqiDC = com.ibm.mq.jmqi.@internal.JmqiDC;
using JmqiStructureFormatter = com.ibm.mq.jmqi.@internal.JmqiStructureFormatter;
using JmqiTools = com.ibm.mq.jmqi.@internal.JmqiTools;
using AbstractMqiStructure = com.ibm.mq.jmqi.@internal.AbstractMqiStructure;
using TrWrapper = com.ibm.msg.client.commonservices.trace.Trace;
public class LexContext : AbstractMqiStructure
{
    public const string sccsid1 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LexContext.java";
    /// <summary>
    /// Field widths in bytes. The layout is userId 12, securityId 40, effectiveUserId 12, so 64
    /// bytes in all; the size and buffer methods below use the literal 12 for the two user-id
    /// widths.
    /// </summary>
    private const int SIZEOF_USERID = 12;
    private const int SIZEOF_SECURITY_ID = 40;
    private const int SIZEOF_EFFECTIVE_USER_ID = 12;
    private string userId;
    private byte[] securityId;
    private string effectiveUserId;
    
    public LexContext(JmqiEnvironment env) : base(env){
        // Starts with a zeroed 40-byte array. A write before any setSecurityId then emits zeros,
        // and readFromBuffer has a target array to copy into.
        this.securityId = new byte[SIZEOF_SECURITY_ID];
        if (TrWrapper.isOn) {
            TrWrapper.entry(this, "com.ibm.mq.jmqi.system.LexContext", "<init>(JmqiEnvironment)", new object[]{env});
        }
        if (TrWrapper.isOn) {
            TrWrapper.exit(this, "com.ibm.mq.jmqi.system.LexContext", "<init>(JmqiEnvironment)");
        }
    }
    
    /// <summary>
    /// Sums the field widths, 12 + 40 + 12 = 64, for every ptrSize.
    /// </summary>
    public static int getFieldSizeV1(int ptrSize){
        if (TrWrapper.isOn) {
            TrWrapper.entry("com.ibm.mq.jmqi.system.LexContext", "getFieldSizeV1(int)", new object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        int size = 0;
        size += 12;
        size += SIZEOF_SECURITY_ID;
        size += 12;
        if (TrWrapper.isOn) {
            TrWrapper.exit("com.ibm.mq.jmqi.system.LexContext", "getFieldSizeV1(int)", java.lang.Integer.valueOf(size));
        }
        return size;
    }
    
    /// <summary>
    /// Adds to the 64 field bytes whatever JmqiTools.padding returns for this ptrSize.
    /// </summary>
    public static int getSizeV1(int ptrSize){
        if (TrWrapper.isOn) {
            TrWrapper.entry("com.ibm.mq.jmqi.system.LexContext", "getSizeV1(int)", new object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        int size = getFieldSizeV1(ptrSize);
        size += JmqiTools.padding(ptrSize, 0, 0, 0);
        if (TrWrapper.isOn) {
            TrWrapper.exit("com.ibm.mq.jmqi.system.LexContext", "getSizeV1(int)", java.lang.Integer.valueOf(size));
        }
        return size;
    }
    
    /// <summary>
    /// Ignores version and env, so every version gets the version-1 size.
    /// </summary>
    public static int getSize(JmqiEnvironment env, int version, int ptrSize){
        if (TrWrapper.isOn) {
            TrWrapper.entry("com.ibm.mq.jmqi.system.LexContext", "getSize(JmqiEnvironment,int,int)", new object[]{env, java.lang.Integer.valueOf(version), java.lang.Integer.valueOf(ptrSize)});
        }
        int size = getSizeV1(ptrSize);
        if (TrWrapper.isOn) {
            TrWrapper.exit("com.ibm.mq.jmqi.system.LexContext", "getSize(JmqiEnvironment,int,int)", java.lang.Integer.valueOf(size));
        }
        return size;
    }
    
    public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp){
        if (TrWrapper.isOn) {
            TrWrapper.entry(this, "com.ibm.mq.jmqi.system.LexContext", "getRequiredBufferSize(int,JmqiCodepage)", new object[]{java.lang.Integer.valueOf(ptrSize), cp});
        }
        // Only version 1 of this record exists here, so the required size is always the version-1
        // size.
        int version = 1;
        int required = getSize(env, version, ptrSize);
        if (TrWrapper.isOn) {
            TrWrapper.exit(this, "com.ibm.mq.jmqi.system.LexContext", "getRequiredBufferSize(int,JmqiCodepage)", java.lang.Integer.valueOf(required));
        }
        return required;
    }
    
    public virtual string getUserId(){
        if (TrWrapper.isOn) {
            TrWrapper.data(this, "com.ibm.mq.jmqi.system.LexContext", "getUserId()", "getter", userId);
        }
        return userId;
    }
    
    public virtual void setUserId(string userId){
        if (TrWrapper.isOn) {
            TrWrapper.data(this, "com.ibm.mq.jmqi.system.LexContext", "setUserId(String)", "setter", userId);
        }
        this.userId = userId;
    }
    
    /// <summary>
    /// Returns the stored array itself, not a copy, so changes the caller makes to it show up in
    /// the next writeToBuffer.
    /// </summary>
    public virtual byte[] getSecurityId(){
        if (TrWrapper.isOn) {
            TrWrapper.data(this, "com.ibm.mq.jmqi.system.LexContext", "getSecurityId()", "getter", securityId);
        }
        return securityId;
    }
    
    /// <summary>
    /// Stores the reference as given. Both buffer methods copy exactly 40 bytes, so an array
    /// shorter than that makes Array.Copy throw there, and readFromBuffer overwrites the contents
    /// of this same array.
    /// </summary>
    public virtual void setSecurityId(byte[] securityId){
        if (TrWrapper.isOn) {
            TrWrapper.data(this, "com.ibm.mq.jmqi.system.LexContext", "setSecurityId(byte [ ])", "setter", securityId);
        }
        this.securityId = securityId;
    }
    
    public virtual string getEffectiveUserId(){
        if (TrWrapper.isOn) {
            TrWrapper.data(this, "com.ibm.mq.jmqi.system.LexContext", "getEffectiveUserId()", "getter", effectiveUserId);
        }
        return effectiveUserId;
    }
    
    public virtual void setEffectiveUserId(string effectiveUserId){
        if (TrWrapper.isOn) {
            TrWrapper.data(this, "com.ibm.mq.jmqi.system.LexContext", "setEffectiveUserId(String)", "setter", effectiveUserId);
        }
        this.effectiveUserId = effectiveUserId;
    }
    
    /// <summary>
    /// Writes the three fields back to back from offset, so buffer must hold 64 bytes from there.
    /// The return value counts only those field bytes and never includes the padding that getSizeV1
    /// may add.
    /// </summary>
    public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls){
        bool swap1 = swap;
        if (TrWrapper.isOn) {
            TrWrapper.entry(this, "com.ibm.mq.jmqi.system.LexContext", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap1), cp, tls});
        }
        int ptr = offset;
        // env is cast to JmqiSystemEnvironment to reach its JmqiDC, so an environment of another
        // type fails here with InvalidCastException.
        JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
        dc.writeField(userId, buffer, ptr, 12, cp, tls);
        ptr += 12;
        global::System.Array.Copy(securityId, 0, buffer, ptr, SIZEOF_SECURITY_ID);
        ptr += SIZEOF_SECURITY_ID;
        dc.writeField(effectiveUserId, buffer, ptr, 12, cp, tls);
        ptr += 12;
        // For example, offset 100 leaves ptr at 164, so 64 is returned.
        int required = (int)(ptr - (long)(offset));
        if (TrWrapper.isOn) {
            TrWrapper.exit(this, "com.ibm.mq.jmqi.system.LexContext", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(required));
        }
        return required;
    }
    
    /// <summary>
    /// Reads in the same order and widths as writeToBuffer and returns the 64 bytes consumed.
    /// </summary>
    public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls){
        bool swap1 = swap;
        if (TrWrapper.isOn) {
            TrWrapper.entry(this, "com.ibm.mq.jmqi.system.LexContext", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap1), cp, tls});
        }
        JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
        int ptr = offset;
        userId = dc.readField(buffer, ptr, 12, cp, tls);
        ptr += 12;
        // Copies into the existing securityId array instead of allocating a new one, so an array
        // handed in through setSecurityId is overwritten in place.
        global::System.Array.Copy(buffer, ptr, securityId, 0, SIZEOF_SECURITY_ID);
        ptr += SIZEOF_SECURITY_ID;
        effectiveUserId = dc.readField(buffer, ptr, 12, cp, tls);
        ptr += 12;
        int required = (int)(ptr - (long)(offset));
        if (TrWrapper.isOn) {
            TrWrapper.exit(this, "com.ibm.mq.jmqi.system.LexContext", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(required));
        }
        return required;
    }
    
    /// <summary>
    /// Adds the fields in buffer order for formatted dumps of the structure.
    /// </summary>
    public override void addFieldsToFormatter(JmqiStructureFormatter fmt){
        if (TrWrapper.isOn) {
            TrWrapper.entry(this, "com.ibm.mq.jmqi.system.LexContext", "addFieldsToFormatter(JmqiStructureFormatter)", new object[]{fmt});
        }
        fmt.add("userId", userId);
        fmt.add("securityId", securityId);
        fmt.add("effectiveUserId", effectiveUserId);
        if (TrWrapper.isOn) {
            TrWrapper.exit(this, "com.ibm.mq.jmqi.system.LexContext", "addFieldsToFormatter(JmqiStructureFormatter)");
        }
    }
    
    /// <summary>
    /// Traces the SCCS id once, when the class is first used, and only if tracing is on at that
    /// moment.
    /// </summary>
    static LexContext() {
        if (TrWrapper.isOn) {
            TrWrapper.data("com.ibm.mq.jmqi.system.LexContext", "static", "SCCS id", sccsid1);
        }
    }
}
}
