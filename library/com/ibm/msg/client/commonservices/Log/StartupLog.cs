/*
 * Formats log entries as plain text and prints them to the stream taken from Trace.errorStream.
 * Both log and logNLS first call getBaseMessage, which uses appendTimestamp to write a dd/MM/yyyy
 * HH:mm:ss time plus the raw millisecond value, then adds the current thread name and a class
 * name. log then fetches the message, explanation and user action for a key from NLSServices,
 * while logNLS appends text the caller already built. Every entry ends with a dashed separator and
 * is written with one println call. initialize and close do nothing beyond tracing.
 */
using System;

namespace com.ibm.msg.client.commonservices.Log
{
	[global::IKVM.Attributes.Implements(new string[] { "com.ibm.msg.client.commonservices.provider.log.CSPLog" })]
	public class StartupLog : global::java.lang.Object, global::com.ibm.msg.client.commonservices.provider.log.CSPLog
	{
		// Calling this empty method forces the static constructor to run, since an explicit static
		// constructor runs before any static member is first used.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::System.Runtime.CompilerServices.SpecialName]
		public static void TriggerStartupLogStaticInit()
		{
		}
		
		// Builds a multi-line entry from a message key; the inserts map is passed unchanged to all
		// three NLSServices lookups so each text can fill in the same values.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 113, 103, 223, 13, 142, 106, 106, 138, 137, 104, 137, 113, 104, 137, 113, 
			104, 105, 140, 108, 103, 178 })]
		public virtual void log(object parentClass, string parentClassName, string methodSignature, string key, global::java.util.HashMap inserts)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "log(Object,String,String,String,HashMap)", new object[] {
							parentClass,
							parentClassName,
							methodSignature,
							key,
							inserts
						});
			}
			// parentClass takes priority; only when it is null is parentClassName passed, and
			// getBaseMessage then prints that string as the class name.
			global::java.lang.StringBuffer stringBuffer = this.getBaseMessage(parentClass != null ? parentClass : parentClassName);
			// Three separate lookups for the same key give the main message, its explanation and
			// the suggested user action.
			string nlsMessage = global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage(key, inserts);
			string nlsExplanation = global::com.ibm.msg.client.commonservices.nls.NLSServices.getExplanation(key, inserts);
			string nlsActionText = global::com.ibm.msg.client.commonservices.nls.NLSServices.getUserAction(key, inserts);
			// Resulting layout: header line, message line, the JMSCS0007 text followed by the
			// explanation, the JMSCS0008 text followed by the user action, then the separator
			// line.
			stringBuffer.append('\n');
			stringBuffer.append(nlsMessage);
			stringBuffer.append('\n');
			stringBuffer.append(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0007"));
			stringBuffer.append(nlsExplanation);
			stringBuffer.append('\n');
			stringBuffer.append(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0008"));
			stringBuffer.append(nlsActionText);
			stringBuffer.append('\n');
			// Same text as the LINE constant, written as a literal here.
			stringBuffer.append("-------------------------------------------------------\n");
			// The separator already ends in a newline and println adds another line end, so a
			// blank line follows every entry.
			this.outputStream.println(stringBuffer);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "log(Object,String,String,String,HashMap)");
			}
		}
		
		// Sets up the reusable date and calendar and selects the output stream; logging through
		// log or logNLS relies on outputStream being set here.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 28, 232, 59, 235, 70, 103, 144, 107, 107, 107, 103, 146 })]
		public StartupLog()
		{
			// This System.err value is replaced a few steps later by Trace.errorStream, which is
			// the stream every print actually uses.
			this.outputStream = global::java.lang.System.err;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "<init>()");
			}
			// Created once and reused by every appendTimestamp call, so each timestamp is built by
			// resetting these two objects rather than allocating new ones.
			this.date = new global::java.util.Date();
			// A default GregorianCalendar uses the default time zone, so the printed hours are
			// local time.
			this.calendar = new global::java.util.GregorianCalendar();
			this.outputStream = global::com.ibm.msg.client.commonservices.trace.Trace.errorStream;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "<init>()");
			}
		}
		
		// Appends a timestamp for the millisecond value l to stringBuffer and returns the same
		// buffer so the caller can keep appending.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 54, 103, 223, 4, 108, 145, 109, 111, 109, 110, 111, 143, 101, 127, 12, 130, 
			191, 2, 101, 127, 12, 130, 191, 2, 159, 2, 101, 127, 12, 130, 191, 2, 
			102, 127, 13, 130, 191, 3, 102, 127, 13, 130, 191, 3, 159, 12, 103, 177 })]
		internal virtual global::java.lang.StringBuffer appendTimestamp(global::java.lang.StringBuffer stringBuffer, long l)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "appendTimestamp(StringBuffer,long)", new object[] {
							stringBuffer,
							global::java.lang.Long.valueOf(l)
						});
			}
			// The date must be set before the calendar reads it, otherwise the fields below would
			// describe the previous call's time.
			this.date.setTime(l);
			this.calendar.setTime(this.date);
			// Calendar fields 5, 2, 1, 11, 12 and 13 are day of month, month, year, hour of day,
			// minute and second.
			int day = this.calendar.get(5);
			// Calendar months start at zero, so one is added; a month index of 0 prints as 01.
			int month = this.calendar.get(2) + 1;
			int year = this.calendar.get(1);
			int hour = this.calendar.get(11);
			int minute = this.calendar.get(12);
			int second = this.calendar.get(13);
			// Values below 10 get a leading zero, so day 7 prints as 07/ and day 15 as 15/.
			if (day < 10) {
				stringBuffer.append("0" + day + "/");
			} else {
				stringBuffer.append(day + "/");
			}
			if (month < 10) {
				stringBuffer.append("0" + month + "/");
			} else {
				stringBuffer.append(month + "/");
			}
			// The year is not padded and is followed by a space that separates the date from the
			// time.
			stringBuffer.append(year + " ");
			// Hours use the 24-hour field, so 9 prints as 09: and 21 as 21:.
			if (hour < 10) {
				stringBuffer.append("0" + hour + ":");
			} else {
				stringBuffer.append(hour + ":");
			}
			if (minute < 10) {
				stringBuffer.append("0" + minute + ":");
			} else {
				stringBuffer.append(minute + ":");
			}
			if (second < 10) {
				stringBuffer.append("0" + second + " ");
			} else {
				stringBuffer.append(second + " ");
			}
			// The raw millisecond value follows in brackets, for example l = 1500 appends [1500]
			// plus a space.
			stringBuffer.append("[" + l + "] ");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "appendTimestamp(StringBuffer,long)", stringBuffer);
			}
			return stringBuffer;
		}
		
		// Starts a new buffer for one entry holding the timestamp, the thread name in brackets and
		// a class name, each followed by a space.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 68, 103, 186, 102, 141, 98, 104, 103, 98, 99, 172, 127, 18, 104, 137, 
			103, 177 })]
		private global::java.lang.StringBuffer getBaseMessage(object parentClass)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "getBaseMessage(Object)", new object[] {
							parentClass
						});
			}
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			// The timestamp always uses the current clock, not a time supplied by the caller.
			this.appendTimestamp(stringBuffer, global::java.lang.System.currentTimeMillis());
			// Stays null when parentClass is null; StringBuffer.append then writes the text null
			// in its place.
			string className = null;
			// A string is printed as given rather than as its own class name, which lets callers
			// pass a name instead of an object.
			if (parentClass is string) {
				className = (string)parentClass;
			} else if (parentClass != null) {
				// Any other object is described by the fully qualified name of its runtime class.
				className = global::java.lang.Object.instancehelper_getClass(parentClass).getName();
			}
			stringBuffer.append("[" + global::java.lang.Thread.currentThread().getName() + "] ");
			stringBuffer.append(className);
			stringBuffer.append(' ');
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "getBaseMessage(Object)", stringBuffer);
			}
			return stringBuffer;
		}
		
		// Holds no resources of its own; the output stream is left open.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 121, 103, 176, 103, 146 })]
		public virtual void close()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "close()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "close()");
			}
		}
		
		// All setup happens in the constructor, so this method only traces.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 100, 103, 176, 103, 146 })]
		public virtual void initialize()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "initialize()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "initialize()");
			}
		}
		
		// Prints caller-supplied text with no NLSServices lookup; the entry has the header line,
		// the message line and the separator.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining), global::IKVM.Attributes.LineNumberTable(new byte[] { 160, 148, 103, 223, 8, 110, 169, 105, 105, 140, 108, 103, 178 })]
		public virtual void logNLS(object parentClass, string parentClassName, string methodSignature, string NLSMessage)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "logNLS(Object,String,String,String)", new object[] {
							parentClass,
							parentClassName,
							methodSignature,
							NLSMessage
						});
			}
			global::java.lang.StringBuffer stringBuffer = this.getBaseMessage(parentClass != null ? parentClass : parentClassName);
			stringBuffer.append('\n');
			stringBuffer.append(NLSMessage);
			stringBuffer.append('\n');
			stringBuffer.append("-------------------------------------------------------\n");
			this.outputStream.println(stringBuffer);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.StartupLog", "logNLS(Object,String,String,String)");
			}
		}
		
		// Runs once per type initialization and emits the sccsid only when tracing is already on.
		[global::IKVM.Attributes.LineNumberTable(new byte[] { 159, 191, 103, 187 })]
		static StartupLog()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn) {
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.commonservices.Log.StartupLog", "static", "SCCS id", global::com.ibm.msg.client.commonservices.Log.StartupLog.sccsid);
			}
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/Log/StartupLog.java";
		
		// Separator text, identical to the literal appended at the end of every entry.
		public const string LINE = "-------------------------------------------------------\n";
		
		// Reused calendar that appendTimestamp resets from date on each call to read the day,
		// month, year and time fields.
		private global::java.util.Calendar calendar;
		
		// Reused holder for the millisecond value being formatted.
		private global::java.util.Date date;
		
		// Destination for every entry; set to Trace.errorStream in the constructor.
		private global::java.io.PrintStream outputStream;
	}
}
