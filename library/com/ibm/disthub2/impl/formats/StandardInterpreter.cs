/*
 * Decodes and creates message handles for the standard layout, carrying a legacy flag into every
 * handle made by an instance. The static fastDecode always uses the envelope flat schema and the
 * non-legacy form. getMessageMap caches one MessageMap per choice number inside each FlatSchema,
 * under interpreter cache slot 1. Reading thisFlatSchema triggers ReleaseTable's static setup.
 */
namespace com.ibm.disthub2.impl.formats {
using System;
using System.Runtime.CompilerServices;

public sealed class
    StandardInterpreter : java.lang.Object,
    SchemaInterpreter {

    private const String copyright =
        ("Licensed Material - Property of Example Corp. \n"
         + "(c) Copyright Example Corp. - All Rights Reserved.");

    /// <summary>
    /// These equal the interp values of the two ReleaseTable entries.
    /// </summary>
    public const short ID = 1;
    public const short LEGACY_ID = 0;

    private static FlatSchema thisFlatSchema = ReleaseTable.envelopSchema.getFlatSchema();

    [MethodImpl (MethodImplOptions.NoInlining)]
[System.Runtime.CompilerServices.SpecialName]
    public static void ii() { }

    [MethodImpl (MethodImplOptions.NoInlining)]
public static MessageHandle fastDecode(byte[] barr, int i1, int i2, MessageEncrypter me, int i3) {
        StandardMessageHandle.il();
        return new StandardMessageHandle(false, thisFlatSchema, barr, i1, i2, me, i3);
    }

    public bool legacy;

    [MethodImpl (MethodImplOptions.NoInlining)]
public StandardInterpreter(bool b) {
        int i = b ? 1 : 0;
        legacy = i != 0;
    }

    /// <summary>
    /// The cache array is sized by the root variant's multiCount, so l must lie below it. Each map
    /// is built on first request and reused after that.
    /// </summary>
    [MethodImpl (MethodImplOptions.NoInlining)]
public static MessageMap getMessageMap(FlatSchema fs, long l) {
        com.ibm.disthub2.impl.formats.MessageMap[] amessagemap
            = (MessageMap[]) fs.getInterpreterCache(1);
        if (amessagemap == null) {
            amessagemap = new MessageMap[((int) fs.variants[0].multiCount)];
            fs.setInterpreterCache(1, amessagemap);
        }
        MessageMap messagemap = amessagemap[(int) l];
        if (messagemap == null) {
            amessagemap[(int) l] = messagemap = new MessageMap(fs, l);
        }
        return messagemap;
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
public MessageHandle decode(FlatSchema fs, byte[] barr, int i1, int i2, MessageEncrypter me, int i3) {
        StandardMessageHandle.il();
        return new StandardMessageHandle(legacy, fs, barr, i1, i2, me, i3);
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
public MessageHandle newMessage(FlatSchema fs) {
        StandardMessageHandle.il();
        return new StandardMessageHandle(legacy, fs);
    }

    /// <summary>
    /// Changes the handle in place and returns it; a handle that is not a StandardMessageHandle
    /// makes the cast throw.
    /// </summary>
    public MessageHandle reEncode(MessageHandle mh) {
        ((StandardMessageHandle) mh).legacy = legacy;
        return mh;
    }

    /// <summary>
    /// Encodes the chosen cases from the root variant 0 into one number, then looks it up in the
    /// cache.
    /// </summary>
    public static MessageMap getMessageMap(FlatSchema fs, int[] iarr) {
        long l = MessageMap.getMultiChoice(iarr, fs.variants, 0);
        return getMessageMap(fs, l);
    }
}
}
