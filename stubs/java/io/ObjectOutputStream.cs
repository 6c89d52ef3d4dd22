// Stand-in for the Java class library (java.io.ObjectOutputStream): writes object graphs by .NET reflection over their serializable fields, calling
// the classes' own writeObject/writeReplace as Java does; the format is this stand-in's own, read back by ObjectInputStream.
namespace java.io
{
	using System.Collections.Generic;

#pragma warning disable SYSLIB0050, SYSLIB0051
	public class ObjectOutputStream : OutputStream, DataOutput
	{
		/// <summary>
		/// Java writes version 5 after the same magic, so this version marks streams that only this
		/// stub's ObjectInputStream accepts.
		/// </summary>
		internal const short MAGIC = unchecked((short)0xACED), VERSION = 0x7E01;
		internal const byte TC_NULL = 0x70, TC_REFERENCE = 0x71, TC_STRING = 0x72, TC_ARRAY = 0x73, TC_OBJECT = 0x74, TC_PRIMITIVE = 0x75,
			TC_ENUM = 0x76, TC_CLASS = 0x77, TC_TYPE = 0x78, TC_RESET = 0x79, TC_FIELDS = 0x7A, TC_CLASSDESC = 0x7B, TC_CLASSREF = 0x7C;
		internal const byte MODE_FIELDS = 0, MODE_ISERIALIZABLE = 1;

		private readonly OutputStream @out;
		private DataOutputStream sink;
		private readonly Dictionary<object, int> handles = new(ReferenceEqualityComparer.Instance);
		private readonly Dictionary<System.Type, int> classHandles = new();
		private readonly Stack<Frame> frames = new();

		private sealed class Frame
		{
			internal object obj;
			internal ObjectStreamClass.Level level;
			internal PutField putField;
			internal bool fieldsWritten;
		}

		public ObjectOutputStream(OutputStream @out)
		{
			this.@out = @out ?? throw new java.lang.NullPointerException();
			sink = new DataOutputStream(@out);
			sink.writeShort(MAGIC);
			sink.writeShort(VERSION);
		}

		public void writeObject(object obj) => WriteValue(obj);

		public override void write(int b) => sink.write(b);
		public override void write(byte[] b) => sink.write(b, 0, b.Length);
		public override void write(byte[] b, int off, int len) => sink.write(b, off, len);
		public override void flush() => @out?.flush();
		public override void close() { flush(); @out?.close(); }
		public void writeInt(int v) => sink.writeInt(v);

		private Frame Current => frames.Count > 0 && frames.Peek().level != null ? frames.Peek() : throw new NotActiveException("not in call to writeObject");

		/// <summary>Writes the non-transient fields of the class whose writeObject is running.</summary>
		public virtual void defaultWriteObject()
		{
			var f = Current;
			if (f.fieldsWritten) throw new NotActiveException("fields already written");
			WriteFields(DefaultValues(f.obj, f.level));
			f.fieldsWritten = true;
		}

		public virtual PutField putFields()
		{
			var f = Current;
			return f.putField ??= new PutField(f.level);
		}

		public virtual void writeFields()
		{
			var f = Current;
			if (f.putField == null) throw new NotActiveException("no current PutField object");
			if (f.fieldsWritten) throw new NotActiveException("fields already written");
			WriteFields(f.putField.values);
			f.fieldsWritten = true;
		}

		/// <summary>The values of a level's serial fields: serialPersistentFields matched by name, or the non-transient fields.</summary>
		private static List<KeyValuePair<string, object>> DefaultValues(object obj, ObjectStreamClass.Level level)
		{
			var values = new List<KeyValuePair<string, object>>();
			if (level.persistent != null)
			{
				foreach (var p in level.persistent)
				{
					var fi = level.Field(p.getName());
					values.Add(new(p.getName(), fi != null ? fi.GetValue(obj) : PutField.Default(p.getTypeCode())));
				}
			}
			else
			{
				foreach (var fi in level.fields)
				{
					object v = fi.GetValue(obj);
					if (level.type == typeof(System.Exception) && fi.Name == "_stackTraceString") v = ((System.Exception)obj).StackTrace;
					values.Add(new(fi.Name, v));
				}
			}
			return values;
		}

		private void WriteFields(List<KeyValuePair<string, object>> values)
		{
			sink.writeByte(TC_FIELDS);
			sink.writeInt(values.Count);
			foreach (var kv in values)
			{
				sink.writeUTF(kv.Key);
				WriteValue(kv.Value);
			}
		}

