/*
 * Turns each java.util.logging LogRecord into a multi-line text block. The constructor fills a map
 * from message strings to MsgFormatter adapters, and format uses the record's message to pick one,
 * falling back to the "LOG_MSG" adapter. Both adapters begin with a header from the shared base
 * class (timestamp, thread name, source class) and end with the dashed LINE. If an adapter throws,
 * format reports the record through Trace.ffst and returns an empty string. LogFilePathAction
 * resolves a log file path: "mqjms.log" inside a directory, or a supplied default path otherwise.
 */
namespace com.ibm.msg.client.commonservices{namespace j2se{namespace log{
using global::System;
using global::com.ibm.msg.client.commonservices.trace;
using global::com.ibm.msg.client.commonservices.propertystore;
using global::com.ibm.msg.client.commonservices.nls;

public class DefaultFormatter : java.util.logging.Formatter
{
	/// <summary>
	/// Set once by the static constructor from the "line.separator" property; used between every
	/// section of the formatted output.
	/// </summary>
	private static string lineSeparator = null;
	
	internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
	
	/// <summary>
	/// Keys are message strings and values are MsgFormatter adapters; the constructor fills it with
	/// "LOG_MSG" and "LOG_MSG_NLS", and format reads it for every record.
	/// </summary>
	private global::java.util.HashMap msgFormatAdapters;
	
	/// <summary>
	/// A row of dashes followed by lineSeparator, closing every formatted entry; built in the
	/// static constructor.
	/// </summary>
	private static global::System.String LINE = null;
	
	internal const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/log/DefaultFormatter.java";
	
	/// <summary>
	/// Passed to Utils.formatObjectDetailed when byte[] inserts are rendered; stays -1 if reading
	/// the log limit fails in the constructor.
	/// </summary>
	internal int maxTraceBytes = -1;
	
	static DefaultFormatter()
	{
		if (Trace.isOn)
		{
			Trace.data("com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "static", "SCCS id", sccsid);
		}
		if (Trace.isOn)
		{
			Trace.entry("com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "static()");
		}
		global::System.String propertyName = "line.separator";
		PropertyStore.register(propertyName, "\n");
		lineSeparator = PropertyStore.getStringProperty(propertyName);
		// Built only after lineSeparator is read, so the closing row ends with the same separator
		// as the rest of the entry.
		LINE = "--------------------------------------------------------------------" + lineSeparator;
		if (Trace.isOn)
		{
			Trace.exit("com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "static()");
		}
	}
	
	public DefaultFormatter() : base()
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "<init>()");
		}
		// The map must be filled here before format runs, because format casts whatever get
		// returns and calls it. Each adapter gets this instance so it can read maxTraceBytes.
		msgFormatAdapters = new global::java.util.HashMap();
		msgFormatAdapters.put("LOG_MSG", new global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.LogMsgFormatter(this));
		msgFormatAdapters.put("LOG_MSG_NLS", new global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.LogMsgNLSFormatter(this));
		try
		{
			// A ClassCastException from reading the limit is swallowed and maxTraceBytes falls
			// back to -1, so construction still succeeds.
			maxTraceBytes = global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger.getMaxLogBytes();
		}
		catch (global::java.lang.ClassCastException e)
		{
			//@swallowException
			if (Trace.isOn)
			{
				Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "<init>()", e);
			}
			maxTraceBytes = -1;
		}
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "<init>()");
		}
	}
	
	public override global::System.String format(global::java.util.logging.LogRecord record)
	{
		if (Trace.isOn)
		{
			Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "format(LogRecord)", record);
		}
		
		// The initial capacity is 256 characters; the buffer grows as adapters append to it.
		global::java.lang.StringBuffer buf = new global::java.lang.StringBuffer(256);
		
		// The record's message is used as the lookup key. A message such as "JMSCS0001" is not a
		// key, so get returns null and the "LOG_MSG" adapter is used, which treats that message as
		// an NLS key.
		global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.MsgFormatter msgFormatter = (global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.MsgFormatter) msgFormatAdapters.get(record.getMessage());
		if (msgFormatter == null)
			msgFormatter = (global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.MsgFormatter) msgFormatAdapters.get("LOG_MSG");
		
		try
		{
			// Anything the adapter appended before throwing is discarded, because the catch block
			// returns without reading buf.
			msgFormatter.formatMessage(record, buf);
		}
		catch (global::System.Exception e)
		{
			if (Trace.isOn)
			{
				Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "format(LogRecord)", e);
			}
			
			object[] objs = record.getParameters();
			
			// Expecting the (optional) objs to be a HashMap containing inserts, although not important here
			global::java.util.HashMap hashmap = null;
			if (objs != null)
			{
				// The first parameter is cast to a HashMap so the inserts can be tabulated into
				// the FFST data.
				hashmap = (global::java.util.HashMap) objs[0];
			}
			
