/*
 * Reads configuration text from a BufferedReader one logical line at a time. It skips blank lines
 * and lines whose first non-blank character is '#' or ';', and it joins lines that end in a
 * backslash. stanzaName then tests whether such a line opens a stanza, using the same whitespace
 * scan to find the line's first significant character.
 */
using IKVM.Attributes;
using java.io;

namespace com.ibm.disthub2.impl.util
{
	[Implements(new string[]{"com.ibm.disthub2.spi.ExceptionConstants"})]
	[SourceFile("ConfigReader.java")]
	public class ConfigReader : java.lang.Object, com.ibm.disthub2.spi.ExceptionConstants
	{
		// Returns the index of the first character at or after startPos that is not a space, LF,
		// CR or tab, or the string length if only whitespace remains. For example, "  a" scanned
		// from 0 gives 2, and "   " gives 3.
		[LineNumberTable(new byte[]
		{
			62,
			103,
			127,
			1,
			103
		})]
		private static int skipWhiteSpace(string text, int startPos)
		{
			int length = java.lang.String.instancehelper_length(text);
			while (startPos < length)
			{
				char ch = java.lang.String.instancehelper_charAt(text, startPos);
				int code = ch;
				if (ch != ' ' && code != 10 && code != 13 && code != 9)
				{
					break;
				}
				startPos++;
			}
			return startPos;
		}
		[LineNumberTable(45)]
		public ConfigReader() : base()
		{
		}
		// Returns the next significant logical line, or null at end of stream. Comment markers are
		// checked only on the first physical line. A trailing backslash is dropped and the next
		// physical line is appended unchanged, and this repeats while the joined text still ends
		// in a backslash. If the stream ends during a continuation, the trailing backslash is
		// kept.
		[Throws(new string[]{"java.io.IOException"})]
		[LineNumberTable(new byte[]
		{
			9,
			226,
			71,
			103,
			99,
			98,
			103,
			104,
			150,
			109,
			104,
			100,
			127,
			2,
			206,
			114,
			130
		})]
		public static string readLine(BufferedReader br)
		{
			string text;
			while (true)
			{
				text = br.readLine();
				if (text == null)
				{
					break;
				}
				int num = java.lang.String.instancehelper_length(text);
				int num2 = ConfigReader.skipWhiteSpace(text, 0);
				if (num2 < num)
				{
					char ch = java.lang.String.instancehelper_charAt(text, num2);
					int code = ch;
					if (ch != '#' && code != 59)
					{
						while (java.lang.String.instancehelper_charAt(text, num - 1) == '\\')
						{
							string text2 = br.readLine();
							if (text2 != null)
							{
								text = new java.lang.StringBuffer().append(java.lang.String.instancehelper_substring(text, 0, num - 1)).append(text2).toString();
								// num tracks the joined length: one less for the removed
								// backslash, plus the appended line, so the loop test looks at the
								// new last character.
								num += java.lang.String.instancehelper_length(text2) - 1;
							}
							else
							{
								break;
							}
						}
						// A joined result can still be all whitespace; for example, "  \" followed
						// by an empty line gives "  ". Such a result is skipped rather than
						// returned.
						if (ConfigReader.skipWhiteSpace(text, 0) < java.lang.String.instancehelper_length(text))
						{
							break;
						}
					}
				}
			}
			return text;
		}
		// str2 supplies the opening and closing delimiters. For example, with str1 "  [Broker] x"
		// and str2 "[]", the opener is at 2 and the closer is found from 3 at 9, giving "Broker";
		// anything after the closer is ignored. The result is null if the line is blank, does not
		// start with the opener, or has no closer.
		[LineNumberTable(new byte[]
		{
			42,
			105,
			191,
			0,
			104,
			136,
			104,
			115,
			98,
			107,
			100,
			130
		})]
		public static string stanzaName(string str1, string str2)
		{
			if (java.lang.String.instancehelper_length(str2) != 2)
			{
				string message = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(566071560, new object[]
				{
					str2
				});
				throw new java.lang.IllegalArgumentException(message);
			}
			int num = java.lang.String.instancehelper_charAt(str2, 0);
			int num2 = java.lang.String.instancehelper_charAt(str2, 1);
			int num3 = ConfigReader.skipWhiteSpace(str1, 0);
			if (num3 == java.lang.String.instancehelper_length(str1) || java.lang.String.instancehelper_charAt(str1, num3) != num)
			{
				return null;
			}
			int num4 = java.lang.String.instancehelper_indexOf(str1, num2, num3 + 1);
			if (num4 == -1)
			{
				return null;
			}
			return java.lang.String.instancehelper_substring(str1, num3 + 1, num4);
		}
		[LineNumberTable(50)]
		static ConfigReader()
		{
			com.ibm.disthub2.impl.util.ConfigReader.debug = new com.ibm.disthub2.impl.client.DebugObject("ConfigReader");
		}

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;

		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
	}
}
