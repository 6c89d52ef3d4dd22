// Stand-in for the Java class library (java.sql.Statement): members as the converted code calls them.
namespace java.sql
{
	public interface Statement
	{
		bool execute(string sql);
		void close();
	}
}
