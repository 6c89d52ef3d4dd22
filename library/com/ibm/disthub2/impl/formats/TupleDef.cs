/*
 * Describes one tuple: an ordered list of ColumnDef columns, which may be marked as a table, with
 * names attached after decoding. The decoding constructor shares Schema's cursor array and count
 * helpers. It reads an optional -1 table marker, then a column count, then the columns. setNames
 * pushes names downward and links each column back to this tuple as its parent, and the name
 * getters walk that parent chain upward. A table keeps in nextDef a ColumnDef built over a
 * two-choice Schema that contains this tuple.
 */
using System;
using System.Runtime.Serialization;
using System.Security;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using com.ibm.disthub2.impl.client;
using java.io;
using java.lang;

namespace com.ibm.disthub2.impl.formats
{
	[Serializable()]
	public sealed class TupleDef : java.lang.Object, java.io.Serializable.__Interface, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants, ISerializable
	{
		private const System.String copyright = "Licensed Material - Property of IBM \n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \n" + "US Government Users Restricted Rights - Use, duplication or disclosure \n" + "restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private static DebugObject debug;
		static TupleDef()
		{
			{
				debug = new DebugObject("TupleDef");
			}
		}
		
		private const int INIT_COLUMNS = 8;
		
		/// <summary>
		/// Columns in use; the columns array may be longer because add doubles it.
		/// </summary>
		private int nColumns;
		
		private ColumnDef[] columns;
		
		/// <summary>
		/// Non-null only for a table; when set, encode writes the 0xFF marker and toString prints
		/// "]*".
		/// </summary>
		private ColumnDef nextDef;
		
		private System.String name;
		
		/// <summary>
		/// The column that contains this tuple, set by setNames; it is null at the top level.
		/// </summary>
		private ColumnDef parent;
		
		/// <summary>
		/// Set by nullifyCppName so that getCppFullName leaves this tuple's own name out.
		/// </summary>
		private bool cppNullified;
		
		// Class/field names should not be changed after shipping code!
		
        // throws RuntimeException
        internal TupleDef(byte[] barr, int[] pos)
		{
			// -1 is the table marker that encode writes; the real column count follows it.
			int n = Schema.getCount(barr, pos);
			if (n == - 1)
			{
				setTable();
				nColumns = Schema.getCount(barr, pos);
			}
			else
			{
				nColumns = n;
			}
			// Each column takes at least one byte, so a count above the bytes left is rejected
			// before allocation.
			if (nColumns > pos[1] - pos[0])
			{
				throw new RuntimeException(com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-551098147, null));
			}
			columns = new ColumnDef[nColumns];
			for (int i = 0; i < nColumns; i++)
			{
				columns[i] = new ColumnDef(barr, pos);
			}
			name = "";
		}
		
        public void setNames(Names n, ColumnDef cd)
        {

				// n.subNames must hold one entry per column; the nextDef column gets an empty
				// Names.
				setName(n.name);
				parent = cd;
				for (int i = 0; i < nColumns; i++)
				{
					columns[i].setNames(n.subNames[i], this);
				}
				if (nextDef != null)
				{
					nextDef.setNames(new Names("", null), this);
				}

        }
		
        /* return the size of this TupleDef in bytes */
        internal int encodedSize()
        {
            // 1 for a one-byte column count, plus 1 for the table marker when nextDef is set; the
            // schema inside nextDef is not counted.
            int s = 1;
            if (nextDef != null)
            {
                s++;
            }
            for (int i = 0; i < nColumns; i++)
            {
                s += columns[i].encodedSize();
            }
            return s;
        }
		
        internal void encode(byte[] a, int[] p)
        {
            if (nextDef != null)
            {
                Schema.setByte(a, p, unchecked((byte) (- 1)));
            }
            Schema.setCount(a, p, nColumns);
            for (int i = 0; i < nColumns; i++)
            {
                columns[i].encode(a, p);
            }
        }
		
        internal TupleDef(byte[] barr, int i1, int i2):this(barr, new int[] { i1, i1 + i2 })
        {
        }
		
