// Stand-in for the Java class library (java.text): number and choice formatting shared by MessageFormat and DateFormat.
using System.Globalization;

namespace java.text
{
	// Number and choice formatting shared by MessageFormat: US locale, grouping, at most three fraction digits.
	internal static class TextOps
	{
		internal static bool IsNumber(object o) => o is java.lang.Number || o is sbyte || o is byte || o is short || o is ushort
			|| o is int || o is uint || o is long || o is ulong || o is float || o is double || o is decimal || o is System.Numerics.BigInteger;

		internal static double ToDouble(object o) => o is java.lang.Number n ? n.doubleValue() : System.Convert.ToDouble(o, CultureInfo.InvariantCulture);

		private static bool IsIntegral(object o)
		{
			if (o is int || o is long || o is short || o is sbyte || o is byte || o is uint || o is ulong || o is ushort) return true;
			string n = o.GetType().FullName;
			return n == "java.lang.Integer" || n == "java.lang.Long" || n == "java.lang.Short" || n == "java.lang.Byte";
		}

		internal static string FormatNumber(object a, string style)
		{
			if (!IsNumber(a)) throw new java.lang.IllegalArgumentException("Cannot format given Object as a Number");
			var inv = CultureInfo.InvariantCulture;
			if (IsIntegral(a) && (style == null || style == "integer"))
			{
				long l = a is java.lang.Number n ? n.longValue() : System.Convert.ToInt64(a, inv);
				return l.ToString("#,##0", inv);
			}
			double d = ToDouble(a);
			if (double.IsNaN(d)) return "NaN";
			if (double.IsInfinity(d)) return d > 0 ? "∞" : "-∞";
			switch (style)
			{
				case null: return d.ToString("#,##0.###", inv);
				case "integer": return System.Math.Round(d, System.MidpointRounding.ToEven).ToString("#,##0", inv);
				// .NET custom formats round midpoints away from zero, so 0.125 gives "13%" here,
				// while Java's percent format rounds half to even and gives "12%".
				case "percent": return (d * 100).ToString("#,##0", inv) + "%";
				case "currency": return (d < 0 ? "-$" : "$") + System.Math.Abs(d).ToString("#,##0.00", inv);
				default: return d.ToString(style.Replace("'", ""), inv);
			}
		}

		// "limit#text|limit<text|..." : the last choice whose limit is at or below the value.
		internal static string Choice(string style, object a, object[] args)
		{
			double v = ToDouble(a);
			string chosen = null;
			foreach (string part in style.Split('|'))
			{
				int k = part.IndexOfAny(new[] { '#', '<', '\u2264' });
				if (k < 0) continue;
				string lim = part.Substring(0, k).Trim();
				double limit = lim == "\u221E" ? double.PositiveInfinity : lim == "-\u221E" ? double.NegativeInfinity : double.Parse(lim, CultureInfo.InvariantCulture);
				bool ok = part[k] == '<' ? v > limit : v >= limit;
				if (ok || chosen == null) chosen = part.Substring(k + 1);
				if (!ok) break;
			}
			if (chosen == null) return "";
			return chosen.IndexOf('{') >= 0 ? new MessageFormat(chosen).format(args, new java.lang.StringBuffer(), null).toString() : chosen;
		}
	}
}
