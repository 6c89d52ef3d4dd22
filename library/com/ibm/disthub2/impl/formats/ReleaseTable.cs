/*
 * Lists the supported releases and, for each, the schema used in each schema slot. Slot 0 is the
 * envelope and slot 1 is the multi schema. The static constructor registers each slot's schemas
 * with addSchemas, passing them in release order with the current schema last. C# runs the static
 * field initializers in textual order before the static constructor body. So envelopSchema,
 * multiSchema and entries all exist before addSchemas uses them.
 */
namespace com.ibm.disthub2.impl.formats {
using System;
using com.ibm.disthub2.impl.util;
using System.Runtime.CompilerServices;

public sealed class
    ReleaseTable
     : java.lang.Object {

    private const String copyright =
        ("Licensed Material - Property of Example Corp. \n"
         + "(c) Copyright Example Corp. - All Rights Reserved.");

    /// <summary>
    /// Both this and ij hand out the same entries array itself, so changes through either are seen
    /// by all users.
    /// </summary>
    public static com.ibm.disthub2.impl.formats.ReleaseTable.Entry[] releases { get {
    return com.ibm.disthub2.impl.formats.ReleaseTable.entries;
}
 }

    public static com.ibm.disthub2.impl.formats.ReleaseTable.Entry[] ij { get { return entries; } }

    public static Schema envelopSchema
        = new Envelop();
    public static Schema multiSchema
        = new Multi();

    private const int nSchemas = 2;

    /// <summary>
    /// The releases differ only in interp, 0 and 1, which match StandardInterpreter's LEGACY_ID and
    /// ID; the magic is the same value Framing.frame writes.
    /// </summary>
    internal static com.ibm.disthub2.impl.formats.ReleaseTable.Entry[] entries
        = new [] {
            new com.ibm.disthub2.impl.formats.ReleaseTable.Entry(65537,  -13647,  1,  0),
            new com.ibm.disthub2.impl.formats.ReleaseTable.Entry(65538,  -13647,  1,  1)};


    public const int FMR2 = 65538;

    [MethodImpl (MethodImplOptions.NoInlining)]
[System.Runtime.CompilerServices.SpecialName]
    public static void ik() { }
    [MethodImpl (MethodImplOptions.NoInlining)]
public static void addSchemas(int i, Schema[] sarr) {
        Assert.condition(sarr.Length == entries.Length);
        Schema schema = sarr[sarr.Length - 1];
        FlatSchema flatschema = schema.getFlatSchema();
        int j = 0;
        for (; j < sarr.Length; j++) {
            Schema schema1 = sarr[j];
            if (schema1 != null) {
                com.ibm.disthub2.impl.formats.SchemaHash.Entry entry = SchemaRegistry.register(
                    schema1);
                SchemaHash schemahash = entry.compatibility;
                if (schemahash == null) {
                    entry.compatibility = schemahash = new SchemaHash();
                }
                FlatSchema flatschema1 = schema1.getFlatSchema();
                if (schema1 != schema) {
                    com.ibm.disthub2.impl.formats.SchemaHash.Entry entry1 = schemahash.get(schema.getId());
                    entry1.map = new CompatibilityMap(flatschema, flatschema1, null);
                    new CompatibilityMap(flatschema1, flatschema, null);
                }
                entries[j].schemas[i] = schema1;
            }
        }
    }

    /// <summary>
    /// One release with its marker, schema version, interpreter id and one schema per slot; schemas
    /// is sized to nSchemas.
    /// </summary>
    public sealed class Entry : java.lang.Object {
        public int release;
        public Schema[] schemas;
        public short magic;
        public byte schemaVersion;
        public short interp;

        [MethodImpl(MethodImplOptions.NoInlining)]
public Entry(int i, short s1, byte b, short s2) {
            int j = s1;
            int k = (sbyte) b;
            int l = s2;
            release = i;
            magic = (short) j;
            schemaVersion = (byte) k;
            interp = (short) l;
            schemas = new Schema[2];
        }
    }

    [MethodImpl (MethodImplOptions.NoInlining)]
public ReleaseTable() {
    }

    static ReleaseTable() {
        addSchemas(0, new Schema[] {new Envelop_1_1(), envelopSchema});
        addSchemas(1, new Schema[] {new Multi_1_1(), multiSchema});
    }
}
}
