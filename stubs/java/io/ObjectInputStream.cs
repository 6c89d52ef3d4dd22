// Stand-in for the Java class library (java.io.ObjectInputStream): reads back the object graphs that ObjectOutputStream writes, creating objects
// without constructors and calling the classes' own readObject/readResolve as Java does; classes resolve through resolveClass.
namespace java.io
{
	using System.Collections.Generic;
	using O = ObjectOutputStream;

#pragma warning disable SYSLIB0050, SYSLIB0051
	public class ObjectInputStream : InputStream, DataInput
	{
		private readonly InputStream @in;
		private DataInputStream src;
		private readonly List<object> handles = new();
		private readonly List<System.Type> classes = new();
		private readonly Stack<Frame> frames = new();

		private sealed class Frame
		{
			internal object obj;
			internal ObjectStreamClass.Level level;
			internal Dictionary<string, object> values;
		}

		public ObjectInputStream(InputStream @in)
		{
			this.@in = @in ?? throw new java.lang.NullPointerException();
			src = new DataInputStream(@in);
			short magic = src.readShort(), version = src.readShort();
			// Java writes stream version 5 after this magic, so a stream written by Java fails
			// this check with StreamCorruptedException; only streams from this stub's
			// ObjectOutputStream get through.
			if (magic != O.MAGIC || version != O.VERSION) throw new StreamCorruptedException(string.Format("invalid stream header: {0:X4}{1:X4}", (ushort)magic, (ushort)version));
		}

		/// <summary>
		/// Leaves the reader unset, so readObject on an object built this way has nothing to read
		/// from; Java's protected constructor instead sends readObject to readObjectOverride, which
		/// returns null unless a subclass overrides it.
		/// </summary>
		protected ObjectInputStream() { }

		/// <summary>The class named by a descriptor; subclasses restrict or redirect the lookup.</summary>
		protected virtual java.lang.Class resolveClass(ObjectStreamClass desc) => java.lang.Class.forType(ObjectStreamClass.TypeForJavaName(desc.getName()));

		public object readObject() => ReadValue();

		public virtual void defaultReadObject()
		{
			var f = Current;
			foreach (var kv in f.values ??= ReadFieldBlock())
			{
				var fi = f.level.Field(kv.Key);
				if (fi != null) SetField(fi, f.obj, kv.Value);
			}
		}

		public virtual GetField readFields()
		{
			var f = Current;
			return new GetField(f.level, f.values ??= ReadFieldBlock());
		}

		private Frame Current => frames.Count > 0 && frames.Peek().level != null ? frames.Peek() : throw new NotActiveException("not in call to readObject");

		public override int read() => src.read();
		public override int read(byte[] b, int off, int len) => src.read(b, off, len);
		public override int available() => src.available();
		public override void close() => @in?.close();
		public void readFully(byte[] b, int off, int len) => src.readFully(b, off, len);
		public int readUnsignedShort() => src.readUnsignedShort();
		public int readInt() => src.readInt();

		private static void SetField(System.Reflection.FieldInfo fi, object obj, object value)
		{
			var ft = fi.FieldType;
			// A value that does not fit the field throws InvalidClassException here, where Java
			// throws ClassCastException.
			if (value != null && !ft.IsInstanceOfType(value))
			{
				if (ft.IsPrimitive && value.GetType().IsPrimitive) value = System.Convert.ChangeType(value, ft);
				else if (ft.IsEnum && value.GetType().IsPrimitive) value = System.Enum.ToObject(ft, value);
				else throw new InvalidClassException(fi.DeclaringType.FullName, "incompatible types for field " + fi.Name);
			}
			if (value == null && ft.IsValueType) return;
			fi.SetValue(obj, value);
		}

		private Dictionary<string, object> ReadFieldBlock()
		{
			if (src.readByte() != O.TC_FIELDS) throw new StreamCorruptedException("expected field values");
			int n = src.readInt();
			var values = new Dictionary<string, object>(n);
			for (int i = 0; i < n; i++)
			{
				string name = src.readUTF();
				values[name] = ReadValue();
			}
			return values;
		}

		private int Assign(object obj)
		{
			handles.Add(obj);
			return handles.Count - 1;
		}

