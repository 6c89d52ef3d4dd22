// Stand-in for the Java class library (java.security.spec.AlgorithmParameterSpec): members as the converted code calls them.
namespace java.security.spec
{
	public interface AlgorithmParameterSpec
	{
	}
}
