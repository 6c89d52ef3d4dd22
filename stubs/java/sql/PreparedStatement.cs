// Stand-in for the Java class library (java.sql.PreparedStatement): members as the converted code calls them.
namespace java.sql
{
	public interface PreparedStatement : Statement
	{
		ResultSet executeQuery();
		int executeUpdate();
		void setString(int parameterIndex, string x);
		void setLong(int parameterIndex, long x);
	}
}