		private void WriteValue(object obj)
		{
			if (obj == null) { sink.writeByte(TC_NULL); return; }
			var type = obj.GetType();
			if (type.IsPrimitive || type.IsPointer)
			{
				WritePrimitive(obj);
				return;
			}
			if (!type.IsValueType && handles.TryGetValue(obj, out int h))
			{
				sink.writeByte(TC_REFERENCE);
				sink.writeInt(h);
				return;
			}
			// writeReplace, repeated while it hands back an object of another class
			for (int i = 0; i < 8 && !type.IsValueType && !(obj is string) && !(obj is System.Array); i++)
			{
				// At most eight replacements are followed here; Java keeps calling writeReplace
				// for as long as each result has a new class that declares it.
				var m = ObjectStreamClass.Hook(type, "writeReplace");
				if (m == null || !ObjectStreamClass.IsSerializableClass(type)) break;
				var rep = ObjectStreamClass.Invoke(m, obj);
				if (rep == null) { sink.writeByte(TC_NULL); return; }
				bool same = rep.GetType() == type;
				obj = rep;
				type = obj.GetType();
				if (handles.TryGetValue(obj, out h)) { sink.writeByte(TC_REFERENCE); sink.writeInt(h); return; }
				if (same) break;
			}
			switch (obj)
			{
				case string s:
					sink.writeByte(TC_STRING);
					Assign(obj);
					sink.writeInt(s.Length);
					foreach (char c in s) sink.writeChar(c);
					return;
				case System.Array a:
					WriteArray(a);
					return;
				case java.lang.Class c:
					sink.writeByte(TC_CLASS);
					Assign(obj);
					sink.writeUTF(c.getName());
					return;
				case System.Type t:
					sink.writeByte(TC_TYPE);
					Assign(obj);
					sink.writeUTF(ObjectStreamClass.JavaName(t));
					return;
				case System.Delegate:
					throw new NotSerializableException(type.FullName);
			}
			if (type.IsEnum || ObjectStreamClass.IsJavaEnum(type))
			{
				sink.writeByte(TC_ENUM);
				WriteClass(type);
				Assign(obj);
				if (type.IsEnum) { sink.writeByte(0); sink.writeLong(System.Convert.ToInt64(obj)); }
				else { sink.writeByte(1); sink.writeUTF(ObjectStreamClass.JavaEnumName(obj)); }
				return;
			}
			WriteOrdinaryObject(obj, type);
		}

		private void Assign(object obj)
		{
			if (!obj.GetType().IsValueType) handles[obj] = handles.Count;
		}

		private void WritePrimitive(object v)
		{
			sink.writeByte(TC_PRIMITIVE);
			switch (v)
			{
				case bool b: sink.writeByte('Z'); sink.writeBoolean(b); break;
				case byte b: sink.writeByte('B'); sink.writeByte(b); break;
				case sbyte b: sink.writeByte('b'); sink.writeByte(b); break;
				case char c: sink.writeByte('C'); sink.writeChar(c); break;
				case short s: sink.writeByte('S'); sink.writeShort(s); break;
				case ushort s: sink.writeByte('s'); sink.writeShort(s); break;
				case int i: sink.writeByte('I'); sink.writeInt(i); break;
				case uint i: sink.writeByte('i'); sink.writeInt((int)i); break;
				case long l: sink.writeByte('J'); sink.writeLong(l); break;
				case ulong l: sink.writeByte('j'); sink.writeLong((long)l); break;
				case float f: sink.writeByte('F'); sink.writeFloat(f); break;
				case double d: sink.writeByte('D'); sink.writeDouble(d); break;
				case System.IntPtr p: sink.writeByte('P'); sink.writeLong((long)p); break;
				case System.UIntPtr p: sink.writeByte('p'); sink.writeLong((long)(ulong)p); break;
				default: throw new NotSerializableException(v.GetType().FullName);
			}
		}

		private void WriteClass(System.Type t)
		{
			if (classHandles.TryGetValue(t, out int h))
			{
				sink.writeByte(TC_CLASSREF);
				sink.writeInt(h);
				return;
			}
			sink.writeByte(TC_CLASSDESC);
			classHandles[t] = classHandles.Count;
			sink.writeUTF(ObjectStreamClass.JavaName(t));
		}

