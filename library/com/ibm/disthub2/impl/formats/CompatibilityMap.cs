using System;

namespace com.ibm.disthub2.impl.formats
{
	using java.lang;
	using com.ibm.disthub2.spi;
	using com.ibm.disthub2.client;

	/// <summary>
	/// <code>CompatibilityMap</code> implements a mapping from the columns of
	/// one schema to the columns of a second "compatible" schema.
	/// </summary>
	public sealed class CompatibilityMap:Object, ExceptionConstants
	{
		// indices go from source to target:  that is, given a value
		// of schema[X], indices[X] is the corresponding value of
		// compatible[Y].  Index values numbered from varBias refer
		// not to variations of the source schema, but to variations
		// of the target schema.

		// indices go from the (Variant-less) field indices of the source
		// schema to the equivalent field indices of the target schema.
		// For fields of Tables which exist in both the source and the
		// target schemas, the target value actually refers to the target
		// Table field's "field" whose only function is to point to the
		// "contents" component, i.e. the actual TableSchema

		public int[] indices;

		// varBias designates the boundary between Variants of the
		// source schema and Variants of the target schema

		public int varBias;

		// setCases and getCases map Variants of the source schema to and
		// from the corresponding Variants of the target schema

		public int[][] setCases;
		public int[][] getCases;

		// tableMaps map Tables of the source schema to the compatible
		// corresponding Tables of the target schema.  For each
		// Table on the source schema which does not reside in a Variant
		// and exists in the target schema which does not reside in a
		// Variant, there is a nontrivial entry in tableMaps.

		public CompatibilityMap[] tableMaps;

		// encodedForm is the flattened form of this CompatibilityMap

		byte[] encodedForm;


		// Decoder constructor:
		// a CompatibilityMap decodes itself from a sequence of
		// counts encoded in a byte array -- we begin
		// decoding at the position given in pos

		CompatibilityMap(byte[] barr, int[] pos)
		{
			indices = new int[getLength(barr, pos)];
			int i;

			for (i = 0; i < indices.Length; ++i)
			{
				indices[i] = Schema.getCount(barr, pos);
			}

			varBias = Schema.getCount(barr, pos);

			setCases = new int[getLength(barr, pos)][];
			int[] arr;
			int j;

			for (i = 0; i < setCases.Length; ++i)
			{
				arr = new int[getLength(barr, pos)];
				for (j = 0; j < arr.Length; ++j)
				{
					arr[j] = Schema.getCount(barr, pos);
				}
				setCases[i] = arr;
			}

			getCases = new int[getLength(barr, pos)][];
			for (i = 0; i < getCases.Length; ++i)
			{
				arr = new int[getLength(barr, pos)];
				for (j = 0; j < arr.Length; ++j)
				{
					arr[j] = Schema.getCount(barr, pos);
				}
				getCases[i] = arr;
			}

			// tableMaps is keyed by source field index, which is always below indices.Length
			// (source fields followed by source variants), so that length bounds every entry.
			tableMaps = new CompatibilityMap[indices.Length];
			int t = getLength(barr, pos);
			for (i = 0; i < t; ++i)
			{
				j = Schema.getCount(barr, pos);
				// An index outside 0..tableMaps.Length-1 would land outside tableMaps, so the input is
				// rejected as malformed rather than left to fail on the store.
				if (j < 0 || j >= tableMaps.Length)
				{
					throw new IllegalArgumentException();
				}
				// Nested maps are decoded in place from the same pos array, so they advance the
				// shared cursor and the next entry index is read right after the nested map ends.
				tableMaps[j] = new CompatibilityMap(barr, pos);
			}
		}

		// getLength() reads a count that gives a number of encoded
		// elements; each element takes at least one byte, so the count
		// cannot exceed the bytes remaining before the limit in pos[1]

		private static int getLength(byte[] barr, int[] pos)
		{
			int count = Schema.getCount(barr, pos);
			// pos[1] is the exclusive limit; with pos {10, 15} a count above 5 cannot be satisfied
			// and is refused before any array of that size is allocated.
			if (count < 0 || count > pos[1] - pos[0])
			{
				throw new IllegalArgumentException();
			}
			return count;
		}

		// encodedSize() returns the number of bytes that suffice to encode
		// this CompatibilityMap

