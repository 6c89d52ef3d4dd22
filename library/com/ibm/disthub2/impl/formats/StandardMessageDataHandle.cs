/*
 * Holds one message body, or one nested table row or dynamic sub-message, in two forms at once: an
 * encoded byte layout described by a MessageMap, and a per-field cache of decoded values. Getters
 * decode a field from the bytes on first access and keep the result in the cache. Setters store in
 * the cache and, when the bytes already contain that field, patch them in place, using readjust to
 * resize variable-length slots. Setting a field the current layout lacks, or changing a choice,
 * calls unassemble, which decodes everything into the cache and drops the bytes; getEncodedLength
 * then rebuilds the map from the remembered choices and toByteArray writes a fresh layout. Nested
 * rows and dynamic fields are handles of this same type that start out over the parent's buffer
 * and report changes to one root StandardMessageHandle.
 */
namespace com.ibm.disthub2.impl.formats {
    using System;
    using com.ibm.disthub2.impl.util;
    using com.ibm.disthub2.spi;
    using com.ibm.disthub2.client;

    [global::IKVM.Attributes.Implements(new string[] { "com.ibm.disthub2.impl.formats.MessageDataHandle" , "com.ibm.disthub2.spi.ExceptionConstants" , "com.ibm.disthub2.spi.LogConstants" , "com.ibm.disthub2.impl.formats.SchemaCodes" })]
    public class StandardMessageDataHandle : java.lang.Object, com.ibm.disthub2.impl.formats.MessageDataHandle, com.ibm.disthub2.client.MessageBodyHandle, com.ibm.disthub2.spi.ExceptionConstants, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, com.ibm.disthub2.impl.formats.SchemaCodes {
        
        //	--- CONSTANT FIELDS ---
        
        private const string copyright = "Licensed Material - Property of Example Corp. All Rights Reserved.";
        
        // Trace sink; every trace call here is guarded by debugIt(16), so the message strings are
        // only built when that level is on.
        private static com.ibm.disthub2.impl.client.DebugObject debug;
        
        //	--- FIELDS ---
        
        protected internal FlatSchema schema;
        
        // Layout of the encoded form: one Remap per field (null when a field is absent under the
        // current choices), the offset-table size, lastH and the choice codes. Null while
        // unassembled until getEncodedLength rebuilds it.
        protected internal MessageMap map;
        
        // Buffer holding the encoded form, or null when values live only in cache. It may be a
        // buffer shared with a parent or a caller, which is why this handle's bytes start at
        // tableOffset rather than at zero.
        private byte[] contents;
        
        // Absolute index in contents where this handle's offset table, and so its encoding,
        // begins.
        private int tableOffset;
        
        // Byte count of this handle's encoding from tableOffset, offset table included;
        // tableOffset + length is the read bound passed to every decoder.
        private int length;
        
        // Value returned by toByteArray: the encoded length up to and including the field at
        // map.lastH, measured from tableOffset. oldMessage takes it from its caller, getSubhandle
        // passes -1, and readjust keeps it in step when a field at or before lastH changes size.
        private int sksl;
        
        // Decoded offset table: entry k is the data-relative position just past the k-th field
        // whose Remap length is -1, where following fields resume.
        private int[] oTable;
        
        // Absolute index where field data begins, just past the offset table, i.e. tableOffset + 4
        // * entries.
        private int dataOffset;
        
        // Per-field decoded values indexed like schema.fields; null means not yet decoded or never
        // set, nullIndicator an explicit null, nullTable an empty table.
        private object[] cache;
        
        // Second per-field slot: getTable keeps the row array here, and the object accessors keep
        // the deserialized object here beside the raw bytes in cache.
        private object[] cache2;
        
        // Choice code per schema variant, -1 for none, used while there is no map.
        // getEncodedLength passes it to build the map, and toByteArray clears it once the map
        // carries the choices.
        private int[] choiceCache;

        // Root handle that child handles report invalidation to; null on the root itself, which
        // then casts itself to StandardMessageHandle, so a root that is not one throws
        // InvalidCastException there.
        private StandardMessageHandle master;
        
        // Sentinel stored in cache for a field explicitly set to null, distinct from a plain null
        // meaning not yet decoded; it encodes as a length word of -1.
        public static object nullIndicator;
        
        // Shared sentinel row for an empty table; it encodes as length 8 followed by a zero long,
        // which readTableRow turns back into this object.
        private static StandardMessageDataHandle nullTable;

        // Reusable char buffer for string encoding and decoding; convertString leaves a string's
        // chars here for the charsToUTF call that follows it.
        private char[] charbuf;
        
        // Smallest size charbuf is allocated with, so short strings all reuse one 64-char buffer.
        private const int MIN_CHARBUF_LEN = 64;
        
        // Exact class setValue accepts per type code, indexed by code + 4 so codes -4 through 8
        // map to slots 0 through 12; a null slot means any Serializable is accepted.
        private static java.lang.Class[] valueTypes;
        
        // Set by every setter path through assembledForField and by unassemble; cleared by
        // toByteArray.
        protected internal bool changed;
        
        // Set on construction, by unassemble and when a field after map.lastH is patched in place;
        // cleared by toByteArray and oldMessage.
        protected internal bool cryptoDirty;
        
//	--- STATIC METHODS ---
        
        internal static java.lang.IllegalArgumentException badIndex (int a) {
            // Builds, but does not throw, the exception for a field index outside the schema;
            // callers throw it from their IndexOutOfRangeException handlers.
            return new java.lang.IllegalArgumentException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(906945829, new object[] {new java.lang.Integer(a)}));
        }
        
        
        //	--- CONSTRUCTORS ---
        
        protected internal StandardMessageDataHandle (FlatSchema fs) {
                // Starts unassembled: no bytes, no map, and both caches sized to the schema's
                // field count.
                this.schema = fs;
                this.cache = new object[fs.fields.Length];
                this.cache2 = new object[this.cache.Length];
                this.cryptoDirty = true;
        }
        
        // Child handles record the root handle that invalidations go to.
        private StandardMessageDataHandle (FlatSchema a, StandardMessageHandle b) : this(a) {
                this.master = b;
        }
        
        //	--- METHODS ---
        
        
        public virtual Schema getEncodingSchema () {
        	// Same value as getSchema: the schema of this flat schema's first variant.
        	return getInternalSchema();
        }
        
        
        
