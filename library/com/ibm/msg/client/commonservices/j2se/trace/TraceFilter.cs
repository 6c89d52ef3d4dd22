/*
 * A java.util.logging filter that drops records whose class-and-method name fully matches a
 * regular expression and lets all others through. setSearchString compiles the pattern once, and
 * either constructor can reach it. isLoggable then reads the pattern for each record; with no
 * search string set, every record passes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.lang;
using java.util.logging;
using java.util.regex;
namespace com.ibm.msg.client.commonservices.j2se.trace
{
	[Implements(new string[] { "java.util.logging.Filter" })]
	public class TraceFilter : Object, Filter
	{
		internal const string copyright_notice =
			"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid =
			"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/TraceFilter.java";
		// True only while a non-null search string is set; isLoggable ignores the pattern when it
		// is false.
		private bool stringMatching;
		private Pattern searchStringPattern;
		private const string openBracket = "(";
		private const string point = ".";
		[LineNumberTable(new byte[]
			{
				12, 232, 58, 199, 135
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceFilter() :
			base()
		{
			stringMatching = false;
			searchStringPattern = null;
		}
		[LineNumberTable(new byte[]
			{
				24, 100, 172, 109
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSearchString(string searchString)
		{
			// Pattern.compile throws on invalid syntax before the flag is updated, so a bad string
			// leaves the previous setting in force. A null string turns matching off but keeps the
			// old compiled pattern.
			if (null != searchString)
			{
				searchStringPattern = Pattern.compile(searchString);
			}
			stringMatching = !(null == searchString);
		}
		[LineNumberTable(new byte[]
			{
				19, 105
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialize(string a)
		{
			setSearchString(a);
		}
		[LineNumberTable(new byte[]
			{
				14, 232, 56, 199, 231, 69, 105
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceFilter(string searchString) :
			base()
		{
			stringMatching = false;
			searchStringPattern = null;
			initialize(searchString);
		}
		[LineNumberTable(new byte[]
			{
				38, 104, 103, 99, 103, 151, 127, 4, 105, 226,
				71
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isLoggable(LogRecord record)
		{
			// Example: with pattern a\.B\..* and class a.B, method run, the text is a.B.run.
			// matches() requires the whole text to match, which it does here, so the record is
			// rejected.
			if (stringMatching)
			{
				string a = record.getSourceClassName();
				// Records without a source class are always logged, whatever the pattern.
				if (a != null)
				{
					StringBuffer b = new StringBuffer(a);
					// A null method name is appended as the text null.
					b.append(".").append(record.getSourceMethodName());
					Pattern h = searchStringPattern;
					string c = b.toString();
					Matcher f = h.matcher(CharSequence.Cast(c));
					if (f.matches())
					{
						return false;
					}
				}
			}
			return true;
		}
		[LineNumberTable(new byte[]
			{
				69, 99, 166, 108, 98, 100, 103, 162, 243, 70,
				108, 100, 169
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private string getPackage(string a)
		{
			if (a == null)
			{
				return "";
			}
			int b = a.IndexOf('(');
			StringBuffer c;
			if (b == -1)
			{
				c = new StringBuffer(a);
			}
			else
			{
				c = new StringBuffer(a.Substring(0, b));
			}
			int e = c.lastIndexOf(".");
			if (e == -1)
			{
				return c.toString();
			}
			return c.substring(0, e);
		}
	}
}
