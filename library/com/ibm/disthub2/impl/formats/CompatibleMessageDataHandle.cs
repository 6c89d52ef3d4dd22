/*
 * Reads and writes a message in internal field and variant numbers while the data lives in a
 * handle laid out by another schema. Every accessor first maps its field number through the map's
 * indices array. Reads of an unmapped field return the type's default, and writes throw
 * IllegalArgumentException. Variant choices go through the same array, past the field entries, and
 * are then renumbered by per-variant case tables, one for reading and one for writing. Table rows
 * are wrapped on the way out with the table's own submap and unwrapped on the way in, so callers
 * see rows in internal numbering and the encoding gets its own handles back.
 */
using System;
using com.ibm.disthub2.client;

namespace com.ibm.disthub2.impl.formats
{
	/// <summary>
	/// A message read or written under one schema (the internal one, whose flat form is schema)
	/// while it is encoded in a compatible one. Field and variant numbers are translated through
	/// the CompatibilityMap: a field the encoding does not have reads as absent, and its
	/// value as the default of its type.
	/// </summary>
	public class CompatibleMessageDataHandle : java.lang.Object, MessageDataHandle
	{
		/// <summary>
		/// Translation tables: indices maps internal field and variant slots to encoding numbers,
		/// where a negative entry means absent. varBias offsets the variant entries, getCases and
		/// setCases renumber choice values, and tableMaps holds submaps for table fields.
		/// </summary>
		protected internal CompatibilityMap map;
		/// <summary>
		/// The handle in the encoding's numbering; every read and write ends up here.
		/// </summary>
		protected internal MessageDataHandle encoding;
		/// <summary>
		/// Internal flat schema. Its field count locates the variant entries in indices, and its
		/// fields give the contents schema of table rows.
		/// </summary>
		protected internal FlatSchema schema;

		public CompatibleMessageDataHandle(CompatibilityMap cm, MessageDataHandle mdh, FlatSchema fs)
		{
			this.map = cm;
			this.encoding = mdh;
			this.schema = fs;
		}

		private int field(int f)
		{
			// Indices beyond the array's end count as absent (-1), so a map shorter than the
			// internal schema reads the trailing fields as absent.
			return f < this.map.indices.Length ? this.map.indices[f] : -1;
		}

		private int setField(int f)
		{
			// Writes reject absent fields rather than defaulting them; the exception message is
			// the internal field number.
			int i = this.field(f);
			if (i < 0)
			{
				throw new java.lang.IllegalArgumentException(java.lang.String.valueOf(f));
			}
			return i;
		}

		/// <summary>
		/// The encoding's variant for variant index of the internal schema, or -1.
		/// </summary>
		private int variant(int index)
		{
			// Variant entries sit after all field entries. Example: with 10 internal fields and
			// index 2, the entry is indices[12]; if it holds 15 and varBias is 12, the encoding
			// variant is 3.
			int v = this.field(this.schema.fields.Length + index);
			return v < 0 ? -1 : v - this.map.varBias;
		}

		private MessageBodyHandle wrap(int f, MessageBodyHandle row)
		{
			// Submaps are keyed by internal field number; with no submap, or a null row, the raw
			// row is returned.
			CompatibilityMap tableMap = f < this.map.tableMaps.Length ? this.map.tableMaps[f] : null;
			if (row == null || tableMap == null)
			{
				return row;
			}
			// The cast throws if the encoding's row is not a MessageDataHandle.
			return new CompatibleMessageDataHandle(tableMap, (MessageDataHandle)row, this.schema.fields[f].contents);
		}

		private static MessageBodyHandle unwrap(MessageBodyHandle row)
		{
			// Strips one wrapper layer only, giving back the handle in the encoding's numbering.
			return row is CompatibleMessageDataHandle ? ((CompatibleMessageDataHandle)row).encoding : row;
		}

		public virtual com.ibm.disthub2.client.Schema getSchema()
		{
			// Both schema getters return the first variant's schema of the internal flat schema;
			// getEncodingSchema instead asks the encoding.
			return this.schema.variants[0].schema;
		}

