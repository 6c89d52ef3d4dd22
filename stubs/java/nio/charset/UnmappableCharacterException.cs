// Stand-in for the Java class library (java.nio.charset.UnmappableCharacterException): members as the converted code calls them.
namespace java.nio.charset
{
	public class UnmappableCharacterException : CharacterCodingException
	{
		private readonly int inputLength;

		public UnmappableCharacterException(int inputLength) : base("Input length = " + inputLength) { this.inputLength = inputLength; }
	}
}
