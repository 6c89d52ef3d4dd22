// Stand-in for the Java class library (java.util.logging.Logger): members as the converted code calls them.
using System.Collections.Generic;

namespace java.util.logging
{
	// A named logger in the LogManager's tree: records at or above its effective level go to its handlers and,
	// unless switched off, to its parents' handlers.
	public class Logger : java.lang.Object
	{

		private readonly string name;
		private readonly string resourceBundleName;
		private volatile Level level;
		private volatile Logger parent;
		private readonly List<Handler> handlers = new List<Handler>();
		private volatile bool useParentHandlers = true;

		protected Logger(string name, string resourceBundleName)
		{
			this.name = name;
			this.resourceBundleName = resourceBundleName;
		}

		public static Logger getLogger(string name) => LogManager.getLogManager().Demand(name, null);

		internal static Logger Create(string name, string bundle) => new Logger(name, bundle);

		public virtual void setLevel(Level newLevel) { level = newLevel; }
		public virtual void setParent(Logger parent) { this.parent = parent ?? throw new java.lang.NullPointerException(); }
		public virtual void setUseParentHandlers(bool useParentHandlers) { this.useParentHandlers = useParentHandlers; }

		public virtual void addHandler(Handler handler)
		{
			if (handler == null) throw new java.lang.NullPointerException();
			lock (handlers) handlers.Add(handler);
		}

		public virtual void removeHandler(Handler handler)
		{
			if (handler == null) return;
			lock (handlers) handlers.Remove(handler);
		}

		public virtual Handler[] getHandlers() { lock (handlers) return handlers.ToArray(); }

		private int EffectiveLevel()
		{
			for (Logger l = this; l != null; l = l.parent)
				if (l.level != null) return l.level.intValue();
			return Level.INFO.intValue();
		}

		public virtual bool isLoggable(Level level)
		{
			int v = EffectiveLevel();
			return level.intValue() >= v && v != Level.OFF.intValue();
		}

		public virtual void log(LogRecord record)
		{
			// Only the level is checked here; Java's Logger would also apply a filter set on the
			// logger, and this stub has none.
			if (!isLoggable(record.getLevel())) return;
			for (Logger l = this; l != null; l = l.parent)
			{
				foreach (Handler h in l.getHandlers()) h.publish(record);
				if (!l.useParentHandlers) break;
			}
		}

		private void Log(Level level, string cls, string method, string msg, object[] parameters, System.Exception thrown)
		{
			if (!isLoggable(level)) return;
			var r = new LogRecord(level, msg);
			r.setLoggerName(name);
			r.setSourceClassName(cls);
			r.setSourceMethodName(method);
			r.setParameters(parameters);
			r.setThrown(thrown);
			// Only this logger's own bundle name is used; Java's Logger falls back to the nearest
			// ancestor's bundle when a logger has none, so messages from a logger without its own
			// bundle stay unlocalized in this stub.
			if (resourceBundleName != null)
			{
				r.setResourceBundleName(resourceBundleName);
				try { r.setResourceBundle(ResourceBundle.getBundle(resourceBundleName)); } catch (MissingResourceException) { }
			}
			log(r);
		}

		public virtual void logp(Level level, string cls, string method, string msg) => Log(level, cls, method, msg, null, null);
		public virtual void logp(Level level, string cls, string method, string msg, object param) => Log(level, cls, method, msg, new[] { param }, null);
		public virtual void logp(Level level, string cls, string method, string msg, System.Exception thrown) => Log(level, cls, method, msg, null, thrown);

		public virtual void entering(string cls, string method, object[] parameters)
		{
			if (!isLoggable(Level.FINER)) return;
			var msg = new System.Text.StringBuilder("ENTRY");
			for (int i = 0; parameters != null && i < parameters.Length; i++) msg.Append(" {").Append(i).Append('}');
			Log(Level.FINER, cls, method, msg.ToString(), parameters, null);
		}

		public virtual void exiting(string cls, string method, object result) => Log(Level.FINER, cls, method, "RETURN {0}", new[] { result }, null);
	}
}
