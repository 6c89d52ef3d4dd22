// Stand-in for the Java class library (java.sql.DatabaseMetaData): members as the converted code calls them.
namespace java.sql
{
	public interface DatabaseMetaData
	{
	}
}
