// Stand-in for the Java class library (java.security.Principal): members as the converted code calls them.
namespace java.security
{
	public interface Principal
	{
		string getName();
		bool equals(object another);
		int hashCode();
	}
}
