/*
 * Numeric token kinds shared by MatchParserTokenManager and MatchParser, which imports them
 * statically and switches on them.
 */
namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary>
	/// The token kinds that MatchParserTokenManager returns, and its one lexical state. Kinds 17
	/// to 21 are white space, which the token manager skips.
	/// </summary>
	public interface MatchParserConstants
	{
		/// <summary>
		/// The kind getSelector expects once the whole expression has been read.
		/// </summary>
		public const int EOF = 0;
		public const int LT = 1;
		public const int GT = 2;
		public const int LE = 3;
		public const int GE = 4;
		public const int NE = 5;
		public const int EQ = 6;
		public const int PLUS = 7;
		public const int MINUS = 8;
		public const int TIMES = 9;
		public const int DIV = 10;
		public const int LPAREN = 11;
		public const int RPAREN = 12;
		public const int COMMA = 13;
		public const int DOT = 14;
		public const int LBRACKET = 15;
		public const int RBRACKET = 16;
		public const int IS = 22;
		public const int IN = 23;
		public const int BETWEEN = 24;
		public const int LIKE = 25;
		public const int ESCAPE = 26;
		public const int OR = 27;
		public const int AND = 28;
		public const int NOT = 29;
		public const int NULL = 30;
		public const int TRUE = 31;
		public const int FALSE = 32;
		public const int EMPTY = 33;
		public const int IDENTIFIER = 35;
		/// <summary>
		/// Its image keeps one delimiter character at each end, which MatchParser strips.
		/// </summary>
		public const int QUOTED_IDENTIFIER = 36;
		/// <summary>
		/// An image may begin with a minus sign, which MatchParser.arith treats as subtraction
		/// after an operand.
		/// </summary>
		public const int INTEGER_LITERAL = 40;
		public const int FLOATING_POINT_LITERAL = 41;
		/// <summary>
		/// The image keeps its outer quotes and any doubled quotes; MatchParser.literal undoes
		/// both.
		/// </summary>
		public const int STRING_LITERAL = 43;
	}
}