		private void WriteArray(System.Array a)
		{
			var type = a.GetType();
			if (type.GetArrayRank() != 1) throw new NotSerializableException(type.FullName);
			sink.writeByte(TC_ARRAY);
			WriteClass(type);
			Assign(a);
			int n = a.Length;
			sink.writeInt(n);
			var e = type.GetElementType();
			if (e == typeof(byte)) { sink.write((byte[])a, 0, n); return; }
			if (e == typeof(sbyte)) { foreach (sbyte b in (sbyte[])a) sink.writeByte(b); return; }
			if (e == typeof(bool)) { foreach (bool b in (bool[])a) sink.writeBoolean(b); return; }
			if (e == typeof(char)) { foreach (char c in (char[])a) sink.writeChar(c); return; }
			if (e == typeof(short)) { foreach (short s in (short[])a) sink.writeShort(s); return; }
			if (e == typeof(int)) { foreach (int i in (int[])a) sink.writeInt(i); return; }
			if (e == typeof(long)) { foreach (long l in (long[])a) sink.writeLong(l); return; }
			if (e == typeof(float)) { foreach (float f in (float[])a) sink.writeFloat(f); return; }
			if (e == typeof(double)) { foreach (double d in (double[])a) sink.writeDouble(d); return; }
			for (int i = 0; i < n; i++) WriteValue(a.GetValue(i));
		}

		private void WriteOrdinaryObject(object obj, System.Type type)
		{
			bool system = ObjectStreamClass.IsForeignType(type);
			if (!system && type != typeof(object) && !ObjectStreamClass.IsSerializableClass(type)) throw new NotSerializableException(ObjectStreamClass.JavaName(type));
			if (system && obj is System.Runtime.Serialization.ISerializable ser && type.IsSerializable && !(obj is System.Exception))
			{
				var info = new System.Runtime.Serialization.SerializationInfo(type, new System.Runtime.Serialization.FormatterConverter());
				ser.GetObjectData(info, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All));
				sink.writeByte(TC_OBJECT);
				WriteClass(info.ObjectType);
				Assign(obj);
				sink.writeByte(MODE_ISERIALIZABLE);
				sink.writeInt(info.MemberCount);
				foreach (var entry in info)
				{
					sink.writeUTF(entry.Name);
					WriteValue(entry.Value);
				}
				return;
			}
			if (obj is java.lang.Throwable th) th.getStackTrace(); // the frames are kept as StackTraceElement[], as Java writes them
			sink.writeByte(TC_OBJECT);
			WriteClass(type);
			Assign(obj);
			sink.writeByte(MODE_FIELDS);
			var levels = ObjectStreamClass.LevelsOf(type);
			sink.writeInt(levels.Length);
			foreach (var level in levels)
			{
				// each class's data goes in its own length-prefixed block, so a reader can skip what it does not read
				var parent = sink;
				var buf = new ByteArrayOutputStream();
				sink = new DataOutputStream(buf);
				var frame = new Frame { obj = obj, level = level };
				frames.Push(frame);
				try
				{
					if (level.writeObject != null) ObjectStreamClass.Invoke(level.writeObject, obj, this);
					else defaultWriteObject();
				}
				finally
				{
					frames.Pop();
					sink = parent;
				}
				sink.writeUTF(ObjectStreamClass.JavaName(level.type));
				sink.writeInt(buf.size());
				buf.writeTo(sink);
			}
		}

		/// <summary>The named field values of one class, set by the class's writeObject and written by writeFields.</summary>
		public class PutField : java.lang.Object
		{
			private readonly ObjectStreamClass.Level level;
			internal readonly List<KeyValuePair<string, object>> values = new();

			internal PutField(ObjectStreamClass.Level level)
			{
				this.level = level;
				if (level.persistent != null)
					foreach (var p in level.persistent) values.Add(new(p.getName(), Default(p.getTypeCode())));
				else
					foreach (var f in level.fields) values.Add(new(f.Name, f.FieldType.IsValueType ? System.Activator.CreateInstance(f.FieldType) : null));
			}

			internal static object Default(char typeCode) => typeCode switch
			{
				'Z' => false, 'B' => (byte)0, 'C' => '\0', 'S' => (short)0, 'I' => 0, 'J' => 0L, 'F' => 0f, 'D' => 0d, _ => null
			};

			private void Put(string name, object value, char code)
			{
				char declared = level.TypeCode(name);
				bool ok = declared != '\0' && (code == 'L' ? declared == 'L' || declared == '[' : declared == code);
				if (!ok) throw new java.lang.IllegalArgumentException("no such field " + name + " with type " + code);
				int i = values.FindIndex(kv => kv.Key == name);
				if (i >= 0) values[i] = new(name, value);
				else values.Add(new(name, value));
			}

			/// <summary>
			/// Only boolean, int, long and object setters exist here; Java's PutField also has
			/// byte, char, short, float and double overloads.
			/// </summary>
			public virtual void put(string name, bool val) => Put(name, val, 'Z');
			public virtual void put(string name, int val) => Put(name, val, 'I');
			public virtual void put(string name, long val) => Put(name, val, 'J');
			public virtual void put(string name, object val) => Put(name, val, 'L');
		}
	}
}
