// Stand-in for the Java class library (java.security.spec.RSAPublicKeySpec): members as the converted code calls them.
namespace java.security.spec
{
	public class RSAPublicKeySpec : java.lang.Object, KeySpec
	{
		private readonly java.math.BigInteger modulus, publicExponent;

		public RSAPublicKeySpec(java.math.BigInteger modulus, java.math.BigInteger publicExponent)
		{
			this.modulus = modulus;
			this.publicExponent = publicExponent;
		}

		public virtual java.math.BigInteger getModulus() => modulus;
		public virtual java.math.BigInteger getPublicExponent() => publicExponent;
	}
}
