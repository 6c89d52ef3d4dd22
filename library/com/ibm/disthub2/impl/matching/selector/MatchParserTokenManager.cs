/*
 * Splits a CharStream into Token objects: comparison and arithmetic operators, brackets, keywords
 * matched in either letter case, numbers, single- and double-quoted strings, and tokens of kind 35
 * that start with '$' or with a character the state masks allow. getNextToken drives each token.
 * The jjMoveStringLiteralDfa chain matches fixed operators and keywords one character at a time.
 * It then hands the same start position to jjMoveNfa_0, which runs a state-set automaton built
 * from jjnextStates and bit masks. The longer of the two matches wins, and the lower kind wins a
 * tie. The stream is backed up to the end of the winning match, and jjtoToken and jjtoSkip decide
 * whether that kind becomes a token or is dropped. curChar, jjmatchedKind and jjmatchedPos are
 * shared by these methods, and getNextToken resets the match fields before each attempt.
 */
using System;

namespace com.ibm.disthub2.impl.matching.selector
{
	using System;
	
	/// <summary>
	/// Has a single lexical state, 0 (DEFAULT). SwitchTo rejects every other value, so curLexState
	/// only ever matters for error reports.
	/// </summary>
	public class MatchParserTokenManager : MatchParserConstants
	{
		private const string copyright = "Licensed Material - Property of Example Corp \n5648-C63 (c) Copyright Example Corp. 2005 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with Example Corp.";
		
		/// <summary>
		/// Last character read from input_stream. Every reader method overwrites it, and the match
		/// switches and the lexical error report read it.
		/// </summary>
		protected internal char curChar;
		/// <summary>
		/// Leaves the lexical state at 0 and the round counters at their default of zero; the first
		/// ++jjround in jjMoveNfa_0 makes 1, which differs from every zeroed jjrounds entry.
		/// </summary>
		public MatchParserTokenManager(CharStream cs)
		{
			input_stream = cs;
		}
		
		/// <summary>
		/// Prepares the instance for a new stream: clears the match offsets, returns to the default
		/// state and restarts the round counter and per-state marks.
		/// </summary>
		public virtual void  ReInit(CharStream cs)
		{
			jjnewStateCnt = jjmatchedPos = 0;
			curLexState = defaultLexState;
			input_stream = cs;
			ReInitRounds();
		}
		
		/// <summary>
		/// Loops until it can return a token or must throw. Skippable kinds (whitespace, kinds 17
		/// to 21) start a new attempt at the following character instead of returning.
		/// </summary>
		public Token getNextToken()
		{
			int curPos = 0;

			while (true)
			{
				try
				{
					// BeginToken marks where the token's image and position begin. An IOException
					// here means no input is left, so a kind 0 token is returned; its image is "",
					// taken from jjstrLiteralImages[0].
					curChar = input_stream.BeginToken();
				}
				catch (java.io.IOException)
				{
					jjmatchedKind = 0;
					return jjFillToken();
				}

				// Int32.MaxValue is the "nothing matched yet" marker that the literal matcher and
				// jjMoveNfa_0 overwrite.
				jjmatchedKind = System.Int32.MaxValue;
				jjmatchedPos = 0;
				curPos = jjMoveStringLiteralDfa0_0();
				if (jjmatchedKind != System.Int32.MaxValue)
				{
					// curPos counts characters consumed, while jjmatchedPos is the zero-based
					// offset of the last matched character. For "<x", '<' matches at offset 0, the
					// second character is read and fails, and jjMoveNfa_0 returns 2, so backup(2 -
					// 0 - 1) puts the extra character back for the next call.
					if (jjmatchedPos + 1 < curPos)
						input_stream.backup(curPos - jjmatchedPos - 1);
					// The kind is looked up as a bit in jjtoToken: the word is kind >> 6 and the
					// bit is kind & 63. A space has kind 17, and bit 17 of 0xb1fffc1ffff is clear,
					// so the loop continues.
					if ((jjtoToken[jjmatchedKind >> 6] & (1L << (jjmatchedKind & 0x3f))) != 0L)
					{
						return jjFillToken();
					}
					else
					{
						continue;
					}
				}

				// No kind matched. The position and the text read so far are gathered for
				// TokenMgrError.
				int error_line = input_stream.getEndLine();
				int error_column = input_stream.getEndColumn();
				String error_after = null;
				bool EOFSeen = false;
				// Reads one more character only to learn whether the input ends here, then returns
				// it to the stream.
				try { input_stream.readChar(); input_stream.backup(1); }
				catch (java.io.IOException)
				{
					EOFSeen = true;
					// When at most one character was consumed the reported text is left empty; a
					// trailing newline or carriage return moves the reported position to the start
					// of the next line.
					error_after = curPos <= 1 ? "" : input_stream.GetImage();
					if (curChar == '\n' || curChar == '\r')
					{
						error_line++;
						error_column = 0;
					}
					else
						error_column++;
				}
				if (!EOFSeen)
				{
					input_stream.backup(1);
					error_after = curPos <= 1 ? "" : input_stream.GetImage();
				}
				throw new TokenMgrError(EOFSeen, curLexState, error_line, error_column, error_after, curChar, TokenMgrError.LEXICAL_ERROR);
			}
		}
		
