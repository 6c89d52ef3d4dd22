// Stand-in for the Java class library (java.security.AlgorithmParameters): encoded algorithm parameters (an IV for the block ciphers).
namespace java.security
{
	public class AlgorithmParameters : java.lang.Object
	{
		private readonly string algorithm;
		private byte[] encoded;

		internal AlgorithmParameters(string algorithm, byte[] encoded)
		{
			this.algorithm = algorithm;
			this.encoded = encoded;
		}

		public static AlgorithmParameters getInstance(string algorithm) => new AlgorithmParameters(algorithm, null);

		public void init(byte[] @params) => encoded = (byte[])@params.Clone();
		public byte[] getEncoded() => encoded == null ? throw new java.io.IOException("AlgorithmParameters not initialized") : (byte[])encoded.Clone();
	}
}
