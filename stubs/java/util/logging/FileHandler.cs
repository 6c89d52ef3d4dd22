// Stand-in for the Java class library (java.util.logging.FileHandler): members as the converted code calls them.
using System.IO;

namespace java.util.logging
{
	// Writes records to files named by a pattern (%t temp dir, %h home, %g generation, %u unique number, %% percent),
	// rotating through count files when one passes limit bytes; a ".lck" file marks each set of files in use.
	public class FileHandler : StreamHandler
	{
		private readonly string pattern;
		private readonly int limit, count;
		private readonly bool append;
		private string[] files;
		private FileStream lockStream;
		private string lockName;
		private Metered meter;

		/// <summary>
		/// These defaults are fixed and no LogManager properties are read, whereas Java's
		/// no-argument FileHandler takes pattern, limit, count, append, level and formatter from
		/// the logging configuration.
		/// </summary>
		public FileHandler() : this("%h/java%u.log", 0, 1, false) { }
		public FileHandler(string pattern) : this(pattern, 0, 1, false) { }
		public FileHandler(string pattern, bool append) : this(pattern, 0, 1, append) { }
		public FileHandler(string pattern, int limit, int count) : this(pattern, limit, count, false) { }

		public FileHandler(string pattern, int limit, int count, bool append)
		{
			if (limit < 0 || count < 1 || pattern == null || pattern.Length < 1) throw new java.lang.IllegalArgumentException();
			this.pattern = pattern;
			this.limit = limit;
			this.count = count;
			this.append = append;
			setLevel(Level.ALL);
			// Java's FileHandler formats with XMLFormatter by default, while this stub writes
			// SimpleFormatter text.
			setFormatter(new SimpleFormatter());
			Open();
		}

		private void Open()
		{
			for (int unique = 0; ; unique++)
			{
				if (unique > 100) throw new java.io.IOException("Couldn't get lock for " + pattern);
				string name = Generate(0, unique) + ".lck";
				try
				{
					lockStream = new FileStream(name, FileMode.OpenOrCreate, FileAccess.Write, FileShare.None);
					lockName = name;
				}
				catch (IOException) { continue; }
				catch (System.UnauthorizedAccessException ex) { throw new java.io.IOException(ex.Message); }
				files = new string[count];
				for (int g = 0; g < count; g++) files[g] = Generate(g, unique);
				break;
			}
			if (append) OpenFile(files[0], true);
			else Rotate();
		}

		private string Generate(int generation, int unique)
		{
			var sb = new System.Text.StringBuilder();
			bool sawG = false, sawU = false;
			for (int i = 0; i < pattern.Length; i++)
			{
				char c = pattern[i];
				if (c == '/') { sb.Append(Path.DirectorySeparatorChar); continue; }
				if (c != '%' || i + 1 >= pattern.Length) { sb.Append(c); continue; }
				char n = pattern[++i];
				switch (n)
				{
					case 't': sb.Append(Path.GetTempPath().TrimEnd(Path.DirectorySeparatorChar)); break;
					case 'h': sb.Append(java.lang.System.getProperty("user.home") ?? System.Environment.GetFolderPath(System.Environment.SpecialFolder.UserProfile)); break;
					case 'g': sb.Append(generation); sawG = true; break;
					case 'u': sb.Append(unique); sawU = true; break;
					case '%': sb.Append('%'); break;
					default: sb.Append('%').Append(n); break;
				}
			}
			if (count > 1 && !sawG) sb.Append('.').Append(generation);
			if (unique > 0 && !sawU) sb.Append('.').Append(unique);
			return sb.ToString();
		}

		private void OpenFile(string name, bool app)
		{
			var fs = new FileStream(name, app ? FileMode.Append : FileMode.Create, FileAccess.Write, FileShare.ReadWrite);
			meter = new Metered(fs, app ? fs.Length : 0);
			setOutputStream(meter);
		}

		private void Rotate()
		{
			Level old = getLevel();
			setLevel(Level.OFF);
			base.close();
			for (int g = count - 2; g >= 0; g--)
			{
				if (!File.Exists(files[g])) continue;
				if (File.Exists(files[g + 1])) File.Delete(files[g + 1]);
				File.Move(files[g], files[g + 1]);
			}
			OpenFile(files[0], false);
			setLevel(old);
		}

		public override void publish(LogRecord record)
		{
			lock (this)
			{
				if (!isLoggable(record)) return;
				base.publish(record);
				flush();
				if (limit > 0 && meter != null && meter.written >= limit) Rotate();
			}
		}

		public override void close()
		{
			lock (this)
			{
				base.close();
				if (lockStream == null) return;
				lockStream.Dispose();
				lockStream = null;
				try { File.Delete(lockName); } catch (System.Exception) { }
			}
		}

		// The file as a Java output stream, counting the bytes written for rotation.
		private sealed class Metered : java.io.OutputStream
		{
			private readonly FileStream fs;
			internal long written;
			internal Metered(FileStream fs, long written) { this.fs = fs; this.written = written; }
			public override void write(int b) { fs.WriteByte((byte)b); written++; }
			public override void write(byte[] b, int off, int len) { fs.Write(b, off, len); written += len; }
			public override void flush() => fs.Flush();
			public override void close() => fs.Dispose();
		}
	}
}
