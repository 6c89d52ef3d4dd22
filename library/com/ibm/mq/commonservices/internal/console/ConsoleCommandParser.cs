/*
 * Splits a command line into an argument array for process execution, keeping words wrapped in a
 * delimiter together as one argument. The delimiter is a double quote by default. The constructor
 * parses at once and stores the array that getParsedCommand returns.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using java.lang;
using java.util;
using StringBuilder = java.lang.StringBuilder;

namespace com.ibm.mq.commonservices.@internal.console
{
	public class ConsoleCommandParser : java.lang.Object
	{
		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/console/ConsoleCommandParser.java";

		private const string PARAMETER_DELIMETER = " ";

		private const string STRING_DELIMETER = "\"";

		/// <summary>
		/// Set from the constructor argument before parseCommand reads it.
		/// </summary>
		private string stringDelimeter;

		private string[] parsedCommand;

		/// <summary>
		/// Uses a double quote as the delimiter.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			18,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleCommandParser(Trace t, string input)
		 : this(t, input, "\"")
		{
		}

		public virtual string[] getParsedCommand()
		{
			return parsedCommand;
		}

		/// <summary>
		/// The field default is replaced by strDelim before parseCommand runs, so the parse uses
		/// the caller's delimiter.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			28,
			232,
			41,
			203,
			231,
			85,
			166,
			173,
			103,
			255,
			29,
			70,
			167,
			174,
			111
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleCommandParser(Trace t, string input, string strDelim)
		{
			stringDelimeter = "\"";
			parsedCommand = null;
			t.entry(64, "ConsoleCommand.constructor");
			if (Trace.isTracing)
			{
				t.data(64, "ConsoleCommand.constructor", 300,
					new StringBuilder().append("Command : ").append(input).append(", using delimiter ")
						.append(strDelim).toString());
			}

			stringDelimeter = strDelim;
			parsedCommand = parseCommand(t, input);
			t.exit(64, "ConsoleCommand.constructor");
		}

		/// <summary>
		/// Tokenises on spaces, skipping runs of them. A token that starts with the delimiter opens
		/// a quoted argument, which takes in the following tokens, joined by single spaces, until
		/// one ends with the delimiter. For example a "b  c" d gives [a, b c, d], with the double
		/// space collapsed to one. An unclosed quote takes everything to the end of the input.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			61,
			166,
			173,
			162,
			136,
			162,
			173,
			171,
			167,
			177,
			168,
			174,
			171,
			167,
			191,
			2,
			142,
			112,
			130,
			194,
			240,
			69,
			104,
			165,
			173,
			169,
			141
		}), MethodImpl(MethodImplOptions.NoInlining)]
		private string[] parseCommand(Trace b, string i)
		{
			b.entry(64, "ConsoleCommandParser.parseCommand");
			var arrayList = new ArrayList(10);
			var stringTokenizer = new StringTokenizer(i, " ", false);
			while (true)
			{
				if (!stringTokenizer.hasMoreTokens())
				{
					break;
				}

				var text = stringTokenizer.nextToken();
				if (text.StartsWith(stringDelimeter, StringComparison.Ordinal))
				{
					text = text.Substring(1);
					// A token such as "word" opens and closes at once. A lone delimiter token
					// becomes an empty string that does not end with the delimiter, so it starts a
					// quoted run.
					if (!text.EndsWith(stringDelimeter, StringComparison.Ordinal))
					{
						while (true)
						{
							if (!stringTokenizer.hasMoreTokens())
							{
								break;
							}

							var text2 = stringTokenizer.nextToken();
							text = new StringBuilder().append(text).append(" ").append(text2).toString();
							if (text2.EndsWith(stringDelimeter, StringComparison.Ordinal))
							{
								// Drops the closing delimiter from the joined text.
								text = text.Substring(0, text.Length - 1);
								break;
							}
						}
					}
					else
					{
						text = text.Substring(0, text.Length - 1);
					}
				}

				arrayList.add(text);
			}

			// Empty or all-space input gives an empty array.
			var result = new string[arrayList.size()];
			arrayList.toArray(result);
			b.exit(64, "ConsoleCommandParser.parseCommand");
			return result;
		}
	}
}
