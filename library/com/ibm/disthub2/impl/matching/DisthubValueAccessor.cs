/*
 * Reads one message field for selector matching and exposes nested messages as row lists that are
 * walked lazily. getValue may first move into a dynamic part of the message, or hand off to a
 * child accessor. Otherwise it returns null for an absent field, the choice number for a variant,
 * or the value, which may be converted. A nested MessageDataHandle is wrapped in an
 * EvalContextListImpl whose rows follow getSuccessor and are cached. Each row answers identifier
 * lookups by running that identifier's DisthubValueAccessor against the row's handle.
 */
#pragma warning disable 1718

using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.matching.selector;
using com.ibm.disthub2.impl.util;
using System;

namespace com.ibm.disthub2.impl.matching
{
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
					// The child reads from the handle after any move into the dynamic part, so the
					// local index, isVariant and finalAction are not used.
					return this.child.getValue(mdh);
				}
				if (!mdh.isPresent(this.index))
				{
					return null;
				}
				if (this.isVariant)
				{
					// For a variant the result is the selected choice number wrapped as a
					// NumericValue, not the field's content.
					return new NumericValue(mdh.getChoice(this.index));
				}
				object obj = mdh.getInternalValue(this.index);
				// Conversion runs before the nested-message check, so a converter that returns a
				// handle still gets its result wrapped as a row list.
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
			// The shared instance keeps every field at its default: no schema, no child, index 0
			// and no converter.
			jmsPropertyAccessor = new DisthubValueAccessor();
		}
		
		public static DisthubValueAccessor jmsProperty
		{
			get
			{
				return DisthubValueAccessor.jmsPropertyAccessor;
			}
		}
		
		/// <summary>
		/// Returns the same shared instance as jmsProperty.
		/// </summary>
		public static DisthubValueAccessor mc { get { return DisthubValueAccessor.jmsPropertyAccessor; } }

		public Schema schema;
		
		public int parentIndex;
		
		public DisthubValueAccessor child;
		
		public int index;
		
		public bool isVariant;
		
		/// <summary>
		/// Not assigned anywhere in this class; each row list gets this value and passes it on to
		/// every row.
		/// </summary>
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
			
			/// <summary>
			/// Expression caching is not kept here: lookups always return null, and saving and
			/// preparing the cache do nothing.
			/// </summary>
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
				// The identifier's accessor must be a DisthubValueAccessor, or the cast throws.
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
					// Starts from the last cached row and appends successors. With one cached row
					// and a = 2, rows 1 and 2 are fetched and added. If a successor is missing,
					// null is returned, but the rows already found stay cached.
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
					// A null context asks for the first row.
					return this.index(0);
				}
				return ((EvalContextImpl)a).getNext();
			}
			
			public bool isEmpty()
			{
				// True only when the list was built from a null handle.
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
