// Stand-in for the Java class library (java.io.Serializable): the ghost interface as a struct wrapping the reference, with __Interface for classes to implement.
namespace java.io
{
	public struct Serializable
	{
		public object __n419d09ce27d40ccf8a2fb2a7;

		public interface __Interface
		{
		}

		/// <summary>Java's instanceof Serializable: classes implementing it, strings, arrays, boxes and enums.</summary>
		public static bool IsInstance(object o) =>
			o is __Interface || o is string || o is System.Array || o is System.Enum || o is java.lang.Throwable || (o != null && (o.GetType().IsPrimitive || IsJavaLibraryType(o)));

		/// <summary>Java's (Serializable) cast: null stays null; anything else must be an instance.</summary>
		public static Serializable Cast(object o)
		{
			if (o != null && !IsInstance(o)) throw new System.InvalidCastException("Object of type " + o.GetType().FullName + " cannot be cast to java.io.Serializable");
			Serializable s;
			s.__n419d09ce27d40ccf8a2fb2a7 = o;
			return s;
		}

		/// <summary>The value types of the Java class library stand-ins (boxes, collections, dates, big numbers) are Serializable in Java.</summary>
		internal static bool IsJavaLibraryType(object o) => o.GetType().Namespace is string ns && (ns == "java.util" || ns == "java.math" || (ns == "java.lang" && !(o is java.lang.Thread)));

		public object ToObject() => __n419d09ce27d40ccf8a2fb2a7;

		public static implicit operator Serializable(string s) => Cast(s);
		public static implicit operator Serializable(System.Array a) => Cast(a);

		public override bool Equals(object obj) => obj is Serializable s ? Equals(s.__n419d09ce27d40ccf8a2fb2a7, __n419d09ce27d40ccf8a2fb2a7) : Equals(obj, __n419d09ce27d40ccf8a2fb2a7);
		public override int GetHashCode() => __n419d09ce27d40ccf8a2fb2a7?.GetHashCode() ?? 0;
		public override string ToString() => __n419d09ce27d40ccf8a2fb2a7?.ToString();
	}
}
