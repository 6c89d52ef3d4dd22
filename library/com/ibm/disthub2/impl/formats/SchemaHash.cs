/*
 * Maps long schema ids to Entry records, using 256 fixed buckets chosen by the low 8 bits of the
 * id. Each bucket is a growable array filled in insertion order. get does both lookup and insert,
 * so every id it is asked for gets an entry that stays. allEntries flattens all the buckets into
 * one array. Entries carry a nested SchemaHash, so one table can index others.
 */
#pragma warning disable 109
namespace com.ibm.disthub2.impl.formats
{
    public sealed class SchemaHash : java.lang.Object
    {
        private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
        private const int NBUCKET = 256;
        private const int PERBUCKET = 2;
        private SchemaHash.Entry[][] buckets;
        private int[] counts;
        /// <summary>
        /// Scans only the bucket for l; for example, id 0x1234 lands in bucket 0x34 (52), and
        /// negative ids also land in 0..255 because the mask is applied before the cast. A missing
        /// id gets a new Entry appended, allocating 2 slots on first use and doubling when full, so
        /// the third entry in a bucket grows it to 4.
        /// </summary>
        public SchemaHash.Entry get(long l)
        {
            int bucket = ((int)(l & NBUCKET - 1));
            int count = counts[bucket];
            var entries = buckets[bucket];
            for (int index = 0; index < count; index++)
            {
                if (l == entries[index].schemaId)
                {
                    return (entries[index]);
                }
            }
            if (entries == null)
            {
                buckets[bucket] = entries = new Entry[PERBUCKET];
            }
            else if (entries.Length == count)
            {
                var grown = new Entry[count * 2];
                global::System.Array.Copy(entries, 0, grown, 0, count);
                buckets[bucket] = entries = grown;
            }
            entries[count] = new Entry(l);
            counts[bucket] = count + 1;
            return (entries[count]);
        }
        public SchemaHash()
        {
            buckets = new SchemaHash.Entry[NBUCKET][];
            counts = new int[NBUCKET];
        }
        /// <summary>
        /// Returns null rather than an empty array when nothing is stored; otherwise entries appear
        /// bucket by bucket, in insertion order within each bucket.
        /// </summary>
        public SchemaHash.Entry[] allEntries()
        {
            int total = 0;
            for (int bucket = 0; bucket < counts.Length; bucket++)
            {
                total += counts[bucket];
            }
            if (total == 0)
            {
                return (null);
            }
            var result = new SchemaHash.Entry[total];
            total = 0;
            for (int bucket = 0; bucket < counts.Length; bucket++)
            {
                for (int index = 0; index < counts[bucket]; index++)
                {
                    result[total++] = buckets[bucket][index];
                }
            }
            return (result);
        }
        /// <summary>
        /// schemaId is fixed at creation; the other fields start null and are filled in by
        /// SchemaRegistry.
        /// </summary>
        public sealed class Entry : java.lang.Object
        {
            public long schemaId;
            public Schema encoding;
            public SchemaHash compatibility;
            internal CompatibilityMap map;
            public Entry(long l)
            {
                schemaId = l;
            }
        }
    }
}
