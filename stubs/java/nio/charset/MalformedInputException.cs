// Stand-in for the Java class library (java.nio.charset.MalformedInputException): members as the converted code calls them.
namespace java.nio.charset
{
	public class MalformedInputException : CharacterCodingException
	{
		private readonly int inputLength;

		public MalformedInputException(int inputLength) : base("Input length = " + inputLength) { this.inputLength = inputLength; }
	}
}
