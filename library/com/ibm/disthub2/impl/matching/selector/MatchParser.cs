/*
 * Turns selector text into a tree of Identifier, Literal, Operator and LikeOperator nodes by
 * recursive descent, with one method per precedence level from orExpr down to primary and literal.
 * StringCharStream feeds the text to MatchParserTokenManager, and token holds the single lookahead
 * that next, accept and expect consume. Callers load text and mode with prime, then call
 * getSelector; a ParseError thrown at any depth unwinds to getSelector. Non-strict mode also
 * admits quoted identifiers, IS EMPTY, and field and index suffixes.
 */
using System;
using static com.ibm.disthub2.impl.matching.selector.MatchParserConstants;

namespace com.ibm.disthub2.impl.matching.selector
{
	/// <summary>
	/// Parses a selector (the SQL-92 subset of JMS message selectors, and in non-strict mode the
	/// extensions for fields of structured messages: a.b, a[i] and IS EMPTY) into a Selector
	/// tree, reading tokens from MatchParserTokenManager. A selector that does not parse gives
	/// a Selector of type 2; one that cannot be split into tokens throws TokenMgrError.
	/// </summary>
	public class MatchParser : java.lang.Object, MatchParserConstants
	{
		/// <summary>
		/// Codes 1 to 3 and 40 to 51 agree with Operator_Fields; the rest have no name there.
		/// </summary>
		private const int OpNot = 1;
		private const int OpNeg = 2;
		private const int OpIsNull = 3;
		private const int OpIsEmpty = 5;
		private const int OpNe = 40;
		private const int OpGt = 41;
		private const int OpLt = 42;
		private const int OpGe = 43;
		private const int OpLe = 44;
		private const int OpEq = 45;
		private const int OpAnd = 46;
		private const int OpOr = 47;
		private const int OpPlus = 48;
		private const int OpMinus = 49;
		private const int OpTimes = 50;
		private const int OpDiv = 51;
		private const int OpIndex = 52;
		private const int OpFilter = 53; // Evaluator.cs: OpSelect
		private const int OpField = 54; // Evaluator.cs: OpNavigate

		private MatchParserTokenManager token_source;
		private StringCharStream stream;
		/// <summary>
		/// The lookahead token, not yet consumed; null until getSelector reads the first one.
		/// </summary>
		private Token token;
		private bool strict;
		/// <summary>
		/// Kept so that an invalid selector can still be returned as its own text.
		/// </summary>
		private string text;

		public MatchParser()
		{
			this.stream = new StringCharStream();
			this.token_source = new MatchParserTokenManager(this.stream);
		}

		/// <summary>
		/// Readies a parser (a new one when parser is null) for the selector text; strict keeps
		/// to the JMS selector syntax.
		/// </summary>
		public static MatchParser prime(MatchParser parser, string selector, bool strict)
		{
			if (parser == null)
			{
				parser = new MatchParser();
			}
			// Reuses the same stream and token manager, so priming again discards whatever the
			// previous selector left unread.
			parser.stream.reset(selector);
			parser.token_source.ReInit(parser.stream);
			parser.strict = strict;
			parser.text = selector;
			parser.token = null;
			return parser;
		}

		/// <summary>
		/// The whole selector as a tree, or a Selector of type 2 when it is not a valid
		/// expression.
		/// </summary>
		public virtual Selector getSelector()
		{
			try
			{
				// Loads the first lookahead; a selector that parses but leaves tokens over, such
				// as a = 1 2, fails the EOF check and comes back invalid.
				this.token = this.token_source.getNextToken();
				Selector s = this.orExpr();
				this.expect(EOF);
				return s;
			}
			catch (ParseError)
			{
				// The selector text as a literal of type 2 (invalid), so it still prints.
				Literal invalid = new Literal(this.text);
				invalid.type = 2;
				return invalid;
			}
		}

		/// <summary>
		/// Thrown by any rule on an unexpected token and caught only in getSelector.
		/// </summary>
		private sealed class ParseError : System.Exception
		{
		}

		private Token next()
		{
			Token t = this.token;
			this.token = this.token_source.getNextToken();
			return t;
		}

