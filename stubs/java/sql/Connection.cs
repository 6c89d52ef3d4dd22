// Stand-in for the Java class library (java.sql.Connection): members as the converted code calls them.
namespace java.sql
{
	public interface Connection
	{
		Statement createStatement();
		PreparedStatement prepareStatement(string sql);
		void setAutoCommit(bool autoCommit);
		void setTransactionIsolation(int level);
		void commit();
		void rollback();
		void close();
		DatabaseMetaData getMetaData();
	}
}
