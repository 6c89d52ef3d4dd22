/*
 * Flattens a nested Schema into two arrays: variants, one per schema or nested choice, and fields,
 * one per leaf column or per column opening another flattened schema. The recursive initialize
 * uses the dominator and domCase fields as an implicit stack, tagging each element with its
 * enclosing variant and case. The root variant is then organized to count choice combinations. A
 * two-slot cache lets interpreters keep per-schema data.
 */
using System;
using java.lang;
using com.ibm.disthub2.impl.util;

namespace com.ibm.disthub2.impl.formats
{
	public sealed class FlatSchema : java.lang.Object
	{
		public abstract class Dominated : java.lang.Object
		{
			public abstract string getName();

			public FlatSchema.Variant dominator;
			public int domCase;

			/// <summary>
			/// Underscore-joined: the dominator's name, the case tuple's name when b is true or
			/// that tuple has no next column, then this name; empty parts are skipped, e.g. "a",
			/// "x", "f" give "a_x_f".
			/// </summary>
			public virtual string getFullName(bool b) {
				bool flag = b;
				string text = "";
				if (dominator != null) {
					text = dominator.getFullName(flag);
					TupleDef tupleDef = dominator.schema.getTupleDef(domCase);
					if (flag || tupleDef.getNextDef() == null) {
						string text2 = tupleDef.getName();
						if (text2 != null && text2.Length > 0) {
							if (text.Length > 0) {
								text = new StringBuffer().append(text).append("_").toString();
							}
							text = new StringBuffer().append(text).append(text2).toString();
						}
					}
				}
				string text3 = getName();
				if (text3 == null || text3.Length == 0) {
					return text;
				}
				if (text.Length == 0) {
					return text3;
				}
				return new StringBuffer().append(text).append("_").append(getName()).toString();
			}

			internal Dominated(FlatSchema.Variant v, int i) {
				dominator = v;
				domCase = i;
			}
		}

		public class Field : FlatSchema.Dominated
		{
			
			public override string getName() {
				return field.getName();
			}

			public ColumnDef field;
			public FlatSchema contents;

			internal Field(ColumnDef c, FlatSchema.Variant v, int i, FlatSchema f) : base(v, i) {
				field = c;
				contents = f;
			}
		}

		public class Variant : FlatSchema.Dominated
		{
			/// <summary>
			/// Null until a case has sub-variants; slots for cases without any stay null.
			/// </summary>
			public FlatSchema.Variant[][] subVariants;
			public long[] caseMultiCounts;
			public long multiCount;

			/// <summary>
			/// Each case counts the product of its sub-variants' counts (1 if none), and the
			/// variant sums the cases. E.g. sub-variant counts 2 and 3 give 6, an empty case gives
			/// 1, total 7. Clearing tmpSubVariants makes later calls return at once, so counts are
			/// never added twice.
			/// </summary>
			internal virtual void organize() {
				if (tmpSubVariants == null) {
					return;
				}
				caseMultiCounts = new long[tmpSubVariants.Length];
				int num = 0;
				while (num < tmpSubVariants.Length) {
					FastVector obj = tmpSubVariants[num];
					long num2 = 1L;
					if (obj != null) {
						if (subVariants == null) {
							subVariants = new FlatSchema.Variant[tmpSubVariants.Length][];
						}
						subVariants[num] = new FlatSchema.Variant[obj.m_count];
						for (int i = 0; i < obj.m_count; i++) {
							FlatSchema.Variant variant = (FlatSchema.Variant)obj.m_data[i];
							variant.organize();
							subVariants[num][i] = variant;
							num2 *= variant.multiCount;
						}
					}
					caseMultiCounts[num] = num2;
					multiCount += num2;
					num++;
				}
				tmpSubVariants = null;
			}

			

			/// <summary>
			/// index is the variant's position in variants.
			/// </summary>
			internal Variant(int i, Schema s, FlatSchema.Variant v, int j, string str) : base(v, j) {
				index = i;
				schema = s;
				shortName = str;
				tmpSubVariants = new FastVector[s.getChoiceCount()];
			}

