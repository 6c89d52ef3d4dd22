/*
 * Reads and writes the wire form of a message handle, wrapping the body that the base data handle
 * parses and serialises in a schema-id table, a multiChoice word and optional encryption. The
 * parsing constructor strips the header from a byte range and resolves schema ids through
 * SchemaRegistry. When a split point is given it also decrypts the tail, then hands the rest to
 * oldMessage. getEncodedLength and toByteArray must agree on one layout, so callers size a buffer
 * with the first and fill it with the second, as duplicate does. The schemata array and the crypto
 * fields are caches shared by these methods, and invalidate drops the schema cache.
 */
using System;
namespace com.ibm.disthub2.impl.formats
{
    [IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.disthub2.impl.formats.MessageHandle", "com.ibm.disthub2.spi.LogConstants" })]
    public sealed class StandardMessageHandle : StandardMessageDataHandle, global::com.ibm.disthub2.impl.formats.MessageHandle, global::com.ibm.disthub2.spi.LogConstants
    {
    	[global::System.Runtime.CompilerServices.SpecialName] public static void il() { }
        private const string copyright = "Licensed Material - Property of Example Corp. - All Rights Reserved.";
        [IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
        private static global::com.ibm.disthub2.impl.client.DebugObject debug;
        // Cached schema list. Slot 0 is the message's own schema, and only slots 1 onward go onto
        // the wire as ids, so the count written is Length - 1. Null means getSchemata must rebuild
        // it.
        private global::com.ibm.disthub2.impl.formats.Schema[] schemata;
        // When true the wire form has no schema count or schema-id table, and getInterpreterId
        // reports 0.
        internal bool legacy;
        // Buffer holding the last ciphertext and key seen or produced. It refers to the parsed
        // input or to the caller's output buffer rather than holding a copy, so a later reuse
        // reads whatever those bytes hold at that time.
        private byte[] cryptoContents;
        private int cryptoOffset;
        private int cryptoLength;
        // Key and ciphertext positions inside cryptoContents. toByteArray uses them to re-emit
        // both unchanged while the body is not flagged crypto-dirty.
        private int keyOffset;
        private short keyLength;
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 123, 98, 105, 199, 102, 105, 102, 103, 101, 103, 110, 117, 102, 106, 102, 
                103, 101, 103, 246, 58, 230, 79, 138, 102, 103, 101, 103, 167, 138, 105, 105, 
                104, 137, 103, 200, 103, 107, 104, 107, 104, 105, 109, 159, 3, 100, 195, 110, 
                223, 57, 113})]
        internal StandardMessageHandle(bool legacy, global::com.ibm.disthub2.impl.formats.FlatSchema flatSchema, byte[] contents, int offset, int length, global::com.ibm.disthub2.impl.formats.MessageEncrypter encrypter, 
            int sksl) : 
                base(flatSchema)
        {
            this.legacy = legacy;
            if (!legacy)
            {
                short schemaCount = com.ibm.disthub2.impl.util.ArrayUtil.readShort(contents, offset);
                offset = offset + 2;
                length = length - 2;
                // Each id takes 8 bytes, so schemaCount 3 needs at least 24 bytes left after the
                // count. A negative or oversized count is rejected before any array is allocated.
                if (schemaCount < 0 || schemaCount * 8 > length)
                {
                    throw new java.lang.ArrayIndexOutOfBoundsException("schemaCount=" + schemaCount);
                }
                // When sksl is not -1, it is reduced by every header field consumed, so that by
                // the body it counts only the unencrypted leading bytes of the body.
                if (sksl != -1)
                {
                    sksl = sksl - 2;
                }
                // One extra slot keeps the message's own schema at index 0, ahead of the ids read
                // from the wire.
                this.schemata = new global::com.ibm.disthub2.impl.formats.Schema[schemaCount + 1];
                this.schemata[0] = flatSchema.variants[0].schema;
                for (int index = 0; index < schemaCount; index++)
                {
                    long schemaId = com.ibm.disthub2.impl.util.ArrayUtil.readLong(contents, offset);
                    offset = offset + 8;
                    length = length - 8;
                    if (sksl != -1)
                    {
                        sksl = sksl - 8;
                    }
                    this.schemata[index + 1] = global::com.ibm.disthub2.impl.formats.SchemaRegistry.retrieve(schemaId).encoding;
                }
            }
            {
                // The multiChoice word is present in both the legacy and the non-legacy layout.
                long multiChoice = com.ibm.disthub2.impl.util.ArrayUtil.readLong(contents, offset);
                offset = offset + 8;
                length = length - 8;
                if (sksl != -1)
                {
                    sksl = sksl - 8;
                }
                // The key length and key bytes are stepped over here. Decryption happens only when
                // sksl is known; otherwise the body is passed on as it is.
                if (encrypter != null)
                {
                    short keyLen = com.ibm.disthub2.impl.util.ArrayUtil.readShort(contents, offset);
                    if (keyLen < 0 || 2 + keyLen > length)
                    {
                        throw new java.lang.ArrayIndexOutOfBoundsException("keyLen=" + keyLen);
                    }
                    offset = offset + (2 + keyLen);
                    length = length - (2 + keyLen);
                    if (sksl != -1)
                    {
                        sksl = sksl - (2 + keyLen);
                        // Worked case: 100 body bytes with sksl 60 leaves 40 encrypted bytes. The
                        // first 60 are copied plain into a fresh buffer and the 40 are decrypted
                        // after them, so the base parser sees one contiguous plaintext starting at
                        // 0.
                        int encryptedLength = length - sksl;
                        if (encryptedLength > 0)
                        {
                            // Recording where the original key and ciphertext sit lets toByteArray
                            // copy them back without re-encrypting.
                            this.cryptoContents = contents;
                            this.cryptoOffset = offset + sksl;
                            this.cryptoLength = encryptedLength;
                            // The offset has already moved past the key, so the key bytes end at
                            // offset and start keyLen earlier.
                            this.keyOffset = offset - keyLen;
                            this.keyLength = keyLen;
                            byte[] decrypted = new byte[length];
                            Array.Copy(contents, offset, decrypted, 0, sksl);
                            encrypter.decrypt(encrypter.generateKey(contents, offset - keyLen, keyLen), contents, offset + sksl, encryptedLength, decrypted, sksl);
                            contents = decrypted;
                            offset = 0;
                        }
                    }
                }
                if (debug.debugIt(16))
                {
                    debug.debug(-153415734321212L, "oldMessage: sksl=" + sksl + ", multiChoice=" + multiChoice + ", contents=" + com.ibm.disthub2.impl.util.Hex.toString(contents, offset, length));
                }
                base.oldMessage(contents, offset, length, sksl, multiChoice);
            }
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                159, 125, 66, 105, 103})]
        internal StandardMessageHandle(bool legacy, global::com.ibm.disthub2.impl.formats.FlatSchema flatSchema) : 
                base(flatSchema)
        {
            this.legacy = legacy;
        }
        public void invalidate()
        {
            this.schemata = null;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                160, 74, 103, 100, 131, 107, 136, 100, 104, 103, 142})]
        public int getEncodedLength(global::com.ibm.disthub2.impl.formats.MessageEncrypter me)
        {
            // The total adds the 8-byte multiChoice, the 2-byte key length plus the key when
            // encrypting, and for non-legacy the 2-byte count plus 8 per schema beyond slot 0. For
            // example, base 50, key size 16 and three schemata give 50+8+18+2+16 = 94.
            int length = base.getEncodedLength();
            length = length + 8;
            if (me != null)
            {
                length = length + (me.keySize() + 2);
            }
            if (!this.legacy)
            {
                length = length + 2;
                if (this.schemata == null)
                {
                    // Fills the cache so that its Length can be read.
                    this.getSchemata();
                }
                length = length + (8 * (this.schemata.Length - 1));
            }
            return length;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                160, 93, 226, 69, 104, 104, 103, 113, 100, 108, 116, 4, 230, 69, 132, 132, 
                174, 172, 104, 135, 105, 105, 110, 191, 24, 138, 139, 101, 104, 111, 110, 125, 
                111, 124, 251, 70, 101, 104, 110, 159, 37, 106, 107, 106, 112, 158, 103, 104, 
                104, 200, 210})]
        public int toByteArray(byte[] barr, int i1, int i2, global::com.ibm.disthub2.impl.formats.MessageEncrypter me)
        {
            // Layout written: optional count and ids, an 8-byte multiChoice slot, optional key
            // length and key, the plain body, then the encrypted tail. i2 is the full length of
            // that region starting at i1, as returned by getEncodedLength.
            int pos = i1;
            if (!this.legacy)
            {
                if (this.schemata == null)
                {
                    this.getSchemata();
                }
                com.ibm.disthub2.impl.util.ArrayUtil.writeShort(barr, pos, ((short)(this.schemata.Length - 1)));
                pos = pos + 2;
                for (int index = 1; index < this.schemata.Length; index++)
                {
                    com.ibm.disthub2.impl.util.ArrayUtil.writeLong(barr, pos, this.schemata[index].getId());
                    pos = pos + 8;
                }
            }
            // Leaves 8 bytes at pos for multiChoice, which is filled in at the end.
            int dataOffset = pos + 8;
            int dataLength;
            if (me == null)
            {
                dataLength = base.toByteArray(barr, dataOffset);
            }
            else
            {
                dataOffset = dataOffset + (me.keySize() + 2);
                // When the base flags the data as changed, the cached ciphertext is discarded so
                // the tail is encrypted afresh with a new key.
                if (base.cryptoDirty)
                {
                    this.cryptoContents = null;
                }
                // The body is serialised into a side buffer so the tail beyond dataLength can be
                // encrypted from it into barr rather than written there in plaintext.
                byte[] sideBuffer = new byte[i2 - 8];
                dataLength = base.toByteArray(sideBuffer, 0);
                if (debug.debugIt(16))
                {
                    debug.debug(-153415734321212L, "toByteArray", "Encryption side buffer: " + com.ibm.disthub2.impl.util.Hex.toString(sideBuffer));
                }
                Array.Copy(sideBuffer, 0, barr, dataOffset, dataLength);
                if (this.cryptoContents != null)
                {
                    // Reuse path: the key length, key bytes and ciphertext from the last parse or
                    // write are copied back. The assertion requires the tail to be the same size
                    // as before.
                    int encryptOffset = dataOffset + dataLength;
                    int encryptLength = i2 + i1 - encryptOffset;
                    com.ibm.disthub2.impl.util.Assert.condition(encryptLength == this.cryptoLength);
                    if (debug.debugIt(16))
                    {
                        debug.debug(-153415734321212L, "toByteArray", "Reusing cryptoContents");
                    }
                    com.ibm.disthub2.impl.util.ArrayUtil.writeShort(barr, pos + 8, this.keyLength);
                    Array.Copy(this.cryptoContents, this.keyOffset, barr, pos + 10, this.keyLength);
                    Array.Copy(this.cryptoContents, this.cryptoOffset, barr, encryptOffset, encryptLength);
                }
                else
                {
                    int encryptOffset = dataOffset + dataLength;
                    int encryptLength = i2 + i1 - encryptOffset;
                    if (debug.debugIt(16))
                    {
                        debug.debug(-153415734321212L, "toByteArray", "Encrypting at " + encryptOffset + " for length " + encryptLength);
                    }
                    // Fresh path: a random key is written into barr right after its length and the
                    // tail is encrypted with it. barr is then remembered as cryptoContents for
                    // later reuse.
                    short keySize = ((short)(me.keySize()));
                    com.ibm.disthub2.impl.util.ArrayUtil.writeShort(barr, pos + 8, keySize);
                    this.keyOffset = pos + 10;
                    me.random(barr, this.keyOffset, keySize);
                    me.encrypt(me.generateKey(barr, this.keyOffset, keySize), sideBuffer, dataLength, encryptLength, barr, encryptOffset);
                    this.cryptoContents = barr;
                    this.cryptoOffset = encryptOffset;
                    this.cryptoLength = encryptLength;
                    this.keyLength = keySize;
                }
            }
            com.ibm.disthub2.impl.util.ArrayUtil.writeLong(barr, pos, base.map.multiChoice);
            // The result counts bytes from i1 through the end of the plain body.
            return dataLength + dataOffset - i1;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                118, 104, 102, 104, 113, 153})]
        public global::com.ibm.disthub2.impl.formats.Schema[] getSchemata()
        {
            // Built lazily from the base handle and cached until invalidate clears it.
            if (this.schemata == null)
            {
                global::com.ibm.disthub2.impl.util.FastVector vector = new global::com.ibm.disthub2.impl.util.FastVector();
                base.getSchemata(vector, true);
                this.schemata = new global::com.ibm.disthub2.impl.formats.Schema[vector.m_count];
                java.lang.System.arraycopy(vector.m_data, 0, this.schemata, 0, vector.m_count);
            }
            return this.schemata;
        }
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [IKVM.Attributes.LineNumberTable(new byte[] {
                102, 104, 103, 107})]
        public global::com.ibm.disthub2.impl.formats.MessageHandle duplicate()
        {
            // Serialises without encryption and parses the bytes back with sksl -1. This gives a
            // separate handle with the same legacy flag and schema.
            int length = this.getEncodedLength(null);
            byte[] buffer = new byte[length];
            this.toByteArray(buffer, 0, length, null);
            return new global::com.ibm.disthub2.impl.formats.StandardMessageHandle(this.legacy, base.schema, ((byte[])(buffer.Clone())), 0, length, null, -1);
        }
        public short getInterpreterId()
        {
            // Returns 0 for the legacy layout and 1 for the layout with a schema table.
            return this.legacy ? (short)(0) : (short)(1);
        }
        public bool changed()
        {
            return base.changed;
        }
        [IKVM.Attributes.LineNumberTable(43)]
        static StandardMessageHandle()
        {
            // Shared by all instances; debugIt(16) gates the hex dumps of contents and side
            // buffers.
            debug = new global::com.ibm.disthub2.impl.client.DebugObject("StandardMessageHandle");
        }
    }
}
