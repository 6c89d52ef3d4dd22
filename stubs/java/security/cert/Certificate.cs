// Stand-in for the Java class library (java.security.cert.Certificate): members as the converted code calls them.
namespace java.security.cert
{
	public abstract class Certificate : java.lang.Object, java.io.Serializable.__Interface
	{
		private readonly string type;

		protected Certificate(string type) { this.type = type; }

		public abstract byte[] getEncoded();

		public override bool equals(object other) =>
			other == this || (other is Certificate c && System.Linq.Enumerable.SequenceEqual(c.getEncoded(), getEncoded()));

		public override int hashCode()
		{
			int h = 0;
			foreach (byte b in getEncoded()) h = 31 * h + (sbyte)b;
			return h;
		}
	}
}