		private bool accept(int kind)
		{
			if (this.token.kind == kind)
			{
				this.next();
				return true;
			}
			return false;
		}

		private Token expect(int kind)
		{
			if (this.token.kind != kind)
			{
				throw new ParseError();
			}
			return this.next();
		}

		/// <summary>
		/// Each level loops, so chains build left-leaning trees: a OR b OR c gives Or(Or(a, b), c).
		/// </summary>
		private Selector orExpr()
		{
			Selector s = this.andExpr();
			while (this.accept(OR))
			{
				s = new Operator(OpOr, s, this.andExpr());
			}
			return s;
		}

		private Selector andExpr()
		{
			Selector s = this.notExpr();
			while (this.accept(AND))
			{
				s = new Operator(OpAnd, s, this.notExpr());
			}
			return s;
		}

		/// <summary>
		/// NOT binds tighter than AND but looser than comparisons: NOT a = 1 negates the whole
		/// comparison.
		/// </summary>
		private Selector notExpr()
		{
			if (this.accept(NOT))
			{
				return new Operator(OpNot, this.notExpr());
			}
			return this.predicate();
		}

		/// <summary>
		/// Takes at most one comparison, so a = b = c leaves the second = unread and getSelector
		/// reports the selector invalid.
		/// </summary>
		private Selector predicate()
		{
			Selector left = this.arith();
			int op;
			switch (this.token.kind)
			{
				case EQ: op = OpEq; break;
				case NE: op = OpNe; break;
				case LT: op = OpLt; break;
				case GT: op = OpGt; break;
				case LE: op = OpLe; break;
				case GE: op = OpGe; break;
				default: op = 0; break;
			}
			if (op != 0)
			{
				this.next();
				return new Operator(op, left, this.arith());
			}
			if (this.accept(IS))
			{
				// IS NOT NULL becomes Not(IsNull(left)) rather than an operator of its own.
				bool negated = this.accept(NOT);
				Selector test;
				if (this.accept(NULL))
				{
					test = new Operator(OpIsNull, left);
				}
				else if (!this.strict && this.accept(EMPTY))
				{
					test = new Operator(OpIsEmpty, left);
				}
				else
				{
					throw new ParseError();
				}
				return negated ? new Operator(OpNot, test) : test;
			}
			// A NOT here must introduce BETWEEN, IN or LIKE; before anything else it is a parse
			// error.
			bool not = this.accept(NOT);
			Selector result;
			if (this.accept(BETWEEN))
			{
				Selector low = this.arith();
				this.expect(AND);
				Selector high = this.arith();
				// a BETWEEN 1 AND 5 becomes And(Ge(a, 1), Le(a, 5)), with the same left node
				// placed in both tests.
				result = new Operator(OpAnd, new Operator(OpGe, left, low), new Operator(OpLe, left, high));
			}
			else if (this.accept(IN))
			{
				this.expect(LPAREN);
				// Only literals are allowed in the list; a IN ('x', 'y') becomes Or(Eq(a, 'x'),
				// Eq(a, 'y')).
				result = new Operator(OpEq, left, this.literal());
				while (this.accept(COMMA))
				{
					result = new Operator(OpOr, result, new Operator(OpEq, left, this.literal()));
				}
				this.expect(RPAREN);
			}
			else if (this.accept(LIKE))
			{
				// Pattern and escape must both be string literals; their token images are passed
				// on as read.
				string pattern = this.expect(STRING_LITERAL).image;
				string escape = null;
				if (this.accept(ESCAPE))
				{
					escape = this.expect(STRING_LITERAL).image;
				}
				result = new LikeOperator(left, pattern, escape);
			}
			else if (not)
			{
				throw new ParseError();
			}
			else
			{
				return left;
			}
			return not ? new Operator(OpNot, result) : result;
		}

