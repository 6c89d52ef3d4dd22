/*
 * Keeps a process-wide registry of message schemas keyed by schema id and turns framed byte
 * buffers into message handles. Every call shares static state: idTab maps ids to registered
 * schemas and their cached compatibility maps, and interpTab holds the two interpreters chosen by
 * interpreter id. Incoming propagation frames go to register, which stores a schema and any
 * compatibility maps it carries, and getPropagationMessages writes frames in that same layout.
 * Data frames are decoded with the registered schema, and when that schema is not the envelope
 * schema they are wrapped through getCompatibility against the envelope schema.
 */
#pragma warning disable 109
namespace com.ibm.disthub2.impl.formats
{
    public sealed class SchemaRegistry : java.lang.Object, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.spi.ExceptionConstants
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Indexes 0 and 1 of interpTab must match the interpreter ids read from frames and passed
        /// to the short-taking overloads; the array holds only these two.
        /// </summary>
        static SchemaRegistry()
        {
            debug = new com.ibm.disthub2.impl.client.DebugObject("SchemaRegistry");
            idTab = new SchemaHash();
            interpTab = new SchemaInterpreter[2];
            interpTab[1] = new StandardInterpreter(false);
            interpTab[0] = new StandardInterpreter(true);
        }
        /// <summary>
        /// Parses one propagation body between offset and end and registers it. Layout: an optional
        /// 0xFF marker selecting the extended form, a 2-byte name length, that many UTF bytes of
        /// name, then the schema. The extended form adds a 2-byte schema length before the schema
        /// and, after it, a 2-byte map count followed by records of an 8-byte schema id, a 2-byte
        /// length and the map bytes.
        /// </summary>
        private static void register(byte[] buffer, int offset, int end)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "register", buffer, new java.lang.Integer(offset));
            }
            int extended = 0;
            if ((sbyte)buffer[offset] == -1)
            {
                extended = 1;
                // The marker is consumed so that the name length is read from the byte after it.
                offset++;
            }
            int nameLength = com.ibm.disthub2.impl.util.ArrayUtil.readShort(buffer, offset);
            offset += 2;
            string name;
            if (nameLength == 0)
            {
                name = "";
            }
            else
            {
                // nameLength counts UTF bytes and each char needs at least one byte, so an array
                // of that size is large enough; charCount tells how many chars were decoded.
                // Malformed UTF surfaces as an assertion failure error, not as
                // UTFDataFormatException.
                var chars = new char[nameLength];
                int charCount;
                try
                {
                    charCount = com.ibm.disthub2.impl.util.UTF.UTFToChars(buffer, offset, chars, 0, nameLength);
                }
                catch (java.io.UTFDataFormatException)
                {
                    throw com.ibm.disthub2.impl.util.Assert.failureError();
                }
                offset += nameLength;
                name = new string(chars, 0, charCount);
            }
            // In the basic form the schema runs to end; in the extended form its length is
            // explicit so the map records can follow it.
            int schemaLength = end - offset;
            if (extended != 0)
            {
                schemaLength = com.ibm.disthub2.impl.util.ArrayUtil.readShort(buffer, offset);
                offset += 2;
            }
            var schema = new Schema(buffer, offset, schemaLength);
            offset += schemaLength;
            schema.setName(name);
            // The schema is registered before its maps are read, so entry is the idTab entry for
            // this id even if one already existed.
            var entry = register(schema);
            if (extended != 0)
            {
                int mapCount = com.ibm.disthub2.impl.util.ArrayUtil.readShort(buffer, offset);
                offset += 2;
                for (int index = 0; index < mapCount; index++)
                {
                    long schemaId = com.ibm.disthub2.impl.util.ArrayUtil.readLong(buffer, offset);
                    offset += 8;
                    int mapLength = com.ibm.disthub2.impl.util.ArrayUtil.readShort(buffer, offset);
                    offset += 2;
                    var map = new CompatibilityMap(buffer, offset, mapLength);
                    offset += mapLength;
                    // Maps go into a nested SchemaHash on the entry, keyed by the other schema's
                    // id; a repeated id overwrites the earlier map.
                    if (entry.compatibility == null)
                    {
                        entry.compatibility = new SchemaHash();
                    }
                    entry.compatibility.get(schemaId).map = map;
                }
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "register");
            }
        }
        /// <summary>
        /// Wraps mdh with a CompatibilityMap built from the flat schema of s and the flat schema of
        /// she's encoding, passing s's flat schema along. The map is built once and cached in she's
        /// compatibility table under the id of s, so later calls for the same pair reuse it, as
        /// they do maps stored by register. A MessageHandle input yields a CompatibleMessageHandle;
        /// any other handle yields a CompatibleMessageDataHandle.
        /// </summary>
        public static MessageDataHandle getCompatibility(Schema s, MessageDataHandle mdh, SchemaHash.Entry she)
        {
            var compatibility = she.compatibility;
            if (compatibility == null)
            {
                she.compatibility = compatibility = new SchemaHash();
            }
            var entry = compatibility.get(s.getId());
            var flat = s.getFlatSchema();
            CompatibilityMap map;
            if (entry.map == null)
            {
                entry.map = map = new CompatibilityMap(flat, she.encoding.getFlatSchema(), null);
            }
            else
            {
                map = entry.map;
            }
            if (mdh is MessageHandle)
            {
                return (new CompatibleMessageHandle(map, (MessageHandle)mdh, flat));
            }
            else
            {
                return (new CompatibleMessageDataHandle(map, mdh, flat));
            }
        }
        /// <summary>
        /// Records s under its id in idTab. The first schema stored for an id is kept: an equal
        /// schema returns the existing entry unchanged, while a different one fails the equality
        /// assertion.
        /// </summary>
        public static SchemaHash.Entry register(Schema s)
        {
            long id = s.getId();
            var entry = idTab.get(id);
            if (entry.encoding != null)
            {
                com.ibm.disthub2.impl.util.Assert.condition(s.equals(entry.encoding));
            }
            else
            {
                entry.encoding = s;
            }
            return (entry);
        }
        private SchemaRegistry()
        {
        }
        /// <summary>
        /// Creates an empty message on interpreter 1, laid out by the envelope schema.
        /// </summary>
        public static MessageHandle getMessageHandle()
        {
            return (interpTab[1].newMessage(com.ibm.disthub2.impl.formats.ReleaseTable.envelopSchema.getFlatSchema()));
        }
        public static MessageHandle getMessageHandle(byte[] barr, MessageEncrypter me)
        {
            if (debug.debugIt(32))
            {
                debug.debug(-165922073994779L, "getMessageHandle", barr, me);
            }
            int interp = com.ibm.disthub2.impl.formats.Framing.interpId(barr);
            MessageHandle handle;
            // An interpreter id of -1 marks a schema propagation frame; its body is registered and
            // null is returned instead of a handle.
            if (interp == -1)
            {
                register(barr, com.ibm.disthub2.impl.formats.Framing.propagationBodyOffset(barr), com.ibm.disthub2.impl.formats.Framing.fullLength(barr));
                handle = null;
            }
            else
            {
                long schemaId = com.ibm.disthub2.impl.formats.Framing.schemaId(barr);
                // Without an encrypter the key length is passed as -1 instead of being read from
                // the frame.
                int keyLength = ((me == null)?(-1):com.ibm.disthub2.impl.formats.Framing.sksl(barr));
                int bodyOffset = com.ibm.disthub2.impl.formats.Framing.bodyOffset(barr);
                int bodyLength = com.ibm.disthub2.impl.formats.Framing.fullLength(barr) - bodyOffset;
                // Interpreter 1 carrying the envelope schema takes the fastDecode path, which
                // skips the idTab lookup and the compatibility wrapping.
                if (interp == 1 && schemaId == com.ibm.disthub2.impl.formats.ReleaseTable.envelopSchema.getId())
                {
                    handle = StandardInterpreter.fastDecode(barr, bodyOffset, bodyLength, me, keyLength);
                }
                else
                {
                    var interpreter = interpTab[interp];
                    // The schema id must already be registered, since decoding uses the encoding
                    // held on its entry.
                    var entry = idTab.get(schemaId);
                    handle = interpreter.decode(entry.encoding.getFlatSchema(), barr, bodyOffset, bodyLength, me, keyLength);
                    // Messages in any other schema are wrapped by getCompatibility against the
                    // envelope schema, reusing the map cached on this schema's entry.
                    if (schemaId != com.ibm.disthub2.impl.formats.ReleaseTable.envelopSchema.getId())
                    {
                        handle = ((MessageHandle)(getCompatibility(com.ibm.disthub2.impl.formats.ReleaseTable.envelopSchema, handle, entry)));
                    }
                }
            }
            if (debug.debugIt(64))
            {
                debug.debug(-142394261359015L, "getMessageHandle", handle);
            }
            return (handle);
        }
        /// <summary>
        /// Decodes like the frame overload, but the interpreter id, schema id, body offset and
        /// length are given directly and there is no encrypter. So s must be 0 or 1, and l must
        /// already be registered.
        /// </summary>
        public static MessageHandle getMessageHandle(short s, long l, byte[] barr, int i1, int i2)
        {
            var index = s;
            var interpreter = interpTab[index];
            var entry = idTab.get(l);
            var handle = interpreter.decode(entry.encoding.getFlatSchema(), barr, i1, i2, null, -1);
            if (l != com.ibm.disthub2.impl.formats.ReleaseTable.envelopSchema.getId())
            {
                handle = ((MessageHandle)(getCompatibility(com.ibm.disthub2.impl.formats.ReleaseTable.envelopSchema, handle, entry)));
            }
            return (handle);
        }
        /// <summary>
        /// Because SchemaHash.get inserts an empty entry for an unseen id, this never returns null
        /// and may add an entry whose encoding is null.
        /// </summary>
        public static SchemaHash.Entry retrieve(long l)
        {
            return (idTab.get(l));
        }
        /// <summary>
        /// s selects which of the two interpreters (0 or 1) re-encodes mh.
        /// </summary>
        public static MessageHandle reEncode(short s, MessageHandle mh)
        {
            var index = s;
            return (interpTab[index].reEncode(mh));
        }
        /// <summary>
        /// Builds the propagation frames that describe the schemas in sarr to a peer and chains
        /// them in one ByteSequence, or returns null if none are produced. pc.testPropagation gives
        /// the peer's release, or -1 to skip the schema. Every schema not skipped is then recorded
        /// in pc, including schemas whose bytes are left out because the release table already
        /// lists them.
        /// </summary>
        public static ByteSequence getPropagationMessages(Schema[] sarr, PropagationContext pc)
        {
            ByteSequence result = null;
            for (int index = 0; index < sarr.Length; index++)
            {
                var schema = sarr[index];
                long schemaId = schema.getId();
                int release = pc.testPropagation(schemaId);
                if (release != -1)
                {
                    int propagate = 1;
                    // A schema is left out when it is the first schema of any release table row
                    // whose release does not exceed the peer's. The scan stops at the first row
                    // with a higher release, so rows after that one are not checked.
                    for (int tableIndex = 0; tableIndex < com.ibm.disthub2.impl.formats.ReleaseTable.ij.Length; tableIndex++)
                    {
                        if (com.ibm.disthub2.impl.formats.ReleaseTable.ij[tableIndex].release > release)
                        {
                            break;
                        }
                        var schemas = com.ibm.disthub2.impl.formats.ReleaseTable.ij[tableIndex].schemas;
                        if (schemas.Length > 0)
                        {
                            var known = schemas[0];
                            if (known != null && schemaId == known.getId())
                            {
                                propagate = 0;
                            }
                        }
                    }
                    if (propagate != 0)
                    {
                        string name = schema.getName();
                        char[] nameChars = null;
                        int nameLength;
                        if (name == null || (name.Length) == 0)
                        {
                            nameLength = 0;
                        }
                        else
                        {
                            nameChars = name.ToCharArray();
                            nameLength = com.ibm.disthub2.impl.util.UTF.lengthUTF(nameChars, 0, nameChars.Length);
                        }
                        byte[] encoded = schema.toEncodedForm();
                        // The basic length is 2 name-length bytes, the UTF name and the encoded
                        // schema; for the name "ab" and a 10-byte schema that is 2 + 2 + 10 = 14.
                        int length = 2 + nameLength + encoded.Length;
                        SchemaHash.Entry[] maps = null;
                        // Releases of 65538 and above get the extended layout that register reads.
                        // That adds 5 bytes for the marker, schema length and map count, plus the
                        // maps cached in this schema's compatibility table.
                        if (release >= 65538)
                        {
                            length += 5;
                            var entry = idTab.get(schemaId);
                            if (entry.compatibility != null)
                            {
                                maps = entry.compatibility.allEntries();
                                if (maps != null)
                                {
                                    for (int mapIndex = 0; mapIndex < maps.Length; mapIndex++)
                                    {
                                        length += 12 + maps[mapIndex].map.toEncodedForm().Length;
                                    }
                                }
                            }
                        }
                        var message = new byte[length];
                        int pos = 0;
                        if (release >= 65538)
                        {
                            message[0] = 0xFF;
                            pos++;
                        }
                        com.ibm.disthub2.impl.util.ArrayUtil.writeShort(message, pos, (short)nameLength);
                        pos += 2;
                        if (nameLength > 0)
                        {
                            com.ibm.disthub2.impl.util.UTF.charsToUTF(nameChars, 0, message, pos, nameLength);
                        }
                        pos += nameLength;
                        if (release >= 65538)
                        {
                            com.ibm.disthub2.impl.util.ArrayUtil.writeShort(message, pos, (short)encoded.Length);
                            pos += 2;
                        }
                        encoded.CopyTo(message, pos);
                        pos += encoded.Length;
                        if (release >= 65538)
                        {
                            // With no maps the count is written as zero and nothing follows it.
                            if (maps == null)
                            {
                                com.ibm.disthub2.impl.util.ArrayUtil.writeShort(message, pos, 0);
                            }
                            else
                            {
                                com.ibm.disthub2.impl.util.ArrayUtil.writeShort(message, pos, (short)maps.Length);
                                pos += 2;
                                for (int mapIndex = 0; mapIndex < maps.Length; mapIndex++)
                                {
                                    com.ibm.disthub2.impl.util.ArrayUtil.writeLong(message, pos, maps[mapIndex].schemaId);
                                    pos += 8;
                                    byte[] mapBytes = maps[mapIndex].map.toEncodedForm();
                                    com.ibm.disthub2.impl.util.ArrayUtil.writeShort(message, pos, (short)mapBytes.Length);
                                    pos += 2;
                                    mapBytes.CopyTo(message, pos);
                                    pos += mapBytes.Length;
                                }
                            }
                        }
                        // Later messages are appended, so the result holds the frames in sarr
                        // order.
                        if (result == null)
                        {
                            result = new ByteSequence(message);
                        }
                        else
                        {
                            result.append(new ByteSequence(message));
                        }
                    }
                    pc.recordPropagation(schemaId);
                }
            }
            return (result);
        }
        private static com.ibm.disthub2.impl.client.DebugObject debug;
        /// <summary>
        /// Entries are created on any lookup, including retrieve and decoding, and are never
        /// removed.
        /// </summary>
        private static SchemaHash idTab;
        private static SchemaInterpreter[] interpTab;
    }
}
