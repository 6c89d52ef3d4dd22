/*
 * Parses and matches hierarchical topic strings whose levels are separated by '/'. parsePattern
 * splits a pattern at each multi-level wildcard level into rows of literal segments, with the
 * shared sd marker standing for single-level wildcards. topicMatch then checks a topic against one
 * row, which must consume the whole topic, or against two rows: a prefix matched from the front
 * and a suffix from the back, with anything between them absorbed. checkTopicSyntax validates a
 * pattern and reports whether it holds any wildcard. Callers pass in the wildcard characters, but
 * the parsing helpers fix the separator as '/'.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	using System;
	
	public sealed class TopicHandler : java.lang.Object
	{
		static TopicHandler()
		{
			sd = new java.lang.Object();
		}
		
		public static void  sf()
		{
		}
		
		/// <summary>
		/// Returns the same sd marker object that parsePattern puts into rows.
		/// </summary>
		public static java.lang.Object MATCHONE
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return (java.lang.Object) sd;
			}
			
		}
		
		private TopicHandler()
		{
		}
		
		/// <summary>
		/// Throws IllegalArgumentException for null, for two ch1 characters in a row, or when ch3
		/// appears as a whole level more than once (its first and last positions differ). Otherwise
		/// it returns true when ch2 or ch3 forms a whole level, bounded by ch1 or a string end.
		/// With '/', '+', '#': "a/+/b" gives true, "a/b" gives false and "a//b" throws.
		/// </summary>
		[IKVM.Attributes.Throws(new string[] { "java.lang.IllegalArgumentException" })]
		public static bool checkTopicSyntax(System.String str, char ch1, char ch2, char ch3)
		{
			int multi = ch1;
			int single = ch2;
			int wrap = ch3;
			int ret = 0;
			if (str == null)
			{
				throw new java.lang.IllegalArgumentException();
			}
			if (java.lang.String.instancehelper_indexOf(str, 
						new System.String(((char) multi), 1) 
						+ ((char) multi)) > - 1)
			{
				throw new java.lang.IllegalArgumentException();
			}
			if (findFirstMatchOneWildcard(str, (char) single, (char) multi) > - 1)
				ret = 1;
			int i = findFirstMatchManyWildcard(str, (char) wrap, (char) multi);
			if (i > - 1)
			{
				if (findLastMatchManyWildcard(str, (char) wrap, (char) multi) > i)
				{
					throw new java.lang.IllegalArgumentException();
				}
				ret = 1;
			}
			return ret > 0;
		}
		
		/// <summary>
		/// Finds the first b that forms a whole level delimited by c. It checks the start ("b c"),
		/// then the interior ("c b c", returning the index of b), then the end ("c b"). A one-char
		/// string matches only if it is b. With '+' and '/': "+/x" gives 0, "x/+/y" gives 2, "x/+"
		/// gives 2, and no match gives -1.
		/// </summary>
		private static int findFirstMatchOneWildcard(System.String a, char b, char c)
		{
			int single = b;
			int multi = c;
			int len = java.lang.String.instancehelper_length(a);
			if ((a == null) || (len == 0))
			{
				return - 1;
			}
			else if (len == 1)
			{
				if (java.lang.String.instancehelper_charAt(a, 0) == single)
					return 0;
				else
					return - 1;
			}
			else
			{
				if ((java.lang.String.instancehelper_charAt(a, 0) == single) && (java.lang.String.instancehelper_charAt(a, 1) == multi))
				{
					return 0;
				}
				int pos = java.lang.String.instancehelper_indexOf(a, 
									new System.String(((char) multi), 1) + 
									new System.String(((char) single), 1) + 
									new System.String(((char) multi), 1));
				if (pos != - 1)
				{
					return pos + 1;
				}
				else if ((java.lang.String.instancehelper_charAt(a, len - 2) == multi) && (java.lang.String.instancehelper_charAt(a, len - 1) == single))
				{
					return len - 1;
				}
				else
				{
					return pos;
				}
			}
		}
		
		private static int findFirstMatchManyWildcard(System.String a, char b, char c)
		{
			return findFirstMatchManyWildcard(a, b, c, 0);
		}
		
		/// <summary>
		/// Mirror of the first-match search for the last such b: it checks the end, then the last
		/// interior "c b c", then the start. For "#/a/#" with '#' and '/', it returns 4 while the
		/// first-match search returns 0.
		/// </summary>
		private static int findLastMatchManyWildcard(System.String a, char b, char c)
		{
			int single = b;
			int multi = c;
			int len = java.lang.String.instancehelper_length(a);
			if ((a == null) || (len == 0))
			{
				return - 1;
			}
			else if (len == 1)
			{
				if (java.lang.String.instancehelper_charAt(a, 0) == single)
					return 0;
				else
					return - 1;
			}
			else
			{
				if ((java.lang.String.instancehelper_charAt(a, len - 2) == multi) && (java.lang.String.instancehelper_charAt(a, len - 1) == single))
				{
					return len - 1;
				}
				int pos = java.lang.String.instancehelper_lastIndexOf(a, 
									new System.String(((char) multi), 1) + 
									new System.String(((char) single), 1) + 
									new System.String(((char) multi), 1));
				if (pos != - 1)
				{
					return pos + 1;
				}
				else if ((java.lang.String.instancehelper_charAt(a, 0) == single) && (java.lang.String.instancehelper_charAt(a, 1) == multi))
				{
					return 0;
				}
				else
				{
					return pos;
				}
			}
		}
		
		/// <summary>
		/// Searches from index d with the same start, interior and end checks. A hit at d itself
		/// returns 0, and an interior hit returns the index of b. parsePattern calls it with d
		/// moved past each wildcard already found.
		/// </summary>
		private static int findFirstMatchManyWildcard(System.String a, char b, char c, int d)
		{
			int single = b;
			int multi = c;
			int len = java.lang.String.instancehelper_length(a);
			if ((a == null) || (len == 0) || (d >= len))
			{
				return - 1;
			}
			else if (len == 1)
			{
				if (java.lang.String.instancehelper_charAt(a, 0) == single)
					return 0;
				else
					return - 1;
			}
			else if (java.lang.String.instancehelper_charAt(a, d) == single && java.lang.String.instancehelper_charAt(a, d + 1) == multi)
			{
				return 0;
			}
			int pos = java.lang.String.instancehelper_indexOf(a, 
								new System.String(((char) multi), 1) + 
								new System.String(((char) single), 1) + 
								new System.String(((char) multi), 1), 
								d);
			if (pos != - 1)
			{
				return pos + 1;
			}
			else if ((java.lang.String.instancehelper_charAt(a, len - 2) == multi) && (java.lang.String.instancehelper_charAt(a, len - 1) == single))
			{
				return len - 1;
			}
			else
			{
				return pos;
			}
		}
		
		/// <summary>
		/// Consumes the topic b from the left using one row. The sd marker needs a non-empty
		/// remainder and removes one level. A literal must be a prefix followed by c or the end,
		/// and it is removed together with that c. Returns what is left, or null on a mismatch.
		/// With '/': row {"a", sd} on "a/x/y" leaves "y".
		/// </summary>
		private static System.String topicMatchForward(System.Object[] a, System.String b, 
				char c)
		{
			int multi = c;
			for (int i = 0; i < a.Length; i++)
			{
				if (a[i] == sd)
				{
					if (java.lang.String.instancehelper_length(b) == 0)
						return null;
					b = stripLeft(b, (char) multi);
				}
				else
				{
					System.String m = (System.String) a[i];
					if (!java.lang.String.instancehelper_startsWith(b, m))
						return null;
					if (java.lang.String.instancehelper_length(b) > java.lang.String.instancehelper_length(m) && java.lang.String.instancehelper_charAt(b, java.lang.String.instancehelper_length(m)) != multi)
						return null;
					if (java.lang.String.instancehelper_length(b) > (java.lang.String.instancehelper_length(m) + 1))
						b = java.lang.String.instancehelper_substring(b, (java.lang.String.instancehelper_length(m) + 1));
					else
						b = "";
				}
			}
			return b;
		}
		
		/// <summary>
		/// Consumes b from the right, reading the row last to first, with the same rules mirrored:
		/// suffix, preceded by c. Returns true once every element matches; whatever remains is the
		/// part the multi-level wildcard absorbs. Row {"c"} on "x/y/c" succeeds and leaves "x/y".
		/// </summary>
		private static bool topicMatchBackward(System.Object[] a, System.String b, char c)
		{
			int multi = c;
			for (int i = a.Length - 1; i >= 0; i--)
			{
				if (a[i] == sd)
				{
					if (java.lang.String.instancehelper_length(b) == 0)
						return false;
					b = stripRight(b, (char) multi);
				}
				else
				{
					System.String m = (System.String) a[i];
					if (!java.lang.String.instancehelper_endsWith(b, m))
						return false;
					if (java.lang.String.instancehelper_length(b) > java.lang.String.instancehelper_length(m) && java.lang.String.instancehelper_charAt(b, java.lang.String.instancehelper_length(b) - java.lang.String.instancehelper_length(m) - 1) != multi)
						return false;
					if (java.lang.String.instancehelper_length(b) > (java.lang.String.instancehelper_length(m) + 1))
						b = java.lang.String.instancehelper_substring(b, 0, java.lang.String.instancehelper_length(b) - java.lang.String.instancehelper_length(m) - 1);
					else
						b = "";
				}
			}
			return true;
		}
		
		/// <summary>
		/// Drops the first level and its separator. With no separator the whole string is one
		/// level, so the result is empty.
		/// </summary>
		private static System.String stripLeft(System.String a, char b)
		{
			int single = b;
			int c = java.lang.String.instancehelper_indexOf(a, single);
			if (c == - 1)
				return "";
			return java.lang.String.instancehelper_substring(a, c + 1);
		}
		
		/// <summary>
		/// Drops the last level and its separator, or returns empty when there is only one level.
		/// </summary>
		private static System.String stripRight(System.String a, char b)
		{
			int single = b;
			int c = java.lang.String.instancehelper_lastIndexOf(a, single);
			if (c == - 1)
				return "";
			return java.lang.String.instancehelper_substring(a, 0, c);
		}
		
		/// <summary>
		/// Refills a with the pieces of b between d and e: literal text lying between single-level
		/// wildcards (c as a whole '/'-delimited level), plus an sd marker for each wildcard. With
		/// '+': "a/b/+/c" from 0 to 7 gives {"a/b", sd, "c"}. A literal may span several levels
		/// because matching uses startsWith and endsWith.
		/// </summary>
		private static void  makeRow(FastVector a, System.String b, char c, int d, int e)
		{
			int multi = c;
			int s = d;
			a.reset();
			while (s < e)
			{
				int i = findFirstMatchOneWildcard(b, (char) multi, '/', s, e);
				if (i == - 1)
				{
					a.addElement(java.lang.String.instancehelper_substring(b, s, e));
					s = e;
				}
				else
				{
					if (i == s)
						a.addElement(sd);
					else
					{
						// Ending at i - 1 leaves out the '/' before the wildcard.
						a.addElement(java.lang.String.instancehelper_substring(b, s, i - 1));
						a.addElement(sd);
					}
					// Skips the wildcard and the '/' after it.
					s = i + 2;
				}
			}
		}
		
		/// <summary>
		/// Searches only b[d..e) by taking a substring, then shifts the hit back into b's indices.
		/// </summary>
		private static int findFirstMatchOneWildcard(System.String a, char b, char c, int d, int e)
		{
			int single = b;
			int multi = c;
			int i = findFirstMatchOneWildcard(java.lang.String.instancehelper_substring(a, d, e), 
								(char) single, 
								(char) multi);
			if (i == - 1)
				return - 1;
			return i + d;
		}
		
		/// <summary>
		/// With one row the topic must be used up exactly. With two rows, the first must match from
		/// the front and the second from the back of what remains, so {{"a"},{}} matches both
		/// "a/x/y" and "a". Any other row count gives false.
		/// </summary>
		public static bool topicMatch(System.Object[][] objarr, System.String str, char ch)
		{
			int multi = ch;
			if ((objarr.Length < 1) || (objarr.Length > 2))
				return false;
			System.String tail1 = topicMatchForward(objarr[0], str, (char)multi);
			if (tail1 == null)
			{
				return false;
			}
			if (objarr.Length == 1)
			{
				return java.lang.String.instancehelper_length(tail1) == 0;
			}

            return topicMatchBackward(objarr[1], tail1, (char) multi);
		}
		
		/// <summary>
		/// Splits str at each ch2 that forms a whole '/'-delimited level and turns each part into a
		/// row through makeRow, with ch1 as the single-level wildcard. When the wildcard ends the
		/// pattern, the part before it is added and an empty row follows, so "a/#" gives {{"a"},{}}
		/// and "#/a" gives {{},{"a"}}.
		/// </summary>
		public static object[][] parsePattern(System.String str, char ch1, char ch2)
		{
			int single = ch1;
			int wrap = ch2;
			int s = 0;
			int len = java.lang.String.instancehelper_length(str);
			FastVector rows = new FastVector();
			FastVector row = new FastVector();
			while (s < len)
			{
				int i = findFirstMatchManyWildcard(str, (char) wrap, '/', s);
				if (i == - 1)
				{
					makeRow(row, str, (char) single, s, len);
					s = len;
				}
				else
				{
					if (i == s)
					{
							// A wildcard at the current start has no literal part before it, so
							// the row is just emptied.
							row.reset();
							if (i == len - 1 || i == len - 2)
								rows.addElement(new System.Object[0]);
					}
					else
					{
							makeRow(row, str, (char) single, s, 
								i - 1);
						if (i == len - 1 || i == len - 2)
						{
							object[] temp = new System.Object[row.m_count];
							System.Array.Copy(row.m_data, 0, temp, 0, temp.Length);
							rows.addElement(temp);
							row.reset();
						}
					}
					s = i + 2;
				}
				// Each loop pass appends a copy, because row is reset and reused on the next pass.
				object[] temp1 = new System.Object[row.m_count];
				System.Array.Copy(row.m_data, 0, temp1, 0, temp1.Length);
				rows.addElement(temp1);
			}
			object[][] temp0 = new object[rows.m_count][];
			java.lang.System.arraycopy(rows.m_data, 0, temp0, 0, temp0.Length);
			return temp0;
		}
		
		/// <summary>
		/// A single object instance marks single-level wildcards in rows. Matching compares by
		/// reference with ==, so a string element is never taken for it.
		/// </summary>
		internal static System.Object sd;
	}
}