		private Selector arith()
		{
			Selector s = this.term();
			while (true)
			{
				if (this.accept(PLUS))
				{
					s = new Operator(OpPlus, s, this.term());
				}
				else if (this.token.kind == MINUS)
				{
					this.next();
					s = new Operator(OpMinus, s, this.term());
				}
				else if (this.token.kind == INTEGER_LITERAL && this.token.image.StartsWith("-", StringComparison.Ordinal))
				{
					// "a -1" comes as a negative literal; it is a subtraction here.
					Token t = this.next();
					// Drops the sign and subtracts the magnitude: a -1 gives Minus(a, 1).
					s = new Operator(OpMinus, s, new Literal(integerValue(t.image.Substring(1))));
				}
				else
				{
					return s;
				}
			}
		}

		/// <summary>
		/// a - b * c parses b * c here first, giving Minus(a, Times(b, c)).
		/// </summary>
		private Selector term()
		{
			Selector s = this.unary();
			while (true)
			{
				if (this.accept(TIMES))
				{
					s = new Operator(OpTimes, s, this.unary());
				}
				else if (this.accept(DIV))
				{
					s = new Operator(OpDiv, s, this.unary());
				}
				else
				{
					return s;
				}
			}
		}

		private Selector unary()
		{
			// Signs may repeat: - - a gives Neg(Neg(a)), and a leading plus adds no node.
			if (this.accept(MINUS))
			{
				return new Operator(OpNeg, this.unary());
			}
			if (this.accept(PLUS))
			{
				return this.unary();
			}
			return this.primary();
		}

		private Selector primary()
		{
			Selector s;
			switch (this.token.kind)
			{
				// Parentheses restart at orExpr, so any expression may appear inside.
				case LPAREN:
					this.next();
					s = this.orExpr();
					this.expect(RPAREN);
					return s;
				case IDENTIFIER:
					s = new Identifier(this.next().image);
					break;
				case QUOTED_IDENTIFIER:
					if (this.strict)
					{
						throw new ParseError();
					}
					string quoted = this.next().image;
					// Keeps the name between its first and last characters.
					s = new Identifier(quoted.Substring(1, quoted.Length - 2));
					break;
				default:
					return this.literal();
			}
			// Suffixes chain left to right in non-strict mode: a.b[0] gives Index(Field(a, b), 0).
			while (!this.strict)
			{
				if (this.accept(DOT))
				{
					s = new Operator(OpField, s, new Identifier(this.expect(IDENTIFIER).image));
				}
				else if (this.accept(LBRACKET))
				{
					Selector index = this.orExpr();
					this.expect(RBRACKET);
					// A bracketed expression whose type is -6 (boolean) builds a filter; any other
					// type builds an index.
					s = new Operator(index.type == -6 ? OpFilter : OpIndex, s, index);
				}
				else
				{
					break;
				}
			}
			return s;
		}

		private Selector literal()
		{
			// Consumes the token before checking it; a token of any other kind ends the parse
			// anyway.
			Token t = this.next();
			switch (t.kind)
			{
				case STRING_LITERAL:
					// Strips the outer quotes and turns each doubled quote into one: 'it''s' gives
					// it's.
					return new Literal(t.image.Substring(1, t.image.Length - 2).Replace("''", "'"));
				case INTEGER_LITERAL:
					return new Literal(integerValue(t.image));
				case FLOATING_POINT_LITERAL:
					return new Literal(floatValue(t.image));
				case TRUE:
					return new Literal(BooleanValue.valueOf(true));
				case FALSE:
					return new Literal(BooleanValue.valueOf(false));
				default:
					throw new ParseError();
			}
		}

