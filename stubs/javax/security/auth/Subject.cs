// Stand-in for the Java class library (javax.security.auth.Subject): members as the converted code calls them.
namespace javax.security.auth
{
	public sealed class Subject : java.lang.Object, java.io.Serializable.__Interface
	{
	}
}
