// Stand-in for the Java class library (java.io.ObjectStreamField): a serializable field named in serialPersistentFields.
namespace java.io
{
	public class ObjectStreamField : java.lang.Object
	{
		private readonly string name;
		private readonly java.lang.Class type;
		private readonly char typeCode;

		public ObjectStreamField(string name, java.lang.Class type)
		{
			this.name = name ?? throw new java.lang.NullPointerException();
			this.type = type;
			typeCode = TypeCodeOf(type?.getName());
		}

		public virtual string getName() => name;
		public virtual char getTypeCode() => typeCode;
		public override string toString() => typeCode + " " + name;

		/// <summary>Java's type code of a field type by its Java class name (or .NET name): Z B C S I J F D for primitives, [ for arrays, L for objects.</summary>
		internal static char TypeCodeOf(string javaName) => javaName switch
		{
			"boolean" or "System.Boolean" => 'Z',
			"byte" or "System.Byte" => 'B',
			"char" or "System.Char" => 'C',
			"short" or "System.Int16" => 'S',
			"int" or "System.Int32" => 'I',
			"long" or "System.Int64" => 'J',
			"float" or "System.Single" => 'F',
			"double" or "System.Double" => 'D',
			string s when s.StartsWith("[") || s.EndsWith("[]") => '[',
			_ => 'L'
		};

		/// <summary>The same type code for a .NET value as it is written (boxed primitives) or null.</summary>
		internal static char TypeCodeOf(object value) => value switch
		{
			bool => 'Z',
			byte => 'B',
			sbyte => 'B',
			char => 'C',
			short => 'S',
			int => 'I',
			long => 'J',
			float => 'F',
			double => 'D',
			System.Array => '[',
			_ => 'L'
		};
	}
}
