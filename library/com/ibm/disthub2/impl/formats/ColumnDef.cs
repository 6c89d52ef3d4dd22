/*
 * Describes one column of a schema tuple: a type code, an optional access byte, a nested Schema
 * when the type code is 0, and a name and parent used to build qualified names. It is read from
 * and written to a byte array through a shared index array. encode uses the same order as the
 * decoding constructor, and encodedSize gives its byte count. Names are attached after decoding by
 * setNames, which walks nested schemas in step with a Names tree.
 */
using System;
using System.Runtime.Serialization;
using java.lang;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.formats
{
	[Serializable]
	public sealed class ColumnDef : java.lang.Object, SchemaCodes, java.io.Serializable.__Interface, ExceptionConstants, LogConstants, BuildConstants, ISerializable
	{
		private static DebugObject debug = new DebugObject("ColumnDef");
		private byte typeCode;
		/// <summary>
		/// -110 is the default access; encode never writes it, so a column decoded without an
		/// access prefix keeps it.
		/// </summary>
		private byte access;
		private Schema schema;
		private string name;
		/// <summary>
		/// Owning tuple, set by setNames; the name getters walk up through it.
		/// </summary>
		internal TupleDef parent;

		/// <summary>
		/// Schema.getByte is called twice with the same array to get successive bytes, so ind works
		/// as a cursor shared with the caller and the nested Schema.
		/// </summary>
		internal ColumnDef(byte[] data, int[] ind) {
			access = unchecked((byte)(-110));
			name = "";
			typeCode = Schema.getByte(data, ind);
			// A signed first byte of -100 or below is an access prefix, and the type follows it;
			// e.g. -101 then 3 gives access -101 and type 3.
			if ((sbyte)typeCode <= -100) {
				access = typeCode;
				typeCode = Schema.getByte(data, ind);
			} else {
				access = unchecked((byte)(-110));
			}
			if ((sbyte)typeCode == 0) {
				schema = new Schema(data, ind);
			}
		}

		/// <summary>
		/// n.subNames needs an entry for each choice of the nested schema; each entry goes to the
		/// matching tuple, with this column as its parent.
		/// </summary>
		public void setNames(Names n, TupleDef td) {
			setName(n.name);
			parent = td;
			if (schema != null && n.subNames != null) {
				for (int i = 0; i < schema.getChoiceCount(); i++) {
					schema.getTupleDef(i).setNames(n.subNames[i], this);
				}
			}
		}

		/// <summary>
		/// Returns null when the name is empty and there is no parent.
		/// </summary>
		public string getShortName() {
			string result = null;
			if (getName().Length > 0) {
				result = getName();
			} else if (parent != null) {
				result = parent.getShortName();
			}
			return result;
		}

		/// <summary>
		/// Parent "a.b" and name "c" give "a.b.c".
		/// </summary>
		public string getFullName() {
			string text = getName();
			if (parent != null) {
				text = new StringBuffer().append(parent.getFullName()).append(".").append(getName()).toString();
			}
			return text;
		}

		public ColumnDef(Schema s) {
			access = unchecked((byte)(-110));
			typeCode = 0;
			schema = s;
			name = "";
		}

		/// <summary>
		/// Type 0 with a nested schema of size 5 and access -101 gives 1 + 5 + 1 = 7.
		/// </summary>
		internal int encodedSize() {
			int num;
			if ((sbyte)typeCode == 0) {
				num = 1 + schema.encodedSize();
			} else {
				num = 1;
			}
			if ((sbyte)access != -110) {
				num++;
			}
			return num;
		}

		internal void encode(byte[] data, int[] ind) {
			if ((sbyte)access != -110) {
				Schema.setByte(data, ind, access);
			}
			Schema.setByte(data, ind, typeCode);
			if ((sbyte)typeCode == 0) {
				schema.encode(data, ind);
			}
		}

		public override string toString() {
			string text;
			if (schema != null) {
				text = schema.toString();
			} else {
				// The code is offset by 4, so type -4 maps to entry 0.
				text = SchemaCodes.typeNames[(sbyte)typeCode - -4];
			}
			return new StringBuffer().append((name != null && name.Length > 0) ? new StringBuffer().append(name).append(": ").append(text).toString() : text).append(" ").toString();
		}

		public Schema getSchema() {
			return schema;
		}

		public byte getTypeCode() {
			return typeCode;
		}

		public string getName() {
			return name;
		}

		public void setName(string str) {
			name = str;
		}

		/// <summary>
		/// Only the first character counts, and 'm' restores the default that encode omits. An
		/// empty string fails at the index.
		/// </summary>
		public void setAccess(string str) {
			switch (str[0]) {
			case 'a':
				access = unchecked((byte)(-101));
				break;
			case 'h':
				access = unchecked((byte)(-100));
				break;
			case 'm':
				access = unchecked((byte)(-110));
				break;
			case 'n':
				access = unchecked((byte)(-128));
				break;
			default:
				throw new IllegalArgumentException(ExceptionBuilder.buildReasonString(277537878, new object[]
				{
					new Character(str[0])
				}));
			}
		}

		/// <summary>
		/// Needs a non-null parent; if one side is empty, the other is returned alone.
		/// </summary>
		public string getCppFullName() {
			string text = parent.getCppFullName(true);
			if (text == null || text.Length == 0) {
				return name;
			}
			if (name == null || name.Length == 0) {
				return text;
			}
			return new StringBuffer().append(text).append(".").append(name).toString();
		}

		public byte getAccess() {
			return access;
		}

		public ColumnDef(byte t) {
			access = unchecked((byte)(-110));
			typeCode = t;
			name = "";
		}

		/// <summary>
		/// The index array starts at offset and also holds offset + len.
		/// </summary>
		internal ColumnDef(byte[] data, int offset, int len) : this(data, new int[]
		{
			offset,
			offset + len
		}) {
		}

		[System.Security.SecurityCritical]
		protected void GetObjectData(SerializationInfo info, StreamingContext context) {
			ikvm.@internal.Serialization.writeObject(this, info);
		}

		void ISerializable.GetObjectData(SerializationInfo info, StreamingContext context) {
			GetObjectData(info, context);
		}

		protected ColumnDef(SerializationInfo info, StreamingContext context) {
			ikvm.@internal.Serialization.readObject(this, info);
		}
	}
}
