// Stand-in for the Java class library (java.sql.Connection): members as the converted code calls them.
namespace java.sql
{
	public interface Connection
	{
	}
}