		private object ReadValue()
		{
			byte tc = src.readByte();
			switch (tc)
			{
				case O.TC_NULL: return null;
				case O.TC_REFERENCE:
					int h = src.readInt();
					if (h < 0 || h >= handles.Count) throw new StreamCorruptedException("invalid handle value: " + h);
					return handles[h];
				case O.TC_RESET:
					handles.Clear();
					classes.Clear();
					return ReadValue();
				case O.TC_PRIMITIVE: return ReadPrimitive();
				case O.TC_STRING:
				{
					int slot = Assign(null);
					var chars = new char[src.readInt()];
					for (int i = 0; i < chars.Length; i++) chars[i] = src.readChar();
					return handles[slot] = new string(chars);
				}
				case O.TC_CLASS:
				{
					int slot = Assign(null);
					return handles[slot] = resolveClass(new ObjectStreamClass(src.readUTF()));
				}
				case O.TC_TYPE:
				{
					int slot = Assign(null);
					return handles[slot] = ResolveType(src.readUTF());
				}
				case O.TC_ENUM:
				{
					var t = ReadClass();
					if (t.IsEnum) return src.readByte() == 0 ? System.Enum.ToObject(t, src.readLong()) : throw new StreamCorruptedException("invalid enum data");
					int slot = Assign(null);
					src.readByte();
					return handles[slot] = ObjectStreamClass.JavaEnumConstant(t, src.readUTF());
				}
				case O.TC_ARRAY: return ReadArray();
				case O.TC_OBJECT: return ReadOrdinaryObject();
				default: throw new StreamCorruptedException(string.Format("invalid type code: {0:X2}", tc));
			}
		}

		private object ReadPrimitive()
		{
			char code = (char)src.readByte();
			switch (code)
			{
				case 'Z': return src.readBoolean();
				case 'B': return src.readByte();
				case 'b': return (sbyte)src.readByte();
				case 'C': return src.readChar();
				case 'S': return src.readShort();
				case 's': return (ushort)src.readShort();
				case 'I': return src.readInt();
				case 'i': return (uint)src.readInt();
				case 'J': return src.readLong();
				case 'j': return (ulong)src.readLong();
				case 'F': return src.readFloat();
				case 'D': return src.readDouble();
				case 'P': return (System.IntPtr)src.readLong();
				case 'p': return (System.UIntPtr)(ulong)src.readLong();
				default: throw new StreamCorruptedException("invalid primitive code: " + code);
			}
		}

		private System.Type ResolveType(string name)
		{
			// system types (and arrays of them) are written with their assembly-qualified names and do not go through resolveClass
			if (name.Contains(", ")) return ObjectStreamClass.TypeForJavaName(name);
			return (resolveClass(new ObjectStreamClass(name)) ?? throw new java.lang.ClassNotFoundException(name)).getType();
		}

		private System.Type ReadClass()
		{
			byte tc = src.readByte();
			if (tc == O.TC_CLASSREF) return classes[src.readInt()];
			if (tc != O.TC_CLASSDESC) throw new StreamCorruptedException(string.Format("invalid type code: {0:X2}", tc));
			string name = src.readUTF();
			var t = ResolveType(name);
			classes.Add(t);
			return t;
		}

		private object ReadArray()
		{
			var type = ReadClass();
			var e = type.GetElementType();
			int slot = Assign(null);
			int n = src.readInt();
			var a = System.Array.CreateInstance(e, n);
			handles[slot] = a;
			if (e == typeof(byte)) src.readFully((byte[])a, 0, n);
			else if (e == typeof(sbyte)) for (int i = 0; i < n; i++) ((sbyte[])a)[i] = (sbyte)src.readByte();
			else if (e == typeof(bool)) for (int i = 0; i < n; i++) ((bool[])a)[i] = src.readBoolean();
			else if (e == typeof(char)) for (int i = 0; i < n; i++) ((char[])a)[i] = src.readChar();
			else if (e == typeof(short)) for (int i = 0; i < n; i++) ((short[])a)[i] = src.readShort();
			else if (e == typeof(int)) for (int i = 0; i < n; i++) ((int[])a)[i] = src.readInt();
			else if (e == typeof(long)) for (int i = 0; i < n; i++) ((long[])a)[i] = src.readLong();
			else if (e == typeof(float)) for (int i = 0; i < n; i++) ((float[])a)[i] = src.readFloat();
			else if (e == typeof(double)) for (int i = 0; i < n; i++) ((double[])a)[i] = src.readDouble();
			else
			{
				for (int i = 0; i < n; i++)
				{
					var v = ReadValue();
					if (v != null && !e.IsInstanceOfType(v)) throw new StreamCorruptedException("array element of type " + v.GetType().FullName + " does not fit " + type.FullName);
					a.SetValue(v, i);
				}
			}
			return a;
		}

