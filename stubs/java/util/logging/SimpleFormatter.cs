// Stand-in for the Java class library (java.util.logging.SimpleFormatter): members as the converted code calls them.
namespace java.util.logging
{
	public class SimpleFormatter : Formatter
	{
		public SimpleFormatter() { }

		// Two lines: date, source and method; then level and message, and the stack trace if any.
		public override string format(LogRecord record)
		{
			lock (this)
			{
				var sb = new System.Text.StringBuilder();
				sb.Append(java.text.DateFormat.getDateTimeInstance(java.text.DateFormat.MEDIUM, java.text.DateFormat.MEDIUM).format(new Date(record.getMillis())));
				sb.Append(' ').Append(record.getSourceClassName() ?? record.getLoggerName());
				if (record.getSourceMethodName() != null) sb.Append(' ').Append(record.getSourceMethodName());
				sb.Append(System.Environment.NewLine);
				sb.Append(record.getLevel().getLocalizedName()).Append(": ").Append(formatMessage(record)).Append(System.Environment.NewLine);
				if (record.getThrown() != null) sb.Append(record.getThrown().ToString()).Append(System.Environment.NewLine);
				return sb.ToString();
			}
		}
	}
}
