using System;

namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary>
	/// A selector the token manager cannot split into tokens: a character that starts no token,
	/// or input that ends inside one.
	/// </summary>
	[Serializable]
	public class TokenMgrError : java.lang.Error
	{
		public const int LEXICAL_ERROR = 0; // Value assigned here
		public const int INVALID_LEXICAL_STATE = 2; // Value assigned here

		internal int errorCode;

		public TokenMgrError(string message, int reason) : base(message)
		{
			this.errorCode = reason;
		}

		public TokenMgrError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar, int reason)
			: this(lexicalError(EOFSeen, lexState, errorLine, errorColumn, errorAfter, curChar), reason)
		{
		}

		/// <summary>
		/// Where the selector went wrong, what was found there and the text just before it.
		/// </summary>
		protected internal static string lexicalError(bool EOFSeen, int lexState, int errorLine, int errorColumn, string errorAfter, char curChar)
		{
			string found = EOFSeen ? "<EOF>" : "\"" + curChar + "\" (" + (int)curChar + ")";
			return "Lexical error at line " + errorLine + ", column " + errorColumn + ".  Encountered: " + found + " after : \"" + errorAfter + "\"";
		}
	}
}
