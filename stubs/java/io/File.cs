// Stand-in for the Java class library (java.io.File): a path name over System.IO.
namespace java.io
{
	public class File : java.lang.Object, Serializable.__Interface
	{
		public static readonly char separatorChar = System.IO.Path.DirectorySeparatorChar;
		public static readonly string separator = separatorChar.ToString();

		private readonly string path;

		public File(string pathname)
		{
			if (pathname == null) throw new java.lang.NullPointerException();
			path = Normalize(pathname);
		}

		public File(string parent, string child)
		{
			if (child == null) throw new java.lang.NullPointerException();
			path = parent == null ? Normalize(child) : Join(Normalize(parent), Normalize(child));
		}

		public File(File parent, string child) : this(parent?.path, child) { }

		/// <summary>The file of an absolute file: URI, as Java demands it.</summary>
		public File(java.net.URI uri)
		{
			// Java also rejects relative URIs and URIs with a query or fragment; this constructor
			// checks none of these.
			if (!"file".Equals(uri.getScheme(), System.StringComparison.OrdinalIgnoreCase)) throw new java.lang.IllegalArgumentException("URI scheme is not \"file\"");
			if (uri.getAuthority() != null) throw new java.lang.IllegalArgumentException("URI has an authority component");
			string p = uri.getPath();
			if (p.Length == 0) throw new java.lang.IllegalArgumentException("URI path component is empty");
			if (!p.StartsWith("/")) throw new java.lang.IllegalArgumentException("URI is not hierarchical");
			if (System.IO.Path.DirectorySeparatorChar == '\\' && p.Length > 2 && p[2] == ':') p = p.Substring(1);
			path = Normalize(p);
		}

		/// <summary>
		/// Java's File also collapses repeated separators. This only swaps the alternate separator
		/// and trims trailing ones, so "a//b" stays as written and is not equal to "a/b".
		/// </summary>
		private static string Normalize(string p)
		{
			p = p.Replace(System.IO.Path.AltDirectorySeparatorChar, separatorChar);
			while (p.Length > 1 && p.EndsWith(separator) && !(p.Length == 3 && p[1] == ':')) p = p.Substring(0, p.Length - 1);
			return p;
		}

		private static string Join(string parent, string child) =>
			parent.Length == 0 ? separator + child : parent.EndsWith(separator) ? parent + child : parent + separator + child;

		public virtual string getPath() => path;
		public virtual string getName() => path.Substring(path.LastIndexOf(separatorChar) + 1);

		public virtual string getParent()
		{
			int i = path.LastIndexOf(separatorChar);
			if (i < 0) return null;
			if (i == 0) return path.Length > 1 ? separator : null;
			return path.Substring(0, i);
		}

		public virtual File getParentFile() => getParent() is string p ? new File(p) : null;
		public virtual string getAbsolutePath() => System.IO.Path.GetFullPath(path.Length == 0 ? "." : path);
		public virtual File getAbsoluteFile() => new File(getAbsolutePath());

		public virtual string getCanonicalPath()
		{
			try { return Normalize(System.IO.Path.GetFullPath(path.Length == 0 ? "." : path)); }
			catch (System.Exception e) { throw new IOException(e.Message, e); }
		}

		public virtual bool exists() => System.IO.File.Exists(path) || System.IO.Directory.Exists(path);
		public virtual bool isDirectory() => System.IO.Directory.Exists(path);

		public virtual bool canWrite()
		{
			if (isDirectory()) return (new System.IO.DirectoryInfo(path).Attributes & System.IO.FileAttributes.ReadOnly) == 0;
			return System.IO.File.Exists(path) && !new System.IO.FileInfo(path).IsReadOnly;
		}

		public virtual long length() => System.IO.File.Exists(path) ? new System.IO.FileInfo(path).Length : 0L;

		public virtual long lastModified() =>
			exists() ? new System.DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(path)).ToUnixTimeMilliseconds() : 0L;

		public virtual bool createNewFile()
		{
			try
			{
				using (new System.IO.FileStream(path, System.IO.FileMode.CreateNew)) { }
				return true;
			}
			catch (System.IO.IOException) when (exists()) { return false; }
			catch (System.Exception e) { throw new IOException(e.Message, e); }
		}

		public virtual bool mkdirs()
		{
			if (exists()) return false;
			try { System.IO.Directory.CreateDirectory(path); return true; } catch (System.Exception) { return false; }
		}

		public virtual string[] list()
		{
			if (!isDirectory()) return null;
			try
			{
				var names = System.IO.Directory.GetFileSystemEntries(path);
				for (int i = 0; i < names.Length; i++) names[i] = System.IO.Path.GetFileName(names[i]);
				return names;
			}
			catch (System.Exception) { return null; }
		}

		public virtual string[] list(FilenameFilter filter)
		{
			var names = list();
			if (names == null || filter == null) return names;
			return System.Array.FindAll(names, n => filter.accept(this, n));
		}

		public virtual File[] listFiles(FilenameFilter filter)
		{
			var names = list(filter);
			return names == null ? null : System.Array.ConvertAll(names, n => new File(this, n));
		}

		/// <summary>
		/// Paths compare ordinally even on Windows, where Java's File ignores case. The hash comes
		/// from .NET's string hash, which can change between runs, not from Java's.
		/// </summary>
		public override bool equals(object obj) => obj is File f && f.path == path;
		public override int hashCode() => path.GetHashCode() ^ 1234321;
		public override string toString() => path;
	}
}