			global::com.ibm.msg.client.commonservices.trace.TableBuilder data = new global::com.ibm.msg.client.commonservices.trace.TableBuilder();
			data.populate(hashmap);
			global::java.util.HashMap ffstInserts = new global::java.util.HashMap();
			ffstInserts.put("reason", "Invalid messageID passed to log");
			ffstInserts.put("messageID",  record.getMessage());
			ffstInserts.put("data", data.toString());
			ffstInserts.put("throwable", e);
			// Reports the record with probe id "XS003001", including the message, the inserts and
			// the exception. The empty return below means nothing is written for this record.
			Trace.ffst(this, "format", "XS003001", ffstInserts, null);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "format(LogRecord)", "", 1);
			}
			
			return "";
		}
		
		global::System.String ret = buf.toString();
		
		if (Trace.isOn)
		{
			Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter", "format(LogRecord)", ret, 2);
		}
		
		return ret;
	}
	
	/// <summary>
	/// Handles records whose message is an NLS key and whose first parameter is a HashMap of
	/// inserts. It resolves message, explanation and user action text through NLSServices.
	/// </summary>
	internal sealed class LogMsgFormatter : global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.MsgFormatter
	{
		internal DefaultFormatter OwnerFormatter2;
		
		internal LogMsgFormatter(global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter outerInst) : base(outerInst)
		{
			this.OwnerFormatter2 = outerInst;
		}
		
		//JAVA method description: void formatMessage(java.util.logging.LogRecord record, java.lang.StringBuffer sb)
		//JAVA Signature: void formatMessage(java.util.logging.LogRecord,java.lang.StringBuffer)
		internal override void formatMessage(global::java.util.logging.LogRecord record, global::java.lang.StringBuffer sb)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.LogMsgFormatter", "formatMessage(LogRecord,StringBuffer)", record, sb);
			}
			
			global::System.String messageKey = record.getMessage();
			
			// Get the (optional) params which contains the inserts for the current message
			object[] @params = record.getParameters();
			
			// Expecting the params to be a HashMap containing inserts, although not important here
			global::java.util.HashMap allInserts = null;
			// When there are no parameters, or the first one is null, allInserts stays null and
			// NLSServices gets no inserts.
			if (@params != null && @params[0] != null)
			{
				global::System.Diagnostics.Debug.Assert(@params[0] is global::java.util.HashMap);
				
				allInserts = (global::java.util.HashMap) @params[0];
				
				// Trace any byte[]s in the inserts 
				global::java.util.HashMap hashmap = new global::java.util.HashMap();
				
				// Copies the inserts into a new map and replaces each byte[] value with text from
				// Utils.formatObjectDetailed, bounded by maxTraceBytes. The record's own map is
				// left unchanged. Keys are cast to String, so a key of any other type throws and
				// format falls back to its FFST path.
				for (global::java.util.Iterator iter = allInserts.keySet().iterator(); iter.hasNext();)
				{
					global::System.String name = (global::System.String) iter.next();
					object @value = allInserts.get(name);
					if (@value is byte[])
					{
						@value = Utils.formatObjectDetailed(@value, OwnerFormatter2.maxTraceBytes).toString();
					}
					hashmap.put(name, @value);
				}
				allInserts = hashmap;
			}
			
			// Pass the inserts to NLS to resolve in the various NLSable strings
			global::System.String msg = global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage(messageKey, allInserts);
			
			global::System.String exp = global::com.ibm.msg.client.commonservices.nls.NLSServices.getExplanation(messageKey, allInserts);
			
			global::System.String action = global::com.ibm.msg.client.commonservices.nls.NLSServices.getUserAction(messageKey, allInserts);
			
			// Delegate to the base formatter to which we provide all the message bits
			appendBaseMessage(record, sb);
			sb.append(lineSeparator);
			sb.append(msg);
			sb.append(lineSeparator + lineSeparator);
			sb.append(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0007"));
			sb.append(lineSeparator);
			sb.append(exp);
			sb.append(lineSeparator + lineSeparator);
			sb.append(global::com.ibm.msg.client.commonservices.nls.NLSServices.getMessage("JMSCS0008"));
			sb.append(lineSeparator);
			sb.append(action);
			sb.append(lineSeparator);
			sb.append(LINE);//LINE ends with a line.separator
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.LogMsgFormatter", "formatMessage(LogRecord,StringBuffer)");
			}
		}
	}
	
	/// <summary>
	/// Handles records whose first parameter is already the finished message text, so no NLS lookup
	/// is made for it.
	/// </summary>
	internal sealed class LogMsgNLSFormatter : global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter.MsgFormatter
	{
		internal DefaultFormatter OwnerFormatter3;
		
		internal LogMsgNLSFormatter(global::com.ibm.msg.client.commonservices.j2se.log.DefaultFormatter outerInst) : base(outerInst)
		{
			this.OwnerFormatter3 = outerInst;
		}
		
		//JAVA method description: void formatMessage(java.util.logging.LogRecord record, java.lang.StringBuffer sb)
		//JAVA Signature: void formatMessage(java.util.logging.LogRecord,java.lang.StringBuffer)
		internal override void formatMessage(global::java.util.logging.LogRecord record, global::java.lang.StringBuffer sb)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.LogMsgNLSFormatter", "formatMessage(LogRecord,StringBuffer)", record, sb);
			}
		
			object[] objs = record.getParameters();
			// With null parameters nothing is appended, so format returns an empty string for that
			// record without raising an FFST.
			if (objs != null)
			{
				global::System.Diagnostics.Debug.Assert(objs[0] is global::System.String);
			
				// A first element that is not a string fails this cast, and format then takes its
				// FFST path.
				global::System.String actualBaseMessage = (global::System.String) objs[0];
			
				appendBaseMessage(record, sb);
			
				sb.append(lineSeparator);
			
				sb.append(actualBaseMessage);
			
				sb.append(lineSeparator);
			
				sb.append(LINE);
			}
		
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.LogMsgNLSFormatter", "formatMessage(LogRecord,StringBuffer)");
			}
		}
	}
	
	/// <summary>
	/// Shared base for the adapters. It builds the common header, and each subclass appends the
	/// rest of the entry in formatMessage.
	/// </summary>
	internal abstract class MsgFormatter : global::java.lang.Object
	{
		internal DefaultFormatter OwnerFormatter;
		
		private global::java.util.Date date = new global::java.util.Date();
		
		private global::java.util.Calendar calendar = new global::java.util.GregorianCalendar();
		
		internal virtual global::java.lang.StringBuffer appendTimestamp(global::java.lang.StringBuffer sb, long t)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.MsgFormatter", "appendTimestamp(StringBuffer,long)", sb, global::java.lang.Long.valueOf(t));
			}
			
			// A new DateFormat is created on each call, using the LONG date and time styles of the
			// default locale, so no DateFormat instance is shared between calls.
			global::java.text.DateFormat df = global::java.text.DateFormat.getDateTimeInstance(global::java.text.DateFormat.LONG, global::java.text.DateFormat.LONG);
			sb.append(df.format(new global::java.util.Date(t)));
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.MsgFormatter", "appendTimestamp(StringBuffer,long)", sb);
			}
			
			return sb;
		}
		
		internal MsgFormatter(DefaultFormatter outerInst)
		{
			this.OwnerFormatter = outerInst;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.MsgFormatter", "<init>()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.MsgFormatter", "<init>()");
			}
		}
		
		internal virtual void  appendBaseMessage(global::java.util.logging.LogRecord record, global::java.lang.StringBuffer sb)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.MsgFormatter", "appendBaseMessage(LogRecord,StringBuffer)", record, sb);
			}
			
			// The timestamp comes from the record's creation time in milliseconds, not from the
			// time of formatting.
			appendTimestamp(sb, record.getMillis());
			// Uses the name of the thread calling format. No space comes before the bracket, so a
			// header looks like "<long date and time>[main] com.example.Foo".
			sb.append('[' + global::java.lang.Thread.currentThread().getName() + "] ");
			sb.append(record.getSourceClassName());
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.MsgFormatter", "appendBaseMessage(LogRecord,StringBuffer)");
			}
		}
		
		/// <summary>
		/// Implementations append to sb and may throw; format catches any exception and turns it
		/// into an FFST with an empty result.
		/// </summary>
		internal abstract void  formatMessage(global::java.util.logging.LogRecord record, global::java.lang.StringBuffer sb);
	}
}}}}
namespace com.ibm.msg.client.commonservices.j2se.log{

