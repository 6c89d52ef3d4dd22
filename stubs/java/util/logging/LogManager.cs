// Stand-in for the Java class library (java.util.logging.LogManager): members as the converted code calls them.
using System.Collections.Generic;

namespace java.util.logging
{
	// The registry of named loggers. The root logger ("") logs at INFO to a ConsoleHandler, as Java's default
	// configuration sets it; a logger's parent is its nearest existing dotted ancestor.
	public class LogManager : java.lang.Object
	{
		private static readonly LogManager manager = new LogManager();
		private readonly Dictionary<string, Logger> loggers = new Dictionary<string, Logger>();
		internal readonly Logger Root;

		protected LogManager()
		{
			Root = Logger.Create("", null);
			Root.setLevel(Level.INFO);
			loggers[""] = Root;
		}

		public static LogManager getLogManager() => manager;

		private bool rootHandlerAdded;

		internal Logger Demand(string name, string bundle)
		{
			if (name == null) throw new java.lang.NullPointerException();
			lock (loggers)
			{
				if (!rootHandlerAdded)
				{
					rootHandlerAdded = true;
					Root.addHandler(new ConsoleHandler());
				}
				if (loggers.TryGetValue(name, out Logger l)) return l;
				l = Logger.Create(name, bundle);
				loggers[name] = l;
				l.setParent(FindParent(name));
				// existing descendants take their nearest ancestor again, which may now be this logger
				foreach (var kv in loggers)
					if (kv.Key.StartsWith(name + ".")) kv.Value.setParent(FindParent(kv.Key));
				return l;
			}
		}

		private Logger FindParent(string name)
		{
			for (int dot = name.LastIndexOf('.'); dot > 0; dot = name.LastIndexOf('.', dot - 1))
			{
				string p = name.Substring(0, dot);
				if (loggers.TryGetValue(p, out Logger l)) return l;
			}
			return Root;
		}
	}
}
