/*
 * Turns a schema and its symbol names into text and back. encode writes the schema name followed
 * by a bracketed column list, where each column is "symbol(typecode)" and a nested schema becomes
 * a nested bracket group. decode splits off the name, parses the columns in order while collecting
 * symbols, and installs a new Schema and SymbolTable on the TopicImpl.
 */
using System;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.spi;
namespace com.ibm.disthub2.impl.client
{
	
	public sealed class PropSchema
	{
		private PropSchema()
		{
		}
		
		public static System.String encode(Schema s, SymbolTable st)
		{
			java.lang.StringBuffer str = new java.lang.StringBuffer(s.getName());
			TupleDef tuple = s.getTupleDef(0);
			
			encodeTuple(st.indexNames, s.getFlatSchema(), str, tuple);
			return str.toString();
		}
		
		public static void  decode(System.String str, TopicImpl ti)
		{
			int bracket = str.IndexOf('[');
			// The name is everything before the first '['; with no '[' the bracket index is -1 and
			// Substring throws.
			System.String name = str.Substring(0, bracket - (0));
			FastVector syms = new FastVector();
			TupleDef tuple = decodeTuple(str.Substring(bracket), syms);
			int n_extents = countExtents(tuple);
			// The extra slots, one per nesting level, are left null.
			System.Object[] nsyms = new System.Object[syms.m_count + n_extents];
			
			for (int i = 0; i < syms.m_count; i++)
				nsyms[i] = syms.m_data[i];
			
			Schema schema = new Schema();
			schema.add(tuple);
			schema.setName(name);
			
			ti.schema = schema;
			ti.symTab = new SymbolTable(nsyms, new System.String[0][], null);
		}
		
		private static void  encodeTuple(System.Object[] syms, FlatSchema fs, java.lang.StringBuffer str, TupleDef tuple)
		{
			str.append("[");
			for (int col = 0; col < tuple.getColumnCount(); col++)
			{
				ColumnDef cdef = tuple.getColumnDef(col);
				// Nested columns are written from the nested schema's second tuple, which
				// decodeTuple rebuilds with an empty first tuple.
				Schema cs = cdef.getSchema();
				if (cs == null)
					str.append(getSymbol(fs, syms, cdef)).append("(").append((sbyte)cdef.getTypeCode()).append(")");
				else
					encodeTuple(syms, fs, str, cs.getTupleDef(1));
			}
			str.append("]");
		}
		
		/// <summary>
		/// Finds the symbol by the ColumnDef's reference identity in the flat schema, using the
		/// same index in syms.
		/// </summary>
		private static System.String getSymbol(FlatSchema fs, System.Object[] syms, ColumnDef cdef)
		{
			for (int i = 0; i < fs.fields.Length; i++)
			{
				if (cdef == fs.fields[i].field)
					return (System.String) syms[i];
			}
			return null;
		}
		
		private static TupleDef decodeTuple(System.String str, FastVector syms)
		{
			// Strips the outer brackets: "[a(1)b(2)]" becomes "a(1)b(2)", which then yields
			// columns a and b.
			str = (str).Substring(1, System.Convert.ToInt32(str.Length - 1) - (1));
			TupleDef tdef = new TupleDef();
			while (true)
			{
				int L1 = str.IndexOf('[');
				int L2 = str.IndexOf('(');
				
				// A '[' before the next '(' is read as a nested group that ends the current column
				// list.
				if ((L1 != - 1) && (L1 < L2))
				{
					TupleDef sub = decodeTuple(str.Substring(L1), syms);
					Schema ss = new Schema();
					ss.add(new TupleDef());
					ss.add(sub);
					tdef.add(new ColumnDef(ss));
					return tdef;
				}
				if (L2 == - 1)
				{
					return tdef;
				}
				syms.addElement(str.Substring(0, System.Convert.ToInt32(L2) - (0)));
				int L3 = str.IndexOf(')', L2 + 1);
				// The type code is read back as the signed value that encode wrote.
				sbyte typ = (System.SByte) java.lang.Integer.parseInt(str.Substring(L2 + 1, System.Convert.ToInt32(L3) - (L2 + 1)));
				tdef.add(new ColumnDef((byte) typ));
				
				str = str.Substring(L3 + 1);
			}
		}
		
		private static int countExtents(TupleDef tdef)
		{
			int ncols = tdef.getColumnCount();
			if (ncols < 1)
				return 1;
			Schema scheme = tdef.getColumnDef(ncols - 1).getSchema();
			// Example: "[a(1)[b(2)]]" counts 1 for the outer level plus 1 for the nested level,
			// giving 2.
			return scheme == null?1:1 + countExtents(scheme.getTupleDef(1));
		}
	}
}