			internal virtual void addSubVariant(FlatSchema.Variant v, int j) {
				FastVector fastVector = tmpSubVariants[j];
				if (fastVector == null) {
					tmpSubVariants[j] = (fastVector = new FastVector());
				}
				fastVector.addElement(v);
			}
			
			public override string getName() {
				return shortName;
			}

			public int index;
			public Schema schema;
			private string shortName;
			private FastVector[] tmpSubVariants;
		}

		public FlatSchema(Schema s) : this(s, false) {
		}

		/// <summary>
		/// For field contents, table is set to s, so a column pointing back at s is expanded inline
		/// instead of starting another FlatSchema of it.
		/// </summary>
		private FlatSchema(Schema s, bool flag) {
			bool flag2 = flag;
			tmpVariants = new FastVector();
			tmpFields = new FastVector();
			if (flag2) {
				table = s;
			}
			initialize(s, "");
			variants = new FlatSchema.Variant[tmpVariants.m_count];
			java.lang.System.arraycopy(tmpVariants.m_data, 0, variants, 0, variants.Length);
			fields = new FlatSchema.Field[tmpFields.m_count];
			java.lang.System.arraycopy(tmpFields.m_data, 0, fields, 0, fields.Length);
			// variants[0] is the root; organize recurses from it.
			variants[0].organize();
			tmpVariants = null;
			tmpFields = null;
			dominator = null;
			table = null;
			isTable = flag2;
			if (interpCache == null) {
				interpCache = new object[2];
			}
		}

		/// <summary>
		/// A tuple whose next column points to a schema other than table becomes one field with its
		/// own flattened schema. Otherwise its type-0 columns recurse as nested variants, other
		/// columns become leaf fields, and a next column pointing at table becomes a field
		/// containing this FlatSchema.
		/// </summary>
		private void initialize(Schema s, string str) {
			FlatSchema.Variant variant = new FlatSchema.Variant(tmpVariants.m_count, s, dominator, domCase, str);
			tmpVariants.addElement(variant);
			if (dominator != null) {
				dominator.addSubVariant(variant, domCase);
			}
			dominator = variant;
			for (int i = 0; i < s.getChoiceCount(); i++) {
				TupleDef tupleDef = s.getTupleDef(i);
				ColumnDef columnDef = tupleDef.getNextDef();
				if (columnDef != null && columnDef.getSchema() != table) {
					tmpFields.addElement(new FlatSchema.Field(columnDef, dominator, i, new FlatSchema(columnDef.getSchema(), true)));
				} else {
					domCase = i;
					for (int j = 0; j < tupleDef.getColumnCount(); j++) {
						ColumnDef columnDef2 = tupleDef.getColumnDef(j);
						if ((sbyte)columnDef2.getTypeCode() == 0) {
							initialize(columnDef2.getSchema(), columnDef2.getName());
						} else {
							tmpFields.addElement(new FlatSchema.Field(columnDef2, dominator, domCase, null));
						}
					}
					if (columnDef != null) {
						tmpFields.addElement(new FlatSchema.Field(columnDef, dominator, i, this));
					}
				}
			}
			// Pops back to the enclosing variant and case, so the caller's loop resumes where it
			// was.
			domCase = dominator.domCase;
			dominator = dominator.dominator;
		}

		/// <summary>
		/// Only indexes 0 and 1 fit; others throw.
		/// </summary>
		public void setInterpreterCache(int i, object o) {
			if (interpCache == null) {
				interpCache = new object[2];
			}
			interpCache[i] = o;
		}

		/// <summary>
		/// Indexes past the end give null.
		/// </summary>
		public object getInterpreterCache(int i) {
			if (interpCache != null && i < interpCache.Length) {
				return interpCache[i];
			}
			return null;
		}

		private object[] interpCache;
		private FastVector tmpVariants;
		private FastVector tmpFields;
		private FlatSchema.Variant dominator;
		private int domCase;
		private Schema table;
		public FlatSchema.Variant[] variants;
		public FlatSchema.Field[] fields;
		public bool isTable;
	}
}
