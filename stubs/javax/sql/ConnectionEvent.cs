// Stand-in for the Java class library (javax.sql.ConnectionEvent): members as the converted code calls them.
namespace javax.sql
{
	public class ConnectionEvent : java.util.EventObject
	{
		private readonly java.sql.SQLException ex;

		public ConnectionEvent(PooledConnection con) : base(con) { }
		public ConnectionEvent(PooledConnection con, java.sql.SQLException ex) : base(con) { this.ex = ex; }
	}
}
