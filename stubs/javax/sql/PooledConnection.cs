// Stand-in for the Java class library (javax.sql.PooledConnection): members as the converted code calls them.
namespace javax.sql
{
	public interface PooledConnection
	{
		java.sql.Connection getConnection();
	}
}
