// Stand-in for the Java class library (java.text.SimpleDateFormat): members as the converted code calls them.
using CultureInfo = System.Globalization.CultureInfo;
using System.Text;
using java.util;

namespace java.text
{
	// Java date pattern letters (G y M d H k K h m s S E D F w W a z Z X u) over a Calendar in the format's time
	// zone, US names; text in '...' is literal and '' is a quote.
	[System.Serializable]
	public class SimpleDateFormat : DateFormat
	{
		private string pattern;

		public SimpleDateFormat(string pattern)
		{
			this.pattern = pattern ?? throw new java.lang.NullPointerException();
			Validate(pattern);
			calendar = new GregorianCalendar();
		}

		private static void Validate(string p)
		{
			bool quoted = false;
			foreach (char c in p)
			{
				// The accepted letters leave out 'Y' (week year), so a pattern using it throws
				// here, while Java accepts it.
				if (c == '\'') quoted = !quoted;
				else if (!quoted && ((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z')) && "GyMdHkKhmsSEDFwWazZXuL".IndexOf(c) < 0)
					throw new java.lang.IllegalArgumentException("Illegal pattern character '" + c + "'");
			}
			if (quoted) throw new java.lang.IllegalArgumentException("Unterminated quote");
		}

		public override java.lang.StringBuffer format(Date date, java.lang.StringBuffer toAppendTo, FieldPosition pos)
		{
			var sb = new StringBuilder();
			lock (calendar)
			{
				calendar.setTime(date);
				for (int i = 0; i < pattern.Length;)
				{
					char c = pattern[i];
					if (c == '\'')
					{
						int j = i + 1;
						if (j < pattern.Length && pattern[j] == '\'') { sb.Append('\''); i += 2; continue; }
						while (j < pattern.Length)
						{
							if (pattern[j] == '\'')
							{
								if (j + 1 < pattern.Length && pattern[j + 1] == '\'') { sb.Append('\''); j += 2; continue; }
								break;
							}
							sb.Append(pattern[j++]);
						}
						i = j + 1;
						continue;
					}
					if (!((c >= 'a' && c <= 'z') || (c >= 'A' && c <= 'Z'))) { sb.Append(c); i++; continue; }
					int n = 1;
					while (i + n < pattern.Length && pattern[i + n] == c) n++;
					Field(sb, c, n);
					i += n;
				}
			}
			toAppendTo.append(sb.ToString());
			return toAppendTo;
		}

		private void Field(StringBuilder sb, char c, int n)
		{
			var dtf = CultureInfo.InvariantCulture.DateTimeFormat;
			Calendar cal = calendar;
			switch (c)
			{
				case 'G': sb.Append(cal.get(Calendar.ERA) == 0 ? "BC" : "AD"); break;
				case 'y':
					int y = cal.get(Calendar.YEAR);
					sb.Append(n == 2 ? (y % 100).ToString("00") : Pad(y, n));
					break;
				case 'M': case 'L':
					int m = cal.get(Calendar.MONTH);
					sb.Append(n >= 4 ? dtf.MonthNames[m] : n == 3 ? dtf.AbbreviatedMonthNames[m] : Pad(m + 1, n));
					break;
				case 'd': sb.Append(Pad(cal.get(Calendar.DAY_OF_MONTH), n)); break;
				case 'H': sb.Append(Pad(cal.get(Calendar.HOUR_OF_DAY), n)); break;
				case 'k': sb.Append(Pad(cal.get(Calendar.HOUR_OF_DAY) == 0 ? 24 : cal.get(Calendar.HOUR_OF_DAY), n)); break;
				case 'K': sb.Append(Pad(cal.get(Calendar.HOUR), n)); break;
				case 'h': sb.Append(Pad(cal.get(Calendar.HOUR) == 0 ? 12 : cal.get(Calendar.HOUR), n)); break;
				case 'm': sb.Append(Pad(cal.get(Calendar.MINUTE), n)); break;
				case 's': sb.Append(Pad(cal.get(Calendar.SECOND), n)); break;
				case 'S': sb.Append(Pad(cal.get(Calendar.MILLISECOND), n)); break;
				case 'E':
					int dow = cal.get(Calendar.DAY_OF_WEEK) - 1;
					sb.Append(n >= 4 ? dtf.DayNames[dow] : dtf.AbbreviatedDayNames[dow]);
					break;
				case 'u': sb.Append(Pad(cal.get(Calendar.DAY_OF_WEEK) == 1 ? 7 : cal.get(Calendar.DAY_OF_WEEK) - 1, n)); break;
				case 'D': sb.Append(Pad(cal.get(Calendar.DAY_OF_YEAR), n)); break;
				case 'F': sb.Append(Pad(cal.get(Calendar.DAY_OF_WEEK_IN_MONTH), n)); break;
				case 'w': sb.Append(Pad(cal.get(Calendar.WEEK_OF_YEAR), n)); break;
				case 'W': sb.Append(Pad(cal.get(Calendar.WEEK_OF_MONTH), n)); break;
				case 'a': sb.Append(cal.get(Calendar.AM_PM) == 0 ? "AM" : "PM"); break;
				case 'z':
					TimeZone tz = cal.getTimeZone();
					sb.Append(n >= 4 ? tz.getDisplayName() : tz.ShortName(cal.getTimeInMillis()));
					break;
				case 'Z': case 'X':
					int off = (cal.get(Calendar.ZONE_OFFSET) + cal.get(Calendar.DST_OFFSET)) / 60000;
					if (c == 'X' && off == 0) { sb.Append('Z'); break; }
					sb.Append(off < 0 ? '-' : '+');
					off = System.Math.Abs(off);
					sb.Append((off / 60).ToString("00"));
					if (c == 'X' && n == 1) break;
					if (c == 'X' && n >= 3) sb.Append(':');
					sb.Append((off % 60).ToString("00"));
					break;
			}
		}

		private static string Pad(int v, int n) => v.ToString(CultureInfo.InvariantCulture).PadLeft(n, '0');

		/// <summary>
		/// Only the pattern is compared, so formats set to different time zones are equal here;
		/// Java also compares the calendar settings, including the time zone, and the date symbols.
		/// </summary>
		public override bool equals(object o) => o is SimpleDateFormat f && f.pattern == pattern;
		public override int hashCode() => pattern.GetHashCode();
	}
}