		public virtual Schema getInternalSchema()
		{
			return this.schema.variants[0].schema;
		}

		public virtual Schema getEncodingSchema()
		{
			return this.encoding.getEncodingSchema();
		}

		public virtual bool isPresent(int f)
		{
			int i = this.field(f);
			return i >= 0 && this.encoding.isPresent(i);
		}

		public virtual bool getBoolean(int f)
		{
			int i = this.field(f);
			// Short-circuits, so an unmapped field reads false without touching the encoding.
			return i >= 0 && this.encoding.getBoolean(i);
		}

		public virtual byte getByte(int f)
		{
			int i = this.field(f);
			return i < 0 ? (byte)0 : this.encoding.getByte(i);
		}

		public virtual short getShort(int f)
		{
			int i = this.field(f);
			return i < 0 ? (short)0 : this.encoding.getShort(i);
		}

		public virtual char getChar(int f)
		{
			int i = this.field(f);
			return i < 0 ? '\0' : this.encoding.getChar(i);
		}

		public virtual int getInt(int f)
		{
			int i = this.field(f);
			return i < 0 ? 0 : this.encoding.getInt(i);
		}

		public virtual long getLong(int f)
		{
			int i = this.field(f);
			return i < 0 ? 0L : this.encoding.getLong(i);
		}

		public virtual float getFloat(int f)
		{
			int i = this.field(f);
			return i < 0 ? 0f : this.encoding.getFloat(i);
		}

		public virtual double getDouble(int f)
		{
			int i = this.field(f);
			return i < 0 ? 0.0 : this.encoding.getDouble(i);
		}

		public virtual string getString(int f)
		{
			int i = this.field(f);
			return i < 0 ? null : this.encoding.getString(i);
		}

		public virtual java.io.Serializable getObject(int f)
		{
			int i = this.field(f);
			return i < 0 ? default(java.io.Serializable) : this.encoding.getObject(i);
		}

		public virtual byte[] getByteArray(int f)
		{
			int i = this.field(f);
			return i < 0 ? null : this.encoding.getByteArray(i);
		}

		public virtual object getValue(int f)
		{
			int i = this.field(f);
			return i < 0 ? null : this.encoding.getValue(i);
		}

		public virtual object getInternalValue(int f)
		{
			int i = this.field(f);
			return i < 0 ? null : this.encoding.getInternalValue(i);
		}

		public virtual byte[] getEncodedObject(int f)
		{
			int i = this.field(f);
			return i < 0 ? null : this.encoding.getEncodedObject(i);
		}

		public virtual MessageBodyHandle getDynamic(int f, com.ibm.disthub2.client.Schema s)
		{
			int i = this.field(f);
			return i < 0 ? null : this.encoding.getDynamic(i, s);
		}

		public virtual MessageBodyHandle[] getTable(int f)
		{
			int i = this.field(f);
			if (i < 0)
			{
				// An unmapped table reads as empty, but a null table from the encoding stays null.
				return new MessageBodyHandle[0];
			}
			MessageBodyHandle[] rows = this.encoding.getTable(i);
			if (rows == null)
			{
				return null;
			}
			MessageBodyHandle[] result = new MessageBodyHandle[rows.Length];
			for (int r = 0; r < rows.Length; r++)
			{
				// Wraps with the internal field f, not i, because tableMaps is indexed by internal
				// numbers.
				result[r] = this.wrap(f, rows[r]);
			}
			return result;
		}

		public virtual MessageBodyHandle getTableRow(int f, int r)
		{
			int i = this.field(f);
			return i < 0 ? null : this.wrap(f, this.encoding.getTableRow(i, r));
		}

		/// <summary>
		/// The next row of the table this handle is a row of, read through the same map.
		/// </summary>
		public virtual MessageBodyHandle getSuccessor()
		{
			MessageBodyHandle next = this.encoding.getSuccessor();
			// The successor keeps this handle's map and schema, since it is a row of the same
			// table.
			return next == null ? null : new CompatibleMessageDataHandle(this.map, (MessageDataHandle)next, this.schema);
		}