		int encodedSize()
		{
			int i;
			int j;
			int count = countBytes(indices.Length);

			for (i = 0; i < indices.Length; ++i)
			{
				count += countBytes(indices[i]);
			}
			count += countBytes(varBias);

			count += countBytes(setCases.Length);
			int[] arr;
			for (i = 0; i < setCases.Length; ++i)
			{
				arr = setCases[i];
				count += countBytes(arr.Length);
				for (j = 0; j < arr.Length; ++j)
				{
					count += countBytes(arr[j]);
				}
			}

			count += countBytes(getCases.Length);
			for (i = 0; i < getCases.Length; ++i)
			{
				arr = getCases[i];
				count += countBytes(arr.Length);
				for (j = 0; j < arr.Length; ++j)
				{
					count += countBytes(arr[j]);
				}
			}

			// The number of non-null table maps is written ahead of the (index, map) pairs, so the
			// counting pass and the writing pass must both skip the same null entries.
			j = 0;
			for (i = 0; i < tableMaps.Length; ++i)
			{
				if (tableMaps[i] != null)
				{
					++j;
				}
			}
			count += countBytes(j);
			for (i = 0; i < tableMaps.Length; ++i)
			{
				if (tableMaps[i] != null)
				{
					count += countBytes(i);
					count += tableMaps[i].encodedSize();
				}
			}

			return count;
		}

		// encode() encodes this CompatibilityMap as a sequence of counts
		// written into the passed byte array: we begin putting them
		// wherever the incoming position is (specified in the pos array)

		void encode(byte[] barr, int[] pos)
		{
			int i;
			int j;

			Schema.setCount(barr, pos, indices.Length);
			for (i = 0; i < indices.Length; ++i)
			{
				Schema.setCount(barr, pos, indices[i]);
			}
			Schema.setCount(barr, pos, varBias);

			Schema.setCount(barr, pos, setCases.Length);
			int[] arr;
			for (i = 0; i < setCases.Length; ++i)
			{
				arr = setCases[i];
				Schema.setCount(barr, pos, arr.Length);
				for (j = 0; j < arr.Length; ++j)
				{
					Schema.setCount(barr, pos, arr[j]);
				}
			}

			Schema.setCount(barr, pos, getCases.Length);
			for (i = 0; i < getCases.Length; ++i)
			{
				arr = getCases[i];
				Schema.setCount(barr, pos, arr.Length);
				for (j = 0; j < arr.Length; ++j)
				{
					Schema.setCount(barr, pos, arr[j]);
				}
			}

			// This count must equal the pairs written below, or the decoder reads the wrong number
			// of nested maps.
			j = 0;
			for (i = 0; i < tableMaps.Length; ++i)
			{
				if (tableMaps[i] != null)
				{
					++j;
				}
			}
			Schema.setCount(barr, pos, j);
			for (i = 0; i < tableMaps.Length; ++i)
			{
				if (tableMaps[i] != null)
				{
					Schema.setCount(barr, pos, i);
					tableMaps[i].encode(barr, pos);
				}
			}
		}

		int countBytes(int i)
		{
			// The thresholds are 2^7, 2^14 and 2^21, matching seven payload bits per byte; 300
			// takes 2 bytes and 3000000 takes 4. Negative values such as an unset -1 in indices
			// count as 1 byte here.
			if (i < 128)
				return 1;
			if (i < 16384)
				return 2;
			if (i < 2097152)
				return 3;
			return 4;
		}

		// recordCompatibilityInfo() is the core of the class.  It
		// is called with the prefix schema (all the schemas down
		// to and not including the tuple def in the call) and
		// finds all lists of children, which by engineering necessity
		// are done in the same order by checkCompatibility()
		// and data processing

