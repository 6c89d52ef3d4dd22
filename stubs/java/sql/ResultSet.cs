// Stand-in for the Java class library (java.sql.ResultSet): members as the converted code calls them.
namespace java.sql
{
	public interface ResultSet
	{
		bool next();
		string getString(string columnLabel);
		long getLong(string columnLabel);
		void close();
	}
}
