// Stand-in for the Java class library (java.util.logging.Formatter): members as the converted code calls them.
namespace java.util.logging
{
	public abstract class Formatter : java.lang.Object
	{
		protected Formatter() { }

		public abstract string format(LogRecord record);

		public virtual string getHead(Handler h) => "";
		public virtual string getTail(Handler h) => "";

		// The record's message localized through its bundle, with {n} parameters filled in by MessageFormat.
		public virtual string formatMessage(LogRecord record)
		{
			lock (this)
			{
				string format = record.getMessage();
				ResourceBundle bundle = record.getResourceBundle();
				if (bundle != null && format != null)
				{
					try { format = bundle.getString(format); }
					catch (MissingResourceException) { }
				}
				object[] parameters = record.getParameters();
				if (format == null || parameters == null || parameters.Length == 0) return format;
				try
				{
					if (format.Contains("{0") || format.Contains("{1") || format.Contains("{2") || format.Contains("{3"))
						return java.text.MessageFormat.format(format, parameters);
					return format;
				}
				catch (System.Exception) { return format; }
			}
		}
	}
}
