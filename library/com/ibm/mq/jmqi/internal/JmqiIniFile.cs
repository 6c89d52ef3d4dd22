using System;

namespace com.ibm.mq.jmqi.@internal
{
	/// <summary>
	/// A client configuration file: stanzas ("Name:" at the start of a line) holding "key=value"
	/// lines; '#' and ';' start comments. Names and keys compare without regard to case. A file
	/// that does not exist or cannot be read holds no values.
	/// </summary>
	public class JmqiIniFile : JmqiObject
	{
		private readonly java.util.HashMap values;

		/// <summary>Hook the converter runs before each file is built; nothing to do.</summary>
		public static void bnt()
		{
		}

		public JmqiIniFile(JmqiEnvironment env, string fileName)
			: base(env)
		{
			values = new java.util.HashMap();
			if (fileName == null)
			{
				return;
			}
			try
			{
				if (!System.IO.File.Exists(fileName))
				{
					return;
				}
				string stanza = "";
				foreach (string rawLine in System.IO.File.ReadAllLines(fileName))
				{
					string line = rawLine;
					int comment = line.IndexOfAny(new char[] { '#', ';' });
					if (comment >= 0)
					{
						line = line.Substring(0, comment);
					}
					line = line.Trim();
					if (line.Length == 0)
					{
						continue;
					}
					int eq = line.IndexOf('=');
					if (eq < 0 && line.EndsWith(":"))
					{
						stanza = line.Substring(0, line.Length - 1).Trim().ToUpperInvariant();
					}
					else if (eq > 0)
					{
						values.put(stanza + "." + line.Substring(0, eq).Trim().ToUpperInvariant(), line.Substring(eq + 1).Trim());
					}
				}
			}
			catch (System.IO.IOException)
			{
			}
			catch (UnauthorizedAccessException)
			{
			}
		}

		/// <summary>The value of a key in a stanza, or null when the file does not set it.</summary>
		public virtual string getValue(string stanza, string key)
		{
			return (string) values.get(stanza.ToUpperInvariant() + "." + key.ToUpperInvariant());
		}
	}
}