		/// <summary>
		/// curLexState is always 0 here, because SwitchTo refuses anything else.
		/// </summary>
		internal int curLexState = 0;
		internal int defaultLexState = 0;
		/// <summary>
		/// Write index into jjstateSet for the states reached by the current character. It
		/// alternates between the halves starting at 0 and 47.
		/// </summary>
		internal int jjnewStateCnt;
		/// <summary>
		/// Stamp for the current character step. A state whose jjrounds entry equals it is already
		/// queued for this step.
		/// </summary>
		internal int jjround;
		/// <summary>
		/// Zero-based offset from the token start of the last character of the best match so far,
		/// so the token length is jjmatchedPos + 1.
		/// </summary>
		internal int jjmatchedPos;
		internal int jjmatchedKind;
		
		/// <summary>
		/// Four 64-bit words per table form a 256-bit set. jjCanMove_0 and jjCanMove_1 index these
		/// sets for characters at or above 128.
		/// </summary>
		internal static long[] jjbitVec0 = new long[]{0x1ff00000fffffffeL, unchecked((long) (0xffffffffffffc000L)), 0xffffffffL, 0x600000000000000L};
		internal static long[] jjbitVec2 = new long[]{0x0L, 0x0L, 0x0L, unchecked((long) (0xff7fffffff7fffffL))};
		internal static long[] jjbitVec3 = new long[]{0x0L, unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL))};
		internal static long[] jjbitVec4 = new long[]{unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL)), 0xffffL, 0x0L};
		internal static long[] jjbitVec5 = new long[]{unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL)), 0x0L, 0x0L};
		internal static long[] jjbitVec6 = new long[]{0x3fffffffffffL, 0x0L, 0x0L, 0x0L};
		internal static long[] jjbitVec7 = new long[]{unchecked((long) (0xfffffffffffffffeL)), unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL))};
		internal static long[] jjbitVec8 = new long[]{0x0L, 0x0L, unchecked((long) (0xffffffffffffffffL)), unchecked((long) (0xffffffffffffffffL))};
		/// <summary>
		/// Flattened successor lists addressed by inclusive index ranges. For example,
		/// jjCheckNAddStates(7, 9) queues entries 7 to 9, which are states 24, 26 and 27, and
		/// jjAddStates(13, 14) queues states 44 and 46.
		/// </summary>
		internal static int[] jjnextStates = new int[]{29, 30, 35, 36, 39, 40, 22, 24, 26, 27, 3, 4, 6, 44, 46, 3, 4, 8, 6, 18, 19, 22, 31, 32, 22, 39, 40, 22, 5, 7, 9, 20, 21, 33, 34, 37, 38, 41, 42, };
		/// <summary>
		/// Runs the automaton from startState over the same characters the literal matcher saw,
		/// then reconciles the two results. strKind and strPos hold the literal match so it can win
		/// when the automaton's match is shorter, or equal in length with a higher kind.
		/// </summary>
		private int jjMoveNfa_0(int startState, int curPos)
		{
			int strKind = jjmatchedKind;
			int strPos = jjmatchedPos;
			int seenUpto;
			// Rewinds to the token start by backing up curPos + 1 characters and then re-reads the
			// first one. seenUpto remembers how far the literal matcher had read.
			input_stream.backup(seenUpto = curPos + 1);
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				throw new java.lang.Error("Internal Error");
			}
			curPos = 0;
			int startsAt = 0;
			// jjstateSet has 94 slots used as two halves of 47. The states for the current
			// character are read from one half while their successors are written to the other.
			jjnewStateCnt = 47;
			int i = 1;
			jjstateSet[0] = startState;
			int kind = 0x7fffffff;
			while (true)
			{
				// The counter advances once per character. Before it could overflow, ReInitRounds
				// resets every mark so no state is wrongly treated as already queued.
				if (++jjround == 0x7fffffff)
					ReInitRounds();
				// The character is tested against 64-bit masks in three ranges: codes 0 to 63 use
				// bit curChar directly, codes 64 to 127 use bit curChar & 63, and higher codes go
				// through jjCanMove_0 or jjCanMove_1.
				if (curChar < 64)
				{
					long l = 1L << curChar;
					do
					{
						switch (jjstateSet[--i])
						{
							
							// The start state tries every token that can begin with this
							// character. The checks below are separate ifs rather than one chain,
							// so a single character can begin several candidates; for example, '0'
							// starts both a number and the 0x or 0X prefix through states 44 and
							// 46.
							case 0: 
								if ((0x3ff000000000000L & l) != 0L)
								{
									if (kind > 41)
										kind = 41;
									jjCheckNAddStates(0, 6);
								}
								else if (curChar == 39)
									jjCheckNAddStates(7, 9);
								else if (curChar == 46)
									jjCheckNAdd(18);
								else if (curChar == 45)
									jjstateSet[jjnewStateCnt++] = 12;
								else if (curChar == 34)
									jjCheckNAddStates(10, 12);
								else if (curChar == 36)
								{
									if (kind > 35)
										kind = 35;
									jjCheckNAdd(1);
								}
								if ((0x3fe000000000000L & l) != 0L)
								{
									if (kind > 40)
										kind = 40;
									jjCheckNAddTwoStates(16, 14);
								}
								else if (curChar == 48)
									jjAddStates(13, 14);
								if (curChar == 48)
								{
									if (kind > 40)
										kind = 40;
									jjCheckNAddTwoStates(13, 14);
								}
								break;
							
							// State 1 keeps extending a kind 35 token while the character passes
							// its mask. '$' in state 0 enters it.
							case 1: 
								if ((0x3ff401000000000L & l) == 0L)
									break;
								if (kind > 35)
									kind = 35;
								jjCheckNAdd(1);
								break;
							
							case 2: 
							case 5: 
								if (curChar == 34)
									jjCheckNAddStates(10, 12);
								break;
							
							// Inside a double-quoted string, state 3 accepts any character below
							// 64 except line feed, carriage return and '"', and loops back to
							// states 3, 4 and 6.
							case 3: 
								if ((~ (0L | (1L << '\n') | (1L << '\r') | (1L << '"')) & l) != 0L)
									jjCheckNAddStates(10, 12);
								break;
							
							// A closing '"' reached from state 6 completes a kind 36 string.
							case 6: 
								if (curChar == 34 && kind > 36)
									kind = 36;
								break;
							
							case 7: 
								if ((0xff000000000000L & l) != 0L)
									jjCheckNAddStates(15, 18);
								break;
							
							// States 7 to 10 carry the multi-character escapes reached through
							// jjAddStates(28, 30) after a backslash; each one ends by returning to
							// states 3, 4 and 6 or continuing through 8.
							case 8: 
								if ((0xff000000000000L & l) != 0L)
									jjCheckNAddStates(10, 12);
								break;
							
							case 9: 
								if ((0xf000000000000L & l) != 0L)
									jjstateSet[jjnewStateCnt++] = 10;
								break;
							
							case 10: 
								if ((0xff000000000000L & l) != 0L)
									jjCheckNAdd(8);
								break;
							
							case 11: 
								if (curChar == 45)
									jjstateSet[jjnewStateCnt++] = 12;
								break;
							
							// Entered after '-' in state 0, so "-0" can match as kind 40. It is
							// longer than the single '-' of kind 8 and so wins.
							case 12: 
								if (curChar != 48)
									break;
								if (kind > 40)
									kind = 40;
								jjCheckNAddTwoStates(13, 14);
								break;
							
							case 13: 
								if ((0xff000000000000L & l) == 0L)
									break;
								if (kind > 40)
									kind = 40;
								jjCheckNAddTwoStates(13, 14);
								break;
							
							case 15: 
								if ((0x3fe000000000000L & l) == 0L)
									break;
								if (kind > 40)
									kind = 40;
								jjCheckNAddTwoStates(16, 14);
								break;
							
							case 16: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 40)
									kind = 40;
								jjCheckNAddTwoStates(16, 14);
								break;
							
							case 17: 
								if (curChar == 46)
									jjCheckNAdd(18);
								break;
							
							case 18: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddStates(19, 21);
								break;
							
							case 20: 
								if ((0x280000000000L & l) != 0L)
									jjCheckNAdd(21);
								break;
							
							case 21: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddTwoStates(21, 22);
								break;
							
							// States 23 and 25 restart the single-quoted body on an apostrophe.
							// This is how a doubled apostrophe inside the string is read.
							case 23: 
							case 25: 
								if (curChar == 39)
									jjCheckNAddStates(7, 9);
								break;
							
							case 24: 
								// The body of a single-quoted string accepts every character
								// except an apostrophe and stays in states 24, 26 and 27.
								if ((~ (0L | (1L << '\'')) & l) != 0L)
									jjCheckNAddStates(7, 9);
								break;
							
							// On an apostrophe, state 26 moves to 25 while state 27 records kind
							// 43 at the same position. For 'it''s' the match ends at the third
							// apostrophe, and the fourth apostrophe continues the string, so the
							// longer match wins.
							case 26: 
								if (curChar == 39)
									jjstateSet[jjnewStateCnt++] = 25;
								break;
							
							case 27: 
								if (curChar == 39 && kind > 43)
									kind = 43;
								break;
							
							case 28: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddStates(0, 6);
								break;
							
							case 29: 
								if ((0x3ff000000000000L & l) != 0L)
									jjCheckNAddTwoStates(29, 30);
								break;
							
							case 30: 
								if (curChar != 46)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddStates(22, 24);
								break;
							
							case 31: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddStates(22, 24);
								break;
							
							case 33: 
								if ((0x280000000000L & l) != 0L)
									jjCheckNAdd(34);
								break;
							
							case 34: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddTwoStates(34, 22);
								break;
							
							case 35: 
								if ((0x3ff000000000000L & l) != 0L)
									jjCheckNAddTwoStates(35, 36);
								break;
							
							case 37: 
								if ((0x280000000000L & l) != 0L)
									jjCheckNAdd(38);
								break;
							
							case 38: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddTwoStates(38, 22);
								break;
							
							case 39: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddStates(25, 27);
								break;
							
							case 41: 
								if ((0x280000000000L & l) != 0L)
									jjCheckNAdd(42);
								break;
							
							case 42: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 41)
									kind = 41;
								jjCheckNAddTwoStates(42, 22);
								break;
							
							case 43: 
								if (curChar == 48)
									jjAddStates(13, 14);
								break;
							
							case 45: 
								if ((0x3ff000000000000L & l) == 0L)
									break;
								if (kind > 40)
									kind = 40;
								jjCheckNAddTwoStates(45, 14);
								break;
							
							default:  break;
							
						}
					}
					while (i != startsAt);
				}
				else if (curChar < 128)
				{
					// Codes 64 to 127 index bit curChar & 63. For 'x' (120), the bit is 56.
					long l = 1L << (curChar & 0x3f);
					do
					{
						switch (jjstateSet[--i])
						{
							
							case 0: 
							case 1: 
								if ((0x7fffffe87fffffeL & l) == 0L)
									break;
								if (kind > 35)
									kind = 35;
								jjCheckNAdd(1);
								break;
							
							case 3: 
								if ((~ (1L << '\\') & l) != 0L)
									jjCheckNAddStates(10, 12);
								break;
							
							// A backslash inside a double-quoted string opens one of the escape
							// paths in states 5, 7 and 9.
							case 4: 
								if (curChar == 92)
									jjAddStates(28, 30);
								break;
							
							// State 5 shares a case with state 2 in the low range, so an escaped
							// '"' also returns to the string body.
							case 5: 
								if ((0x14404410000000L & l) != 0L)
									jjCheckNAddStates(10, 12);
								break;
							
							// A trailing character accepted by this mask keeps kind 40 on an
							// integer.
							case 14: 
								if ((0x100000001000L & l) != 0L && kind > 40)
									kind = 40;
								break;
							
							case 19: 
								if ((0x2000000020L & l) != 0L)
									jjAddStates(31, 32);
								break;
							
							case 22: 
								if ((0x5000000050L & l) != 0L && kind > 41)
									kind = 41;
								break;
							
							case 24: 
								jjAddStates(7, 9);
								break;
							
							case 32: 
								if ((0x2000000020L & l) != 0L)
									jjAddStates(33, 34);
								break;
							
							case 36: 
								if ((0x2000000020L & l) != 0L)
									jjAddStates(35, 36);
								break;
							
							case 40: 
								if ((0x2000000020L & l) != 0L)
									jjAddStates(37, 38);
								break;
							
							// States 44 and 46 accept 'x' and 'X' after a leading '0' and lead
							// into state 45, which reads the hex digits.
							case 44: 
								if (curChar == 120)
									jjCheckNAdd(45);
								break;
							
							case 45: 
								if ((0x7e0000007eL & l) == 0L)
									break;
								if (kind > 40)
									kind = 40;
								jjCheckNAddTwoStates(45, 14);
								break;
							
							case 46: 
								if (curChar == 88)
									jjCheckNAdd(45);
								break;
							
							default:  break;
							
						}
					}
					while (i != startsAt);
				}
				else
				{
					// For a character at or above 128, the high byte selects a table and the low
					// byte a bit. For 0x00E9: hiByte = 0, i1 = 0, l1 = bit 0, i2 = 0xE9 >> 6 = 3
					// and l2 = bit 41, so case 0 of jjCanMove_0 tests jjbitVec2[3].
					int hiByte = curChar >> 8;
					int i1 = hiByte >> 6;
					long l1 = 1L << (hiByte & 0x3f);
					int i2 = (curChar & 0xff) >> 6;
					long l2 = 1L << (curChar & 0x3f);
					do
					{
						switch (jjstateSet[--i])
						{
							
							case 0: 
							case 1: 
								if (!jjCanMove_0(hiByte, i1, i2, l1, l2))
									break;
								if (kind > 35)
									kind = 35;
								jjCheckNAdd(1);
								break;
							
							case 3: 
								if (!jjCanMove_1(hiByte, i1, i2, l1, l2))
									break;
								jjAddStates(10, 12);
								break;
							
							case 24: 
								if (jjCanMove_1(hiByte, i1, i2, l1, l2))
									jjAddStates(7, 9);
								break;
							
							default:  break;
							
						}
					}
					while (i != startsAt);
				}
				// Any kind reached at this character replaces the previous match, so the match
				// recorded last is the longest. curPos is the character's offset from the token
				// start.
				if (kind != 0x7fffffff)
				{
					jjmatchedKind = kind;
					jjmatchedPos = curPos;
					kind = 0x7fffffff;
				}
				++curPos;
				// Swaps halves. i becomes the end of the new states, jjnewStateCnt becomes the old
				// start, and startsAt becomes 47 minus the old start. If the new half is empty, i
				// equals startsAt and the scan stops. First pass: startsAt 0, writes begin at 47,
				// and it stops if nothing was written past 47.
				if ((i = jjnewStateCnt) == (startsAt = 47 - (jjnewStateCnt = startsAt)))
					break;
				try
				{
					curChar = input_stream.readChar();
				}
				catch (java.io.IOException)
				{
					// End of input ends the scan with whatever match has been recorded.
					break;
				}
			}
			// The automaton matched further than the literal matcher, so its result stands and the
			// stream is already past it.
			if (jjmatchedPos > strPos)
				return curPos;
			
			// Reads forward to the furthest point either matcher reached, so the stream position
			// matches the returned count. getNextToken then backs up from there to the winning
			// match.
			int toRet = System.Math.Max(curPos, seenUpto);
			if (curPos < toRet)
			for (i = toRet - System.Math.Min(curPos, seenUpto); i-- > 0; )
			{
				try
				{
					curChar = input_stream.readChar();
				}
				catch (java.io.IOException)
				{
					throw new java.lang.Error("Internal Error : Please send a bug report.");
				}
			}
			// The literal match is restored when it is longer. At equal length the lower kind
			// number wins, so a keyword of kind 28 beats a kind 35 token of the same length.
			if (jjmatchedPos < strPos)
			{
				jjmatchedKind = strKind;
				jjmatchedPos = strPos;
			}
			else if (jjmatchedPos == strPos && jjmatchedKind > strKind)
				jjmatchedKind = strKind;
			return toRet;
		}
		
		/// <summary>
		/// Bit sets indexed by kind. Kinds 0 to 16, 22 to 36, 40, 41 and 43 produce tokens, and
		/// kinds 17 to 21 (0x3e0000) are skipped.
		/// </summary>
		static internal long[] jjtoToken = new long[]{0xb1fffc1ffffL};
		static internal long[] jjtoSkip = new long[]{0x3e0000L};
		/// <summary>
		/// Branches on the first character. Single-character operators set their kind at offset 0
		/// and let jjMoveNfa_0 look for a longer match, such as "-0". Letters pass a bit set of the
		/// keyword kinds still possible to the next step, and upper and lower case share each set.
		/// </summary>
		private int jjMoveStringLiteralDfa0_0()
		{
			switch ((int) curChar)
			{
				
				case 9: 
					jjmatchedKind = 18;
					return jjMoveNfa_0(0, 0);
				
				case 10: 
					jjmatchedKind = 19;
					return jjMoveNfa_0(0, 0);
				
				case 12: 
					jjmatchedKind = 21;
					return jjMoveNfa_0(0, 0);
				
				case 13: 
					jjmatchedKind = 20;
					return jjMoveNfa_0(0, 0);
				
				case 32: 
					jjmatchedKind = 17;
					return jjMoveNfa_0(0, 0);
				
				case 40: 
					jjmatchedKind = 11;
					return jjMoveNfa_0(0, 0);
				
				case 41: 
					jjmatchedKind = 12;
					return jjMoveNfa_0(0, 0);
				
				case 42: 
					jjmatchedKind = 9;
					return jjMoveNfa_0(0, 0);
				
				case 43: 
					jjmatchedKind = 7;
					return jjMoveNfa_0(0, 0);
				
				case 44: 
					jjmatchedKind = 13;
					return jjMoveNfa_0(0, 0);
				
				case 45: 
					jjmatchedKind = 8;
					return jjMoveNfa_0(0, 0);
				
				case 46: 
					jjmatchedKind = 14;
					return jjMoveNfa_0(0, 0);
				
				case 47: 
					jjmatchedKind = 10;
					return jjMoveNfa_0(0, 0);
				
				// '<' alone is kind 1. The set 0x28, bits 3 and 5, keeps "<=" (3) and "<>" (5)
				// possible.
				case 60: 
					jjmatchedKind = 1;
					return jjMoveStringLiteralDfa1_0(0x28L);
				
				case 61: 
					jjmatchedKind = 6;
					return jjMoveNfa_0(0, 0);
				
				case 62: 
					jjmatchedKind = 2;
					return jjMoveStringLiteralDfa1_0(0x10L);
				
				case 65: 
					return jjMoveStringLiteralDfa1_0(0x10000000L);
				
				case 66: 
					return jjMoveStringLiteralDfa1_0(0x1000000L);
				
				case 69: 
					return jjMoveStringLiteralDfa1_0(0x204000000L);
				
				case 70: 
					return jjMoveStringLiteralDfa1_0(0x100000000L);
				
				case 73: 
					return jjMoveStringLiteralDfa1_0(0x400c00000L);
				
				case 76: 
					return jjMoveStringLiteralDfa1_0(0x2000000L);
				
				case 78: 
					return jjMoveStringLiteralDfa1_0(0x60000000L);
				
				case 79: 
					return jjMoveStringLiteralDfa1_0(0x8000000L);
				
				case 84: 
					return jjMoveStringLiteralDfa1_0(0x80000000L);
				
				case 91: 
					jjmatchedKind = 15;
					return jjMoveNfa_0(0, 0);
				
				case 93: 
					jjmatchedKind = 16;
					return jjMoveNfa_0(0, 0);
				
				case 97: 
					return jjMoveStringLiteralDfa1_0(0x10000000L);
				
				case 98: 
					return jjMoveStringLiteralDfa1_0(0x1000000L);
				
				case 101: 
					return jjMoveStringLiteralDfa1_0(0x204000000L);
				
				case 102: 
					return jjMoveStringLiteralDfa1_0(0x100000000L);
				
				case 105: 
					return jjMoveStringLiteralDfa1_0(0x400c00000L);
				
				case 108: 
					return jjMoveStringLiteralDfa1_0(0x2000000L);
				
				case 110: 
					return jjMoveStringLiteralDfa1_0(0x60000000L);
				
				case 111: 
					return jjMoveStringLiteralDfa1_0(0x8000000L);
				
				case 116: 
					return jjMoveStringLiteralDfa1_0(0x80000000L);
				
				default: 
					return jjMoveNfa_0(0, 0);
				
			}
		}
		/// <summary>
		/// Second character step. A keyword that ends here records its kind at offset 1, and the
		/// rest go on to the next step. Any outcome ends in jjMoveNfa_0, which compares the literal
		/// match with the automaton's.
		/// </summary>
		private int jjMoveStringLiteralDfa1_0(long active0)
		{
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				// Input ended after one character, so only the offset 0 match, if any, remains.
				return jjMoveNfa_0(0, 0);
			}
			switch ((int) curChar)
			{
				
				case 61: 
					if ((active0 & 0x8L) != 0L)
					{
						jjmatchedKind = 3;
						jjmatchedPos = 1;
					}
					else if ((active0 & 0x10L) != 0L)
					{
						jjmatchedKind = 4;
						jjmatchedPos = 1;
					}
					break;
				
				case 62: 
					if ((active0 & 0x20L) != 0L)
					{
						jjmatchedKind = 5;
						jjmatchedPos = 1;
					}
					break;
				
				case 65: 
					return jjMoveStringLiteralDfa2_0(active0, 0x100000000L);
				
				case 69: 
					return jjMoveStringLiteralDfa2_0(active0, 0x1000000L);
				
				case 73: 
					return jjMoveStringLiteralDfa2_0(active0, 0x2000000L);
				
				case 77: 
					return jjMoveStringLiteralDfa2_0(active0, 0x200000000L);
				
				// After 'I', active0 is 0x400c00000, so 'N' records "IN" as kind 23. The AND bit
				// passed onward is absent from that set, so the next step finds nothing active and
				// stops.
				case 78: 
					if ((active0 & 0x800000L) != 0L)
					{
						jjmatchedKind = 23;
						jjmatchedPos = 1;
					}
					return jjMoveStringLiteralDfa2_0(active0, 0x10000000L);
				
				case 79: 
					return jjMoveStringLiteralDfa2_0(active0, 0x20000000L);
				
				case 82: 
					if ((active0 & 0x8000000L) != 0L)
					{
						jjmatchedKind = 27;
						jjmatchedPos = 1;
					}
					return jjMoveStringLiteralDfa2_0(active0, 0x80000000L);
				
				case 83: 
					if ((active0 & 0x400000L) != 0L)
					{
						jjmatchedKind = 22;
						jjmatchedPos = 1;
					}
					return jjMoveStringLiteralDfa2_0(active0, 0x404000000L);
				
				case 85: 
					return jjMoveStringLiteralDfa2_0(active0, 0x40000000L);
				
				case 97: 
					return jjMoveStringLiteralDfa2_0(active0, 0x100000000L);
				
				case 101: 
					return jjMoveStringLiteralDfa2_0(active0, 0x1000000L);
				
				case 105: 
					return jjMoveStringLiteralDfa2_0(active0, 0x2000000L);
				
				case 109: 
					return jjMoveStringLiteralDfa2_0(active0, 0x200000000L);
				
				case 110: 
					if ((active0 & 0x800000L) != 0L)
					{
						jjmatchedKind = 23;
						jjmatchedPos = 1;
					}
					return jjMoveStringLiteralDfa2_0(active0, 0x10000000L);
				
				case 111: 
					return jjMoveStringLiteralDfa2_0(active0, 0x20000000L);
				
				case 114: 
					if ((active0 & 0x8000000L) != 0L)
					{
						jjmatchedKind = 27;
						jjmatchedPos = 1;
					}
					return jjMoveStringLiteralDfa2_0(active0, 0x80000000L);
				
				case 115: 
					if ((active0 & 0x400000L) != 0L)
					{
						jjmatchedKind = 22;
						jjmatchedPos = 1;
					}
					return jjMoveStringLiteralDfa2_0(active0, 0x404000000L);
				
				case 117: 
					return jjMoveStringLiteralDfa2_0(active0, 0x40000000L);
				
				default: 
					break;
				
			}
			return jjMoveNfa_0(0, 1);
		}
		/// <summary>
		/// Each deeper step first intersects the kinds still possible with those allowed by this
		/// character. When none remain it stops at the previous offset without reading further.
		/// </summary>
		private int jjMoveStringLiteralDfa2_0(long old0, long active0)
		{
            active0 &= old0;
			if (active0 == 0L)
				return jjMoveNfa_0(0, 1);
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				return jjMoveNfa_0(0, 1);
			}
			switch ((int) curChar)
			{
				
				// After 'I' and 'S' (kind 22 recorded at offset 1), a third 'A' records kind 34 at
				// offset 2.
				case 65: 
					if ((active0 & 0x400000000L) != 0L)
					{
						jjmatchedKind = 34;
						jjmatchedPos = 2;
					}
					break;
				
				case 67: 
					return jjMoveStringLiteralDfa3_0(active0, 0x4000000L);
				
				case 68: 
					if ((active0 & 0x10000000L) != 0L)
					{
						jjmatchedKind = 28;
						jjmatchedPos = 2;
					}
					break;
				
				case 75: 
					return jjMoveStringLiteralDfa3_0(active0, 0x2000000L);
				
				case 76: 
					return jjMoveStringLiteralDfa3_0(active0, 0x140000000L);
				
				case 80: 
					return jjMoveStringLiteralDfa3_0(active0, 0x200000000L);
				
				case 84: 
					if ((active0 & 0x20000000L) != 0L)
					{
						jjmatchedKind = 29;
						jjmatchedPos = 2;
					}
					return jjMoveStringLiteralDfa3_0(active0, 0x1000000L);
				
				case 85: 
					return jjMoveStringLiteralDfa3_0(active0, 0x80000000L);
				
				case 97: 
					if ((active0 & 0x400000000L) != 0L)
					{
						jjmatchedKind = 34;
						jjmatchedPos = 2;
					}
					break;
				
				case 99: 
					return jjMoveStringLiteralDfa3_0(active0, 0x4000000L);
				
				case 100: 
					if ((active0 & 0x10000000L) != 0L)
					{
						jjmatchedKind = 28;
						jjmatchedPos = 2;
					}
					break;
				
				case 107: 
					return jjMoveStringLiteralDfa3_0(active0, 0x2000000L);
				
				case 108: 
					return jjMoveStringLiteralDfa3_0(active0, 0x140000000L);
				
				case 112: 
					return jjMoveStringLiteralDfa3_0(active0, 0x200000000L);
				
				case 116: 
					if ((active0 & 0x20000000L) != 0L)
					{
						jjmatchedKind = 29;
						jjmatchedPos = 2;
					}
					return jjMoveStringLiteralDfa3_0(active0, 0x1000000L);
				
				case 117: 
					return jjMoveStringLiteralDfa3_0(active0, 0x80000000L);
				
				default: 
					break;
				
			}
			return jjMoveNfa_0(0, 2);
		}
		private int jjMoveStringLiteralDfa3_0(long old0, long active0)
		{
            active0 &= old0;
			if (active0 == 0L)
				return jjMoveNfa_0(0, 2);
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				return jjMoveNfa_0(0, 2);
			}
			switch ((int) curChar)
			{
				
				case 65: 
					return jjMoveStringLiteralDfa4_0(active0, 0x4000000L);
				
				case 69: 
					if ((active0 & 0x2000000L) != 0L)
					{
						jjmatchedKind = 25;
						jjmatchedPos = 3;
					}
					else if ((active0 & 0x80000000L) != 0L)
					{
						jjmatchedKind = 31;
						jjmatchedPos = 3;
					}
					break;
				
				case 76: 
					if ((active0 & 0x40000000L) != 0L)
					{
						jjmatchedKind = 30;
						jjmatchedPos = 3;
					}
					break;
				
				case 83: 
					return jjMoveStringLiteralDfa4_0(active0, 0x100000000L);
				
				case 84: 
					return jjMoveStringLiteralDfa4_0(active0, 0x200000000L);
				
				case 87: 
					return jjMoveStringLiteralDfa4_0(active0, 0x1000000L);
				
				case 97: 
					return jjMoveStringLiteralDfa4_0(active0, 0x4000000L);
				
				case 101: 
					if ((active0 & 0x2000000L) != 0L)
					{
						jjmatchedKind = 25;
						jjmatchedPos = 3;
					}
					else if ((active0 & 0x80000000L) != 0L)
					{
						jjmatchedKind = 31;
						jjmatchedPos = 3;
					}
					break;
				
				case 108: 
					if ((active0 & 0x40000000L) != 0L)
					{
						jjmatchedKind = 30;
						jjmatchedPos = 3;
					}
					break;
				
				case 115: 
					return jjMoveStringLiteralDfa4_0(active0, 0x100000000L);
				
				case 116: 
					return jjMoveStringLiteralDfa4_0(active0, 0x200000000L);
				
				case 119: 
					return jjMoveStringLiteralDfa4_0(active0, 0x1000000L);
				
				default: 
					break;
				
			}
			return jjMoveNfa_0(0, 3);
		}
		private int jjMoveStringLiteralDfa4_0(long old0, long active0)
		{
            active0 &= old0;
			if (active0 == 0L)
				return jjMoveNfa_0(0, 3);
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				return jjMoveNfa_0(0, 3);
			}
			switch ((int) curChar)
			{
				
				case 69: 
					if ((active0 & 0x100000000L) != 0L)
					{
						jjmatchedKind = 32;
						jjmatchedPos = 4;
					}
					return jjMoveStringLiteralDfa5_0(active0, 0x1000000L);
				
				case 80: 
					return jjMoveStringLiteralDfa5_0(active0, 0x4000000L);
				
				case 89: 
					if ((active0 & 0x200000000L) != 0L)
					{
						jjmatchedKind = 33;
						jjmatchedPos = 4;
					}
					break;
				
				case 101: 
					if ((active0 & 0x100000000L) != 0L)
					{
						jjmatchedKind = 32;
						jjmatchedPos = 4;
					}
					return jjMoveStringLiteralDfa5_0(active0, 0x1000000L);
				
				case 112: 
					return jjMoveStringLiteralDfa5_0(active0, 0x4000000L);
				
				case 121: 
					if ((active0 & 0x200000000L) != 0L)
					{
						jjmatchedKind = 33;
						jjmatchedPos = 4;
					}
					break;
				
				default: 
					break;
				
			}
			return jjMoveNfa_0(0, 4);
		}
		private int jjMoveStringLiteralDfa5_0(long old0, long active0)
		{
            active0 &= old0;
			if (active0 == 0L)
				return jjMoveNfa_0(0, 4);
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				return jjMoveNfa_0(0, 4);
			}
			switch ((int) curChar)
			{
				
				case 69: 
					if ((active0 & 0x4000000L) != 0L)
					{
						jjmatchedKind = 26;
						jjmatchedPos = 5;
					}
					return jjMoveStringLiteralDfa6_0(active0, 0x1000000L);
				
				case 101: 
					if ((active0 & 0x4000000L) != 0L)
					{
						jjmatchedKind = 26;
						jjmatchedPos = 5;
					}
					return jjMoveStringLiteralDfa6_0(active0, 0x1000000L);
				
				default: 
					break;
				
			}
			return jjMoveNfa_0(0, 5);
		}
		/// <summary>
		/// Last keyword step: a seventh character 'N' or 'n' completes kind 24 at offset 6.
		/// </summary>
		private int jjMoveStringLiteralDfa6_0(long old0, long active0)
		{
            active0 &= old0;
			if (active0 == 0L)
				return jjMoveNfa_0(0, 5);
			try
			{
				curChar = input_stream.readChar();
			}
			catch (java.io.IOException)
			{
				return jjMoveNfa_0(0, 5);
			}
			switch ((int) curChar)
			{
				
				case 78: 
					if ((active0 & 0x1000000L) != 0L)
					{
						jjmatchedKind = 24;
						jjmatchedPos = 6;
					}
					break;
				
				case 110: 
					if ((active0 & 0x1000000L) != 0L)
					{
						jjmatchedKind = 24;
						jjmatchedPos = 6;
					}
					break;
				
				default: 
					break;
				
			}
			return jjMoveNfa_0(0, 6);
		}
		private int jjStopAtPos(int pos, int kind)
		{
			jjmatchedKind = kind;
			jjmatchedPos = pos;
			return pos + 1;
		}
		/// <summary>
		/// Queues a state at most once per round, using jjrounds as the marker. Without this check
		/// a state reachable by two paths would be processed twice in the next step.
		/// </summary>
		private void  jjCheckNAdd(int state)
		{
			if (jjrounds[state] != jjround)
			{
				jjstateSet[jjnewStateCnt++] = state;
				jjrounds[state] = jjround;
			}
		}
		/// <summary>
		/// jjround starts one above the value stored in every jjrounds entry, so no state counts as
		/// queued in the first round after a reset.
		/// </summary>
		private void  ReInitRounds()
		{
			jjround = unchecked((int) (0x80000001));
			int i = 47;
			while (i-- > 0)
				jjrounds[i] = unchecked((int) (0x80000000));
		}
		/// <summary>
		/// Queues jjnextStates[start] through jjnextStates[end], both inclusive, with the
		/// once-per-round check.
		/// </summary>
		private void  jjCheckNAddStates(int start, int end)
		{
			do 
			{
				jjCheckNAdd(jjnextStates[start]);
			}
			while (start++ != end);
		}
		private void  jjCheckNAddStates(int start)
		{
			jjCheckNAdd(jjnextStates[start]);
			jjCheckNAdd(jjnextStates[start + 1]);
		}
		private void  jjCheckNAddTwoStates(int state1, int state2)
		{
			jjCheckNAdd(state1);
			jjCheckNAdd(state2);
		}
		/// <summary>
		/// Queues the same inclusive range without checking or setting jjrounds marks.
		/// </summary>
		private void  jjAddStates(int start, int end)
		{
			do 
			{
				jjstateSet[jjnewStateCnt++] = jjnextStates[start];
			}
			while (start++ != end);
		}
		/// <summary>
		/// Tables for high bytes 0, 48, 49, 51 and 61 test the low-byte bit. Any other high byte is
		/// decided only by its own bit in jjbitVec0.
		/// </summary>
		private static bool jjCanMove_0(int hiByte, int i1, int i2, long l1, long l2)
		{
			switch (hiByte)
			{
				
				case 0: 
					return ((jjbitVec2[i2] & l2) != 0L);
				
				case 48: 
					return ((jjbitVec3[i2] & l2) != 0L);
				
				case 49: 
					return ((jjbitVec4[i2] & l2) != 0L);
				
				case 51: 
					return ((jjbitVec5[i2] & l2) != 0L);
				
				case 61: 
					return ((jjbitVec6[i2] & l2) != 0L);
				
				default: 
					if ((jjbitVec0[i1] & l1) != 0L)
						return true;
					return false;
				
			}
		}
		/// <summary>
		/// High byte 0 tests the low byte against jjbitVec8. Any other high byte is decided only by
		/// its own bit in jjbitVec7.
		/// </summary>
		private static bool jjCanMove_1(int hiByte, int i1, int i2, long l1, long l2)
		{
			switch (hiByte)
			{
				
				case 0: 
					return ((jjbitVec8[i2] & l2) != 0L);
				
				default: 
					if ((jjbitVec7[i1] & l1) != 0L)
						return true;
					return false;
				
			}
		}

		/// <summary>Switch to specified lexical state. </summary>
		public virtual void  SwitchTo(int lexState)
		{
			// Only lexical state 0 exists, so every other value throws TokenMgrError and the
			// current state is left unchanged.
			if (lexState >= 1 || lexState < 0)
			{
				System.String k = "Error: Ignoring invalid lexical state : " + lexState + ". State unchanged.";
				throw new TokenMgrError(k, TokenMgrError.INVALID_LEXICAL_STATE);
			}
			else
				curLexState = lexState;
		}
		/// <summary>
		/// Fixed images indexed by kind. Kinds 1 to 16 have constant text, and a null entry makes
		/// jjFillToken take the text from the stream instead.
		/// </summary>
		public static String[] jjstrLiteralImages = new System.String[]{"", "<", ">", "<=", ">=", "<>", "=", "+", "-", "*", "/", "(", ")", ",", ".", "[", "]", null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null, null};
		public static String[] lexStateNames = new System.String[]{"DEFAULT"};

		/// <summary>
		/// Builds a token from the current match: the kind, the fixed image or the stream text, and
		/// the begin and end positions from input_stream.
		/// </summary>
		private Token jjFillToken()
		{
			Token t = Token.newToken(jjmatchedKind);
			t.kind = jjmatchedKind;
			String curTokenImage = jjstrLiteralImages[jjmatchedKind];
			t.image = curTokenImage != null ? curTokenImage : input_stream.GetImage();
			t.beginLine = input_stream.getBeginLine();
			t.beginColumn = input_stream.getBeginColumn();
			t.endLine = input_stream.getEndLine();
			t.endColumn = input_stream.getEndColumn();
			return t;
		}
		
		/// <summary>
		/// Any lexState other than 0 makes SwitchTo throw after the stream has already been stored.
		/// </summary>
		public MatchParserTokenManager(CharStream cs, int lexState):this(cs)
		{
			SwitchTo(lexState);
		}
		private CharStream input_stream;
		
		public virtual void  ReInit(CharStream cs, int lexState)
		{
			ReInit(cs);
			SwitchTo(lexState);
		}
		
		/// <summary>
		/// One round stamp per automaton state, 47 in all, matching the states numbered 0 to 46.
		/// </summary>
		private readonly int[] jjrounds = new int[47];
		/// <summary>
		/// Twice 47 slots: the current and next state sets alternate between the two halves.
		/// </summary>
		private readonly int[] jjstateSet = new int[94];
	}
}