        // Returns the cached sub-message if present; a cached value of another type fails the cast
        // and becomes a schema violation, and a bad index becomes badIndex.
        public virtual MessageBodyHandle getDynamic (int i, com.ibm.disthub2.client.Schema s) {
            try {
                if (this.cache[i] != null)
                    return (MessageDataHandle)this.cache[i];
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(unchecked((byte)-1), i);
            }
        	// On a miss the field must be declared dynamic (-1) and bytes must exist, otherwise
        	// uninit reports an unset field.
        	checkSchema(unchecked((byte)-1), i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	// readDynamic returns the decoded sub-message or, when s has a different id, a
        	// compatibility view from SchemaRegistry; the result is cached, so a later call with
        	// another schema still gets this one.
        	MessageDataHandle c = readDynamic(this.contents, b, this.tableOffset + this.length, (Schema)s);
        	this.cache[i] = c;
        	return c;
        }
        
        
        
        // Collects into fv every schema needed to encode this handle: its own encoding schema when
        // b is true, then recursively the schemas of dynamic fields, which add their own, and of
        // table rows, whose schema comes from this one's field and so pass false.
        protected internal virtual void getSchemata (com.ibm.disthub2.impl.util.FastVector fv, bool b) {
        	if (b) {
        		fv.addElement(getEncodingSchema());
        	}
        	for (int i = 0; i < this.schema.fields.Length; i++) {
        		// Only fields present in the layout or set in the cache are visited, so absent
        		// choice branches add nothing.
        		if (this.map != null && this.map.fields[i] != null || this.cache[i] != null)
        		{
        			sbyte c = (sbyte)this.schema.fields[i].@field.getTypeCode();
        			if (c == -1) {
        				((StandardMessageDataHandle)getDynamic(i, null)).getSchemata(fv, true);
        			}
        			else if (c == 0) {
        				// Only the first row is fetched here; its own recursion reaches later rows
        				// through its successor field, which is also a table field.
        				StandardMessageDataHandle d = getTableRow(i);
        				if (d != null) {
        					d.getSchemata(fv, false);
        				}
        			}
        		}
        	}
        }
        
        
        
        // Returns the first row of a table field, decoding and caching it on first use; nullTable
        // in the cache is handed back as null. Later rows hang off each row's last field.
        private StandardMessageDataHandle getTableRow (int a) {
            StandardMessageDataHandle b;
            try {
                b = (StandardMessageDataHandle)this.cache[a];
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(a);
            }
            catch (InvalidCastException) {
                // A cached value that is not a handle means the field holds another type.
                throw schemaViolation(0, a);
            }
        	if (b == null) {
        		checkSchema(0, a);
        		if (this.contents == null) {
        			uninit(a);
        		}
        		int c = getAbsoluteOffset(a);
        		// The row is bounded by this handle's end and decoded with the FlatSchema stored
        		// in the field's contents.
        		b = readTableRow(this.contents, c, this.tableOffset + this.length, this.schema.fields[a].contents);
        		this.cache[a] = b;
        	}
        	if (b == nullTable)
        		return null;
        	return b;
        }
        
        
        
        // Copies a into charbuf, growing it to the larger of 64 and a's length, and returns the
        // encoded byte length. Example: a 100-char string allocates 100 chars, a 10-char one 64.
        // Writers rely on the chars left behind.
        private int convertString (string a) {
        	int b = a.Length;
        	if (this.charbuf == null || this.charbuf.Length < b) {
        		this.charbuf = new char[b <= MIN_CHARBUF_LEN ? MIN_CHARBUF_LEN : b];
        	}
        	a.CopyTo(0, this.charbuf, 0, b);
        	return UTF.lengthUTF(this.charbuf, 0, b);
        }
        
        
        
        // Size of this handle's encoding, without any outer length word or choice long. Assembled
        // handles return length; otherwise the map is built from the schema and choiceCache, and
        // each present field adds its fixed size or 4 plus its payload.
        protected internal virtual int getEncodedLength () {
        	if (this.contents != null) {
        		return this.length;
        	}
        	if (this.map == null) {
        		this.map = StandardInterpreter.getMessageMap(this.schema, this.choiceCache);
        	}
        	// Example: one offset entry, a 4-byte int and a string whose encoded length is 5 give
        	// 4 + 4 + (4 + 5) = 17.
        	int a = this.map.offsetsNeeded * 4;
        	for (int b = 0; b < this.map.fields.Length; b++) {
        		if (this.map.fields[b] != null) {
        			int c = this.map.fields[b].length;
        			if (c >= 0) {
        				a += c;
        			}
        			else {
        				object d = this.cache[b];
        				// A present variable-length field with nothing cached has no value to
        				// size, so it is reported as unset.
        				if (d == null) {
        					uninit(b);
        				}
        				a += 4;
        				a += getLength(d);
        				// Remap length -2 marks a dynamic field: getLength counts the sub-message
        				// plus 8 for its choice long, and these 10 cover the 2-byte marker and
        				// 8-byte schema id, matching writeObject's t + 18 length word.
        				if (c == -2) {
        					a += 10;
        				}
        			}
        		}
        	}
        	return a;
        }
        
        
        
        // Throws UninitializedAccessException naming the field's full name; used whenever a field
        // must be read but has neither a cached value nor bytes to read it from.
        private void uninit (int a) {
        	string b = this.schema.fields[a].getFullName(true);
        	var errorMessage = ExceptionBuilder.buildReasonString(-1987922836, new object[] {b});
        	throw new UninitializedAccessException(errorMessage);
        }
        
        
        
        // Payload size of a cached value, excluding its 4-byte length word: encoded string length,
        // byte count, nested encoding plus 8 for its choice long (just 8 for an empty table), or 0
        // for an explicit null. Anything else fails an assertion.
        private int getLength (object a) {
        	if (a is string) {
        		return convertString((string)a);
        	}
        	if (a is byte[]) {
        		return ((byte[])a).Length;
        	}
        	if (a is StandardMessageDataHandle) {
        		if (a == nullTable) {
        			return 8;
        		}
        		return ((StandardMessageDataHandle)a).getEncodedLength() + 8;
        	}
        	if (a == nullIndicator) {
        		return 0;
        	}
        	throw com.ibm.disthub2.impl.util.Assert.failureError();
        }
        
        
        
        // Decodes c encoded bytes at offset b; each char takes at least one byte, so a buffer of c
        // chars is enough. Malformed input becomes a SchemaViolationException.
        private string readString (byte[] a, int b, int c) {
        	if (this.charbuf == null || this.charbuf.Length < c) {
        		this.charbuf = new char[c <= MIN_CHARBUF_LEN ? MIN_CHARBUF_LEN : c];
        	}
        	try {
        		int d = UTF.UTFToChars(a, b, this.charbuf, 0, c);
        		return new string(this.charbuf, 0, d);
        	}
        	catch (java.io.UTFDataFormatException e) {
        		var errorMessage = ExceptionBuilder.buildReasonString(-63717088, new object[] {e});
        		throw new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        	}
        }
        
        
        
        // Reads a 4-byte length e, skips the 2-byte marker, reads the 8-byte schema id, then hands
        // the choice long and sub-message to getSubhandle. Example: a 20-byte sub-message stored
        // with e = 38 gives the subhandle e - 10 = 28 bytes, 8 of which are the choice long.
        private MessageDataHandle readDynamic (byte[] a, int b, int c, Schema d) {
        	int e = com.ibm.disthub2.impl.util.ArrayUtil.readInt(a, b);
        	// The length must be non-negative and end within the bound c.
        	com.ibm.disthub2.impl.util.Assert.condition(!(e < 0 || e + b > c));
        	b += 6;
        	long f = com.ibm.disthub2.impl.util.ArrayUtil.readLong(a, b);
        	b += 8;
        	// The schema id selects the registered encoding; an entry without one cannot be
        	// decoded.
        	com.ibm.disthub2.impl.formats.SchemaHash.Entry g = SchemaRegistry.retrieve(f);
        	if (g.encoding == null) {
        		var errorMessage = ExceptionBuilder.buildReasonString(1092648792, null);
        		throw new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        	}
        	FlatSchema h = g.encoding.getFlatSchema();
        	StandardMessageDataHandle i = getSubhandle(h, a, b, e - 10);
        	// With no requested schema, or the same id, the raw subhandle is returned; otherwise
        	// the registry adapts it to d.
        	if (d == null || f == d.getId())
        		return i;
        	return SchemaRegistry.getCompatibility(d, i, g);
        }
        
        
        
        // Row layout: 4-byte length, then an 8-byte choice long and the row's encoding; a length
        // of exactly 8 with a zero long is the marker written for nullTable.
        private StandardMessageDataHandle readTableRow (byte[] a, int b, int c, FlatSchema d) {
        	int e = com.ibm.disthub2.impl.util.ArrayUtil.readInt(a, b);
        	com.ibm.disthub2.impl.util.Assert.condition((e + b <= c));
        	b += 4;
        	if (e == 8 && com.ibm.disthub2.impl.util.ArrayUtil.readLong(a, b) == 0L)
        		return nullTable;
        	return getSubhandle(d, a, b, e);
        }
        
        
        
        // Writes this handle's encoding into barr at i and adopts barr as its contents, so later
        // in-place patches go to that buffer; returns the length through lastH. When unassembled,
        // getEncodedLength must run first, because it builds the map this loop reads and gives the
        // size barr needs.
        protected internal virtual int toByteArray (byte[] barr, int i) {
        	if (this.contents != null) {
        		if (StandardMessageDataHandle.debug.debugIt(16)) {
        			StandardMessageDataHandle.debug.debug(-153415734321212L, "toByteArray", new java.lang.StringBuffer().append("Already assembled: tableOffset=").append(this.tableOffset).append(",offset=").append(i).append(",length=").append(this.length).append(",buffer.length=").append(barr.Length).toString());
        		}
        		// Already assembled: the existing bytes are copied unchanged and contents keeps
        		// pointing at the old buffer.
        		System.Array.Copy(this.contents, this.tableOffset, barr, i, this.length);
        		return this.sksl;
        	}
        	int a = i;
        	// Room for the offset table is skipped now and filled after the fields, once the
        	// offsets are known.
        	i += this.map.offsetsNeeded * 4;
        	int b = i;
        	int[] c = new int[this.map.offsetsNeeded];
        	int d = 0;
        	// e starts at the offset-table size and becomes the position just past the field at
        	// lastH when it is written.
        	int e = i - a;
        	for (int f = 0; f < this.map.fields.Length; f++) {
        		if (this.map.fields[f] != null) {
        			object g = this.cache[f];
        			if (g == null) {
        				uninit(f);
        			}
        			i = writeObject(g, this.schema.fields[f].@field.getTypeCode(), barr, i);
        			// After each field with Remap length -1 its data-relative end is recorded;
        			// getAbsoluteOffset later adds it to locate the fields after it.
        			if (this.map.fields[f].length == -1 && d < c.Length) {
        				c[d++] = i - b;
        			}
        			if (f == this.map.lastH) {
        				e = i - a;
        			}
        		}
        	}
        	// The handle now describes barr; choiceCache is dropped because the map holds the
        	// choices, and both change flags are cleared.
        	this.contents = barr;
        	this.tableOffset = a;
        	this.length = i - a;
        	this.sksl = e;
        	this.oTable = c;
        	this.dataOffset = b;
        	this.choiceCache = null;
        	this.changed = false;
        	this.cryptoDirty = false;
        	// Example: two entries 7 and 19 at start 100 land in bytes 100-103 and 104-107, with
        	// field data from 108.
        	for (int f = 0; f < c.Length; f++) {
        		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(barr, a, c[f]);
        		a += 4;
        	}
        	return e;
        }
        
        
        
        // Encodes one value at offset d and returns the offset just past it; the type code picks
        // the format. Codes 1 to 8 are fixed-size with no length word, taking 1, 1, 2, 2, 4, 8, 4
        // and 8 bytes.
        private int writeObject (object a, byte b, byte[] c, int d) {
            int e = (sbyte)b;
            // An explicit null of any type is written as a bare -1 length word.
            if (a == nullIndicator) {
                com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, -1);
                return d + 4;
            }
            switch (e) {
            case 1:
            	{
            		com.ibm.disthub2.impl.matching.selector.BooleanValue f = (com.ibm.disthub2.impl.matching.selector.BooleanValue)a;
            		c[d] = (byte)(!f.booleanValue() ? 0 : 1);
            		return d + 1;
            	}
            case 2:
            	{
            		com.ibm.disthub2.impl.matching.selector.NumericValue g = (com.ibm.disthub2.impl.matching.selector.NumericValue)a;
            		c[d] = g.byteValue();
            		return d + 1;
            	}
            case 3:
            	{
            		com.ibm.disthub2.impl.matching.selector.NumericValue h = (com.ibm.disthub2.impl.matching.selector.NumericValue)a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeShort(c, d, h.shortValue());
            		return d + 2;
            	}
            case 4:
            	{
            		java.lang.Character i = (java.lang.Character)a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeShort(c, d, (short)i.charValue());
            		return d + 2;
            	}
            case 5:
            	{
            		com.ibm.disthub2.impl.matching.selector.NumericValue j = (com.ibm.disthub2.impl.matching.selector.NumericValue)a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, j.intValue());
            		return d + 4;
            	}
            case 6:
            	{
            		com.ibm.disthub2.impl.matching.selector.NumericValue k = (com.ibm.disthub2.impl.matching.selector.NumericValue)a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(c, d, k.longValue());
            		return d + 8;
            	}
            case 7:
            	{
            		com.ibm.disthub2.impl.matching.selector.NumericValue l = (com.ibm.disthub2.impl.matching.selector.NumericValue)a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, java.lang.Float.floatToIntBits(l.floatValue()));
            		return d + 4;
            	}
            case 8:
            	{
            		com.ibm.disthub2.impl.matching.selector.NumericValue m = (com.ibm.disthub2.impl.matching.selector.NumericValue)a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(c, d, java.lang.Double.doubleToLongBits(m.doubleValue()));
            		return d + 8;
            	}
            case -2:
            	{
            		string n = (string)a;
            		// convertString fills charbuf with n's chars, which charsToUTF then encodes,
            		// so the two calls must stay in this order.
            		int o = convertString(n);
            		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, o);
            		d += 4;
            		com.ibm.disthub2.impl.util.UTF.charsToUTF(this.charbuf, 0, c, d, n.Length);
            		return d + o;
            	}
            case -4:
            case -3:
            	{
            		byte[] p = (byte[])a;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, p.Length);
            		d += 4;
            		System.Array.Copy(p, 0, c, d, p.Length);
            		return d + p.Length;
            	}
            case 0:
            	{
            		StandardMessageDataHandle q = (StandardMessageDataHandle)a;
            		// Example: a row with a 20-byte encoding writes length 28, its choice long,
            		// then the 20 bytes, ending 32 bytes after the start. getEncodedLength also
            		// builds the row's map that the multiChoice read needs.
            		int r;
            		if (q == nullTable)
            			r = 8;
            		else
            			r = q.getEncodedLength() + 8;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, r);
            		d += 4;
            		if (q == nullTable) {
            			com.ibm.disthub2.impl.util.ArrayUtil.writeLong(c, d, 0L);
            		}
            		else {
            			com.ibm.disthub2.impl.util.ArrayUtil.writeLong(c, d, q.map.multiChoice);
            			q.toByteArray(c, d + 8);
            		}
            		return d + r;
            	}
            case -1:
            	{
            		StandardMessageDataHandle s = (StandardMessageDataHandle)a;
            		// Length word t + 18 covers the 2-byte marker 1, the 8-byte schema id, the
            		// 8-byte choice long and the t-byte sub-message, the layout readDynamic reads
            		// back.
            		int t = s.getEncodedLength();
            		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(c, d, t + 18);
            		d += 4;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeShort(c, d, 1);
            		d += 2;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(c, d, s.getEncodingSchema().getId());
            		d += 8;
            		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(c, d, s.map.multiChoice);
            		d += 8;
            		s.toByteArray(c, d);
            		return d + t;
            	}
            }
        	throw com.ibm.disthub2.impl.util.Assert.failureError();
        }
        
        
        
        public virtual Schema getInternalSchema () {
        	// Schema of the flat schema's first variant.
        	return schema.variants[0].schema;
        }
        
        
        
        private com.ibm.disthub2.client.SchemaViolationException schemaViolation (byte a, int b) {
            // Builds an exception naming the expected and the declared type; type codes -4 to 8
            // index typeNames at code + 4.
            int c = (sbyte)a;
            int d = (sbyte)this.schema.fields[b].@field.getTypeCode();
            var errorMessage = ExceptionBuilder.buildReasonString(-1037450017, new object[] {com.ibm.disthub2.impl.formats.SchemaCodes.typeNames[c + 4], com.ibm.disthub2.impl.formats.SchemaCodes.typeNames[d + 4]});
        	return new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        }
        
        
        
        private void checkSchema (byte a, int b) {
            // Throws when field b's declared type code differs from a; an out-of-range b surfaces
            // as IndexOutOfRangeException, which callers turn into badIndex.
            int c = (sbyte)a;
            if (c != (sbyte)this.schema.fields[b].@field.getTypeCode()) {
                throw schemaViolation((byte)c, b);
            }
        }
        
        
        
        private int getAbsoluteOffset (int a) {
        	// Absolute position of field a: dataOffset, plus the offset-table entry named by
        	// offsetIndex when that is non-negative, plus fixedIncr. Example: dataOffset 108,
        	// oTable[1] = 12 and fixedIncr 3 give 123. A field absent from the map is reported as
        	// unset.
        	MessageMap.Remap b = this.map.fields[a];
        	if (b == null) {
        		uninit(a);
        	}
        	int c = b.offsetIndex;
        	c = c >= 0 ? this.oTable[c] : 0;
        	return this.dataOffset + c + b.fixedIncr;
        }
        
        
        
        public virtual byte[] getEncodedObject (int i) {
        	// Raw serialized bytes of a type -3 field.
        	return getBytes(i, unchecked((byte)-3));
        }
        
        
        
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        private java.io.Serializable deserialize (byte[] a) {
        	// Reads one object with ExtendedObjectInputStream through the current thread's context
        	// class loader; null bytes return the default value without reading.
        	if (a == null) {
        		return default(java.io.Serializable);
        	}
        	java.io.ByteArrayInputStream d = new java.io.ByteArrayInputStream(a);
        	java.lang.ClassLoader e = java.lang.Thread.currentThread().getContextClassLoader();
        	ExtendedObjectInputStream f = new ExtendedObjectInputStream(d, e);
        	object i = f.readObject();
        	return java.io.Serializable.Cast(i);
        }
        
        
        
        private byte[] getBytes (int a, byte b) {
        	// Shared by the byte-array and encoded-object getters. nullIndicator gives null, a
        	// cached byte[] is returned as stored (the same array, not a copy), and any other
        	// cached value is a type mismatch.
        	int c = (sbyte)b;
        	object d;
        	try {
        		d = this.cache[a];
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(a);
        	}
        	if (d == nullIndicator)
        		return null;
        	if (d is byte[])
        		return (byte[])d;
        	if (d != null)
        		throw schemaViolation((byte)c, a);
        	checkSchema((byte)c, a);
        	if (this.contents == null) {
        		uninit(a);
        	}
        	int e = getAbsoluteOffset(a);
        	int f = com.ibm.disthub2.impl.util.ArrayUtil.readInt(this.contents, e);
        	// Length -1 marks a stored null; caching nullIndicator lets later calls skip the read.
        	if (f == -1) {
        		this.cache[a] = nullIndicator;
        		return null;
        	}
        	e += 4;
        	// The payload must end within this handle's bytes.
        	com.ibm.disthub2.impl.util.Assert.condition((f + e <= this.tableOffset + this.length));
        	byte[] g = new byte[f];
        	System.Array.Copy(this.contents, e, g, 0, f);
        	this.cache[a] = g;
        	return g;
        }
        
        
        
        public virtual object getInternalValue (int i) {
        	// Type-agnostic read: decodes with the field's declared type and caches, with no
        	// checkSchema; both sentinels come back as null.
        	object a;
        	try {
        		a = this.cache[i];
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (a == null) {
        		if (this.contents == null) {
        			uninit(i);
        		}
        		int b = getAbsoluteOffset(i);
        		int c = (sbyte)this.schema.fields[i].@field.getTypeCode();
        		FlatSchema d = this.schema.fields[i].contents;
        		a = readObject((byte)c, this.contents, b, this.tableOffset + this.length, d);
        		this.cache[i] = a;
        	}
        	if (a == nullIndicator || a == nullTable)
        		return null;
        	return a;
        }
        
        
        
        private object readObject (byte a, byte[] b, int c, int d, FlatSchema e) {
        	// Inverse of writeObject for bytes at c, with d the end bound for length-prefixed
        	// data; codes -4, -3 and -2 share the length-word format and differ only in that -2 is
        	// decoded to a string.
        	int fx = (sbyte)a;
        	switch (fx) {
        	case 1:
        		return com.ibm.disthub2.impl.matching.selector.BooleanValue.valueOf((sbyte)b[c] != 0);
        	case 2:
        		return new com.ibm.disthub2.impl.matching.selector.NumericValue(b[c]);
        	case 3:
        		return new com.ibm.disthub2.impl.matching.selector.NumericValue(com.ibm.disthub2.impl.util.ArrayUtil.readShort(b, c));
        	case 4:
        		return new java.lang.Character((char)com.ibm.disthub2.impl.util.ArrayUtil.readShort(b, c));
        	case 5:
        		return new com.ibm.disthub2.impl.matching.selector.NumericValue(com.ibm.disthub2.impl.util.ArrayUtil.readInt(b, c));
        	case 6:
        		return new com.ibm.disthub2.impl.matching.selector.NumericValue(com.ibm.disthub2.impl.util.ArrayUtil.readLong(b, c), true);
        	case 7:
        		return new com.ibm.disthub2.impl.matching.selector.NumericValue(java.lang.Float.intBitsToFloat(com.ibm.disthub2.impl.util.ArrayUtil.readInt(b, c)));
        	case 8:
        		return new com.ibm.disthub2.impl.matching.selector.NumericValue(java.lang.Double.longBitsToDouble(com.ibm.disthub2.impl.util.ArrayUtil.readLong(b, c)));
        	case -4:
        	case -3:
        	case -2:
        		{
        			int h = com.ibm.disthub2.impl.util.ArrayUtil.readInt(b, c);
        			if (h == -1)
        				return nullIndicator;
        			com.ibm.disthub2.impl.util.Assert.condition(!(h < 0 || h + c > d));
        			c += 4;
        			if (fx == -2) {
        				return readString(b, c, h);
        			}
        			byte[] i = new byte[h];
        			System.Array.Copy(b, c, i, 0, h);
        			return i;
        		}
        	case -1:
        		return readDynamic(b, c, d, null);
        	case 0:
        		return readTableRow(b, c, d, e);
        	}
        	throw com.ibm.disthub2.impl.util.Assert.failureError();
        }
        
        
        
        protected internal virtual void oldMessage (byte[] barr, int i1, int i2, int i3, long l) {
        	// Attaches existing encoded bytes without copying them: the map is built from the
        	// schema and choice value l, the offset table is read from the region's start, and
        	// dataOffset ends just past it. Example: i1 = 40 with three offsets reads bytes 40-51
        	// and gives dataOffset 52.
        	this.contents = barr;
        	this.tableOffset = i1;
        	this.length = i2;
        	this.sksl = i3;
        	this.cryptoDirty = false;
        	this.map = StandardInterpreter.getMessageMap(this.schema, l);
        	this.oTable = new int[this.map.offsetsNeeded];
        	this.dataOffset = i1;
        	for (int a = 0; a < this.oTable.Length; a++) {
        		this.oTable[a] = com.ibm.disthub2.impl.util.ArrayUtil.readInt(barr, this.dataOffset);
        		this.dataOffset += 4;
        	}
        	if (StandardMessageDataHandle.debug.debugIt(16)) {
        		StandardMessageDataHandle.debug.debug(-153415734321212L, "oldMessage", new java.lang.StringBuffer().append("tableOffset=").append(this.tableOffset).append(",dataOffset=").append(this.dataOffset).append(",length=").append(i2).toString());
        	}
        }
        
        
        
        private StandardMessageDataHandle getSubhandle (FlatSchema a, byte[] b, int c, int d) {
            // Creates a child over d bytes at c in the same buffer: the first 8 bytes are the
            // choice long for its map and the other d - 8 its encoding. The child reports to this
            // handle's root.
            StandardMessageDataHandle e = new StandardMessageDataHandle(a, this.master != null ? this.master : (StandardMessageHandle)(object)this);
            long f = com.ibm.disthub2.impl.util.ArrayUtil.readLong(b, c);
            e.oldMessage(b, c + 8, d - 8, -1, f);
            return e;
        }
        
        
        
        public virtual MessageBodyHandle[] getTable (int i) {
        	// getTableRow runs first, so index and type errors surface even when an array is
        	// already cached.
        	StandardMessageDataHandle a = getTableRow(i);
        	if (this.cache2[i] != null)
        		return (MessageBodyHandle[])this.cache2[i];
        	// The successor link is the last field of the row schema; the chain is walked once to
        	// count and again to fill.
        	int b = this.schema.fields[i].contents.fields.Length - 1;
        	int c = 0;
        	while (a != null) {
        		c++;
        		a = a.getTableRow(b);
        	}
        	MessageBodyHandle[] d = new MessageBodyHandle[c];
        	c = 0;
        	a = getTableRow(i);
        	while (a != null) {
        		d[c++] = a;
        		a = a.getTableRow(b);
        	}
        	// Kept until setTableRow clears it.
        	this.cache2[i] = d;
        	return d;
        }
        
        
        
        private void makeChoiceCache () {
        	// Sized to the variant count; copies the map's choice codes, or fills -1 when there is
        	// no map. unassemble calls it before clearing map so the choices survive.
        	this.choiceCache = new int[this.schema.variants.Length];
        	if (this.map == null) {
        		for (int i = 0; i < this.schema.variants.Length; i++)
        			this.choiceCache[i] = -1;
        	}
        	else {
        		for (int i = 0; i < this.map.choiceCodes.Length; i++)
        			this.choiceCache[i] = this.map.choiceCodes[i];
        	}
        }
        
        
        
        private void setChoiceInternal (int a, int b) {
        	// Returning once a variant already has the wanted case also ends the upward walk
        	// below.
        	if (this.choiceCache[a] == b)
        		return;
        	string c;
        	string d;
        	if (StandardMessageDataHandle.debug.debugIt(16)) {
        		c = this.schema.variants[a].getFullName(true);
        		if (c == null || c.Length == 0) {
        			c = java.lang.String.valueOf(a);
        		}
        		d = this.schema.variants[a].schema.getTupleDef(b).getName();
        		if (d == null || d.Length == 0) {
        			d = java.lang.String.valueOf(b);
        		}
        		StandardMessageDataHandle.debug.debug(-153415734321212L, "setChoiceInternal", c, d);
        	}
        	// Records case b, then through dominator selects the enclosing variant's case that
        	// contains this one, so the whole path to the choice is set.
        	this.choiceCache[a] = b;
        	FlatSchema.Variant e = this.schema.variants[a];
        	if (e.dominator != null) {
        		setChoiceInternal(e.dominator.index, e.domCase);
        	}
        }
        
        
        
        private void unassemble () {
        	// Each present field not yet cached is decoded first, because the bytes are discarded
        	// below and would otherwise be lost.
        	for (int i = 0; i < this.map.fields.Length; i++) {
        		if (this.map.fields[i] != null && this.cache[i] == null) {
        			int a = getAbsoluteOffset(i);
        			int b = (sbyte)this.schema.fields[i].@field.getTypeCode();
        			FlatSchema c = this.schema.fields[i].contents;
        			this.cache[i] = readObject((byte)b, this.contents, a, this.tableOffset + this.length, c);
        		}
        	}
        	this.contents = null;
        	this.oTable = null;
        	// Must run while map is still set, so the current choices move into choiceCache.
        	makeChoiceCache();
        	this.map = null;
        	this.cryptoDirty = true;
        	this.changed = true;
            // The root is told its encoding is stale.
            if (this.master != null) {
        		this.master.invalidate();
        	}
        	else {
        		((StandardMessageHandle)(object)this).invalidate();
        	}
        }
        
        
        
        private bool assembledForField (int a) {
        	// Prepares for setting field a. True means the current layout already contains the
        	// field and the caller may patch bytes in place. False leaves the handle unassembled,
        	// without a map and with the choices leading to the field selected, so the new value
        	// lives only in the cache.
        	string b;
        	if (StandardMessageDataHandle.debug.debugIt(16)) {
        		b = this.schema.fields[a].getFullName(true);
        		StandardMessageDataHandle.debug.debug(-153415734321212L, "assembledForField", b);
        	}
        	this.changed = true;
        	if (this.contents != null) {
        		if (this.map.fields[a] != null) {
        			// Only fields after lastH set cryptoDirty here.
        			if (a > this.map.lastH) {
        				this.cryptoDirty = true;
        			}
        			return true;
        		}
        		// The field is absent under the current choices, so the layout must change and the
        		// bytes are dropped.
        		unassemble();
        	}
        	else {
        		if (this.choiceCache == null) {
        			makeChoiceCache();
        		}
        		// Dropping the map makes getEncodedLength rebuild it with the new choices.
        		this.map = null;
        	}
        	FlatSchema.Field c = this.schema.fields[a];
        	setChoiceInternal(c.dominator.index, c.domCase);
        	return false;
        }
        
        
        
        private int readjust (int a, int b, int c) {
        	// Resizes the slot of field a at absolute offset b from its stored length to c bytes
        	// by copying into a new buffer laid out from zero, so this handle stops sharing any
        	// earlier buffer. Returns the field's new offset; the caller writes the length word
        	// and payload into the c + 4 bytes left zero. A stored -1 counts as 0.
        	int d = com.ibm.disthub2.impl.util.ArrayUtil.readInt(this.contents, b);
        	if (d == -1)
        		d = 0;
        	if (c == d)
        		return b;
        	// Offset entries after this field's own shift by the size change.
        	for (int e = this.map.fields[a].offsetIndex + 1; e < this.oTable.Length; e++) {
        		this.oTable[e] += c - d;
        	}
        	if (a <= this.map.lastH) {
        		this.sksl += c - d;
        	}
        	// h counts the bytes after the old payload; they are copied to the end of the new
        	// buffer.
        	int h = this.tableOffset + this.length - b - 4 - d;
        	byte[] i = this.contents;
        	int j = this.dataOffset;
        	int k = this.tableOffset;
        	this.length += c - d;
        	this.contents = new byte[this.length];
        	this.dataOffset = 0;
        	this.tableOffset = 0;
        	for (int p = 0; p < this.oTable.Length; p++) {
        		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, this.dataOffset, this.oTable[p]);
        		this.dataOffset += 4;
        	}
        	System.Array.Copy(i, j, this.contents, this.dataOffset, b - j);
        	if (h > 0) {
        		System.Array.Copy(i, b + 4 + d, this.contents, this.length - h, h);
        	}
        	// Example: tableOffset 100, two offsets, dataOffset 108, field at 120 growing from 5
        	// to 9 bytes: bytes 108-119 move to 8-19, the tail moves up by 4, and 20 is returned.
        	return b - k;
        }
        
        
        
        private void setBytes (int a, byte[] b, byte c) {
        	// Stores the bytes, or nullIndicator, after the type check; when assembled, resizes
        	// the slot and writes the length and bytes, or the -1 null word.
        	int d = (sbyte)c;
        	try {
        		checkSchema((byte)d, a);
        		this.cache[a] = b != null ? b : nullIndicator;
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(a);
        	}
        	if (assembledForField(a)) {
        		int e = getAbsoluteOffset(a);
        		if (b == null) {
        			e = readjust(a, e, 0);
        			com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, e, -1);
        		}
        		else {
        			e = readjust(a, e, b.Length);
        			com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, e, b.Length);
        			e += 4;
        			System.Array.Copy(b, 0, this.contents, e, b.Length);
        		}
        	}
        }
        
        
        
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
        private byte[] serialize (java.io.Serializable a) {
            // Standard Java object serialization; a wrapper holding null gives null bytes, which
            // setBytes stores as an explicit null.
            object b = a.ToObject();
            if (b == null)
        		return null;
        	java.io.ByteArrayOutputStream d = new java.io.ByteArrayOutputStream();
        	java.io.ObjectOutputStream e = new java.io.ObjectOutputStream(d);
        	e.writeObject(b);
        	return d.toByteArray();
        }
        
        
        
        public virtual void setEncodedObject (int i, byte[] barr) {
        	setBytes(i, barr, unchecked((byte)-3));
        }
        
        
        
        public virtual void setTable (int i, MessageBodyHandle[] mbharr) {
        	// Null or empty arrays store nullTable.
        	try {
        		checkSchema(0, i);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (mbharr == null || mbharr.Length == 0) {
        		mbharr = null;
        	}
        	else {
        		int a = this.schema.fields[i].contents.fields.Length - 1;
        		StandardMessageDataHandle b = null;
        		// Rows are linked back to front, so each row's last field points to the next row
        		// and the last row's to nullTable.
        		for (int c = mbharr.Length - 1; c >= 0; c += -1) {
        			StandardMessageDataHandle d = (StandardMessageDataHandle)mbharr[c];
        			d.setTableRow(a, b);
        			b = d;
        		}
        	}
        	setTableRow(i, mbharr != null ? (StandardMessageDataHandle)mbharr[0] : null);
        }
        
        
        
        private void setTableRow (int a, StandardMessageDataHandle b) {
        	// cache2 is cleared so getTable rebuilds its array. In place, the length, choice long
        	// and row bytes are written; getEncodedLength runs before b.map is read and builds
        	// that map.
        	if (b == null)
        		b = nullTable;
        	this.cache[a] = b;
        	this.cache2[a] = null;
        	if (assembledForField(a)) {
        		int c = getAbsoluteOffset(a);
        		int d;
        		if (b == nullTable)
        			d = 8;
        		else
        			d = b.getEncodedLength() + 8;
        		c = readjust(a, c, d);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, c, d);
        		c += 4;
        		if (b == nullTable) {
        			com.ibm.disthub2.impl.util.ArrayUtil.writeLong(this.contents, c, 0L);
        		}
        		else {
        			com.ibm.disthub2.impl.util.ArrayUtil.writeLong(this.contents, c, b.map.multiChoice);
        			b.toByteArray(this.contents, c + 8);
        		}
        	}
        }
        
        
        
        public virtual com.ibm.disthub2.client.Schema getSchema () {
        	return getInternalSchema();
        }
        
        
        
        public virtual bool getBoolean (int i) {
            // Pattern shared by the typed getters: a cached value is cast to the expected wrapper,
            // a wrong type becoming a schema violation; otherwise the declared type is checked and
            // the value read at its absolute offset and cached.
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.BooleanValue)this.cache[i]).booleanValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(1, i);
            }
        	checkSchema(1, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	// Any non-zero byte reads as true.
        	bool c = (sbyte)this.contents[b] != 0;
        	this.cache[i] = com.ibm.disthub2.impl.matching.selector.BooleanValue.valueOf(c);
        	return c;
        }
        
        
        
        public virtual byte getByte (int i) {
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.NumericValue)this.cache[i]).byteValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(2, i);
            }
        	checkSchema(2, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	int c = (sbyte)this.contents[b];
        	this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue((byte)c);
        	return (byte)c;
        }
        
        
        
        public virtual short getShort (int i) {
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.NumericValue)this.cache[i]).shortValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(3, i);
            }
        	checkSchema(3, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	int c = com.ibm.disthub2.impl.util.ArrayUtil.readShort(this.contents, b);
        	this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue((short)c);
        	return (short)c;
        }
        
        
        
        public virtual char getChar (int i) {
            try {
                if (this.cache[i] != null)
                    return ((java.lang.Character)this.cache[i]).charValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(4, i);
            }
        	checkSchema(4, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	// Read as unsigned 16 bits.
        	int c = (ushort)com.ibm.disthub2.impl.util.ArrayUtil.readShort(this.contents, b);
        	this.cache[i] = new java.lang.Character((char)c);
        	return (char)c;
        }
        
        
        
        public virtual int getInt (int i) {
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.NumericValue)this.cache[i]).intValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(5, i);
            }
        	checkSchema(5, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	int c = com.ibm.disthub2.impl.util.ArrayUtil.readInt(this.contents, b);
        	this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(c);
        	return c;
        }
        
        
        
        public virtual long getLong (int i) {
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.NumericValue)this.cache[i]).longValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(6, i);
            }
        	checkSchema(6, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	long c = com.ibm.disthub2.impl.util.ArrayUtil.readLong(this.contents, b);
        	this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(c, true);
        	return c;
        }
        
        
        
        public virtual float getFloat (int i) {
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.NumericValue)this.cache[i]).floatValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(7, i);
            }
        	checkSchema(7, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	float c = java.lang.Float.intBitsToFloat(com.ibm.disthub2.impl.util.ArrayUtil.readInt(this.contents, b));
        	this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(c);
        	return c;
        }
        
        
        
        public virtual double getDouble (int i) {
            try {
                if (this.cache[i] != null)
                    return ((com.ibm.disthub2.impl.matching.selector.NumericValue)this.cache[i]).doubleValue();
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(8, i);
            }
        	checkSchema(8, i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	double c = java.lang.Double.longBitsToDouble(com.ibm.disthub2.impl.util.ArrayUtil.readLong(this.contents, b));
        	this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(c);
        	return c;
        }
        
        
        
        public virtual string getString (int i) {
            // Same cache rules as getBytes; the string is decoded from its length-prefixed bytes,
            // and -1 is cached as nullIndicator.
            object a;
            try {
                a = this.cache[i];
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
        	if (a == nullIndicator)
        		return null;
        	if (a is string)
        		return (string)a;
        	if (a != null)
        		throw schemaViolation(unchecked((byte)-2), i);
        	checkSchema(unchecked((byte)-2), i);
        	if (this.contents == null) {
        		uninit(i);
        	}
        	int b = getAbsoluteOffset(i);
        	int c = com.ibm.disthub2.impl.util.ArrayUtil.readInt(this.contents, b);
        	if (c == -1) {
        		this.cache[i] = nullIndicator;
        		return null;
        	}
        	b += 4;
        	if (StandardMessageDataHandle.debug.debugIt(16)) {
        		StandardMessageDataHandle.debug.debug(-153415734321212L, "getString", new java.lang.StringBuffer().append("len=").append(c).append(",offset=").append(b).append(",dataOffset=").append(this.dataOffset).append(",length=").append(this.length).toString());
        	}
        	com.ibm.disthub2.impl.util.Assert.condition((c + b <= this.tableOffset + this.length));
        	string d = readString(this.contents, b, c);
        	this.cache[i] = d;
        	return d;
        }
        
        
        
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        public virtual java.io.Serializable getObject (int i) {
            // Deserialized objects live in cache2; on a miss the raw bytes come from
            // getEncodedObject and the result is kept there.
            object a;
            try {
                a = this.cache2[i];
                java.io.Serializable.Cast(a);
            }
            catch (IndexOutOfRangeException) {
                throw badIndex(i);
            }
            catch (InvalidCastException) {
                throw schemaViolation(unchecked((byte)-3), i);
            }
        	if (a == null) {
        		a = deserialize(getEncodedObject(i)).ToObject();
        	}
        	this.cache2[i] = a;
            return java.io.Serializable.Cast(a);
        }
        
        
        
        public virtual byte[] getByteArray (int i) {
        	return getBytes(i, unchecked((byte)-4));
        }
        
        
        
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
        public virtual object getValue (int i) {
        	// Converts to public types: NumericValue to its standard wrapper, BooleanValue to
        	// Boolean, and type -3 bytes are deserialized and stored in cache2.
        	object a = getInternalValue(i);
        	if (a is com.ibm.disthub2.impl.matching.selector.NumericValue) {
        		return ((com.ibm.disthub2.impl.matching.selector.NumericValue)a).toStandardWrapper();
        	}
        	if (a is com.ibm.disthub2.impl.matching.selector.BooleanValue) {
        		return !((com.ibm.disthub2.impl.matching.selector.BooleanValue)a).booleanValue() ? java.lang.Boolean.FALSE : java.lang.Boolean.TRUE;
        	}
        	if (a is byte[] && (sbyte)this.schema.fields[i].@field.getTypeCode() == -3) {
        		this.cache2[i] = a = deserialize((byte[])a).ToObject();
        	}
        	return a;
        }
        
        
        
        public virtual MessageBodyHandle getTableRow (int i1, int i2) {
        	// Row i2 of table i1: 0 avoids building the array, while negative indexes and indexes
        	// past the end give null.
        	if (i2 == 0) {
        		return getTableRow(i1);
        	}
        	if (i2 < 0) {
        		return null;
        	}
        	MessageBodyHandle[] a = getTable(i1);
        	if (i2 >= a.Length) {
        		return null;
        	}
        	return a[i2];
        }
        
        
        
        public virtual MessageBodyHandle getSuccessor () {
        	// For a table row, the next row through its last field; other schemas raise a schema
        	// violation.
        	if (this.schema.isTable) {
        		return getTableRow(this.schema.fields.Length - 1);
        	}
        	var errorMessage = "";
        	throw new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        }
        
        
        
        public virtual int getChoice (int i) {
        	// Indexes count fields first, so the variant index is i minus the field count. The map
        	// wins when present, then choiceCache; with neither, -1.
        	int a = i - this.schema.fields.Length;
        	try {
        		if (this.map != null) {
        			return this.map.choiceCodes[a];
        		}
        		if (this.choiceCache == null) {
        			return -1;
        		}
        		return this.choiceCache[a];
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        }
        
        
        
        public virtual bool isPresent (int i) {
        	// Valid indexes cover the fields and then the variants.
        	if (i < 0 || i >= this.schema.fields.Length + this.schema.variants.Length) {
        		throw badIndex(i);
        	}
        	if (i < this.schema.fields.Length) {
        		// A cached explicit null still counts as present.
        		if (this.cache[i] != null)
        			return true;
        		if (this.contents == null)
        			return false;
        		return this.map.fields[i] != null;
        	}
        	i -= this.schema.fields.Length;
        	// A variant is present when a case other than -1 is recorded.
        	if (this.contents == null)
        		return this.choiceCache != null && this.choiceCache[i] != -1;
        	return this.map.choiceCodes[i] != -1;
        }
        
        
        
        public virtual void setBoolean (int i, bool b) {
        	// Pattern shared by the fixed-size setters: type check and cache first, then, only if
        	// the layout holds the field, overwrite its bytes in place with no resizing.
        	try {
        		checkSchema(1, i);
        		this.cache[i] = com.ibm.disthub2.impl.matching.selector.BooleanValue.valueOf(b);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int c = getAbsoluteOffset(i);
        		this.contents[c] = (byte)(b ? 1 : 0);
        	}
        }
        
        
        
        public virtual void setByte (int i, byte b) {
        	try {
        		checkSchema(2, i);
        		this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(b);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int c = getAbsoluteOffset(i);
        		this.contents[c] = b;
        	}
        }
        
        
        
        public virtual void setShort (int i, short s) {
        	try {
        		checkSchema(3, i);
        		this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(s);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int b = getAbsoluteOffset(i);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeShort(this.contents, b, s);
        	}
        }
        
        
        
        public virtual void setChar (int i, char ch) {
        	try {
        		checkSchema(4, i);
        		this.cache[i] = new java.lang.Character(ch);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int b = getAbsoluteOffset(i);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeShort(this.contents, b, (short)ch);
        	}
        }
        
        
        
        public virtual void setInt (int i1, int i2) {
        	try {
        		checkSchema(5, i1);
        		this.cache[i1] = new com.ibm.disthub2.impl.matching.selector.NumericValue(i2);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i1);
        	}
        	if (assembledForField(i1)) {
        		int a = getAbsoluteOffset(i1);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, a, i2);
        	}
        }
        
        
        
        public virtual void setLong (int i, long l) {
        	checkSchema(6, i);
        	try {
        		this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(l, true);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int a = getAbsoluteOffset(i);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(this.contents, a, l);
        	}
        }
        
        
        
        public virtual void setFloat (int i, float f) {
        	try {
        		checkSchema(7, i);
        		this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(f);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int a = getAbsoluteOffset(i);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, a, java.lang.Float.floatToIntBits(f));
        	}
        }
        
        
        
        public virtual void setDouble (int i, double d) {
        	try {
        		checkSchema(8, i);
        		this.cache[i] = new com.ibm.disthub2.impl.matching.selector.NumericValue(d);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (assembledForField(i)) {
        		int a = getAbsoluteOffset(i);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(this.contents, a, java.lang.Double.doubleToLongBits(d));
        	}
        }
        
        
        
        public virtual void setString (int i, string str) {
        	try {
        		checkSchema(unchecked((byte)-2), i);
        		this.cache[i] = str != null ? str : nullIndicator;
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	// Null becomes a -1 word over a zero-length slot; otherwise convertString gives the
        	// size for readjust and leaves the chars that charsToUTF encodes.
        	if (assembledForField(i)) {
        		int a = getAbsoluteOffset(i);
        		if (str == null) {
        			a = readjust(i, a, 0);
        			com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, a, -1);
        		}
        		else {
        			int b = convertString(str);
        			a = readjust(i, a, b);
        			com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, a, b);
        			a += 4;
        			com.ibm.disthub2.impl.util.UTF.charsToUTF(this.charbuf, 0, this.contents, a, str.Length);
        		}
        	}
        }
        
        
        
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
        public virtual void setObject (int i, java.io.Serializable s) {
            // Serializes s into the encoded-object field, then keeps the live object in cache2 for
            // getObject.
            object a = s.ToObject();
            this.setEncodedObject(i, serialize(s));
            this.cache2[i] = a;
        }
        
        
        
        public virtual void setByteArray (int i, byte[] barr) {
        	setBytes(i, barr, unchecked((byte)-4));
        }
        
        
        
        [global::IKVM.Attributes.Throws(new string[] { "java.io.IOException" })]
        public virtual void setValue (int i, object obj) {
        	// Generic setter keyed on the declared type code. Non-null values must be exactly the
        	// class in valueTypes, not a subclass, and type -3 takes any Serializable. Null
        	// becomes nullIndicator for -2, -3 and -4, an empty table for 0, and is rejected
        	// otherwise.
        	int a;
        	try {
        		a = (sbyte)this.schema.fields[i].@field.getTypeCode();
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	if (obj != null) {
        		java.lang.Class b = StandardMessageDataHandle.valueTypes[a + 4];
        		if (b != null) {
        			if (b != java.lang.Object.instancehelper_getClass(obj)) {
        				var errorMessage = ExceptionBuilder.buildReasonString(-82355140, new object[] {java.lang.Object.instancehelper_getClass(obj)});
        				throw new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        			}
        		}
        		else if (!java.io.Serializable.IsInstance(obj)) {
        			var errorMessage = ExceptionBuilder.buildReasonString(-82355140, new object[] {java.lang.Object.instancehelper_getClass(obj)});
        			throw new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        		}
        	}
        	else if (a == -2 || a == -3 || a == -4)
        		obj = nullIndicator;
        	else if (a != 0) {
        		var errorMessage = ExceptionBuilder.buildReasonString(-1383104902, new object[] {com.ibm.disthub2.impl.formats.SchemaCodes.typeNames[a + 4], "null"});
        		throw new com.ibm.disthub2.client.SchemaViolationException(errorMessage);
        	}
        	if (a == 0) {
        		this.setTable(i, (StandardMessageDataHandle[])obj);
        		return;
        	}
        	// Numbers and Booleans become the internal wrappers the cache holds.
        	if (obj is java.lang.Number) {
        		obj = new com.ibm.disthub2.impl.matching.selector.NumericValue((java.lang.Number)obj);
        	}
        	else if (obj is java.lang.Boolean) {
        		obj = com.ibm.disthub2.impl.matching.selector.BooleanValue.valueOf(((java.lang.Boolean)obj).booleanValue());
        	}
        	// Type -3 keeps the object in cache2 and its serialized bytes in cache.
        	if (a == -3) {
        		this.cache2[i] = obj;
        		this.cache[i] = obj = serialize(java.io.Serializable.Cast(obj));
        	}
        	else {
        		this.cache[i] = obj;
        	}
        	if (assembledForField(i)) {
        		int e = getAbsoluteOffset(i);
        		// Codes below 1 are variable-length and need readjust; a dynamic value adds 10 to
        		// getLength for its marker and schema id, giving the same t + 18 as writeObject.
        		if (a < 1) {
        			int f = getLength(obj);
        			if (a == -1)
        				f += 10;
        			e = readjust(i, e, f);
        		}
        		writeObject(obj, (byte)a, this.contents, e);
        	}
        }
        
        
        
        public virtual MessageBodyHandle newDynamic (com.ibm.disthub2.client.Schema s) {
        	// New unassembled handle for schema s, attached to this handle's root.
        	FlatSchema a = ((Schema)s).getFlatSchema();
        	return new StandardMessageDataHandle(a, this.master != null ? this.master : (StandardMessageHandle)(object)this);
        }
        
        
        
        public virtual void setDynamic (int i, MessageBodyHandle mbh) {
        	try {
        		// The value's encoding schema is registered with SchemaRegistry, where readDynamic
        		// looks it up by the id written below.
        		checkSchema(unchecked((byte)-1), i);
        		this.cache[i] = mbh;
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        	SchemaRegistry.register(((MessageDataHandle)mbh).getEncodingSchema());
        	if (assembledForField(i)) {
        		int a = getAbsoluteOffset(i);
        		StandardMessageDataHandle b = (StandardMessageDataHandle)mbh;
        		// Same 18-byte header as writeObject's dynamic case.
        		int c = b.getEncodedLength() + 18;
        		a = readjust(i, a, c);
        		com.ibm.disthub2.impl.util.ArrayUtil.writeInt(this.contents, a, c);
        		a += 4;
        		com.ibm.disthub2.impl.util.ArrayUtil.writeShort(this.contents, a, 1);
        		a += 2;
        		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(this.contents, a, b.getEncodingSchema().getId());
        		a += 8;
        		com.ibm.disthub2.impl.util.ArrayUtil.writeLong(this.contents, a, b.map.multiChoice);
        		a += 8;
        		b.toByteArray(this.contents, a);
        	}
        	// The root is invalidated whether or not bytes were patched.
        	if (this.master != null) {
        		this.master.invalidate();
        	}
        	else {
        		((StandardMessageHandle)(object)this).invalidate();
        	}
        }
        
        
        
        public virtual MessageBodyHandle newTableRow (int i) {
        	try {
        		FlatSchema a = this.schema.fields[i].contents;
        		// A field without a row schema is not a table.
        		if (a == null) {
        			throw schemaViolation(0, i);
        		}
        		return new StandardMessageDataHandle(a, this.master != null ? this.master : (StandardMessageHandle)(object)this);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i);
        	}
        }
        
        
        
        public virtual void setChoice (int i1, int i2) {
        	// A changed choice alters which fields exist, so assembled bytes are discarded before
        	// the new case is recorded; an unchanged choice returns early.
        	int a = i1 - this.schema.fields.Length;
        	try {
        		if (this.contents != null) {
        			if (this.map.choiceCodes[a] == i2) {
        				return;
        			}
        			unassemble();
        		}
        		else if (this.choiceCache == null) {
        			makeChoiceCache();
        		}
        		setChoiceInternal(a, i2);
        	}
        	catch (IndexOutOfRangeException) {
        		throw badIndex(i1);
        	}
        }
        
        
        
        public virtual MessageMap getMap () {
        	return this.map;
        }
        
        
        
        public virtual object[] getVals () {
        	// Decodes every field and drops the bytes, then returns the live cache array itself.
        	this.unassemble();
        	return this.cache;
        }
        
        
        
        public virtual bool isNull (object obj) {
        	return obj == nullIndicator;
        }
        
        
        
        public virtual bool isEmptyTable () {
        	return this == nullTable;
        }
        
        
        
        public virtual FlatSchema getFlatSchema () {
        	return this.schema;
        }
        
        
        
        public virtual string dumpContents () {
        	// Hex of the whole buffer, including bytes outside this handle's region when it is
        	// shared.
        	return com.ibm.disthub2.impl.util.Hex.toString(this.contents);
        }
        
        
//	--- CLASS INITIALIZER ---
        
        static StandardMessageDataHandle () {
        	StandardMessageDataHandle.debug = new com.ibm.disthub2.impl.client.DebugObject("StandardMessageDataHandle");
        	StandardMessageDataHandle.nullIndicator = new java.lang.Object();
        	// nullTable is a handle over an empty schema; this class only compares against it by
        	// reference.
        	StandardMessageDataHandle.nullTable = new StandardMessageDataHandle(new FlatSchema(new Schema()));
        	// Entries follow type codes -4 to 8 in order.
        	StandardMessageDataHandle.valueTypes = new java.lang.Class[] {
        		ikvm.@internal.ClassLiteral<byte[]>.Value,
        		null,
        		ikvm.@internal.ClassLiteral<string>.Value,
        		ikvm.@internal.ClassLiteral<StandardMessageDataHandle>.Value,
        		ikvm.@internal.ClassLiteral<StandardMessageDataHandle[]>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Boolean>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Byte>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Short>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Character>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Integer>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Long>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Float>.Value,
        		ikvm.@internal.ClassLiteral<java.lang.Double>.Value
        	};
        }

    }
}
