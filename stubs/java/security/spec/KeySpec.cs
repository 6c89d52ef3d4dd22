// Stand-in for the Java class library (java.security.spec.KeySpec): members as the converted code calls them.
namespace java.security.spec
{
	public interface KeySpec
	{
	}
}
