// Stand-in for the Java class library (javax.sql.XADataSource): members as the converted code calls them.
namespace javax.sql
{
	public interface XADataSource
	{
		XAConnection getXAConnection();
		XAConnection getXAConnection(string user, string password);
	}
}