		public virtual int getChoice(int index)
		{
			int v = this.variant(index);
			if (v < 0)
			{
				return -1;
			}
			int c = this.encoding.getChoice(v);
			// getCases is indexed by the encoding variant v and maps an encoding case to an
			// internal case. Example: with cases {0,2,1}, c = 1 gives 2, while a negative c or c =
			// 3 passes through unchanged.
			int[] cases = v < this.map.getCases.Length ? this.map.getCases[v] : null;
			return (c < 0 || cases == null || c >= cases.Length) ? c : cases[c];
		}

		public virtual void setChoice(int index, int value)
		{
			int v = this.variant(index);
			if (v < 0)
			{
				throw new java.lang.IllegalArgumentException(java.lang.String.valueOf(index));
			}
			// setCases maps the other way, from internal case to encoding case; values outside the
			// table go through as given.
			int[] cases = v < this.map.setCases.Length ? this.map.setCases[v] : null;
			this.encoding.setChoice(v, (cases == null || value < 0 || value >= cases.Length) ? value : cases[value]);
		}

		public virtual void setBoolean(int f, bool value)
		{
			this.encoding.setBoolean(this.setField(f), value);
		}

		public virtual void setByte(int f, byte value)
		{
			this.encoding.setByte(this.setField(f), value);
		}

		public virtual void setShort(int f, short value)
		{
			this.encoding.setShort(this.setField(f), value);
		}

		public virtual void setChar(int f, char value)
		{
			this.encoding.setChar(this.setField(f), value);
		}

		public virtual void setInt(int f, int value)
		{
			this.encoding.setInt(this.setField(f), value);
		}

		public virtual void setLong(int f, long value)
		{
			this.encoding.setLong(this.setField(f), value);
		}

		public virtual void setFloat(int f, float value)
		{
			this.encoding.setFloat(this.setField(f), value);
		}

		public virtual void setDouble(int f, double value)
		{
			this.encoding.setDouble(this.setField(f), value);
		}

		public virtual void setString(int f, string value)
		{
			this.encoding.setString(this.setField(f), value);
		}

		public virtual void setObject(int f, java.io.Serializable value)
		{
			this.encoding.setObject(this.setField(f), value);
		}

		public virtual void setByteArray(int f, byte[] value)
		{
			this.encoding.setByteArray(this.setField(f), value);
		}

		public virtual void setValue(int f, object value)
		{
			this.encoding.setValue(this.setField(f), value);
		}

		public virtual void setEncodedObject(int f, byte[] value)
		{
			this.encoding.setEncodedObject(this.setField(f), value);
		}

		public virtual MessageBodyHandle newDynamic(com.ibm.disthub2.client.Schema s)
		{
			// Not translated: the encoding builds the dynamic under schema s directly.
			return this.encoding.newDynamic(s);
		}

		public virtual void setDynamic(int f, MessageBodyHandle value)
		{
			// value is passed as given, without the unwrapping that setTable does.
			this.encoding.setDynamic(this.setField(f), value);
		}

		public virtual MessageBodyHandle newTableRow(int f)
		{
			// setField runs first, so an unmapped table throws before any row is made. The new row
			// comes back wrapped, so the caller fills it in internal numbering.
			return this.wrap(f, this.encoding.newTableRow(this.setField(f)));
		}

		public virtual void setTable(int f, MessageBodyHandle[] value)
		{
			// A null table is passed on as null.
			MessageBodyHandle[] rows = null;
			if (value != null)
			{
				rows = new MessageBodyHandle[value.Length];
				for (int r = 0; r < value.Length; r++)
				{
					// Rows obtained from getTable or newTableRow are wrappers; this hands the
					// encoding its own handles.
					rows[r] = unwrap(value[r]);
				}
			}
			this.encoding.setTable(this.setField(f), rows);
		}
	}
}