	/// <summary>
	/// Run as a PrivilegedAction. run returns an Object that is either a String path or an
	/// IOException, so the caller has to test which one it got.
	/// </summary>
	internal sealed class LogFilePathAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		internal global::java.io.File LogDirectory;
		internal global::System.String DefaultPath;
		internal global::com.ibm.msg.client.commonservices.j2se.log.DefaultLogger Logger;
		public global::System.Object run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.log.DefaultLogger", "run()");
			}
			
			// Is this File just a directory?
			if (LogDirectory.isDirectory())
			{
				try
				{
					// For example, a directory whose canonical path is "/var/logs" gives
					// "/var/logs/mqjms.log" on a system whose separator is "/".
					global::System.String name = LogDirectory.getCanonicalPath() + global::java.io.File.separator + "mqjms.log";
					
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.null", "run()", name, 1);
					}
					return name;
				}
				catch (global::java.io.IOException e)
				{
					
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.log.null", "run()", e);
					}
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.null", "run()", e, 2);
					}
					// The IOException from getCanonicalPath is returned rather than thrown, which
					// is why run is typed as Object.
					return e;
				}
			}
			else
			{
				// A path that names a file, or does not exist, is not a directory, so the default
				// path is returned unchanged.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.log.null", "run()", DefaultPath, 3);
				}
				return DefaultPath;
			}
		}
		internal LogFilePathAction(DefaultLogger logger, global::java.io.File logDirectory, global::System.String defaultPath)
		{
			this.Logger = logger;
			this.LogDirectory = logDirectory;
			this.DefaultPath = defaultPath;
		}
	}
}
