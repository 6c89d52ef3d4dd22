/*
 * Holds the values exchanged with an exit (ids, reason and response codes, retry and header data,
 * names, compression settings) and converts them to and from a native byte block whose length
 * depends on the structure version and the pointer width. The static size methods add up field
 * widths per version, each building on the one before, and getSize(int) and getRequiredBufferSize
 * apply them to the instance's version field. writeToBuffer emits every field in fixed order
 * through the environment's data converter. readFromBuffer checks the leading id, refreshes a
 * subset of fields and steps over the rest. The size methods and both buffer methods must advance
 * by identical amounts for any version and pointer width, so a change to one needs the same change
 * in the others.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using com.ibm.mq.jmqi.@internal;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.mq.exits {
/// <summary>
/// A channel exit parameter block that carries versioned sizes and native serialisation. Sizes
/// depend on the pointer width passed in, so 4- and 8-byte callers get different layouts from
/// version 6 on.
/// </summary>
public class MQCXP : AbstractMqiStructure
{
    internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    /// <summary>
    /// Version string that the static constructor writes to trace once, only when tracing is on.
    /// </summary>
    public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/exits/MQCXP.java";
    /// <summary>
    /// Byte widths of the native fields, listed in layout order. SIZEOF_SSL_CERT_USERID also feeds
    /// the version 8 padding call in both getFieldSizeV8 and the buffer methods, so changing it
    /// moves that pad as well as the certificate field.
    /// </summary>
    private const int SIZEOF_STRUC_ID = 4;
    private const int SIZEOF_VERSION = 4;
    private const int SIZEOF_EXIT_ID = 4;
    private const int SIZEOF_EXIT_REASON = 4;
    private const int SIZEOF_EXIT_RESPONSE = 4;
    private const int SIZEOF_EXIT_RESPONSE2 = 4;
    private const int SIZEOF_FEEDBACK = 4;
    private const int SIZEOF_MAX_SEGMENT_LENGTH = 4;
    private const int SIZEOF_EXIT_USER_AREA = 16;
    private const int SIZEOF_EXIT_DATA = 32;
    private const int SIZEOF_MSG_RETRY_COUNT = 4;
    private const int SIZEOF_MSG_RETRY_INTERVAL = 4;
    private const int SIZEOF_MSG_RETRY_REASON = 4;
    private const int SIZEOF_HEADER_LENGTH = 4;
    private const int SIZEOF_PARTNER_NAME = 48;
    private const int SIZEOF_FAP_LEVEL = 4;
    private const int SIZEOF_CAPABILITY_FLAGS = 4;
    private const int SIZEOF_EXIT_NUMBER = 4;
    private const int SIZEOF_EXIT_SPACE = 4;
    private const int SIZEOF_SSL_CERT_USERID = 12;
    private const int SIZEOF_SSL_REM_CERT_ISS_NAME_LENGTH = 4;
    private const int SIZEOF_CUR_HDR_COMPRESSION = 4;
    private const int SIZEOF_CUR_MSG_COMPRESSION = 4;
    private const int SIZEOF_HCONN = 4;
    private const int SIZEOF_SHARING_CONVERSATIONS = 4;
    private const int SIZEOF_USER_SOURCE = 4;
    /// <summary>
    /// Selects which trailing blocks getSize, writeToBuffer and readFromBuffer include. The
    /// constructor sets it to 7, and readFromBuffer never updates it from the buffer, so the reader
    /// must already hold the version the writer used.
    /// </summary>
    private int version;
    private int exitId;
    private int exitReason;
    private int exitResponse;
    private int exitResponse2;
    private int feedback;
    private int maxSegmentLength;
    private byte[] exitUserArea;
    /// <summary>
    /// Kept as a string and turned into a 32-byte character field only at write time.
    /// readFromBuffer steps over that field, so this value is never replaced by buffer contents.
    /// </summary>
    private string exitData;
    private int msgRetryCount;
    private int msgRetryInterval;
    private int msgRetryReason;
    private int headerLength;
    /// <summary>
    /// Written as a 48-byte character field at offset 96 of the block. readFromBuffer skips it, so
    /// it keeps whatever was last set locally.
    /// </summary>
    private string partnerName;
    private int fapLevel;
    private int capabilityFlags;
    private int exitNumber;
    private int exitSpace;
    /// <summary>
    /// Goes out from version 6 on as a 12-byte character field starting at offset 160. It is never
    /// read back from a buffer.
    /// </summary>
    private string sslCertUserid;
    private string sslRemCertIssName;
    /// <summary>
    /// createMQCSP does not store into this field. A caller must pass its result to
    /// setSecurityParms. Neither buffer method reads or writes the object's contents.
    /// </summary>
    private MQCSP securityParms;
    private int curHdrCompression;
    private int curMsgCompression;
    /// <summary>
    /// Starts at -1 and is written from version 7 on. readFromBuffer steps over its slot, so a
    /// value in the buffer never replaces it.
    /// </summary>
    private int hconn;
    /// <summary>
    /// Held as a bool in memory and written as a 32-bit 1 or 0. It is skipped on read, so only
    /// setSharingConversations changes it.
    /// </summary>
    private bool sharingConversations;
    /// <summary>
    /// Part of the version 8 tail only. It is both written and read back, so after a version 8
    /// round trip it holds the buffer's value.
    /// </summary>
    private int userSource;

    /// <summary>
    /// Base layout, independent of pointer size: eight 4-byte ints (32), user area 16, exit data
    /// 32, four retry and header ints (16), partner name 48 and three ints (12). The total is 156
    /// bytes.
    /// </summary>
    private static int getFieldSizeV3(JmqiEnvironment env, int ptrSize) {
        int num = 0;
        // The first eight ints are the id, version, exit id, reason, the two responses, feedback
        // and max segment length. Together they come to 32 bytes.
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        // The 16-byte user area and the 32-byte exit data take the running total from 32 to 80.
        num += 16;
        num += 32;
        // Retry count, retry interval, retry reason and header length, four ints, take the total
        // from 80 to 96.
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        // The 48-byte partner name reaches 144. FAP level, capability flags and exit number then
        // close the block at 156 for either pointer width, because no slot here is pointer sized.
        num += 48;
        num += 4;
        num += 4;
        num += 4;
        return num;
    }

    [LineNumberTable(new byte[] {
        160, 140, 136
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int getFieldSizeV4(JmqiEnvironment env, int ptrSize) {
        // Version 4 adds no fields, so its size equals version 3's 156 bytes.
        return getFieldSizeV3(env, ptrSize);
    }

    [LineNumberTable(new byte[] {
        160,
        166,
        104,
        132
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int getFieldSizeV5(JmqiEnvironment env, int ptrSize) {
        // Because each version adds to the one before, any change to the version 3 or 4 total
        // shifts the size of every later version by the same amount.
        int num = getFieldSizeV4(env, ptrSize);
        // Adds the 4-byte exit space, so version 5 is 160 bytes.
        num += 4;
        return num;
    }

    [LineNumberTable(new byte[] {
        160,
        193,
        104,
        101,
        100,
        100,
        100,
        100,
        132
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int getFieldSizeV6(JmqiEnvironment env, int ptrSize) {
        // Built on getFieldSizeV5, so the version 6 block starts at byte 160, right after exit
        // space, matching where writeToBuffer puts the certificate user id.
        int num = getFieldSizeV5(env, ptrSize);
        // Certificate user id 12, reserved 4, two pointers, two compression ints 4 + 4. With
        // ptrSize 8 that gives 160 + 40 = 200; with 4 it gives 192.
        num += 12;
        num += 4;
        // The two pointer-width slots are the first place where 4- and 8-byte callers differ. They
        // add 8 or 16 bytes.
        num += ptrSize;
        num += ptrSize;
        num += 4;
        num += 4;
        return num;
    }

    [LineNumberTable(new byte[] {
        160,
        226,
        104,
        100,
        132
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int getFieldSizeV7(JmqiEnvironment env, int ptrSize) {
        int num = getFieldSizeV6(env, ptrSize);
        // Adds hconn and the sharing-conversations int. This builds on the field size without
        // version 6's trailing pad, so with ptrSize 8 version 7 is 208.
        num += 4;
        num += 4;
        return num;
    }

    [LineNumberTable(new byte[] {
        160,
        254,
        104,
        100,
        109,
        132
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int getFieldSizeV8(JmqiEnvironment env, int ptrSize) {
        // Starts from the version 7 field size, which has no version 6 pad. With 8-byte pointers
        // the result is 208 + 4 + pad + 8, that is 220 plus whatever padding returns.
        int num = getFieldSizeV7(env, ptrSize);
        num += 4;
        // Uses the same pad as writeToBuffer, placed between the 4-byte user source and the final
        // pointer slot. The two calls must keep identical arguments.
        num += JmqiTools.padding(ptrSize, 0, 4, SIZEOF_SSL_CERT_USERID);
        num += ptrSize;
        return num;
    }

    [Throws(new string[] {
        "com.ibm.mq.jmqi.JmqiException"
    })]
    [LineNumberTable(new byte[] {
        161,
        52,
        223,
        11,
        104,
        162,
        104,
        162,
        104,
        162,
        104,
        162,
        104,
        162,
        104,
        194,
        148,
        135
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSize(JmqiEnvironment env, int version, int ptrSize) {
        // Versions 1 to 3 share the smallest layout. Each later version adds to the one before it.
        // Any version outside 1 to 8 fails with reason 6128 instead of returning a size.
        switch (version) {
        case 1:
        case 2:
        case 3: {
            // Versions 1 and 2 get the 156-byte version 3 size. writeToBuffer and readFromBuffer
            // also handle only the base block for them, because none of their version tests pass.
            return getSizeV3(env, ptrSize);
        }
        case 4: {
            return getSizeV4(env, ptrSize);
        }
        case 5: {
            return getSizeV5(env, ptrSize);
        }
        case 6: {
            // This is the standalone version 6 size, which includes the trailing pad that the
            // field size used for version 7 leaves out.
            return getSizeV6(env, ptrSize);
        }
        case 7: {
            return getSizeV7(env, ptrSize);
        }
        case 8: {
            return getSizeV8(env, ptrSize);
        }
        default: {
            // Any version outside 1 to 8, such as 0 or 9, ends here with completion code
            // MQCC_FAILED and reason 6128, and no size is returned.
            JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 6128, null);
            throw ex;
        }
        }
    }

    /// <summary>
    /// The public per-version sizes return the matching field size unchanged. The exception is
    /// getSizeV6, which also adds the version-6-only pad.
    /// </summary>
    [LineNumberTable(new byte[] {
        160,
        127,
        136
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSizeV3(JmqiEnvironment env, int ptrSize) {
        return getFieldSizeV3(env, ptrSize);
    }

    [LineNumberTable(new byte[] {
        160,
        153,
        136
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSizeV4(JmqiEnvironment env, int ptrSize) {
        return getFieldSizeV4(env, ptrSize);
    }

    [LineNumberTable(new byte[] {
        160,
        180,
        136
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSizeV5(JmqiEnvironment env, int ptrSize) {
        return getFieldSizeV5(env, ptrSize);
    }

    [LineNumberTable(new byte[] {
        160,
        212,
        104,
        140
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSizeV6(JmqiEnvironment env, int ptrSize) {
        int num = getFieldSizeV6(env, ptrSize);
        // Only the standalone version 6 size carries this pad. getFieldSizeV7 builds on
        // getFieldSizeV6 without it, matching the write and read paths.
        num = num + JmqiTools.padding(ptrSize, 0, 0, 8);
        return num;
    }

    [LineNumberTable(new byte[] {
        160,
        241,
        136
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSizeV7(JmqiEnvironment env, int ptrSize) {
        return getFieldSizeV7(env, ptrSize);
    }

    [LineNumberTable(new byte[] {
        161,
        14,
        136
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int getSizeV8(JmqiEnvironment env, int ptrSize) {
        return getFieldSizeV8(env, ptrSize);
    }

    [LineNumberTable(new byte[] {
        118,
        103,
        144,
        108,
        103,
        145
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual MQCSP createMQCSP() {
        // Every Trace call in this class sits behind Trace.isOn. With tracing off, no argument
        // arrays are built and no values are boxed.
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "createMQCSP()");
        }
        // The environment builds the object, so its concrete type follows the environment. The new
        // object is returned to the caller and not stored in securityParms.
        MQCSP mQCSP = this.env.newMQCSP();
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "createMQCSP()", mQCSP);
        }
        return mQCSP;
    }

    [LineNumberTable(new byte[] {
        160,
        69,
        103,
        187
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int getFirstVersion() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getFirstVersion()", "getter", 3);
        }
        // Version 3 is reported as the first version, even though the static getSize also accepts
        // 1 and 2 and gives them the same 156-byte layout.
        return 3;
    }

    [LineNumberTable(new byte[] {
        160,
        81,
        103,
        187
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int getCurrentVersion() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getCurrentVersion()", "getter", 8);
        }
        // 8 is the highest version that the size switch and the buffer methods handle. The
        // constructor starts instances at 7, not at this value.
        return 8;
    }

    [Throws(new string[] {
        "com.ibm.mq.jmqi.JmqiException"
    })]
    [LineNumberTable(new byte[] {
        161,
        27,
        103,
        191,
        0,
        147,
        103,
        150
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int getSize(int ptrSize) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "getSize(int)", new object[1] {
                ptrSize
            });
        }
        // Uses the instance's version field. A value set outside 1 to 8 through setVersion
        // surfaces here as the 6128 exception.
        int size = getSize(env, version, ptrSize);
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "getSize(int)", (object)size);
        }
        return size;
    }

    [LineNumberTable(new byte[] {
        161,
        96,
        233,
        158,
        180,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        109,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        103,
        231,
        161,
        52,
        103,
        154,
        103,
        146
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MQCXP(JmqiEnvironment env)
        : base(env) {
        // New instances use the version 7 layout and exit number 1. hconn starts at -1, not zero.
        version = 7;
        exitId = 0;
        exitReason = 0;
        exitResponse = 0;
        exitResponse2 = 0;
        feedback = 0;
        maxSegmentLength = 0;
        // The user area is allocated once at its fixed 16 bytes. The setter and readFromBuffer
        // copy into it but never replace it.
        exitUserArea = new byte[SIZEOF_EXIT_USER_AREA];
        exitData = null;
        msgRetryCount = 0;
        msgRetryInterval = 0;
        msgRetryReason = 0;
        headerLength = 0;
        partnerName = null;
        fapLevel = 0;
        capabilityFlags = 0;
        exitNumber = 1;
        exitSpace = 0;
        sslCertUserid = null;
        sslRemCertIssName = null;
        securityParms = null;
        curHdrCompression = 0;
        curMsgCompression = 0;
        hconn = -1;
        sharingConversations = false;
        userSource = 0;
        // Tracing happens only after every field has its starting value. Nothing between the entry
        // and exit records changes state.
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "<init>(JmqiEnvironment)", new object[1] {
                env
            });
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "<init>(JmqiEnvironment)");
        }
    }

    [LineNumberTable(new byte[] {
        161,
        111,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getCapabilityFlags() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getCapabilityFlags()", "getter", capabilityFlags);
        }
        // readFromBuffer steps over capability flags, so this returns the locally set value even
        // after a round trip.
        return capabilityFlags;
    }

    [LineNumberTable(new byte[] {
        161,
        123,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setCapabilityFlags(int capabilityFlags) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setCapabilityFlags(int)", "setter", capabilityFlags);
        }
        this.capabilityFlags = capabilityFlags;
    }

    [LineNumberTable(new byte[] {
        161,
        135,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getCurHdrCompression() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getCurHdrCompression()", "getter", curHdrCompression);
        }
        // Refreshed by readFromBuffer only when the version is 6 or higher. Below that it keeps
        // the set value and is never written either.
        return curHdrCompression;
    }

    [LineNumberTable(new byte[] {
        161,
        147,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setCurHdrCompression(int curHdrCompression) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setCurHdrCompression(int)", "setter", curHdrCompression);
        }
        // The value reaches the buffer only for version 6 and above. With 8-byte pointers it is
        // written at byte 192 of the block.
        this.curHdrCompression = curHdrCompression;
    }

    [LineNumberTable(new byte[] {
        161,
        159,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getCurMsgCompression() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getCurMsgCompression()", "getter", curMsgCompression);
        }
        // With 8-byte pointers this is read from byte 196 for versions 6 and up. With 4-byte
        // pointers it comes from byte 188.
        return curMsgCompression;
    }

    [LineNumberTable(new byte[] {
        161,
        171,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setCurMsgCompression(int curMsgCompression) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setCurMsgCompression(int)", "setter", curMsgCompression);
        }
        this.curMsgCompression = curMsgCompression;
    }

    [LineNumberTable(new byte[] {
        161,
        183,
        103,
        155
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getExitData() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitData()", "getter", exitData);
        }
        // Exit data is written but skipped on read, so this returns the value last given to
        // setExitData, or null if none was set.
        return exitData;
    }

    [LineNumberTable(new byte[] {
        161,
        194,
        103,
        150,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitData(string exitData) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitData(String)", "setter", exitData);
        }
        // The string is stored as given. Fitting it into the 32-byte field, and handling null, is
        // left to the converter's writeField at write time.
        this.exitData = exitData;
    }

    [LineNumberTable(new byte[] {
        161,
        204,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getExitReason() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitReason()", "getter", exitReason);
        }
        // Written at byte 12 and skipped on read, so the value an exit is called with is whatever
        // was last set here.
        return exitReason;
    }

    [LineNumberTable(new byte[] {
        161,
        215,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitReason(int exitReason) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitReason(int)", "setter", exitReason);
        }
        this.exitReason = exitReason;
    }

    [LineNumberTable(new byte[] {
        161,
        226,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getExitResponse() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitResponse()", "getter", exitResponse);
        }
        // readFromBuffer loads this from byte 16 of the block. After a round trip it returns the
        // value the other side wrote there.
        return exitResponse;
    }

    [LineNumberTable(new byte[] {
        161,
        237,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitResponse(int exitResponse) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitResponse(int)", "setter", exitResponse);
        }
        this.exitResponse = exitResponse;
    }

    [LineNumberTable(new byte[] {
        161,
        248,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getExitResponse2() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitResponse2()", "getter", exitResponse2);
        }
        // Loaded by readFromBuffer from byte 20, directly after exitResponse.
        return exitResponse2;
    }

    [LineNumberTable(new byte[] {
        162,
        3,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitResponse2(int exitResponse2) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitResponse2(int)", "setter", exitResponse2);
        }
        this.exitResponse2 = exitResponse2;
    }

    [LineNumberTable(new byte[] {
        162,
        15,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getExitSpace() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitSpace()", "getter", exitSpace);
        }
        // Written and refreshed only from version 5 on, at byte 156. For versions 3 and 4 the
        // setter has no effect on any buffer.
        return exitSpace;
    }

    [LineNumberTable(new byte[] {
        162,
        27,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitSpace(int exitSpace) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitSpace(int)", "setter", exitSpace);
        }
        this.exitSpace = exitSpace;
    }

    [LineNumberTable(new byte[] {
        162,
        38,
        103,
        155
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual byte[] getExitUserArea() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitUserArea()", "getter", exitUserArea);
        }
        // Returns the internal array itself, not a copy. Writes through this reference change what
        // writeToBuffer sends, and readFromBuffer overwrites its contents in place.
        return exitUserArea;
    }

    [LineNumberTable(new byte[] {
        162,
        53,
        103,
        182,
        114
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitUserArea(byte[] exitUserArea) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitUserArea(byte [ ])", "setter", exitUserArea);
        }
        // Copies 16 bytes from index 0 of the argument into the existing array. The caller's array
        // is not kept, so later changes to it are not seen here.
        JmqiTools.byteArrayCopy(exitUserArea, 0, this.exitUserArea, 0, 16);
    }

    [LineNumberTable(new byte[] {
        162,
        65,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getFapLevel() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getFapLevel()", "getter", fapLevel);
        }
        // FAP level is written at byte 144 and skipped on read, so only this setter changes it.
        return fapLevel;
    }

    [LineNumberTable(new byte[] {
        162,
        77,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setFapLevel(int fapLevel) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setFapLevel(int)", "setter", fapLevel);
        }
        this.fapLevel = fapLevel;
    }

    [LineNumberTable(new byte[] {
        162,
        88,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getFeedback() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getFeedback()", "getter", feedback);
        }
        // readFromBuffer loads feedback from byte 24 of the block.
        return feedback;
    }

    [LineNumberTable(new byte[] {
        162,
        99,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setFeedback(int feedback) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setFeedback(int)", "setter", feedback);
        }
        this.feedback = feedback;
    }

    [LineNumberTable(new byte[] {
        162,
        111,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getHeaderLength() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getHeaderLength()", "getter", headerLength);
        }
        // readFromBuffer loads this from byte 92, after stepping over the retry reason at 88.
        return headerLength;
    }

    [LineNumberTable(new byte[] {
        162,
        123,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setHeaderLength(int headerLength) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setHeaderLength(int)", "setter", headerLength);
        }
        this.headerLength = headerLength;
    }

    [LineNumberTable(new byte[] {
        162,
        136,
        103,
        155
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual MQCSP getSecurityParms() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getSecurityParms()", "getter", securityParms);
        }
        // Returns the stored reference. Neither buffer method changes it.
        return securityParms;
    }

    [LineNumberTable(new byte[] {
        162,
        150,
        103,
        150,
        135
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setSecurityParms(MQCSP mqCSP) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setSecurityParms(MQCSP)", "setter", mqCSP);
        }
        // The reference is kept as given, null included. The buffer's pointer slots are zeroed
        // whatever this holds.
        securityParms = mqCSP;
    }

    [LineNumberTable(new byte[] {
        162,
        162,
        103,
        144,
        103,
        187
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getMsgRetryCount() {
        // The retry accessors trace through entry and exit pairs rather than a single data record.
        // The value returned is the field as it stands.
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "getMsgRetryCount()");
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "getMsgRetryCount()", (object)msgRetryCount);
        }
        return msgRetryCount;
    }

    [LineNumberTable(new byte[] {
        162,
        176,
        103,
        191,
        0,
        135,
        103,
        146
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setMsgRetryCount(int msgRetryCount) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "setMsgRetryCount(int)", new object[1] {
                msgRetryCount
            });
        }
        // Written at byte 80 and skipped on read, so the buffer never overrides this value.
        this.msgRetryCount = msgRetryCount;
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "setMsgRetryCount(int)");
        }
    }

    [LineNumberTable(new byte[] {
        162,
        192,
        103,
        144,
        103,
        187
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getMsgRetryInterval() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "getMsgRetryInterval()");
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "getMsgRetryInterval()", (object)msgRetryInterval);
        }
        // readFromBuffer loads the retry interval from byte 84, the first field after the skipped
        // exit data and retry count.
        return msgRetryInterval;
    }

    [LineNumberTable(new byte[] {
        162,
        206,
        103,
        191,
        0,
        135,
        103,
        146
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setMsgRetryInterval(int msgRetryInterval) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "setMsgRetryInterval(int)", new object[1] {
                msgRetryInterval
            });
        }
        this.msgRetryInterval = msgRetryInterval;
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "setMsgRetryInterval(int)");
        }
    }

    [LineNumberTable(new byte[] {
        162,
        222,
        103,
        144,
        103,
        187
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getMsgRetryReason() {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "getMsgRetryReason()");
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "getMsgRetryReason()", (object)msgRetryReason);
        }
        // Written at byte 88. readFromBuffer steps over it, so this keeps the locally set value.
        return msgRetryReason;
    }

    [LineNumberTable(new byte[] {
        162,
        236,
        103,
        191,
        0,
        135,
        103,
        146
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setMsgRetryReason(int msgRetryReason) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "setMsgRetryReason(int)", new object[1] {
                msgRetryReason
            });
        }
        this.msgRetryReason = msgRetryReason;
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "setMsgRetryReason(int)");
        }
    }

    [LineNumberTable(new byte[] {
        162,
        252,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getMaxSegmentLength() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getMaxSegmentLength()", "getter", maxSegmentLength);
        }
        // Written at byte 28 and skipped on read.
        return maxSegmentLength;
    }

    [LineNumberTable(new byte[] {
        163,
        7,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setMaxSegmentLength(int maxSegmentLength) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setMaxSegmentLength(int)", "setter", maxSegmentLength);
        }
        this.maxSegmentLength = maxSegmentLength;
    }

    [LineNumberTable(new byte[] {
        163,
        19,
        103,
        155
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getPartnerName() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getPartnerName()", "getter", partnerName);
        }
        // Skipped on read, so this is the locally set name, or null if none was set.
        return partnerName;
    }

    [LineNumberTable(new byte[] {
        163,
        30,
        103,
        150,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setPartnerName(string partnerName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setPartnerName(String)", "setter", partnerName);
        }
        // Stored as given. It becomes a 48-byte character field at byte 96 when written.
        this.partnerName = partnerName;
    }

    [LineNumberTable(new byte[] {
        163,
        41,
        103,
        155
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getSslCertUserid() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getSslCertUserid()", "getter", sslCertUserid);
        }
        // Written only from version 6 on and never read back. It returns the locally set value or
        // null.
        return sslCertUserid;
    }

    [LineNumberTable(new byte[] {
        163,
        52,
        103,
        182,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setSslCertUserid(string sslCertUserid) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setSslCertUserid(String)", "setter", sslCertUserid);
        }
        // Has no effect on a buffer unless the version is 6 or higher.
        this.sslCertUserid = sslCertUserid;
    }

    [LineNumberTable(new byte[] {
        163,
        64,
        103,
        187
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual string getSslRemCertIssName() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getSslRemCertIssName()", "getter", sslRemCertIssName);
        }
        // Held in memory only. Both buffer methods zero or skip the slot at this position, and the
        // formatter does not list it.
        return sslRemCertIssName;
    }

    [LineNumberTable(new byte[] {
        163,
        76,
        103,
        182,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setSslRemCertIssName(string sslRemCertIssName) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setSslRemCertIssName(String)", "setter", sslRemCertIssName);
        }
        this.sslRemCertIssName = sslRemCertIssName;
    }

    [LineNumberTable(new byte[] {
        163,
        87,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getExitId() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitId()", "getter", exitId);
        }
        // Written at byte 8 and skipped on read.
        return exitId;
    }

    [LineNumberTable(new byte[] {
        163,
        98,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitId(int exitId) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitId(int)", "setter", exitId);
        }
        this.exitId = exitId;
    }

    [LineNumberTable(new byte[] {
        163,
        110,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getExitNumber() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getExitNumber()", "getter", exitNumber);
        }
        // Written at byte 152, the last int of the base block, and skipped on read. It starts at
        // 1.
        return exitNumber;
    }

    [LineNumberTable(new byte[] {
        163,
        122,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setExitNumber(int exitNumber) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setExitNumber(int)", "setter", exitNumber);
        }
        this.exitNumber = exitNumber;
    }

    [LineNumberTable(new byte[] {
        163,
        135,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int getVersion() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getVersion()", "getter", version);
        }
        return version;
    }

    [LineNumberTable(new byte[] {
        163,
        148,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void setVersion(int version) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setVersion(int)", "setter", version);
        }
        // There is no range check here. The version decides the layout used by getSize,
        // writeToBuffer and readFromBuffer, and only getSize rejects a value outside 1 to 8.
        this.version = version;
    }

    [Throws(new string[] {
        "com.ibm.mq.jmqi.JmqiException"
    })]
    [LineNumberTable(new byte[] {
        163,
        164,
        147
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp) {
        // The codepage plays no part, because every character field has a fixed width and the byte
        // count depends only on version and pointer width. Unlike getSize(int), this writes no
        // trace.
        return getSize(env, version, ptrSize);
    }

    [LineNumberTable(new byte[] {
        163,
        174,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual bool getSharingConversations() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getSharingConversations()", "getter", sharingConversations);
        }
        // Skipped on read, so only setSharingConversations changes this.
        return sharingConversations;
    }

    [LineNumberTable(new byte[] {
        158,
        131,
        66,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setSharingConversations(bool sharingConversations) {
        // The flag goes through an int and back; the value stored equals the argument.
        int num = sharingConversations ? 1 : 0;
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setSharingConversations(boolean)", "setter", num != 0);
        }
        this.sharingConversations = num != 0;
    }

    [LineNumberTable(new byte[] {
        163,
        198,
        103,
        191,
        1
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual int getUserSource() {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "getUserSource()", "getter", userSource);
        }
        // Refreshed by readFromBuffer only for version 8. With 8-byte pointers it comes from byte
        // 208.
        return userSource;
    }

    [LineNumberTable(new byte[] {
        163,
        210,
        103,
        187,
        103
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public virtual void setUserSource(int userSource) {
        if (Trace.isOn) {
            Trace.data(this, "com.ibm.mq.exits.MQCXP", "setUserSource(int)", "setter", userSource);
        }
        this.userSource = userSource;
    }

    [Throws(new string[] {
        "com.ibm.mq.jmqi.JmqiException"
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6] {
                buffer,
                offset,
                ptrSize,
                swap,
                cp,
                tls
            });
        }
        // Serialisation runs through the environment's data converter, so the environment must be
        // a JmqiSystemEnvironment or this cast throws.
        JmqiDC dC = ((JmqiSystemEnvironment)env).getDC();
        // num is the absolute write position. The method returns it rather than a length, so a
        // write at offset 100 with version 7 and 8-byte pointers returns 308.
        int num = offset;
        // Writes the fields in fixed native order, with each offset advanced by that field's size
        // constant. The version field decides which trailing blocks are added. The returned offset
        // minus the start should equal getSize(env, version, ptrSize) for the same pointer size;
        // change both together.
        dC.writeMQField("CXP ", buffer, num, 4, cp, tls);
        num += 4;
        // The version written is the same field that selects the blocks below, so the header
        // always describes the layout that follows it.
        dC.writeI32(version, buffer, num, swap);
        num += 4;
        dC.writeI32(exitId, buffer, num, swap);
        num += 4;
        dC.writeI32(exitReason, buffer, num, swap);
        num += 4;
        dC.writeI32(exitResponse, buffer, num, swap);
        num += 4;
        dC.writeI32(exitResponse2, buffer, num, swap);
        num += 4;
        dC.writeI32(feedback, buffer, num, swap);
        num += 4;
        dC.writeI32(maxSegmentLength, buffer, num, swap);
        num += 4;
        // Copies exactly 16 bytes. Because the user area always stays a 16-byte array, this copy
        // cannot run short on the source side.
        System.Array.Copy(exitUserArea, 0, buffer, num, SIZEOF_EXIT_USER_AREA);
        num += SIZEOF_EXIT_USER_AREA;
        // Exit data and partner name go out as fixed-width character fields in the given codepage.
        // A null value is passed to writeField as it stands.
        dC.writeField(exitData, buffer, num, SIZEOF_EXIT_DATA, cp, tls);
        num += SIZEOF_EXIT_DATA;
        dC.writeI32(msgRetryCount, buffer, num, swap);
        num += 4;
        dC.writeI32(msgRetryInterval, buffer, num, swap);
        num += 4;
        dC.writeI32(msgRetryReason, buffer, num, swap);
        num += 4;
        dC.writeI32(headerLength, buffer, num, swap);
        num += 4;
        dC.writeField(partnerName, buffer, num, SIZEOF_PARTNER_NAME, cp, tls);
        num += SIZEOF_PARTNER_NAME;
        dC.writeI32(fapLevel, buffer, num, swap);
        num += 4;
        dC.writeI32(capabilityFlags, buffer, num, swap);
        num += 4;
        // Exit number ends the base block at offset + 156, the getFieldSizeV3 total.
        dC.writeI32(exitNumber, buffer, num, swap);
        num += 4;
        // Exit space exists from version 5 on. That matches the 4 bytes getFieldSizeV5 adds on top
        // of the 156 bytes of versions 3 and 4.
        if (version >= 5) {
            dC.writeI32(exitSpace, buffer, num, swap);
            num += 4;
        }
        // Shared by the version 6 and version 8 pad steps. Each one assigns it before use.
        int padding;
        // The version 6 block is the 12-byte certificate user id, a 4-byte cleared slot, two
        // pointer-sized cleared slots and the two compression values. With 8-byte pointers that is
        // 12 + 4 + 8 + 8 + 4 + 4 = 40 bytes, taking 160 to 200.
        if (version >= 6) {
            dC.writeField(sslCertUserid, buffer, num, SIZEOF_SSL_CERT_USERID, cp, tls);
            num += SIZEOF_SSL_CERT_USERID;
            // These slots go out as zeros instead of the issuer name and the security parameters.
            // Pointers in a byte buffer would have no meaning on the other side, so only their
            // space is kept.
            dC.clear(buffer, num, 4);
            num += 4;
            dC.clear(buffer, num, ptrSize);
            num += ptrSize;
            dC.clear(buffer, num, ptrSize);
            num += ptrSize;
            dC.writeI32(curHdrCompression, buffer, num, swap);
            num += 4;
            dC.writeI32(curMsgCompression, buffer, num, swap);
            num += 4;
            // The trailing pad is added only when the version is exactly 6. Versions 7 and 8 write
            // hconn directly after the compression values, and their sizes carry no such padding.
            // It must stay in step with getSizeV6.
            if (version == 6) {
                padding = JmqiTools.padding(ptrSize, 0, 0, 8);
                dC.clear(buffer, num, padding);
                num += padding;
            }
        }
        if (version >= 7) {
            // hconn goes out as stored, -1 unless changed elsewhere. With 8-byte pointers it sits
            // at offset + 200, right after the version 6 block.
            dC.writeI32(hconn, buffer, num, swap);
            num += 4;
            // The boolean is written as a 32-bit 1 or 0 to fill its 4-byte slot.
            dC.writeI32(sharingConversations ? 1 : 0, buffer, num, swap);
            num += 4;
        }
        // The version 8 tail is the user source, a pad, and one more pointer-sized cleared slot.
        // It uses the same padding call and arguments as getFieldSizeV8, so the written length
        // matches the reported size.
        if (version >= 8) {
            // With 8-byte pointers userSource lands at offset + 208, right after the version 7
            // block.
            dC.writeI32(userSource, buffer, num, swap);
            num += 4;
            padding = JmqiTools.padding(ptrSize, 0, 4, SIZEOF_SSL_CERT_USERID);
            dC.clear(buffer, num, padding);
            num += padding;
            dC.clear(buffer, num, ptrSize);
            num += ptrSize;
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", (object)num);
        }
        // For version 8 with 8-byte pointers this is offset + 220 plus the pad.
        return num;
    }

    /// <summary>
    /// Reads only the fields an exit may change: responses, feedback, user area, retry interval,
    /// header length, exit space, compression and user source. Every other field is stepped over by
    /// its size.
    /// </summary>
    [Throws(new string[] {
        "com.ibm.mq.jmqi.JmqiException"
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls) {
        if (Trace.isOn) {
            Trace.entry(this, "com.ibm.mq.exits.MQCXP", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[6] {
                buffer,
                offset,
                ptrSize,
                swap,
                cp,
                tls
            });
        }
        // The layout is chosen by this object's own version field, not by the version stored in
        // the buffer. Both sides must agree on the version before reading.
        JmqiDC dC = ((JmqiSystemEnvironment)env).getDC();
        // num tracks the read position. Fields this method does not load are still counted, so
        // each loaded field sits at the same offset the write side used.
        int num = offset;
        // The id is read as a 4-character field in the given codepage and compared exactly,
        // trailing space included.
        string strucId = dC.readMQField(buffer, num, 4, cp, tls);
        // A buffer that does not start with the structure id is rejected with reason 6107 before
        // any field is changed, so a failed read leaves the object as it was.
        if (!"CXP ".Equals(strucId)) {
            JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 6107, null);
            if (Trace.isOn) {
                Trace.throwing(this, "com.ibm.mq.exits.MQCXP", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
            }
            throw ex;
        }
        // Steps over the structure id, then version, exit id and exit reason: 4 + 4 + 4 + 4 = 16
        // bytes to reach exitResponse.
        num += 4;
        num += 4;
        num += 4;
        num += 4;
        exitResponse = dC.readI32(buffer, num, swap);
        num += 4;
        // exitResponse2 is at byte 20 and feedback at 24.
        exitResponse2 = dC.readI32(buffer, num, swap);
        num += 4;
        feedback = dC.readI32(buffer, num, swap);
        num += 4;
        // Steps over maxSegmentLength.
        num += 4;
        // The 16 bytes overwrite the existing array in place, so a reference taken earlier from
        // getExitUserArea sees the new contents.
        System.Array.Copy(buffer, num, exitUserArea, 0, SIZEOF_EXIT_USER_AREA);
        num += SIZEOF_EXIT_USER_AREA;
        // 36 = exit data (32) + message retry count (4).
        num += 36;
        // The retry interval sits at byte 84, after the 36 bytes just skipped.
        msgRetryInterval = dC.readI32(buffer, num, swap);
        num += 4;
        // Steps over the message retry reason.
        num += 4;
        headerLength = dC.readI32(buffer, num, swap);
        num += 4;
        // 60 = partner name (48) + FAP level (4) + capability flags (4) + exit number (4). This
        // puts the offset at 156, the end of the version 3 layout.
        num += 60;
        if (version >= 5) {
            // Exit space is at byte 156 for version 5 and above. Lower versions read nothing past
            // the base block.
            exitSpace = dC.readI32(buffer, num, swap);
            num += 4;
        }
        int padding;
        if (version >= 6) {
            // Steps over the certificate user id (12) and the reserved 4-byte slot, 16 bytes in
            // all, which the user-area size constant happens to equal. It then steps over the two
            // pointer slots. The issuer name and security parameters are not read back.
            num += SIZEOF_EXIT_USER_AREA + ptrSize + ptrSize;
            // With 8-byte pointers the compression values are read at bytes 192 and 196. With
            // 4-byte pointers they are at 184 and 188.
            curHdrCompression = dC.readI32(buffer, num, swap);
            num += 4;
            curMsgCompression = dC.readI32(buffer, num, swap);
            num += 4;
            // The same version-6-only pad as the write side keeps the read offset equal to
            // getSizeV6.
            if (version == 6) {
                padding = JmqiTools.padding(ptrSize, 0, 0, 8);
                num += padding;
            }
        }
        if (version >= 7) {
            // hconn and the sharing-conversations flag are output-only here; both 4-byte slots are
            // skipped.
            num += 4;
            num += 4;
        }
        if (version >= 8) {
            // After the user source come the same pad and pointer slot as in writeToBuffer, so the
            // returned offset matches the version 8 size.
            userSource = dC.readI32(buffer, num, swap);
            num += 4;
            padding = JmqiTools.padding(ptrSize, 0, 4, SIZEOF_SSL_CERT_USERID);
            num += padding;
            num += ptrSize;
        }
        if (Trace.isOn) {
            Trace.exit(this, "com.ibm.mq.exits.MQCXP", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", (object)num);
        }
        // For version 7 with 8-byte pointers the return is offset + 208, which equals getSizeV7.
        return num;
    }

    [LineNumberTable(new byte[] {
        164,
        224,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        113,
        115
    })]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void addFieldsToFormatter(JmqiStructureFormatter fmt) {
        // Adds the in-memory values in layout order for trace formatting. This includes fields
        // that readFromBuffer never refreshes, and the live user-area array.
        fmt.add("version", version);
        fmt.add("exitId", exitId);
        fmt.add("exitReason", exitReason);
        fmt.add("exitResponse", exitResponse);
        fmt.add("exitResponse2", exitResponse2);
        fmt.add("feedback", feedback);
        fmt.add("maxSegmentLength", maxSegmentLength);
        fmt.add("exitUserArea", exitUserArea);
        fmt.add("exitData", exitData);
        fmt.add("msgRetryCount", msgRetryCount);
        fmt.add("msgRetryInterval", msgRetryInterval);
        fmt.add("msgRetryReason", msgRetryReason);
        fmt.add("headerLength", headerLength);
        fmt.add("partnerName", partnerName);
        fmt.add("fapLevel", fapLevel);
        fmt.add("capabilityFlags", capabilityFlags);
        fmt.add("exitNumber", exitNumber);
        fmt.add("exitSpace", exitSpace);
        fmt.add("sslCertUserid", sslCertUserid);
        fmt.add("securityParms", securityParms);
        fmt.add("curHdrCompression", curHdrCompression);
        fmt.add("curMsgCompression", curMsgCompression);
        fmt.add("hconn", hconn);
        fmt.add("sharingConversations", sharingConversations);
        fmt.add("userSource", userSource);
    }

    [LineNumberTable(new byte[] { 159, 123, 165, 103, 155 })]
    static MQCXP() {
        // Runs once when the type is first used. It records the version string only if tracing is
        // already on at that moment.
        if (Trace.isOn) {
            Trace.data("com.ibm.mq.exits.MQCXP", "static", "SCCS id", sccsid);
        }
    }
}
}
