// Stand-in for the Java class library (java.nio.ByteOrder): members as the converted code calls them.
namespace java.nio
{
	public sealed class ByteOrder : java.lang.Object
	{
		public static readonly ByteOrder BIG_ENDIAN = new ByteOrder("BIG_ENDIAN");
		public static readonly ByteOrder LITTLE_ENDIAN = new ByteOrder("LITTLE_ENDIAN");

		private readonly string name;

		private ByteOrder(string name) { this.name = name; }

		public static ByteOrder nativeOrder() => System.BitConverter.IsLittleEndian ? LITTLE_ENDIAN : BIG_ENDIAN;
		public override string toString() => name;
	}
}
