// Stand-in for the Java class library (java.sql.SQLException): members as the converted code calls them.
namespace java.sql
{
	public class SQLException : java.lang.Exception
	{
		private readonly string sqlState;

		public SQLException(string reason) : base(reason) { }
		public SQLException(string reason, string sqlState) : base(reason) { this.sqlState = sqlState; }
	}
}
