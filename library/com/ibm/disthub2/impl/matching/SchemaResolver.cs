/*
 * Resolves selector identifiers against a schema. resolve finds the name in the current symbol
 * table and gives the identifier an accessor and an ordinal position, or turns an enum case name
 * into a numeric literal. pushContext returns a nested symbol table and flat schema as an object
 * pair, which later resolve calls take as their context. Unresolvable identifiers get type 2.
 */
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.matching.selector;
using System;

namespace com.ibm.disthub2.impl.matching
{
	public sealed class SchemaResolver : java.lang.Object, Resolver
	{
		public SchemaResolver(Schema s, SymbolTable st, int i)
		{
			this.schema = s.getFlatSchema();
			this.symbolTable = st;
			// An i of 1 gives parent index 24 and any other value gives 31; only 24 enables the
			// JMS header fallback in resolve.
			this.parentIndex = ((i == 1) ? 24 : 31);
		}
		
		private string nameOf(object a)
		{
			if (a is string)
			{
				return (string)a;
			}
			if (a == null)
			{
				return null;
			}
			return ((SymbolTable)a).name;
		}
		
		public Selector resolve(Identifier i, PositionAssigner pa, object obj)
		{
			SymbolTable symbolTable;
			FlatSchema flatSchema;
			Schema schema;
			// A null context means the top level, using the resolver's own tables and the first
			// variant's schema. Nested contexts carry no Schema, so accessors built there get
			// null.
			if (obj == null)
			{
				symbolTable = this.symbolTable;
				flatSchema = this.schema;
				schema = flatSchema.variants[0].schema;
			}
			else
			{
				symbolTable = (SymbolTable)((object[])obj)[0];
				flatSchema = (FlatSchema)((object[])obj)[1];
				schema = null;
			}
			int num;
			if (i.caseOf != null)
			{
				if (i.caseOf.accessor is DisthubValueAccessor)
				{
					num = ((DisthubValueAccessor)i.caseOf.accessor).index;
					// For an enum case, its row in enumNames is the accessor index minus the field
					// count, and the matching position becomes the literal. Example: row {"a","b"}
					// and name "b" give Literal 1.
					string[] array = symbolTable.enumNames[num - flatSchema.fields.Length];
					for (int j = 0; j < array.Length; j++)
					{
						if (array[j].Equals(i.name))
						{
							return new Literal(new NumericValue(j));
						}
					}
				}
				i.type = 2;
				return i;
			}
			// The first matching name wins, so a later duplicate in indexNames is never reached.
			for (num = 0; num < symbolTable.indexNames.Length; num++)
			{
				if (i.name.Equals(this.nameOf(symbolTable.indexNames[num])))
				{
					// Indices from the field count on are variant choices, and they are read as
					// numbers.
					if (num >= flatSchema.fields.Length)
					{
						if (!i.mayBeNumeric())
						{
							i.type = 2;
							return i;
						}
						i.accessor = new DisthubValueAccessor(schema, this.parentIndex, num, true);
						i.ordinalPosition = num - flatSchema.fields.Length;
						return i;
					}
					else
					{
						switch ((sbyte)flatSchema.fields[num].field.getTypeCode())
						{
						case 2:
						case 3:
						case 5:
						case 6:
						case 7:
						case 8:
							if (!i.mayBeNumeric())
							{
								i.type = 2;
								return i;
							}
							break;
						case -2:
							if (!i.mayBeString())
							{
								i.type = 2;
								return i;
							}
							break;
						case 1:
							if (!i.mayBeBoolean())
							{
								i.type = 2;
								return i;
							}
							break;
						case 0:
							if (!i.mayBeList())
							{
								i.type = 2;
								return i;
							}
							break;
						default:
							i.type = 2;
							return i;
						}
						i.accessor = new DisthubValueAccessor(schema, this.parentIndex, num, false);
						if (i.type == 4)
						{
							((DisthubValueAccessor)i.accessor).nextRow = flatSchema.fields[num].contents.fields.Length - 1;
						}
						// Fields take positions after variants.Length. Example: with 2 variants,
						// field index 3 gets position 5.
						i.ordinalPosition = num + flatSchema.variants.Length;
						return i;
					}
				}
			}
			// Only at top level with parent index 24 do names beginning "JMS" fall back to header
			// accessors, placed after every symbol table entry. The general property accessor does
			// not count.
			if (this.parentIndex == 24 && obj == null && i.name.StartsWith("JMS", StringComparison.Ordinal))
			{
				DisthubValueAccessor disthubValueAccessor = DefaultResolver.nameToAccessor(i.name, i.type);
				if (disthubValueAccessor != null && disthubValueAccessor != DisthubValueAccessor.jmsPropertyAccessor)
				{
					i.accessor = disthubValueAccessor;
					i.ordinalPosition = symbolTable.indexNames.Length + DefaultResolver.findHeaderFieldIndex(disthubValueAccessor);
					return i;
				}
			}
			i.type = 2;
			return i;
		}
		
		public object pushContext(object obj, Identifier i)
		{
			int num = ((DisthubValueAccessor)i.accessor).index;
			SymbolTable symbolTable;
			if (obj == null)
			{
				symbolTable = this.symbolTable;
			}
			else
			{
				symbolTable = (SymbolTable)((object[])obj)[0];
			}
			FlatSchema flatSchema = (obj == null) ? this.schema : (FlatSchema)((object[])obj)[1];
			// Only an entry holding a nested SymbolTable with contents can be entered; anything
			// else throws IllegalStateException.
			if (!(symbolTable.indexNames[num] is SymbolTable) || flatSchema.fields[num].contents == null)
			{
				throw new java.lang.IllegalStateException();
			}
			return new object[]
			{
				symbolTable.indexNames[num],
				flatSchema.fields[num].contents
			};
		}
		
		public void restoreContext(object obj)
		{
		}
		
		private FlatSchema schema;
		
		private SymbolTable symbolTable;
		
		private int parentIndex;
	}
}
