// Stand-in for the Java class library (java.sql.DriverManager): members as the converted code calls them.
namespace java.sql
{
	public static class DriverManager
	{
	}
}