		void recordCompatibilityInfo(Schema lhs, Schema rhs, FlatSchema lfs, FlatSchema rfs, ColumnDef original)
		{
			// first, find the positions in our list of the variant
			// indices

			int lhsIndex = findVariantIndex(lfs, lhs);
			int rhsIndex = findVariantIndex(rfs, rhs);

			// the target variant indices are a result of setting this CompatibilityMap
			// equal to the vai'th element of indices.  Remember that
			// these variations need to be offset by varBias

			indices[lfs.fields.Length + lhsIndex] = varBias + rhsIndex;

			// now, go through the tuples, and register as many compatible
			// tuples as possible

			int choiceCount = lhs.getChoiceCount();
			int iii = rhs.getChoiceCount();

			// Differing case counts are allowed only when the first case of both sides is empty;
			// otherwise the schemas are incompatible.
			if (choiceCount != iii)
			{
				// it's obvious that trailing empty children are different
				// than having no children at all

				if (!isEmpty(lhs.getTupleDef(0)) || !isEmpty(rhs.getTupleDef(0)))
				{
					violation(lhs.getName(), rhs.getName());
				}
			}

			setCases[rhsIndex] = new int[choiceCount];
			getCases[rhsIndex] = new int[iii];
			int[] ary1 = setCases[rhsIndex];
			int[] ary2 = getCases[rhsIndex];

			int jjj;
			// Only the cases both schemas share are paired, each case mapping to the same position
			// on the other side; extra cases stay zero in the longer array.
			for (jjj = 0; jjj < (choiceCount <= iii?choiceCount:iii); ++jjj)
			{

				ary1[jjj] = jjj;
				ary2[jjj] = jjj;

				TupleDef lt = lhs.getTupleDef(jjj);
				ColumnDef lcd = lt.getNextDef();
				TupleDef rt = rhs.getTupleDef(jjj);
				ColumnDef rcd = rt.getNextDef();

				if (lcd == null)
				{
					if (rcd == null)
					{
						recordCompatibilityInfo(lt, rt, lfs, rfs, original);
					}
					else
					{
						violation(lt.getFullName() + "(not table)", rt.getFullName() + "(table)");
					}
				}
				else if (rcd != null)
				{
					// The table column passed in as original is the one this map is being built
					// for, so it is walked as a tuple rather than starting another nested table
					// map, which would recurse without end.
					if (lcd != original)
					{
						recordCompatibilityInfo(lcd, rcd, lfs, rfs);
					}
					else
					{
						recordCompatibilityInfo(lt, rt, lfs, rfs, original);
					}
				}
				else
				{
					violation(lt.getFullName() + "(table)", rt.getFullName() + "(not table)");
				}
			}
		}

		static int findVariantIndex(FlatSchema fs, Schema seek)
		{
			// Lookup is by reference identity; a schema not among the flattened variants is an
			// argument error.
			for (int i = 0; i < fs.variants.Length; ++i)
			{
				if (fs.variants[i].schema == seek)
				{
					return i;
				}
			}
			throw new IllegalArgumentException();
		}

		//extreme convenience method
		static bool isEmpty(TupleDef a)
		{
			return (a.getColumnCount() == 0 && a.getNextDef() == null);
		}

		static void violation(string a, string b)
		{
			string s = ExceptionBuilder.buildReasonString(-468191348, new object[]{a, b});
			throw new SchemaViolationException(s);
		}

		// recordCompatibilityInfo() also operates on the children of
		// two tuples: we just check to see that the children are compatible
		// and then register the corresponding subchildren

		void recordCompatibilityInfo(TupleDef td1, TupleDef td2, FlatSchema fs1, FlatSchema fs2, ColumnDef orig)
		{
			int startCount = td1.getColumnCount();
			int endCount = td2.getColumnCount();
			int ccount;
			if (startCount < endCount)
			{
				ccount = startCount;
			}
			else
			{
				ccount = endCount;
			}

			// if in fact, we don't have the same number of children,
			// we have to start checking: each of the trailing children
			// of the children must be empty tuples

			if (startCount > ccount)
			{
				checkExtraColumns(td1, ccount, startCount);
			}
			else if (endCount > ccount)
			{
				checkExtraColumns(td2, ccount, endCount);
			}

			int i;
			ColumnDef c1;
			ColumnDef c2;
			int index1;
			int index2;

			for (i = 0; i < ccount; ++i)
			{
				c1 = td1.getColumnDef(i);
				c2 = td2.getColumnDef(i);
				// A type code of 0 marks a variant column; other codes are compared directly and
				// must match.
				index1 = (sbyte) c1.getTypeCode();
				index2 = (sbyte) c2.getTypeCode();

				if (index1 == 0)
				{
					// the DataTypeID's can be different if this is a "compacting"
					// Variant: one like Variant a = (FixedTuple{ byteA; tupB }, empty{}, empty {})
					// which is compatible with FixedTuple {byteA; tupB}

					if (index2 == 0)
					{
						recordCompatibilityInfo(c1.getSchema(), c2.getSchema(), fs1, fs2, orig);
						continue;
					}
					else if (!isDeletingVariant((byte) index2, c1.getSchema()))
					{
						violation(c1.getFullName(), c2.getFullName());
					}
					else
					{
						c1 = c1.getSchema().getTupleDef(0).getColumnDef(0);
					}
				}
				else if (index2 == 0)
				{
					if (!isDeletingVariant((byte) index1, c2.getSchema()))
					{
						violation(c1.getFullName(), c2.getFullName());
					}
					else
					{
						c2 = c2.getSchema().getTupleDef(0).getColumnDef(0);
					}
				}
				else if (index1 != index2)
				{
					violation(c1.getFullName(), c2.getFullName());
				}

				indices[findFieldIndex(fs1, c1)] = findFieldIndex(fs2, c2);
			}

			// The tuple's trailing table field, if any, is mapped as well; the target tuple is
			// assumed to have one at the same point.
			ColumnDef extCD = td1.getNextDef();
			if (extCD != null)
			{
				indices[findFieldIndex(fs1, extCD)] = findFieldIndex(fs2, td2.getNextDef());
			}
		}

