// Stand-in for the Java class library (java.text.DateFormat): members as the converted code calls them.
namespace java.text
{
	[System.Serializable]
	public abstract class DateFormat : Format
	{
		public const int FULL = 0, LONG = 1, MEDIUM = 2, SHORT = 3, DEFAULT = MEDIUM;

		protected internal java.util.Calendar calendar;

		protected DateFormat() { }

		public abstract java.lang.StringBuffer format(java.util.Date date, java.lang.StringBuffer toAppendTo, FieldPosition fieldPosition);

		public override java.lang.StringBuffer format(object obj, java.lang.StringBuffer toAppendTo, FieldPosition fieldPosition)
		{
			if (obj is java.util.Date d) return format(d, toAppendTo, fieldPosition);
			// A number goes through double here, so millisecond counts beyond 2^53 lose precision;
			// Java takes longValue() directly.
			if (TextOps.IsNumber(obj)) return format(new java.util.Date((long)TextOps.ToDouble(obj)), toAppendTo, fieldPosition);
			throw new java.lang.IllegalArgumentException("Cannot format given Object as a Date");
		}

		public string format(java.util.Date date) => format(date, new java.lang.StringBuffer(), new FieldPosition(0)).toString();

		public virtual void setTimeZone(java.util.TimeZone zone) => calendar.setTimeZone(zone);

		// The US-locale patterns Java uses for each style.
		private static readonly string[] datePatterns = { "EEEE, MMMM d, yyyy", "MMMM d, yyyy", "MMM d, yyyy", "M/d/yy" };
		private static readonly string[] timePatterns = { "h:mm:ss a z", "h:mm:ss a z", "h:mm:ss a", "h:mm a" };

		public static DateFormat getDateTimeInstance(int dateStyle, int timeStyle) => new SimpleDateFormat(datePatterns[Check(dateStyle)] + " " + timePatterns[Check(timeStyle)]);
		public static DateFormat getDateInstance(int style) => new SimpleDateFormat(datePatterns[Check(style)]);
		public static DateFormat getTimeInstance(int style) => new SimpleDateFormat(timePatterns[Check(style)]);

		private static int Check(int style)
		{
			if (style < FULL || style > SHORT) throw new java.lang.IllegalArgumentException("Illegal style " + style);
			return style;
		}

		public override object clone()
		{
			var c = (DateFormat)base.clone();
			c.calendar = (java.util.Calendar)calendar.clone();
			return c;
		}
	}
}
