// Stand-in for the Java class library (java.nio.charset.CharacterCodingException): members as the converted code calls them.
namespace java.nio.charset
{
	public class CharacterCodingException : java.io.IOException
	{
		protected CharacterCodingException(string message) : base(message) { }
	}
}
