/*
 * Reads and writes the header at the front of a framed message byte array. The header holds a
 * two-byte marker at 0, a four-byte length at 2 that leaves out those first six bytes, and a qop
 * byte at 6. After these comes an optional digest: its length byte sits at 7 and its bytes start
 * at 8, and qop 14 adds four more bytes. Because that block shifts everything after it, readers
 * first work out the shift from bytes 6 and 7, then read the interpreter id, schema id or body at
 * a fixed base plus the shift. Writers fill the id fields first, and frame then writes bytes 0 to
 * 6 into space the caller reserved, as preFrame allows.
 */
namespace com.ibm.disthub2.impl.formats {
using System;
using System.Runtime.CompilerServices;

public sealed class
    Framing : java.lang.Object,
    com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants {

    private const String copyright =
        ("Licensed Material - Property of Example Corp. \n"
         + "(c) Copyright Example Corp. - All Rights Reserved.");

    /// <summary>
    /// Shared by every static method here and created once in the static constructor; debugIt(32)
    /// gates the trace on entry, debugIt(64) the trace of the result on exit.
    /// </summary>
    internal static com.ibm.disthub2.impl.client.DebugObject debugObject;

    [MethodImpl (MethodImplOptions.NoInlining)]
[System.Runtime.CompilerServices.SpecialName]
    public static void ih ()
    {
    }
    public static com.ibm.disthub2.impl.client.DebugObject debug { get {
    return debugObject;
}
 }

    /// <summary>
    /// These positions match the literal offsets used in the methods below, for the layout with no
    /// digest: interpreter id at 7, schema id at 9, body at 17.
    /// </summary>
    private const int MSGLEN_POS = 2;
    private const int SEGHDR_END = 6;
    public const int QOP_POS = 6;
    public const int QOP_HASH_SIZE = 7;
    public const int QOP_HASH = 8;
    public const int SKSL_POS = 8;
    public const int INTERP_ID_POS = 7;
    private const int SCHEMA_ID_POS = 9;
    private const int MSG_POS = 17;
    public const short PROPAGATION_INDICATOR = -1;

    /// <summary>
    /// Inverse of setLength and frame, which store the total minus 6; a stored 94 gives 100.
    /// </summary>
    public static int fullLength(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "fullLength", barr);
        }
        int i = com.ibm.disthub2.impl.util.ArrayUtil.readInt(barr, 2) + 6;
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "fullLength", new java.lang.Integer(i));
        }
        return i;
    }

    /// <summary>
    /// With qop other than 14 the result is 8 plus the digest length plus 10, so a 20-byte digest
    /// gives 38. With qop 14, sksl's stored value (its 10 added back) plus 4 is added to 8 plus the
    /// digest length instead.
    /// </summary>
    public static int computeDigestOffset(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "computeDigestOffset", barr);
        }
        int i = (sbyte) barr[6];
        fullLength(barr);
        int j = (sbyte) barr[7];
        int k = 8 + j;
        int l = sksl(barr) + 10;
        int i1 = i != 14 ? k + 10 : k + l + 4;
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "computeDigestOffset", new java.lang.Integer(i1));
        }
        return i1;
    }

    /// <summary>
    /// The shift is the digest length plus its length byte for qop 2 or 6, plus 4 more for qop 14,
    /// and 0 for any other qop. For example, qop 1 gives 17, qop 2 with a 20-byte digest gives 38,
    /// and qop 14 with the same digest gives 42.
    /// </summary>
    public static int bodyOffset(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "bodyOffset", barr);
        }
        int i = 0;
        sbyte b0 = (sbyte) barr[6];
        if (b0 == 2 || b0 == 6) {
            i += (sbyte) barr[7] + 1;
        }
        else if (b0 == 14) {
            i += 4;
            i += (sbyte) barr[7] + 1;
        }
        int j = 17 + i;
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "bodyOffset", new java.lang.Integer(j));
        }
        return j;
    }

    public static byte qop(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "qop", barr);
        }
        int i = (sbyte) barr[6];
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "qop", new java.lang.Byte((byte) i));
        }
        return (byte) i;
    }

    /// <summary>
    /// Returns -1 unless bits 2, 4 and 8 of the qop byte are all set. Otherwise it reads the int
    /// stored just after the digest and subtracts 10.
    /// </summary>
    public static int sksl(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "sksl", barr);
        }
        int i = -1;
        if (((sbyte) barr[6] & 14) == 14)
            i = com.ibm.disthub2.impl.util.ArrayUtil.readInt(barr, 8 + (sbyte) barr[7]) - 10;
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "sksl", new java.lang.Integer(i));
        }
        return i;
    }

    /// <summary>
    /// Predicts the header size that bodyOffset or propagationBodyOffset will find. The base is 9,
    /// plus 8 more for the schema id unless b2 is true, plus 1 and the digest length when qop is
    /// above 1, plus 4 for qop 14. For example, qop 2, b2 false and a 20-byte digest give 38.
    /// </summary>
    public static int overhead(byte b1, MessageEncrypter me, bool b2) {
        int i = b2 ? 1 : 0;
        int j = (sbyte) b1;
        int k = 9;
        if (i == 0) k += 8;
        if (j > 1) k += 1 + me.digestLength();
        if (j == 14) k += 4;
        return k;
    }

    /// <summary>
    /// The digest's length must fit in byte 7, and barr1 must have room for it from offset 8.
    /// </summary>
    public static void attachDigest(byte[] barr1, byte[] barr2) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "attachDigest", barr1, barr2);
        }
        barr1[7] = (byte) barr2.Length;
        java.lang.System.arraycopy(barr2, 0, barr1, 8, barr2.Length);
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "attachDigest");
        }
    }

    /// <summary>
    /// Writes the marker, the stored length (i minus 6) and the qop. It does not touch bytes from 7
    /// on, so callers write the id fields before or after this call.
    /// </summary>
    public static void frame(byte[] barr, int i, byte b) {
        int j = (sbyte) b;
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "frame", barr, new java.lang.Integer(i), new java.lang.Byte((byte) j));
        }
        com.ibm.disthub2.impl.util.ArrayUtil.writeShort(barr, 0, -13647);
        com.ibm.disthub2.impl.util.ArrayUtil.writeInt(barr, 2, i - 6);
        barr[6] = (byte) j;
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "frame");
        }
    }

    /// <summary>
    /// Uses the same shift as bodyOffset, then reads the short at 7 plus the shift.
    /// </summary>
    public static short interpId(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "interpId", barr);
        }
        int i = 0;
        sbyte b0 = (sbyte) barr[6];
        if (b0 == 2 || b0 == 6) {
            i += (sbyte) barr[7] + 1;
        }
        else if (b0 == 14) {
            i += 4;
            i += (sbyte) barr[7] + 1;
        }
        int j = com.ibm.disthub2.impl.util.ArrayUtil.readShort(barr, 7 + i);
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "interpId", new java.lang.Short((short) j));
        }
        return (short) j;
    }

    /// <summary>
    /// Adds the shift only when bit 2 of qop is set, with 4 extra for qop 14. The base is 9 because
    /// propagation frames carry no schema id; see framePropagationMessage.
    /// </summary>
    public static int propagationBodyOffset(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "propagationBodyOffset", barr);
        }
        int i = 0;
        if (((sbyte) barr[6] & 2) == 2) i = (sbyte) barr[7]
            + 1 + ((sbyte) barr[6] == 14 ? 4 : 0);
        int j = 9 + i;
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "propagationBodyOffset", new java.lang.Integer(j));
        }
        return j;
    }

    /// <summary>
    /// Uses the same shift as bodyOffset, then reads the long at 9 plus the shift.
    /// </summary>
    public static long schemaId(byte[] barr) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "schemaId", barr);
        }
        int i = 0;
        sbyte b0 = (sbyte) barr[6];
        if (b0 == 2 || b0 == 6) {
            i += (sbyte) barr[7] + 1;
        }
        else if (b0 == 14) {
            i += 4;
            i += (sbyte) barr[7] + 1;
        }
        long l = com.ibm.disthub2.impl.util.ArrayUtil.readLong(barr, 9 + i);
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "schemaId", new java.lang.Long(l));
        }
        return l;
    }

    /// <summary>
    /// Only static members are used, so no instances are made.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
    private Framing() { }

    /// <summary>
    /// Writes PROPAGATION_INDICATOR into the interpreter id slot and frames the array with qop 1.
    /// The hex dump at level 16 is taken before the header bytes are written.
    /// </summary>
    public static void framePropagationMessage(byte[] barr, int i) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "framePropagationMessage", barr, new java.lang.Integer(i));
        }
        com.ibm.disthub2.impl.util.ArrayUtil.writeShort(barr, 7, -1);
        if (debugObject.debugIt(16)) debugObject.debug(-153415734321212L,
                                                       "framePropagationMessage",
                                                       "Propagation frame contents: ",
                                                       com.ibm.disthub2.impl.util.Hex.
                                                       toString(barr, 0, i));
        frame(barr, i, 1);
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "framePropagationMessage");
        }
    }

    /// <summary>
    /// Allocates i spare bytes in front of the encoded message so that the frame methods can write
    /// the header in place without copying.
    /// </summary>
    public static byte[] preFrame(MessageHandle mh, int i, MessageEncrypter me) {
        int j = mh.getEncodedLength(me);
        byte[] barr = new byte[i + j];
        mh.toByteArray(barr, i, j, me);
        return barr;
    }

    /// <summary>
    /// Lays out s at 7 and l at 9 for the qop 1 layout, so the body begins at 17.
    /// </summary>
    public static void frameMessage(byte[] barr, short s, long l, int i) {
        int j = s;
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "frameMessage", barr, new java.lang.Short((short) j), new java.lang.Long(l),
                     new java.lang.Integer(i));
        }
        com.ibm.disthub2.impl.util.ArrayUtil.writeShort(barr, 7, (short) j);
        com.ibm.disthub2.impl.util.ArrayUtil.writeLong(barr, 9, l);
        frame(barr, i, 1);
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "frameMessage");
        }
    }

    /// <summary>
    /// Rewrites only the length field, keeping the same minus-6 rule as frame.
    /// </summary>
    public static void setLength(byte[] barr, int i) {
        if (debugObject.debugIt(32)) {
            debugObject.debug(-165922073994779L, "setLength", barr, new java.lang.Integer(i));
        }
        com.ibm.disthub2.impl.util.ArrayUtil.writeInt(barr, 2, i - 6);
        if (debugObject.debugIt(64)) {
            debugObject.debug(-142394261359015L, "setLength");
        }
    }

    static Framing() {
        debugObject = new com.ibm.disthub2.impl.client.DebugObject("Framing");
    }
}
}
