// Stand-in for the Java class library (java.io.ObjectStreamClass): the class descriptor of the object streams, with the .NET reflection they work through.
namespace java.io
{
	using System.Reflection;
	using System.Collections.Concurrent;

	public class ObjectStreamClass : java.lang.Object, Serializable.__Interface
	{
		private const BindingFlags Declared = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
		private static readonly ConcurrentDictionary<string, System.Type> typesByName = new();
		private static readonly ConcurrentDictionary<System.Type, Level[]> levelsByType = new();

		private readonly string name;

		internal ObjectStreamClass(string name) { this.name = name; }

		public virtual string getName() => name;
		public override string toString() => name;

		/// <summary>One class of an object's hierarchy that carries serial data: its fields and its own writeObject/readObject.</summary>
		internal sealed class Level
		{
			internal System.Type type;
			internal FieldInfo[] fields;
			internal ObjectStreamField[] persistent;
			internal MethodInfo writeObject, readObject;

			internal FieldInfo Field(string name) => System.Array.Find(fields, f => f.Name == name) ?? type.GetField(name, Declared);

			internal bool Declares(string name) => persistent != null ? System.Array.Exists(persistent, p => p.getName() == name) : Field(name) != null;

			internal char TypeCode(string name)
			{
				if (persistent != null) return System.Array.Find(persistent, p => p.getName() == name)?.getTypeCode() ?? '\0';
				var f = Field(name);
				return f == null ? '\0' : f.FieldType.IsPrimitive ? ObjectStreamField.TypeCodeOf(System.Activator.CreateInstance(f.FieldType)) : f.FieldType.IsArray ? '[' : 'L';
			}
		}

		private static readonly string[] exceptionFields = { "_message", "_innerException", "_HResult", "_source", "_stackTraceString", "_remoteStackTraceString" };

		/// <summary>Types whose objects Java serializes: Serializable classes, throwables, and the value classes of the Java class library stand-ins.</summary>
		internal static bool IsSerializableClass(System.Type t) =>
			typeof(Serializable.__Interface).IsAssignableFrom(t) || typeof(System.Exception).IsAssignableFrom(t)
			|| (t.Namespace is string ns && (ns == "java.util" || ns == "java.math" || ns == "java.lang") && !typeof(java.lang.Thread).IsAssignableFrom(t) && typeof(java.lang.Object).IsAssignableFrom(t));

		/// <summary>Types outside the converted Java world (System.*): written with their .NET names and, where they offer it, ISerializable.</summary>
		internal static bool IsSystemType(System.Type t)
		{
			while (t.IsArray) t = t.GetElementType();
			if (t.IsPrimitive || t == typeof(string) || t == typeof(object)) return false;
			return t.IsGenericType || t.Namespace is string ns && (ns == "System" || ns.StartsWith("System.") || ns.StartsWith("Microsoft."));
		}

		/// <summary>Types outside Java's rules: system types, and helper types of the stand-ins that are not Java classes
		/// (not java.lang.Object, not Serializable, not throwables); their objects are written field by field.</summary>
		internal static bool IsForeignType(System.Type t) =>
			IsSystemType(t) || (!typeof(java.lang.Object).IsAssignableFrom(t) && !typeof(System.Exception).IsAssignableFrom(t) && !IsSerializableClass(t) && t != typeof(object));

		/// <summary>The serializable classes of t from the top-most down; for foreign types every class up to System.Object.</summary>
		internal static Level[] LevelsOf(System.Type t) => levelsByType.GetOrAdd(t, type =>
		{
			var list = new System.Collections.Generic.List<Level>();
			bool system = IsForeignType(type);
			for (var c = type; c != null && c != typeof(object) && c != typeof(java.lang.Object); c = c.BaseType)
			{
				if (!system && c != typeof(System.Exception) && !IsSerializableClass(c)) break;
				var fields = System.Array.FindAll(c.GetFields(Declared), f => !f.IsNotSerialized && !f.IsLiteral && !IsRuntimeState(f.FieldType)
					&& (c != typeof(System.Exception) || System.Array.IndexOf(exceptionFields, f.Name) >= 0));
				System.Array.Sort(fields, (a, b) => string.CompareOrdinal(a.Name, b.Name));
				var pf = c.GetField("serialPersistentFields", BindingFlags.DeclaredOnly | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
				if (pf != null) System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(c.TypeHandle);
				list.Add(new Level
				{
					type = c,
					fields = fields,
					persistent = pf?.GetValue(null) as ObjectStreamField[],
					writeObject = system ? null : Method(c, "writeObject", typeof(ObjectOutputStream)),
					readObject = system ? null : Method(c, "readObject", typeof(ObjectInputStream)),
				});
			}
			list.Reverse();
			return list.ToArray();
		});

		/// <summary>Fields holding the runtime's own state (captured stack traces, reflection objects, threads, delegates) stay out as if transient.</summary>
		private static bool IsRuntimeState(System.Type t) =>
			typeof(System.Delegate).IsAssignableFrom(t) || typeof(System.Threading.Thread).IsAssignableFrom(t) || t.IsPointer
			|| t.Namespace == "System.Diagnostics" || (t.Namespace == "System.Reflection" && !typeof(System.Type).IsAssignableFrom(t));

		private static MethodInfo Method(System.Type c, string name, System.Type arg)
		{
			var m = c.GetMethod(name, Declared, null, new[] { arg }, null);
			return m != null && m.ReturnType == typeof(void) ? m : null;
		}

		/// <summary>writeReplace/readResolve: declared by the class or inherited from a superclass.</summary>
		internal static MethodInfo Hook(System.Type t, string name)
		{
			for (var c = t; c != null && c != typeof(object); c = c.BaseType)
			{
				var m = c.GetMethod(name, Declared, null, System.Type.EmptyTypes, null);
				if (m != null && m.ReturnType == typeof(object)) return m;
			}
			return null;
		}

		/// <summary>The first superclass that is not serializable, whose no-argument constructor runs on deserialization.</summary>
		internal static ConstructorInfo FirstNonSerializableConstructor(System.Type t)
		{
			var c = t;
			while (c != null && IsSerializableClass(c)) c = c.BaseType;
			if (c == null || c == typeof(object) || c == typeof(java.lang.Object) || c == typeof(System.Exception)) return null;
			return c.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, System.Type.EmptyTypes, null);
		}

