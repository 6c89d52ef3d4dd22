/*
 * Converts a versioned, fixed-layout subscription descriptor record to and from a byte buffer,
 * with optional byte swapping and a codepage for character fields. The static size methods give
 * the fixed length for version 1 or 2 at a given pointer width, and getRequiredBufferSize adds the
 * variable-length data of subIdentity on top. writeToBuffer and readFromBuffer walk the fields in
 * the same order: struct id, version, options, a gap, a slot for the subIdentity descriptor, the
 * 24-byte subId, two ints, nested sub properties, then either version 1 trailing padding or
 * version 2 multicast and comm-info data. Callers must set the version before sizing or writing,
 * because it selects the layout.
 */
namespace com.ibm.mq.jmqi.system;

using System;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.cssystem;
using com.ibm.msg.client.commonservices.trace;

public class LpiSD : AbstractMqiStructure
{
    internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights -" + " Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
    public const String sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiSD.java";

    /// <summary>
    /// Four-character eye-catcher written first by writeToBuffer and required by readFromBuffer;
    /// its length matches SIZEOF_STRUCID.
    /// </summary>
    private const String lpiSD_STRUCID = "LSD ";
    public const int lpiSD_VERSION_1 = 1;
    public const int lpiSD_VERSION_2 = 2;
    public const int lpiSD_CURRENT_VERSION = 2;
    /// <summary>
    /// Option values are single bits, apart from NONE, and are combined with OR into the options
    /// field; lpiSDO_MIGRATED_MQV6 has the same value as lpiSDO_MIGRATED_SUB, so decoded flag text
    /// cannot tell them apart.
    /// </summary>
    public const int lpiSDO_NONE = 0;
    public const int lpiSDO_TEMPLATE_SUBSCRIPTION = 2;
    public const int lpiSDO_DEFAULT_SUBSCRIPTION = 4;
    public const int lpiSDO_JOIN_EXCLUSIVE = 8;
    public const int lpiSDO_JOIN_SHARED = 16;
    public const int lpiSDO_MULTICAST_SUPPORTED = 32;
    public const int lpiSDO_V6_SUB = 256;
    public const int lpiSDO_INCLUDE_STREAM_NAME = 512;
    public const int lpiSDO_INFORM_IF_RETAINED = 1024;
    public const int lpiSDO_TRADITIONAL_IDENTITY = 2048;
    public const int lpiSDO_NON_PERSISTENT = 4096;
    public const int lpiSDO_PERSISTENT = 8192;
    public const int lpiSDO_PERSISTENCE_AS_Q_DEF = 16384;
    public const int lpiSDO_APPLICATION_VALIDATION = 32768;
    public const int lpiSDO_IGNORE_HOBJS = 65536;
    public const int lpiSDO_OPEN_DESTINATION = 131072;
    public const int lpiSDO_NO_AUTH = 524288;
    public const int lpiSDO_MIGRATED_SUB = 1048576;
    public const int lpiSDO_PROXYTYPE_CLUSTER = 16777216;
    public const int lpiSDO_PROXYTYPE_HIERARCHY = 33554432;
    public const int lpiSDO_SYNCPOINT = 67108864;
    public const int lpiSDO_NONDURABLE_IF_TEMPDYN = 134217728;
    public const int lpiSDO_UNSUB_IF_DEST_DELETED = 268435456;
    public const int lpiSDO_NO_DEST_VALIDATION = 536870912;
    public const int lpiSDO_SELECTION_STRING_SPECIFIED = 1073741824;
    public const int lpiSDO_MIGRATED_MQV6 = 1048576;
    /// <summary>
    /// Byte widths of the fixed fields in the serialized layout; the read, write and size code uses
    /// the literal 4 for the int fields and SIZEOF_SUBID for the subscription id.
    /// </summary>
    private const int SIZEOF_STRUCID = 4;
    private const int SIZEOF_VERSION = 4;
    private const int SIZEOF_OPTIONS = 4;
    private const int SIZEOF_SUBID = 24;
    private const int SIZEOF_DEST_READ_AHEAD = 4;
    private const int SIZEOF_DESTOPENOPTIONS = 4;
    private const int SIZEOF_MULTICAST = 4;
    private int version;
    private int options;
    private MQCHARV subIdentity;
    /// <summary>
    /// Always a 24-byte array created in the constructor; setSubId copies into it rather than
    /// replacing it, so the write path can copy exactly SIZEOF_SUBID bytes.
    /// </summary>
    private byte[] subId;
    private int destReadAhead;
    private int destOpenOptions;
    private LpiSDSubProps subProps;
    private int multicast;
    private LpiCOMMINFO_ATTR_DATA commInfoAttrData;

