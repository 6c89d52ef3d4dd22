// Stand-in for the Java class library (javax.sql.XAConnection): members as the converted code calls them.
namespace javax.sql
{
	public interface XAConnection : PooledConnection
	{
		javax.transaction.xa.XAResource getXAResource();
	}
}
