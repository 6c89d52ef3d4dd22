// Stand-in for the Java class library (java.sql.SQLException): members as the converted code calls them.
namespace java.sql
{
	public class SQLException : java.lang.Exception
	{
		public SQLException() { }
		public SQLException(string message) : base(message) { }
		public SQLException(string message, System.Exception cause) : base(message, cause) { }
		public SQLException(System.Exception cause) : base(cause) { }
	}
}
