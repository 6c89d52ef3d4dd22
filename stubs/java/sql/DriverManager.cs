// Stand-in for the Java class library (java.sql.DriverManager): no JDBC drivers exist here, so every URL finds none, as Java reports it.
namespace java.sql
{
	public static class DriverManager
	{
		public static Connection getConnection(string url, ikvm.@internal.CallerID callerID) => getConnection(url, (java.util.Properties)null);
		public static Connection getConnection(string url, string user, string password, ikvm.@internal.CallerID callerID) => getConnection(url, (java.util.Properties)null);

		public static Connection getConnection(string url, java.util.Properties info)
		{
			if (url == null) throw new SQLException("The url cannot be null", "08001");
			throw new SQLException("No suitable driver found for " + url, "08001");
		}
	}
}
