// Stand-in for the Java class library (java.io.InvalidClassException): members as the converted code calls them.
namespace java.io
{
	public class InvalidClassException : ObjectStreamException
	{
		public string classname;

		public InvalidClassException(string cname, string reason) : base(reason) { classname = cname; }

		public override string getMessage() => classname == null ? base.getMessage() : classname + "; " + base.getMessage();
	}
}