		// at this level, for Tables we do the same thing as in the
		// Tuple case, but then we just Record the mapping, also
		// construct the complementary Table Map for the Schema pairs

		void recordCompatibilityInfo(ColumnDef c1, ColumnDef c2, FlatSchema fs1, FlatSchema fs2)
		{
			int index = findFieldIndex(fs1, c1);
			indices[index] = findFieldIndex(fs2, c2);

			// tableMaps is keyed by the source field index, the same slot as indices, so a nested
			// map is found from the field it belongs to.
			tableMaps[index] = new CompatibilityMap(findTableSchema(fs1, c1), findTableSchema(fs2, c2), c1);
		}

		//extreme convenience method
		static void checkExtraColumns(TupleDef td, int start, int end)
		{
			for (int i = start; i < end; i++)
			{
				ColumnDef cd = td.getColumnDef(i);
				if ((sbyte) cd.getTypeCode() != 0 || !isEmpty(cd.getSchema().getTupleDef(0)))
				{
					string s = ExceptionBuilder.buildReasonString(-905440897, new object[]{cd.getFullName()});
					throw new SchemaViolationException(s);
				}
			}
		}

		static bool isDeletingVariant(byte dataType, Schema s)
		{
			int iii = (sbyte) dataType;

			if (s.getChoiceCount() == 2)
			{
				TupleDef lt = s.getTupleDef(0);
				return lt.getColumnCount() == 1 && (sbyte) lt.getColumnDef(0).getTypeCode() == iii && isEmpty(s.getTupleDef(1));
			}

			return false;
		}

		// findFieldIndex() returns the position in the first Space
		// field list the the given ColumnDef can be found

		static int findFieldIndex(FlatSchema fs, ColumnDef seek)
		{
			// Fields are matched by reference, and a ColumnDef not in the list is treated as an
			// argument error.
			for (int i = 0; i < fs.fields.Length; ++i)
			{
				if (fs.fields[i].field == seek)
				{
					return i;
				}
			}
			throw new IllegalArgumentException();
		}

		static FlatSchema findTableSchema(FlatSchema fs, ColumnDef seek)
		{
			for (int i = 0; i < fs.fields.Length; ++i)
			{
				if (fs.fields[i].field == seek)
				{
					return fs.fields[i].contents;
				}
			}
			throw new IllegalArgumentException();
		}

		// The entry-level constructor for calculating constructothons

		public CompatibilityMap(FlatSchema fs1, FlatSchema fs2, ColumnDef cd)
		{
			// we allocate the variant index and case arrays to be
			// the full sizes of the variants: getCases and setCases
			// pick out the cases that actually show up in the processing

			varBias = fs2.fields.Length;
			// indices covers all source fields followed by all source variants; varBias is the
			// target field count, so target variant numbers start right after target fields.
			indices = new int[fs1.fields.Length + fs1.variants.Length];
			setCases = new int[fs2.variants.Length][];
			getCases = new int[fs2.variants.Length][];
			tableMaps = new CompatibilityMap[fs1.fields.Length];

			// initialize the mapping to be negative one (to detect
			// unregistered child processing)

			int i;
			// Every slot starts at -1, so any position the walk never reaches stays
			// distinguishable from a real index 0.
			for (i = 0; i < indices.Length; ++i)
			{
				indices[i] = -1;
			}

			// now go through the tuples: we stop when we run out of
			// variants

			recordCompatibilityInfo(fs1.variants[0].schema, fs2.variants[0].schema, fs1, fs2, cd);
		}

		/// <summary>
		/// i2 is a length, not an end position: decoding reads from i1 up to i1 + i2.
		/// </summary>
		public CompatibilityMap(byte[] barr, int i1, int i2):this(barr, new int[]{i1, i1 + i2})
		{
		}

		// toEncodedForm() returns the binary encoding of this
		// CompatibilityMap, which in this case is a byte array

		public byte[] toEncodedForm()
		{
			if (encodedForm == null)
			{
				{
					// The buffer is sized by encodedSize(), so encode() must write fields in
					// exactly the order and widths counted there; the result is cached and reused
					// on later calls.
					encodedForm = new byte[encodedSize()];
					encode(encodedForm, new int[]{0, encodedForm.Length});
				}
			}
			return encodedForm;
		}
	}
}
