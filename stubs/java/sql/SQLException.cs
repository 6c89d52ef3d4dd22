// Stand-in for the Java class library (java.sql.SQLException): members as the converted code calls them.
namespace java.sql
{
	public class SQLException : java.lang.Exception
	{
		private readonly string sqlState;
		private readonly int vendorCode;

		public SQLException() { }
		public SQLException(string reason) : base(reason) { }
		public SQLException(string reason, string sqlState) : base(reason) { this.sqlState = sqlState; }
		public SQLException(string reason, string sqlState, int vendorCode) : base(reason) { this.sqlState = sqlState; this.vendorCode = vendorCode; }
		public SQLException(string reason, System.Exception cause) : base(reason, cause) { }
		public SQLException(System.Exception cause) : base(cause) { }

		public virtual int getErrorCode() => vendorCode;
	}
}