		/// <summary>Java enums (classes derived from java.lang.Enum) are written by constant name and read back as the same constant.</summary>
		internal static bool IsJavaEnum(System.Type t)
		{
			for (var c = t.BaseType; c != null; c = c.BaseType)
				if (c.FullName == "java.lang.Enum") return true;
			return false;
		}

		internal static string JavaEnumName(object e) => (string)Invoke(e.GetType().GetMethod("name", System.Type.EmptyTypes), e);

		internal static object JavaEnumConstant(System.Type t, string name)
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(t.TypeHandle);
			for (var c = t; c != null && IsJavaEnum(c); c = c.BaseType)
				foreach (var f in c.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
					if (f.GetValue(null) is object v && t.IsInstanceOfType(v) && !(v is System.Array) && JavaEnumName(v) == name) return v;
			throw new InvalidObjectException("enum constant " + name + " does not exist in " + JavaName(t));
		}

		internal static object Invoke(MethodBase m, object target, params object[] args) =>
			m.Invoke(target, BindingFlags.DoNotWrapExceptions, null, args, null);

		/// <summary>Java's class name of a .NET type: java.lang.String, int, [B, [Ljava.lang.String;, a.b.Outer$Inner.</summary>
		internal static string JavaName(System.Type t)
		{
			if (t.IsArray) return "[" + Descriptor(t.GetElementType());
			if (t == typeof(string)) return "java.lang.String";
			if (t == typeof(object)) return "java.lang.Object";
			if (t.IsPrimitive) return PrimitiveName(t);
			if (IsSystemType(t)) return t.AssemblyQualifiedName;
			return t.FullName.Replace('+', '$');
		}

		private static string Descriptor(System.Type t)
		{
			if (t.IsArray) return "[" + Descriptor(t.GetElementType());
			if (t == typeof(bool) || t == typeof(byte) || t == typeof(char) || t == typeof(short) || t == typeof(int) || t == typeof(long) || t == typeof(float) || t == typeof(double))
				return ObjectStreamField.TypeCodeOf(System.Activator.CreateInstance(t)).ToString();
			return "L" + JavaName(t) + ";";
		}

		private static string PrimitiveName(System.Type t) =>
			t == typeof(bool) ? "boolean" : t == typeof(byte) ? "byte" : t == typeof(char) ? "char" : t == typeof(short) ? "short"
			: t == typeof(int) ? "int" : t == typeof(long) ? "long" : t == typeof(float) ? "float" : t == typeof(double) ? "double" : t.FullName;

		/// <summary>The .NET type of a Java class name (the reverse of JavaName), searching the loaded assemblies.</summary>
		internal static System.Type TypeForJavaName(string name)
		{
			if (typesByName.TryGetValue(name, out var t)) return t;
			t = Resolve(name);
			if (t == null) throw new java.lang.ClassNotFoundException(name);
			return typesByName[name] = t;
		}

		private static System.Type Resolve(string name)
		{
			switch (name)
			{
				case "boolean": return typeof(bool);
				case "byte": return typeof(byte);
				case "char": return typeof(char);
				case "short": return typeof(short);
				case "int": return typeof(int);
				case "long": return typeof(long);
				case "float": return typeof(float);
				case "double": return typeof(double);
				case "void": return typeof(void);
				case "java.lang.String": return typeof(string);
				case "java.lang.Object": return typeof(object);
			}
			if (name.StartsWith("["))
			{
				string d = name.Substring(1);
				System.Type e = d[0] switch
				{
					'Z' => typeof(bool), 'B' => typeof(byte), 'C' => typeof(char), 'S' => typeof(short), 'I' => typeof(int),
					'J' => typeof(long), 'F' => typeof(float), 'D' => typeof(double), '[' => Resolve(d),
					'L' => Resolve(d.Substring(1, d.Length - 2)),
					_ => null
				};
				return e?.MakeArrayType();
			}
			if (name.Contains(", ")) return System.Type.GetType(name);
			string net = name.Replace('$', '+');
			foreach (var a in System.AppDomain.CurrentDomain.GetAssemblies())
			{
				var t = a.GetType(net);
				if (t != null) return t;
			}
			return null;
		}
	}
}