        public override System.String toString()
        {
            java.lang.StringBuffer sb;
            if (name != null && java.lang.String.instancehelper_length(name) > 0)
            {
                sb = new java.lang.StringBuffer(name).append(" [ ");
            }
            else
            {
                sb = new java.lang.StringBuffer("[");
            }
            for (int i = 0; i < nColumns; i++)
            {
                sb.append(columns[i].toString());
            }
            sb.append(nextDef != null ? "]* " : "] ");
            return sb.toString();
        }
		
        public void setTable()
        {
            // Choice 0 is an empty tuple and choice 1 is this tuple itself, so the new schema
            // refers back to this object.
            Schema tBufSchema = new Schema();
            tBufSchema.add(new TupleDef());
            tBufSchema.add(this);
            nextDef = new ColumnDef(tBufSchema);
        }
        
        public void setName(System.String str)
        {
            name = str != null ? str : "";
        }

        public System.String getCppFullName(bool b)
        {
			// With b true, a table stops the walk by returning null. Otherwise this name is joined
			// to the one built from the parent column's own parent. With "a" above and name "b"
			// the result is "a.b", and an empty or nullified name leaves just "a". With nothing
			// above, a nullified tuple gives null.
			int stopAtTable = b ? 1 : 0;
			if (stopAtTable != 0 && this.nextDef != null)
			{
                return null;
			}
			System.String str = null;
			if (parent != null && parent.parent != null)
			{
				str = parent.parent.getCppFullName(stopAtTable != 0);
			}
            if (str == null || java.lang.String.instancehelper_length(str) == 0)
            {
                if (cppNullified)
                {
                    return null;
                }
                else
                {
                    return name;
                }
            }
            else
            {
                if (cppNullified || name == null || java.lang.String.instancehelper_length(name) == 0)
                {
                    return str;
                }
                else
                {
                    return str + "." + name;
                }
            }
        }
		
        public TupleDef()
		{
			columns = new ColumnDef[8];
			name = "";
		}
		
        public System.String getShortName()
        {
            System.String result = name;
            // An unnamed tuple borrows its parent column's short name, or gives null when it has
            // no parent.
            if (name == null || java.lang.String.instancehelper_length(name) == 0)
            {
                if (parent == null)
                {
                    result = null;
                }
                else
                {
                    result = parent.getShortName();
                }
            }
            return result;
        }
		
		// Implements a contract from FlatSchema; must remain public
        public System.String getName()
        {
            return name;
        }
		
        // This method must remain public for the TupleDef interface
        public System.String getFullName()
        {
            System.String full = name;
            // Joins the names up the parent chain with dots; an unnamed tuple under a column whose
            // full name is "x" gives "x." with a trailing dot.
            if (parent != null)
            {
                full = new java.lang.StringBuffer().append(parent.getFullName()).append(".").append(name).toString();
            }
            return full;
        }
        
        public void nullifyCppName()
        {
            cppNullified = true;
        }

        // This method must remain public for the TupleDef interface
        public int getColumnCount()
        {
            return nColumns;
        }

        public ColumnDef getColumnDef(int i)
        {
            ColumnDef cd = null;
            if (i >= 0 && i < nColumns)
            {
                cd = columns[i];
            }
            return cd;
        }
		
		// This method must remain public for the TupleDef interface
        public void add(ColumnDef cd)
        {
            ColumnDef[] c;
            // When the array is full, its capacity doubles; the default constructor starts it at
            // eight.
            if (nColumns == columns.Length)
            {
                c = new ColumnDef[nColumns * 2];
                System.Array.Copy(columns, 0, c, 0, nColumns);
                columns = c;
            }
            columns[nColumns++] = cd;
        }
		
        public ColumnDef getNextDef()
        {
            return this.nextDef;
        }

        [SecurityCritical]
        protected void GetObjectData(SerializationInfo info, StreamingContext context)
        {
            // Uses the runtime's Java-style object writer; the protected constructor below reads
            // the object back.
            ikvm.@internal.Serialization.writeObject(this, info);
        }

        void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context)
        {
            this.GetObjectData(info, context);
        }

        protected TupleDef(SerializationInfo info, StreamingContext context)
        {
            ikvm.@internal.Serialization.readObject(this, info);
        }
    }
}
