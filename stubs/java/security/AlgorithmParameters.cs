// Stand-in for the Java class library (java.security.AlgorithmParameters): encoded algorithm parameters (an IV for the block ciphers).
namespace java.security
{
	public class AlgorithmParameters : java.lang.Object
	{
		private byte[] encoded;

		public byte[] getEncoded() => encoded == null ? throw new java.io.IOException("AlgorithmParameters not initialized") : (byte[])encoded.Clone();
	}
}