		/// <summary>
		/// Decimal or 0x hexadecimal, with an optional sign; a trailing L or a value beyond the
		/// int range makes it a long.
		/// </summary>
		private static NumericValue integerValue(string text)
		{
			// Examples: 0x1F gives int 31, -0x10 gives int -16, 10L gives long 10, and 3000000000
			// exceeds the int range so gives a long; digits that do not parse or exceed the
			// unsigned 64-bit range raise ParseError.
			bool negative = text.StartsWith("-", StringComparison.Ordinal);
			string digits = negative ? text.Substring(1) : text;
			bool isLong = digits.EndsWith("L", StringComparison.OrdinalIgnoreCase);
			if (isLong)
			{
				digits = digits.Substring(0, digits.Length - 1);
			}
			ulong magnitude;
			try
			{
				if (digits.StartsWith("0x", StringComparison.OrdinalIgnoreCase))
				{
					magnitude = ulong.Parse(digits.Substring(2), System.Globalization.NumberStyles.HexNumber, System.Globalization.CultureInfo.InvariantCulture);
				}
				else
				{
					magnitude = ulong.Parse(digits, System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			catch (System.Exception ex) when (ex is FormatException || ex is OverflowException)
			{
				throw new ParseError();
			}
			long value = negative ? -(long)magnitude : (long)magnitude;
			if (!isLong && value >= int.MinValue && value <= int.MaxValue)
			{
				return new NumericValue((int)value);
			}
			return new NumericValue(value, true);
		}

		/// <summary>
		/// A trailing F makes the literal a float, anything else a double.
		/// </summary>
		private static NumericValue floatValue(string text)
		{
			string digits = text;
			// 1.5F gives a float; 2.0D and 2.0 both give doubles.
			bool isFloat = digits.EndsWith("F", StringComparison.OrdinalIgnoreCase);
			if (isFloat || digits.EndsWith("D", StringComparison.OrdinalIgnoreCase))
			{
				digits = digits.Substring(0, digits.Length - 1);
			}
			double value;
			if (!double.TryParse(digits, System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out value))
			{
				throw new ParseError();
			}
			return isFloat ? new NumericValue((float)value) : new NumericValue(value);
		}

		/// <summary>
		/// The selector text as the token manager reads it, with line and column positions
		/// counted from 1.
		/// </summary>
		internal sealed class StringCharStream : java.lang.Object, CharStream
		{
			private string text = "";
			private int pos;
			private int tokenBegin;
			/// <summary>
			/// lines[i] and columns[i] give the 1-based line and column of character i, with one
			/// extra entry for the position just past the end.
			/// </summary>
			private int[] lines = new int[0];
			private int[] columns = new int[0];

			internal void reset(string s)
			{
				this.text = s ?? "";
				this.pos = 0;
				this.tokenBegin = 0;
				this.lines = new int[this.text.Length + 1];
				this.columns = new int[this.text.Length + 1];
				int line = 1;
				int column = 0;
				for (int i = 0; i < this.text.Length; i++)
				{
					char c = this.text[i];
					column++;
					this.lines[i] = line;
					this.columns[i] = column;
					if (c == '\n' || (c == '\r' && (i + 1 >= this.text.Length || this.text[i + 1] != '\n')))
					{
						line++;
						column = 0;
					}
				}
				this.lines[this.text.Length] = line;
				this.columns[this.text.Length] = column + 1;
			}

			public char readChar()
			{
				if (this.pos >= this.text.Length)
				{
					// Reading past the end throws IOException rather than returning a character.
					throw new java.io.IOException();
				}
				return this.text[this.pos++];
			}

			public char BeginToken()
			{
				// Marks where the current token's image starts, for GetImage, getBeginLine and
				// getBeginColumn.
				this.tokenBegin = this.pos;
				return this.readChar();
			}

			public void backup(int amount)
			{
				this.pos -= amount;
			}

			public string GetImage()
			{
				return this.text.Substring(this.tokenBegin, this.pos - this.tokenBegin);
			}

			public char[] GetSuffix(int len)
			{
				// The last len characters read, ending just before pos.
				return this.text.Substring(this.pos - len, len).ToCharArray();
			}

			public int getBeginLine()
			{
				return this.lines[Math.Min(this.tokenBegin, this.text.Length)];
			}

			public int getBeginColumn()
			{
				return this.columns[Math.Min(this.tokenBegin, this.text.Length)];
			}

			public int getEndLine()
			{
				// pos - 1 is the last character read, clamped to 0 before anything has been read.
				return this.lines[Math.Max(0, Math.Min(this.pos - 1, this.text.Length))];
			}

			public int getEndColumn()
			{
				return this.columns[Math.Max(0, Math.Min(this.pos - 1, this.text.Length))];
			}

			public int getLine()
			{
				return this.getEndLine();
			}

			public int getColumn()
			{
				return this.getEndColumn();
			}

			public void Done()
			{
			}
		}
	}
}
