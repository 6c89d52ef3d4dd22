// Stand-in for the Java class library (java.util.StringTokenizer): members as the converted code calls them.
namespace java.util
{
	public class StringTokenizer : java.lang.Object, Enumeration
	{
		private readonly string str;
		private string delims;
		private readonly bool returnDelims;
		private int pos;

		public StringTokenizer(string str) : this(str, " \t\n\r\f", false) { }
		public StringTokenizer(string str, string delim) : this(str, delim, false) { }

		public StringTokenizer(string str, string delim, bool returnDelims)
		{
			if (str == null) throw new java.lang.NullPointerException();
			this.str = str;
			delims = delim;
			this.returnDelims = returnDelims;
		}

		/// <summary>
		/// A null delimiter set makes the rest of the string a single token here, whereas Java's
		/// StringTokenizer throws NullPointerException once tokens are read.
		/// </summary>
		private bool IsDelim(char c) => delims != null && delims.IndexOf(c) >= 0;

		private int SkipDelims(int p)
		{
			if (!returnDelims) while (p < str.Length && IsDelim(str[p])) p++;
			return p;
		}

		private int ScanToken(int p)
		{
			int start = p;
			while (p < str.Length && !IsDelim(str[p])) p++;
			if (returnDelims && p == start && p < str.Length) p++;
			return p;
		}

		public virtual bool hasMoreTokens() => SkipDelims(pos) < str.Length;

		public virtual string nextToken()
		{
			pos = SkipDelims(pos);
			if (pos >= str.Length) throw new NoSuchElementException();
			int start = pos;
			pos = ScanToken(pos);
			return str.Substring(start, pos - start);
		}

		public virtual string nextToken(string delim)
		{
			delims = delim;
			return nextToken();
		}

		public virtual int countTokens()
		{
			int n = 0;
			for (int p = SkipDelims(pos); p < str.Length; p = SkipDelims(ScanToken(p))) n++;
			return n;
		}

		public virtual bool hasMoreElements() => hasMoreTokens();
		public virtual object nextElement() => nextToken();
	}
}
