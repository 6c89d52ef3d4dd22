#pragma warning disable 1718

using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.matching.selector;
using com.ibm.disthub2.impl.util;
using System;

namespace com.ibm.disthub2.impl.matching
{
	public sealed class SchemaResolver : java.lang.Object, Resolver
	{
		public SchemaResolver(Schema s, SymbolTable st, int i)
		{
			this.schema = s.getFlatSchema();
			this.symbolTable = st;
			// The parent index is 24 for property-schema targets (type 1) and 31 for all others.
			// Only type 1 may fall back to JMS header fields.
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
		
		/// <summary>
		/// Binds an identifier to a field accessor. When it cannot, it sets type 2 and returns the
		/// identifier unbound. A null obj means the top-level schema. Otherwise obj is the pair
		/// made by pushContext.
		/// </summary>
		public Selector resolve(Identifier i, PositionAssigner pa, object obj)
		{
			SymbolTable symbolTable;
			FlatSchema flatSchema;
			Schema schema;
			// Only the top-level schema carries a Schema for the accessor. Nested contexts pass
			// null, so their accessors read from the handle they are given without a dynamic
			// lookup.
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
					// Index names past the flat field count hold variant enum names. An enum case
					// is turned into its ordinal as a numeric literal.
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
						// Each schema type code allows only identifiers whose inferred type fits
						// it. Any type code not listed leaves the identifier unbound.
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
						i.ordinalPosition = num + flatSchema.variants.Length;
						return i;
					}
				}
			}
			// JMS header names are tried only at the top level of a property schema, and only
			// after no schema field matched.
			if (this.parentIndex == 24 && obj == null && i.name.StartsWith("JMS", StringComparison.Ordinal))
			{
				DisthubValueAccessor disthubValueAccessor = DefaultResolver.nameToAccessor(i.name, i.type);
				if (disthubValueAccessor != null && disthubValueAccessor != DisthubValueAccessor.jmsPropertyAccessor)
				{
					i.accessor = disthubValueAccessor;
					// Header fields are numbered after every schema index name, so their positions
					// cannot clash.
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
			// Only a nested table with nested contents can open a new context.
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

	public sealed class DisthubValueAccessor : java.lang.Object, ValueAccessor
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void md() { }
		/// <summary>
		/// Runtime failures while reading the message are reported as a badly formatted message.
		/// </summary>
		public object getValue(MessageDataHandle mdh)
		{
			try
			{
				if (this.schema != null)
				{
					// Moves to the dynamic part of the message at parentIndex before the field is
					// read.
					mdh = (MessageDataHandle)mdh.getDynamic(this.parentIndex, this.schema);
				}
				if (this.child != null)
				{
					return this.child.getValue(mdh);
				}
				if (!mdh.isPresent(this.index))
				{
					return null;
				}
				if (this.isVariant)
				{
					return new NumericValue(mdh.getChoice(this.index));
				}
				object obj = mdh.getInternalValue(this.index);
				if (obj != null && this.finalAction != null)
				{
					obj = this.finalAction.convert(obj);
				}
				// A nested message value is exposed as a list of rows that are walked one by one.
				if (obj is MessageDataHandle)
				{
					return new EvalContextListImpl((MessageDataHandle)obj, this.nextRow);
				}
				return obj;
			}
			catch (Exception t) when (ikvm.runtime.Util.mapException(t) is java.lang.RuntimeException)
			{
				throw new BadMessageFormatMatchingException();
			}
		}
		
		public DisthubValueAccessor(int i, Action dvaa)
		{
			this.index = i;
			this.finalAction = dvaa;
		}
		
		private DisthubValueAccessor()
		{
		
		}
		
		public DisthubValueAccessor(Schema s, int i1, int i2, bool b)
		{
			int num = (b ? 1 : 0);
			this.schema = s;
			this.parentIndex = i1;
			this.index = i2;
			this.isVariant = (num != 0);
		}
		
		static DisthubValueAccessor()
		{
			jmsPropertyAccessor = new DisthubValueAccessor();
		}
		
		public static DisthubValueAccessor jmsProperty
		{
			get
			{
				return DisthubValueAccessor.jmsPropertyAccessor;
			}
		}
		
		public static DisthubValueAccessor mc { get { return DisthubValueAccessor.jmsPropertyAccessor; } }

		public Schema schema;
		
		public int parentIndex;
		
		public DisthubValueAccessor child;
		
		public int index;
		
		public bool isVariant;
		
		public int nextRow;
		
		public Action finalAction;
		
		internal static DisthubValueAccessor jmsPropertyAccessor;

		internal sealed class EvalContextImpl : java.lang.Object, EvalContext
		{
			internal EvalContextImpl(MessageDataHandle a, int b)
			{
				this.handle = a;
				this.nextRow = b;
			}
			
			/// <summary>
			/// Successors are fetched lazily and cached. noNext records that the chain has ended,
			/// so getSuccessor is not called again.
			/// </summary>
			internal EvalContextImpl getNext()
			{
				if (this.next == null)
				{
					if (this.noNext)
					{
						return null;
					}
					MessageDataHandle messageDataHandle = (MessageDataHandle)this.handle.getSuccessor();
					if (messageDataHandle == null)
					{
						this.noNext = true;
					}
					else
					{
						this.next = new EvalContextImpl(messageDataHandle, this.nextRow);
					}
				}
				return this.next;
			}
			
			public object getExprValue(int a)
			{
				return null;
			}
			
			public void saveExprValue(int a, object b)
			{
			}
			
			public void prepareCache(int a)
			{
			}
			
			public object getIdentifierValue(Identifier a, bool b)
			{
				return ((DisthubValueAccessor)a.accessor).getValue(this.handle);
			}
			
			private MessageDataHandle handle;
			
			private EvalContextImpl next;
			
			private bool noNext;
			
			private int nextRow;
		}

		internal sealed class EvalContextListImpl : java.lang.Object, EvalContextList
		{
			internal EvalContextListImpl(MessageDataHandle a, int b)
			{
				if (a != null)
				{
					this.cache = new FastVector();
					this.cache.addElement(new EvalContextImpl(a, b));
				}
			}
			
			/// <summary>
			/// Extends the cache up to index a by walking successors. Returns null if the list has
			/// no row a.
			/// </summary>
			public EvalContext index(int a)
			{
				if (this.cache == null)
				{
					return null;
				}
				if (a >= this.cache.m_count)
				{
					for (int i = this.cache.m_count - 1; i < a; i++)
					{
						EvalContextImpl evalContextImpl = ((EvalContextImpl)this.cache.m_data[i]).getNext();
						if (evalContextImpl == null)
						{
							return null;
						}
						this.cache.addElement(evalContextImpl);
					}
				}
				return (EvalContext)this.cache.m_data[a];
			}
			
			public EvalContext successor(EvalContext a)
			{
				if (a == null)
				{
					return this.index(0);
				}
				return ((EvalContextImpl)a).getNext();
			}
			
			public bool isEmpty()
			{
				return this.cache == null;
			}
			
			private FastVector cache;
		}

		public interface Action
		{
			object convert(object obj);
		}
	}
}
