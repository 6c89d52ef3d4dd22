using System;
using System.Runtime.CompilerServices;

namespace com.ibm.disthub2.impl.matching.selector
{
	using java.lang;

	/// This class defines PatternTool for pattern matching.
	/// 
	/// Patterns are constructed using the following rules:
	/// 
	/// 1.	The '_' character in a pattern matches any single character (equivalent to ? in standard file wildcard patterns).
	/// 2.	The '%' character in a pattern matches any string of zero or more characters (equivalent to * in standard file wildcard patterns).
	/// 3.	The escape character passed to match makes the following wildcard character literal. Thus, with '\' as escape character, '\%' matches the '%' character and '\_' matches the '_' character.
	public sealed class PatternTool : java.lang.Object
	{


		 private const string copyright = "Licensed Material - Property of IBM " 
			  + "\n" + "5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. " + "\n" 
			  + "US Government Users Restricted Rights - Use, duplication or disclosure " + "\n" + 
			  "restricted by GSA ADP Schedule Contract with IBM Corp.";

		 private const char MATCHMANY = '%';
		 private const char MATCHONE = '_';

		  [MethodImpl(MethodImplOptions.NoInlining)]
		public static bool match(string str1, string str2, char ch, int[] iarr)
		{
		   int escapeChar = ch;
			  int pos = 0;
			  int k = 0;

			  // checking initial string for pattern before finding *

			  if (!checkPos(str1, 0, str2, 0, (char) escapeChar, iarr))
			  {
				  return false;
			  }

			  // After the leading run, iarr[0] indexes the first '%' or the pattern end, and
			  // iarr[1] the text position reached.
			  int i = iarr[0]; // Set loop count and character index to latest chars BEFORE a *
			  int j = iarr[1];

			  if (i == str1.Length) // pattern has no %
			  {
				  if (j == str2.Length)
				  {
					  return true;
				  }
				  else
				  {
					  return false;
				  }
			  }

			  while (i < str1.Length)
			  {
				  i++; // Begin comparison with the next char after the *
				  if (i == str1.Length)
				  {
					  return true; // No more chars to check, pattern string ends with *
				  }

				  // Each segment between '%' characters is placed at its earliest fit, which is
				  // enough since a later '%' can absorb any gap.
				  if (!findFirst(str1, i, str2, j, (char) escapeChar, iarr))
				  {
					  return false; // Resume comparison, but no more matches
				  }

				  // pos and k remember where the final segment started, so it can be re-anchored
				  // to the end of the text below.
				  pos = i; // value of pattern index of next comparison location after the *
				  k = j;
				  i = iarr[0]; // properly set locations after the first match
				  j = iarr[1];
			  }

			  // came out because input pattern str1 is over, str2 must be over too!

			  if (j == str2.Length)
			  {
				  return true; // all characters have been matched
			  }

			  // check for escape char so we can get actual length of pattern
			  int len = 0;
			  // Counts text characters the final segment consumes, skipping escapes. For "ab\%c"
			  // the count is 4.
			  i = pos;
			  while (i < str1.Length)
			  {
				  if (str1[i] == escapeChar)
				  {
					  i++;
					  if (i == str1.Length)
					  {
						  // A trailing escape with nothing after it never matches.
						  return false;
					  }
				  }

				  len++;
				  i++;
			  }

			  // The final segment must sit at the text end without overlapping text already
			  // matched by the segment before it.
			  if (str2.Length - len < k) // comparison would start too far beyond remaining comparison string
			  {
				  return false;
			  }

			  // CASE WHERE *SRING*
			  if (checkPos(str1, pos, str2, str2.Length - len, (char) escapeChar, iarr)) // valid match
			  {
				  return true;
			  }
			  else
			  {
				  return false;
			  }
		}

		  /// <summary>
		  /// @param pattern
		  /// @param pi pattern index
		  /// @param str
		  /// @param si
		  /// @return 
		  /// </summary>
		  [MethodImpl(MethodImplOptions.NoInlining)]
		private static bool checkPos(string pattern, int pi, string str, int si, char escape, int[] result)
		{
		 int escapeChar = escape; // Just to avoid "Method parameters should not be reassigned" warning.
			  if (pi == pattern.Length) // end of string? then go
			  {
				  if (si == str.Length)
				  {
					  return true;
				  }
				  else
				  {
					  return false;
				  }
			  }

			  // An unescaped '%' ends the run. An escaped '%' is handled inside the loop as a
			  // literal.
			  while ((pi < pattern.Length) && (pattern[pi] != MATCHMANY)) // && - shortcircuit evaluation prevents SIOOBE
			  {
				  if (pattern[pi] == escapeChar) // Escape Char
				  { // then corresponding char is literal

					  pi++;
					  if (pi == pattern.Length) // oops now we are beyond the end
					  { // in this case, the next char to be considered is the escape char

						  return false;
					  }

					  // Running out of text before the run ends is a mismatch, not an error.
					  if ((si == str.Length) || (pattern[pi] != str[si]))
					  {
						  return false; // no match, return
					  }
				  }
				  else // not an escape char, check equality or wildcard OR
				  {
					  if ((si == str.Length) || ((pattern[pi] != str[si]) && (pattern[pi] != MATCHONE)))
					  {
						  return false; // no match, return
					  }
				  }

				  pi++; si++;
			  } // do until '*' or end of loop

			  // Written only on success; callers must not read result after a false return.
			  result[0] = pi; // values of si for LATEST pi BEFORE a '*'
			  result[1] = si;
			  return true;
		}

		  /// <summary> 
		  /// @param pattern
		  /// @param pi
		  /// @param str
		  /// @param si
		  /// @return 
		  /// </summary>
		  [MethodImpl(MethodImplOptions.NoInlining)]
		private static bool findFirst(string pattern, int pi, string str, int si, char escape, int[] result)
		{
		  int escapeChar = escape; // Just to avoid "Method parameters should not be reassigned" warning.

			  // An empty remaining text returns false here even if the segment could match empty,
			  // as with a pattern of "%_%".
			  while (si < str.Length)
			  {
				  if (checkPos(pattern, pi, str, si, (char) escapeChar, result))
				  {
					  return true;
				  }

				  si++;
			  }

			  return false;
		}

		 [MethodImpl(MethodImplOptions.NoInlining)]
		private PatternTool() : base()
		{
		}
	}

}
