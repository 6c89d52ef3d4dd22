// Stand-in for the Java class library (java.text.MessageFormat): members as the converted code calls them.
using System.Collections.Generic;
using System.Text;

namespace java.text
{
	// Patterns of literal text (quoted with '...', '' for a quote) and {index[,type[,style]]} elements; types
	// number, date, time and choice are formatted as Java does for the US locale.
	[System.Serializable]
	public class MessageFormat : Format
	{
		private string pattern;
		private List<object> parts;

		private sealed class Element
		{
			internal int index;
			internal string type, style;
			internal string source;
		}

		public MessageFormat(string pattern) { applyPattern(pattern); }

		public static string format(string pattern, params object[] arguments) => new MessageFormat(pattern).Apply(arguments);

		public virtual void applyPattern(string pattern)
		{
			parts = new List<object>();
			var lit = new StringBuilder();
			bool quoted = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				if (c == '\'')
				{
					if (i + 1 < pattern.Length && pattern[i + 1] == '\'') { lit.Append('\''); i++; }
					else quoted = !quoted;
				}
				else if (c == '{' && !quoted)
				{
					int depth = 1, j = i + 1;
					// Quotes inside an element are not tracked, so a quoted brace in a choice
					// style still changes the depth; Java treats braces quoted there as text.
					for (; j < pattern.Length && depth > 0; j++)
					{
						if (pattern[j] == '{') depth++;
						else if (pattern[j] == '}') depth--;
					}
					if (depth != 0) throw new java.lang.IllegalArgumentException("Unmatched braces in the pattern.");
					string body = pattern.Substring(i + 1, j - i - 2);
					string[] f = body.Split(new[] { ',' }, 3);
					if (!int.TryParse(f[0].Trim(), out int index) || index < 0)
						throw new java.lang.IllegalArgumentException("can't parse argument number: " + f[0]);
					if (lit.Length > 0) { parts.Add(lit.ToString()); lit.Clear(); }
					parts.Add(new Element { index = index, type = f.Length > 1 ? f[1].Trim() : null, style = f.Length > 2 ? f[2].Trim() : null, source = "{" + body + "}" });
					i = j - 1;
				}
				else lit.Append(c);
			}
			if (lit.Length > 0) parts.Add(lit.ToString());
			this.pattern = pattern;
		}

		public override java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			// A single argument that is not an array is wrapped as argument 0, whereas Java casts
			// it to Object[] and throws ClassCastException.
			toAppendTo.append(Apply(obj as object[] ?? new[] { obj }));
			return toAppendTo;
		}

		public java.lang.StringBuffer format(object[] arguments, java.lang.StringBuffer result, FieldPosition pos)
		{
			result.append(Apply(arguments));
			return result;
		}

		private string Apply(object[] args)
		{
			var sb = new StringBuilder();
			foreach (object p in parts)
			{
				if (p is string s) { sb.Append(s); continue; }
				var e = (Element)p;
				if (args == null || e.index >= args.Length) { sb.Append('{').Append(e.index).Append('}'); continue; }
				object a = args[e.index];
				if (a == null) { sb.Append("null"); continue; }
				switch (e.type)
				{
					case null:
						if (TextOps.IsNumber(a)) sb.Append(TextOps.FormatNumber(a, null));
						else if (a is java.util.Date d) sb.Append(DateFormat.getDateTimeInstance(DateFormat.SHORT, DateFormat.SHORT).format(d));
						else sb.Append(a is string str ? str : java.util.JavaOps.Str(a));
						break;
					case "number": sb.Append(TextOps.FormatNumber(a, e.style)); break;
					case "date": sb.Append(Dates(e.style, true).format(a)); break;
					case "time": sb.Append(Dates(e.style, false).format(a)); break;
					case "choice": sb.Append(TextOps.Choice(e.style, a, args)); break;
					// An unknown type is reported only when formatting reaches this element,
					// whereas Java rejects it as soon as the pattern is applied.
					default: throw new java.lang.IllegalArgumentException("unknown format type: " + e.type);
				}
			}
			return sb.ToString();
		}

		private static DateFormat Dates(string style, bool date)
		{
			int s = style switch { null => DateFormat.DEFAULT, "short" => DateFormat.SHORT, "medium" => DateFormat.MEDIUM, "long" => DateFormat.LONG, "full" => DateFormat.FULL, _ => -1 };
			if (s < 0) return new SimpleDateFormat(style);
			return date ? DateFormat.getDateInstance(s) : DateFormat.getTimeInstance(s);
		}
	}
}