    /// <summary>
    /// Fixed version 1 length: the fields counted by getFieldSizeV1 plus a pointer-width-dependent
    /// tail padding, the same tail that writeToBuffer emits for version 1.
    /// </summary>
    public static int getSizeV1(int ptrSize)
    {
        if (Trace.isOn)
        {
            Trace.entry("com.ibm.mq.jmqi.system.LpiSD", "getSizeV1(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        var size = 0;
        size += getFieldSizeV1(ptrSize);
        size += JmqiTools.padding(ptrSize, 0, 4, 12);
        if (Trace.isOn)
        {
            Trace.exit("com.ibm.mq.jmqi.system.LpiSD", "getSizeV1(int)", java.lang.Integer.valueOf(size));
        }
        return size;
    }

    /// <summary>
    /// Fixed version 2 length, which already includes every version 1 field but not the version 1
    /// tail padding, matching the branches in writeToBuffer and readFromBuffer.
    /// </summary>
    public static int getSizeV2(int ptrSize)
    {
        if (Trace.isOn)
        {
            Trace.entry("com.ibm.mq.jmqi.system.LpiSD", "getSizeV2(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        var size = 0;
        size += getFieldSizeV2(ptrSize);
        size += JmqiTools.padding(ptrSize, 0, 0, 0);
        if (Trace.isOn)
        {
            Trace.exit("com.ibm.mq.jmqi.system.LpiSD", "getSizeV2(int)", java.lang.Integer.valueOf(size));
        }
        return size;
    }

    /// <summary>
    /// Sums the fixed layout size for the current version with the space subIdentity needs for its
    /// variable data; throws through getSize when version is not 1 or 2.
    /// </summary>
    public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
    {
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSD", "getRequiredBufferSize(int,JmqiCodepage)", new Object[]{java.lang.Integer.valueOf(ptrSize), cp});
        }
        var size = getSize(env, version, ptrSize);
        size += subIdentity.getRequiredBufferSize(ptrSize, cp);
        if (Trace.isOn)
        {
            Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSD", "getRequiredBufferSize(int,JmqiCodepage)", java.lang.Integer.valueOf(size));
        }
        return size;
    }

    /// <summary>
    /// Writes the structure at offset and returns the position just past everything written,
    /// including the subIdentity data appended after the fixed part. It throws InvalidCastException
    /// if env is not a JmqiSystemEnvironment.
    /// </summary>
    public virtual int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls, bool bindingsMode)
    {
        var swapValue = (swap) ? 1 : 0;
        var bindingsValue = (bindingsMode) ? 1 : 0;
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls,boolean)", new Object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swapValue != 0), cp, tls, java.lang.Boolean.valueOf(bindingsValue != 0)});
        }
        var dc = ((JmqiSystemEnvironment)env).getDC();
        var pos = offset;
        dc.writeMQField(lpiSD_STRUCID, buffer, pos, 4, cp, tls);
        pos += 4;
        dc.writeI32(version, buffer, pos, swapValue != 0);
        pos += 4;
        dc.writeI32(options, buffer, pos, swapValue != 0);
        pos += 4;
        // The gap after options depends on pointer width, except for the PLATFORM_ISERIES platform in bindings
        // mode, where it is always 4 bytes. readFromBuffer and getFieldSizeV1 always use the
        // pointer-width padding, so on that path the written layout need not match them.
        int sz;
        if (CSSystem.currentPlatform() == CSSystem.Platform.PLATFORM_ISERIES && bindingsValue != 0)
        {
            sz = 4;
        }
        else
        {
            sz = JmqiTools.padding(ptrSize, 0, 4, 4);
        }
        dc.clear(buffer, pos, sz);
        pos += sz;
        // Remembers where the subIdentity descriptor belongs and skips over it; it is filled in
        // only at the end, once the end of the fixed part is known.
        var subIdentityOffset = pos;
        pos += MQCHARV.getSize(ptrSize);
        // Copies exactly 24 bytes; subId is always that length, so no truncation or padding is
        // needed here.
        Array.Copy(subId, 0, buffer, pos, SIZEOF_SUBID);
        pos += SIZEOF_SUBID;
        dc.writeI32(destReadAhead, buffer, pos, swapValue != 0);
        pos += 4;
        dc.writeI32(destOpenOptions, buffer, pos, swapValue != 0);
        pos += 4;
        // subProps.writeToBuffer returns the new absolute position, so it is assigned, whereas
        // commInfoAttrData.writeToBuffer below returns a length that is added to pos.
        pos = subProps.writeToBuffer(buffer, pos, ptrSize, swapValue != 0, cp, tls);
        // For version 1 the record ends with tail padding. Versions 2 and above write the
        // multicast int and comm-info data instead, and only exactly version 2 gets the trailing
        // padding after them.
        if (version == 1)
        {
            sz = JmqiTools.padding(ptrSize, 0, 4, 12);
            dc.clear(buffer, pos, sz);
            pos += sz;
        }
        if (version >= 2)
        {
            dc.writeI32(multicast, buffer, pos, swapValue != 0);
            pos += 4;
            sz = JmqiTools.padding(ptrSize, 0, 0, 0);
            dc.clear(buffer, pos, sz);
            pos += sz;
            pos += commInfoAttrData.writeToBuffer(buffer, pos, ptrSize, swapValue != 0, cp, tls);
        }
        if (version == 2)
        {
            sz = JmqiTools.padding(ptrSize, 0, 0, 0);
            dc.clear(buffer, pos, sz);
            pos += sz;
        }
        // For any non-negative offset this position is at least 12, so subIdentity always writes
        // here. It gets the structure start, its descriptor slot and the current end, and its
        // returned position becomes the result.
        if (subIdentityOffset > 0)
        {
            pos = subIdentity.writeToBuffer(buffer, offset, subIdentityOffset, pos, ptrSize, swapValue != 0, cp);
        }
        if (Trace.isOn)
        {
            Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls,boolean)", java.lang.Integer.valueOf(pos));
        }
        return pos;
    }

    /// <summary>
    /// Reads the structure at offset into this object and returns the end position, which is the
    /// later of the fixed-part end and the aligned end of the subIdentity data.
    /// </summary>
    public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
    {
        var swapValue = (swap) ? 1 : 0;
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swapValue != 0), cp, tls});
        }
        var dc = ((JmqiSystemEnvironment)env).getDC();
        var pos = offset;
        // Starts at -1 so that any real end position reported by subIdentity replaces it.
        var endPosFromInside = -1;
        var str = dc.readMQField(buffer, pos, 4, cp, tls);
        // The id read in codepage cp is checked before any field is assigned, so a mismatched
        // buffer throws a JmqiException with reason 6107 and leaves this object unchanged.
        if (!str.Equals(lpiSD_STRUCID))
        {
            var ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
            if (Trace.isOn)
            {
                Trace.throwing(this, "com.ibm.mq.jmqi.system.LpiSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
            }
            throw ex;
        }
        pos += 4;
        // The version comes from the buffer and overwrites the current one, so the branches below
        // follow the sender's layout. For version 1 input, multicast and commInfoAttrData keep
        // whatever values they held before.
        version = dc.readI32(buffer, pos, swapValue != 0);
        pos += 4;
        options = dc.readI32(buffer, pos, swapValue != 0);
        pos += 4;
        // Always uses the pointer-width gap here; the PLATFORM_ISERIES bindings-mode variant in writeToBuffer
        // is not reflected on the read side.
        pos += JmqiTools.padding(ptrSize, 0, 4, 4);
        // Reads the descriptor and returns the position after the descriptor slot. Its data may
        // lie past the fixed part, which is why its aligned end is tracked separately.
        pos = subIdentity.readFromBuffer(buffer, offset, pos, ptrSize, swapValue != 0, tls);
        var subIdentityEnd = subIdentity.getEndPosAligned(offset);
        if (subIdentityEnd > endPosFromInside)
        {
            endPosFromInside = subIdentityEnd;
        }
        Array.Copy(buffer, pos, subId, 0, SIZEOF_SUBID);
        pos += SIZEOF_SUBID;
        destReadAhead = dc.readI32(buffer, pos, swapValue != 0);
        pos += 4;
        destOpenOptions = dc.readI32(buffer, pos, swapValue != 0);
        pos += 4;
        // Assigned, not added, because subProps returns an absolute position; commInfoAttrData
        // below returns a length.
        pos = subProps.readFromBuffer(buffer, pos, ptrSize, swapValue != 0, cp, tls);
        if (version == 1)
        {
            pos += JmqiTools.padding(ptrSize, 0, 4, 12);
        }
        if (version >= 2)
        {
            multicast = dc.readI32(buffer, pos, swapValue != 0);
            pos += 4;
            pos += JmqiTools.padding(ptrSize, 0, 0, 0);
            pos += commInfoAttrData.readFromBuffer(buffer, pos, ptrSize, swapValue != 0, cp, tls);
        }
        if (version == 2)
        {
            pos += JmqiTools.padding(ptrSize, 0, 0, 0);
        }
        // Example: if the fixed part ends at offset+200 but the subIdentity data ends aligned at
        // offset+240, the caller gets offset+240, so the next read starts after the variable data.
        if (endPosFromInside > pos)
        {
            pos = endPosFromInside;
        }
        if (Trace.isOn)
        {
            Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(pos));
        }
        return pos;
    }

    /// <summary>
    /// Returns the live descriptor object, not a copy, so changes made through it affect later
    /// sizing and writes.
    /// </summary>
    public virtual MQCHARV getSubIdentity()
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getSubIdentity()", "getter", subIdentity);
        }
        return subIdentity;
    }

    /// <summary>
    /// Delegates with bindingsMode false, so the PLATFORM_ISERIES 4-byte gap is used only by
    /// callers of the seven-argument overload.
    /// </summary>
    public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
    {
        var swapValue = (swap) ? 1 : 0;
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]{buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swapValue != 0), cp, tls});
        }
        var result = writeToBuffer(buffer, offset, ptrSize, swapValue != 0, cp, tls, false);
        if (Trace.isOn)
        {
            Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(result));
        }
        return result;
    }

    /// <summary>
    /// Always returns the version 2 size, matching lpiSD_CURRENT_VERSION, even though a new
    /// instance starts at version 1.
    /// </summary>
    public static int getCurrentSize(int ptrSize)
    {
        if (Trace.isOn)
        {
            Trace.entry("com.ibm.mq.jmqi.system.LpiSD", "getCurrentSize(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        var size = getSizeV2(ptrSize);
        if (Trace.isOn)
        {
            Trace.exit("com.ibm.mq.jmqi.system.LpiSD", "getCurrentSize(int)", java.lang.Integer.valueOf(size));
        }
        return size;
    }

    public virtual int getDestReadAhead()
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getDestReadAhead()", "getter", java.lang.Integer.valueOf(destReadAhead));
        }
        return destReadAhead;
    }

    public virtual LpiSDSubProps getSubProps()
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getSubProps()", "getter", subProps);
        }
        return subProps;
    }

    /// <summary>
    /// Defaults to version 1 with zeroed ints and a zero-filled subId. The field values are set
    /// before the trace entry, and env must be a JmqiSystemEnvironment for the cast used to create
    /// subProps.
    /// </summary>
    public LpiSD(JmqiEnvironment env) : base(env)
    {
        version = 1;
        options = 0;
        subId = new byte[SIZEOF_SUBID];
        destReadAhead = 0;
        destOpenOptions = 0;
        multicast = 0;
        if (Trace.isOn)
        {
            Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSD", "<init>(JmqiEnvironment)", new Object[]{env});
        }
        var systemEnv = (JmqiSystemEnvironment)env;
        subIdentity = env.newMQCHARV();
        subProps = systemEnv.newLpiSDSubProps();
        commInfoAttrData = new LpiCOMMINFO_ATTR_DATA(env);
        if (Trace.isOn)
        {
            Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSD", "<init>(JmqiEnvironment)");
        }
    }

    /// <summary>
    /// Adds 12 bytes for the id, version and options, a pointer-dependent gap, the descriptor slot,
    /// 24 bytes of subId, 8 bytes for the two ints and the version 1 subProps size. That is 44
    /// fixed bytes plus the pointer-dependent parts.
    /// </summary>
    private static int getFieldSizeV1(int ptrSize)
    {
        if (Trace.isOn)
        {
            Trace.entry("com.ibm.mq.jmqi.system.LpiSD", "getFieldSizeV1(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        var result = 0;
        result += 4;
        result += 4;
        result += 4;
        result += JmqiTools.padding(ptrSize, 0, 4, 4);
        result += MQCHARV.getSize(ptrSize);
        result += SIZEOF_SUBID;
        result += 4;
        result += 4;
        result += LpiSDSubProps.getSizeV1(ptrSize);
        if (Trace.isOn)
        {
            Trace.exit("com.ibm.mq.jmqi.system.LpiSD", "getFieldSizeV1(int)", java.lang.Integer.valueOf(result));
        }
        return result;
    }

    /// <summary>
    /// Extends the version 1 fields with the 4-byte multicast int, a padding gap and the comm-info
    /// structure, in the order writeToBuffer emits them.
    /// </summary>
    private static int getFieldSizeV2(int ptrSize)
    {
        if (Trace.isOn)
        {
            Trace.entry("com.ibm.mq.jmqi.system.LpiSD", "getFieldSizeV2(int)", new Object[]{java.lang.Integer.valueOf(ptrSize)});
        }
        var result = 0;
        result += getFieldSizeV1(ptrSize);
        result += 4;
        result += JmqiTools.padding(ptrSize, 0, 0, 0);
        result += LpiCOMMINFO_ATTR_DATA.getStructureSize(ptrSize);
        if (Trace.isOn)
        {
            Trace.exit("com.ibm.mq.jmqi.system.LpiSD", "getFieldSizeV2(int)", java.lang.Integer.valueOf(result));
        }
        return result;
    }

    /// <summary>
    /// Chooses the layout by version; any value other than 1 or 2 throws a JmqiException with
    /// MQRC_UNEXPECTED_ERROR, and env is used only to build that exception.
    /// </summary>
    public static int getSize(JmqiEnvironment env, int version, int ptrSize)
    {
        var size = 0;
        switch (version)
        {
            case 1:
            {
                size = getSizeV1(ptrSize);
                break;
            }
            case 2:
            {
                size = getSizeV2(ptrSize);
                break;
            }
            default:
            {
                var ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
                throw ex;
            }
        }
        return size;
    }

    public override int getVersion()
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getVersion()", "getter", java.lang.Integer.valueOf(version));
        }
        return version;
    }

    /// <summary>
    /// No range check happens here; an unsupported version fails later in getSize, and
    /// readFromBuffer replaces the value with the one in the buffer.
    /// </summary>
    public override void setVersion(int version)
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
        }
        this.version = version;
    }

    /// <summary>
    /// The decoded flag names and the decimal and hex rendering are built only when trace is on, so
    /// the cost is paid only while tracing.
    /// </summary>
    public virtual int getOptions()
    {
        if (Trace.isOn)
        {
            var fmt_optionFlagsString = decodeOptions(options, "lpiSDO_");
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new Object[]{java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), fmt_optionFlagsString}));
        }
        return options;
    }

    public virtual void setOptions(int options)
    {
        if (Trace.isOn)
        {
            var fmt_optionFlagsString = decodeOptions(options, "lpiSDO_");
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new Object[]{java.lang.Integer.valueOf(options), java.lang.Integer.valueOf(options), fmt_optionFlagsString}));
        }
        this.options = options;
    }

    public virtual void setDestReadAhead(int destReadAhead)
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "setDestReadAhead(int)", "setter", java.lang.Integer.valueOf(destReadAhead));
        }
        this.destReadAhead = destReadAhead;
    }

    public virtual byte[] getSubId()
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getSubId()", "getter", subId);
        }
        return subId;
    }

    /// <summary>
    /// Copies the first 24 bytes into the existing array. A longer argument is truncated, a shorter
    /// one makes Array.Copy throw ArgumentException, and null throws ArgumentNullException.
    /// </summary>
    public virtual void setSubId(byte[] subId)
    {
        if (Trace.isOn)
        {
            Trace.data(this, "setSubId(byte [ ])", subId);
        }
        Array.Copy(subId, 0, this.subId, 0, SIZEOF_SUBID);
    }

    public virtual int getDestOpenOptions()
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "getDestOpenOptions()", "getter", java.lang.Integer.valueOf(destOpenOptions));
        }
        return destOpenOptions;
    }

    public virtual void setDestOpenOptions(int destOpenOptions)
    {
        if (Trace.isOn)
        {
            Trace.data(this, "com.ibm.mq.jmqi.system.LpiSD", "setDestOpenOptions(int)", "setter", java.lang.Integer.valueOf(destOpenOptions));
        }
        this.destOpenOptions = destOpenOptions;
    }

    /// <summary>
    /// Adds every serialized field in layout order, plus the options decoded into flag names with
    /// the lpiSDO_ prefix.
    /// </summary>
    public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
    {
        fmt.add("version", version);
        fmt.add("options", options);
        var fmt_optionFlagsString = decodeOptions(options, "lpiSDO_");
        fmt.add("option flags", fmt_optionFlagsString);
        fmt.add("subIdentity", subIdentity);
        fmt.add("subId", subId);
        fmt.add("destReadAhead", destReadAhead);
        fmt.add("destOpenOptions", destOpenOptions);
        fmt.add("subProps", subProps);
        fmt.add("multicast", multicast);
        fmt.add("commInfoAttrData", commInfoAttrData);
    }

    /// <summary>
    /// Runs once when the class is first used and records the sccsid2 identifier in trace only if
    /// tracing is already on at that moment.
    /// </summary>
    static LpiSD()
    {
        if (Trace.isOn)
        {
            Trace.data("com.ibm.mq.jmqi.system.LpiSD", "static", "SCCS id", sccsid2);
        }
    }
}
