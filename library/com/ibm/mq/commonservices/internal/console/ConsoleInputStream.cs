/*
 * Picks the character decoding used to read text from a byte stream. The constructor wraps the
 * given stream in an InputStreamReader, choosing the code page from the default locale's language.
 * getInputStreamReader then hands that reader to callers. The choice is made once, at
 * construction, and the resulting encoding is written to trace.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.commonservices.@internal.console
{
	/// <summary>
	/// Wraps a child process stream in a reader whose code page follows the default locale's
	/// language, but only when CommonServices.currentPlatform is 1.
	/// </summary>
	public class ConsoleInputStream : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ConsoleInputStream(com.ibm.mq.commonservices.@internal.trace.Trace t, java.io.InputStream @is)
		{
			// Every branch below assigns this field, so once the constructor returns the reader is
			// never null.
			inputStreamReader = null;
			t.entry(64, "ConsoleInputStream.ConsoleInputStream");
			string language = java.util.Locale.getDefault().getLanguage();
			// French, Portuguese, German and Spanish use Cp850, Russian Cp866, Hungarian, Polish
			// and Czech Cp852; every other language, or currentPlatform other than 1, uses the platform
			// default.
			if (com.ibm.mq.commonservices.@internal.utils.CommonServices.currentPlatform == 1 && (java.lang.String.instancehelper_equalsIgnoreCase(language, "fr") || java.lang.String.instancehelper_equalsIgnoreCase(language, "pt") || java.lang.String.instancehelper_equalsIgnoreCase(language, "de") || java.lang.String.instancehelper_equalsIgnoreCase(language, "es")))
			{
				// If the runtime lacks the named code page, the UnsupportedEncodingException is
				// caught and the reader falls back to the platform default, so a missing charset
				// never makes construction fail; the same pattern repeats in each branch.
				try
				{
					inputStreamReader = new java.io.InputStreamReader(@is, "Cp850");
				}
				catch (java.io.UnsupportedEncodingException)
				{
					inputStreamReader = new java.io.InputStreamReader(@is);
				}
			}
			else if (com.ibm.mq.commonservices.@internal.utils.CommonServices.currentPlatform == 1 && java.lang.String.instancehelper_equalsIgnoreCase(language, "ru"))
			{
				try
				{
					inputStreamReader = new java.io.InputStreamReader(@is, "Cp866");
				}
				catch (java.io.UnsupportedEncodingException)
				{
					inputStreamReader = new java.io.InputStreamReader(@is);
				}
			}
			else if (com.ibm.mq.commonservices.@internal.utils.CommonServices.currentPlatform == 1 && (java.lang.String.instancehelper_equalsIgnoreCase(language, "hu") || java.lang.String.instancehelper_equalsIgnoreCase(language, "pl") || java.lang.String.instancehelper_equalsIgnoreCase(language, "cs")))
			{
				try
				{
					inputStreamReader = new java.io.InputStreamReader(@is, "Cp852");
				}
				catch (java.io.UnsupportedEncodingException)
				{
					inputStreamReader = new java.io.InputStreamReader(@is);
				}
			}
			else
			{
				inputStreamReader = new java.io.InputStreamReader(@is);
			}
			// getEncoding reports the charset the reader actually ended up with, so the trace
			// shows whether the locale mapping or a fallback was used.
			if (com.ibm.mq.commonservices.@internal.trace.Trace.isTracing)
			{
				t.data(64, "ConsoleInputStream.ConsoleInputStream", 300, new java.lang.StringBuilder().append("Using character set ").append(inputStreamReader.getEncoding()).toString());
			}
			t.exit(64, "ConsoleInputStream.ConsoleInputStream");
		}

		/// <summary>
		/// Returns the same reader on every call and does not close it; the caller owns closing it,
		/// as ConsoleStderrReader.run does in its finally block.
		/// </summary>
		public virtual java.io.InputStreamReader getInputStreamReader()
		{
			return inputStreamReader;
		}

		public const string COPYRIGHT_NOTICE = "(c) Copyright IBM Corporation 2005, 2009";

		public const string SCCSID = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.commonservices/src/java/com/ibm/mq/commonservices/internal/console/ConsoleInputStream.java";

		/// <summary>
		/// Set once in the constructor and read only through getInputStreamReader.
		/// </summary>
		private java.io.InputStreamReader inputStreamReader;
	}
}
