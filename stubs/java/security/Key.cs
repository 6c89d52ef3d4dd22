// Stand-in for the Java class library (java.security.Key): members as the converted code calls them.
namespace java.security
{
	public interface Key : java.io.Serializable.__Interface
	{
		byte[] getEncoded();
	}
}