		private object ReadOrdinaryObject()
		{
			var type = ReadClass();
			bool system = ObjectStreamClass.IsForeignType(type);
			if (!system && type != typeof(object) && !ObjectStreamClass.IsSerializableClass(type)) throw new InvalidClassException(ObjectStreamClass.JavaName(type), "class invalid for deserialization");
			object obj = type == typeof(object) ? new object() : System.Runtime.CompilerServices.RuntimeHelpers.GetUninitializedObject(type);
			int slot = type.IsValueType ? -1 : Assign(obj); // boxed structs are values, without handles
			byte mode = src.readByte();
			if (mode == O.MODE_ISERIALIZABLE)
			{
				var info = new System.Runtime.Serialization.SerializationInfo(type, new System.Runtime.Serialization.FormatterConverter());
				int n = src.readInt();
				for (int i = 0; i < n; i++)
				{
					string name = src.readUTF();
					var v = ReadValue();
					info.AddValue(name, v, v?.GetType() ?? typeof(object));
				}
				var ctor = type.GetConstructor(System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic, null,
					new[] { typeof(System.Runtime.Serialization.SerializationInfo), typeof(System.Runtime.Serialization.StreamingContext) }, null);
				if (ctor != null) ObjectStreamClass.Invoke(ctor, obj, info, new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All));
				else
				{
					// written as another type (SerializationInfo.SetType) that has no such constructor: its members are its fields
					foreach (var entry in info)
						if (type.GetField(entry.Name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic) is System.Reflection.FieldInfo fi)
							SetField(fi, obj, entry.Value);
				}
				// rebuilt at once (a dictionary rehashes its entries), as Java's collections do in their readObject
				if (obj is System.Runtime.Serialization.IDeserializationCallback cb) cb.OnDeserialization(null);
				if (obj is System.Runtime.Serialization.IObjectReference r)
				{
					obj = r.GetRealObject(new System.Runtime.Serialization.StreamingContext(System.Runtime.Serialization.StreamingContextStates.All));
					if (slot >= 0) handles[slot] = obj;
				}
				return obj;
			}
			if (mode != O.MODE_FIELDS) throw new StreamCorruptedException("invalid object mode: " + mode);
			if (!system)
			{
				// When the first non-serializable superclass has no no-argument constructor, the
				// object is read here without running any constructor; Java rejects such a class
				// with InvalidClassException.
				var ctor = ObjectStreamClass.FirstNonSerializableConstructor(type);
				if (ctor != null) ObjectStreamClass.Invoke(ctor, obj);
			}
			var levels = ObjectStreamClass.LevelsOf(type);
			int count = src.readInt();
			// A local class that has no block in the stream keeps whatever values the object
			// already has; Java would call that class's readObjectNoData method, which this stub
			// never looks up.
			for (int i = 0; i < count; i++)
			{
				string levelName = src.readUTF();
				var blob = new byte[src.readInt()];
				src.readFully(blob);
				var level = System.Array.Find(levels, l => ObjectStreamClass.JavaName(l.type) == levelName);
				if (level == null) continue;
				var parent = src;
				src = new DataInputStream(new ByteArrayInputStream(blob));
				frames.Push(new Frame { obj = obj, level = level });
				try
				{
					if (level.readObject != null) ObjectStreamClass.Invoke(level.readObject, obj, this);
					else defaultReadObject();
				}
				finally
				{
					frames.Pop();
					src = parent;
				}
			}
			var resolve = ObjectStreamClass.Hook(type, "readResolve");
			if (resolve != null && !system)
			{
				obj = ObjectStreamClass.Invoke(resolve, obj);
				if (slot >= 0) handles[slot] = obj;
			}
			return obj;
		}

		/// <summary>The field values of one class as read from the stream, for the class's readObject.</summary>
		public class GetField : java.lang.Object
		{
			private readonly ObjectStreamClass.Level level;
			private readonly Dictionary<string, object> values;

			internal GetField(ObjectStreamClass.Level level, Dictionary<string, object> values)
			{
				this.level = level;
				this.values = values;
			}

			/// <summary>True when the stream holds no value for a field of the class.</summary>
			public virtual bool defaulted(string name)
			{
				if (values.ContainsKey(name)) return false;
				if (!level.Declares(name)) throw new java.lang.IllegalArgumentException("no such field " + name);
				return true;
			}

			private T Get<T>(string name, T val, char code)
			{
				if (values.TryGetValue(name, out var v))
				{
					if (code == 'L') return (T)v;
					if (v is T t) return t;
					throw new java.lang.IllegalArgumentException("no such field " + name + " with type " + code);
				}
				char declared = level.TypeCode(name);
				if (declared == '\0' || (code == 'L' ? declared != 'L' && declared != '[' : declared != code))
					throw new java.lang.IllegalArgumentException("no such field " + name + " with type " + code);
				return val;
			}

			/// <summary>
			/// Only boolean, int, long and object getters exist here; Java's GetField also has
			/// byte, char, short, float and double overloads.
			/// </summary>
			public virtual bool get(string name, bool val) => Get(name, val, 'Z');
			public virtual int get(string name, int val) => Get(name, val, 'I');
			public virtual long get(string name, long val) => Get(name, val, 'J');
			public virtual object get(string name, object val) => Get(name, val, 'L');
		}
	}
}
