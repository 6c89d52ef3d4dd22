// Stand-in for the Java class library (java.nio.charset.CoderResult): members as the converted code calls them.
namespace java.nio.charset
{
	public class CoderResult : java.lang.Object
	{
		private const int UNDERFLOW_T = 0, OVERFLOW_T = 1, MALFORMED_T = 2, UNMAPPABLE_T = 3;

		public static readonly CoderResult UNDERFLOW = new CoderResult(UNDERFLOW_T, 0);
		public static readonly CoderResult OVERFLOW = new CoderResult(OVERFLOW_T, 0);

		private readonly int type;
		private readonly int len;

		private CoderResult(int type, int len) { this.type = type; this.len = len; }

		/// <summary>
		/// Java rejects a length of zero or less with IllegalArgumentException; this stub accepts
		/// any length.
		/// </summary>
		public static CoderResult malformedForLength(int length) => new CoderResult(MALFORMED_T, length);
		public static CoderResult unmappableForLength(int length) => new CoderResult(UNMAPPABLE_T, length);

		public bool isError() => type >= MALFORMED_T;

		public bool isUnderflow() => type == UNDERFLOW_T;

		public void throwException()
		{
			switch (type)
			{
				case UNDERFLOW_T: throw new java.nio.BufferUnderflowException();
				case OVERFLOW_T: throw new java.nio.BufferOverflowException();
				case MALFORMED_T: throw new MalformedInputException(len);
				default: throw new UnmappableCharacterException(len);
			}
		}

		public override string toString() => type switch
		{
			UNDERFLOW_T => "UNDERFLOW",
			OVERFLOW_T => "OVERFLOW",
			MALFORMED_T => "MALFORMED[" + len + "]",
			_ => "UNMAPPABLE[" + len + "]"
		};
	}
}
