/*
 * Turns trace log records into indented, timestamped text lines by choosing a per-kind formatter
 * from the record's message text, with the data formatter taking any message it does not know. All
 * the nested formatters share one static map from thread to indentation depth. Method entry raises
 * the calling thread's depth and method exit lowers it, so each thread's lines nest by call depth
 * independently of other threads. Every line starts with the same prefix built by the abstract
 * base: indent, wall-clock time, raw milliseconds, thread name and folded class name. Errors
 * raised while formatting are written into the output instead of being thrown to the logging
 * handler.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.j2se.trace;

using java.lang;
using java.util;
using java.util.logging;
using Exception = System.Exception;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	public class DefaultFormatter : java.util.logging.Formatter
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/DefaultFormatter.java";
		/// <summary>
		/// Depth per thread, shared by every instance of this formatter and guarded by locking the
		/// map itself; a thread with no entry counts as depth zero.
		/// </summary>
		[Signature("Ljava/util/HashMap<Ljava/lang/Thread;Ljava/lang/Integer;>;")]
		internal static HashMap indents;
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/ibm/msg/client/commonservices/j2se/trace/DefaultFormatter$MsgFormatter;>;")]
		private HashMap msgFormatAdapters;
		/// <summary>
		/// Copied from the tracer when this formatter is built, so a later change to the tracer's
		/// setting does not reach an existing instance; passed as the cap to the byte-array
		/// formatting helpers.
		/// </summary>
		internal int maxTraceBytes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			25, 232, 59, 231, 70, 107, 119, 119, 119, 119,
			119, 119, 107
		})]
		public DefaultFormatter()
		{
			maxTraceBytes = -1;
			msgFormatAdapters = new HashMap();
			msgFormatAdapters.put("METHOD_ENTRY", new EntryMsgFormatter(this));
			msgFormatAdapters.put("METHOD_EXIT", new ExitMsgFormatter(this));
			msgFormatAdapters.put("THROWING", new ThrowingMsgFormatter(this));
			msgFormatAdapters.put("CATCH_BLOCK", new CatchingMsgFormatter(this));
			msgFormatAdapters.put("FINALLY_BLOCK", new FinallyMsgFormatter(this));
			msgFormatAdapters.put("TRACE_DATA", new DataMsgFormatter(this));
			maxTraceBytes = DefaultTracer.getMaxTraceBytes();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			37, 139, 119, 99, 214, 250, 84, 226, 46, 225,
			70, 204, 140, 217, 2, 97, 140, 172, 104
		})]
		public override string format(LogRecord @record)
		{
			StringBuffer buffer = new StringBuffer(256);
			// A record whose message is a free-form data description rather than one of the six
			// keys finds nothing here and is handled by the data formatter.
			MsgFormatter formatter = (MsgFormatter)msgFormatAdapters.get(@record.getMessage());
			if (formatter == null)
			{
				formatter = (MsgFormatter)msgFormatAdapters.get("TRACE_DATA");
			}
			// Catching everything keeps one bad record, such as a parameter whose string
			// conversion throws, from escaping into the handler; text written before the failure
			// stays in the buffer and a marker line follows it.
			try
			{
				formatter.formatMessage(@record, buffer);
			}
			catch (Exception x)
			{
				Exception problem = ByteCodeHelper.MapException<Exception>(x, ByteCodeHelper.MapFlags.None);
				buffer.append("\n");
				buffer.append(" *** Problem occurred formatting trace line: ");
				// Appending the problem calls its string conversion, which can fail too; the inner
				// catch then writes a fixed text so the marker line still closes with " ***".
				try
				{
					buffer.append(problem);
				}
				catch (Exception x2)
				{
					ByteCodeHelper.MapException<Exception>(x2, ByteCodeHelper.MapFlags.Unused);
					buffer.append(" Could not retrieve message from Throwable");
				}
				buffer.append(" ***\n");
			}
			return buffer.toString();
		}

		[LineNumberTable(new byte[]
		{
			22, 106
		})]
		static DefaultFormatter()
		{
			indents = new HashMap();
		}

		[InnerClass(null, 0)]
		[SourceFile("DefaultFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class CatchingMsgFormatter : MsgFormatter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter CatchingOwner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(258)]
			internal CatchingMsgFormatter(DefaultFormatter owner) : base(owner)
			{
				CatchingOwner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 147, 136, 135, 99, 171, 127, 11, 114, 159,
				17
			})]
			internal override void formatMessage(LogRecord @record, StringBuffer msg)
			{
				appendBaseMessage(@record, msg);
				Exception exception = @record.getThrown();
				// The placeholder stands in when the record carries no throwable, so the
				// class-name and message lookups below have an object to work on and the line ends
				// with that placeholder's class and message.
				if (exception == null)
				{
					exception = new Throwable("Unknown thowable");
				}
				msg.append(' ' + @record.getSourceMethodName() + ' ');
				msg.append(java.lang.Object.instancehelper_getClass(exception).getName());
				msg.append(" exception caught: " + Throwable.instancehelper_getMessage(exception) + "\n");
			}
		}

		[InnerClass(null, 0)]
		[SourceFile("DefaultFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class DataMsgFormatter : MsgFormatter
		{
			/// <summary>
			/// A separate copy of the owner beside the base class's Owner; the data, entry and exit
			/// formatters read maxTraceBytes through theirs.
			/// </summary>
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter DataOwner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(283)]
			internal DataMsgFormatter(DefaultFormatter owner) : base(owner)
			{
				DataOwner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 172, 104, 105, 109, 137, 103, 134, 103, 140,
				98, 106, 132, 99, 103, 105, 104, 127, 9, 130,
				141, 233, 52, 233, 80
			})]
			internal override void formatMessage(LogRecord @record, StringBuffer msg)
			{
				appendBaseMessage(@record, msg);
				msg.append(' ');
				// For a record routed here by the fallback, the message is the caller's data
				// description, so it is printed after the prefix as the line's text.
				msg.append(@record.getMessage());
				msg.append('\n');
				object[] parameters = @record.getParameters();
				// With no parameters only the one line is written; null entries inside the array
				// are skipped without leaving a blank line.
				if (parameters != null)
				{
					indent(msg);
					msg.append("Data:\n");
					int index = 0;
					while (index < parameters.Length)
					{
						object p = parameters[index];
						if (p != null)
						{
							indent(msg);
							msg.append('\t');
							// Byte arrays go through the detailed formatter, capped at the owner's
							// maxTraceBytes; other values use their own string form, without the
							// class name that entry lines show.
							if (p is byte[])
							{
								msg.append(TraceUtils.formatObjectDetailed(p, DataOwner.maxTraceBytes));
							}
							else
							{
								msg.append(p.ToString());
							}
							msg.append('\n');
						}
						index++;
					}
				}
			}
		}

		[InnerClass(null, 0)]
		[SourceFile("DefaultFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class EntryMsgFormatter : MsgFormatter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter EntryOwner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(321)]
			internal EntryMsgFormatter(DefaultFormatter owner) : base(owner)
			{
				EntryOwner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 210, 104, 108, 159, 7, 102, 135, 134, 103,
				140, 98, 106, 132, 102, 103, 105, 109, 140, 104,
				127, 19, 130, 141, 233, 49, 233, 83
			})]
			internal override void formatMessage(LogRecord @record, StringBuffer msg)
			{
				appendBaseMessage(@record, msg);
				msg.append(" ==> ");
				msg.append(@record.getSourceMethodName() + " entry\n");
				// Raising the depth after the prefix keeps the entry line at the caller's depth,
				// while the parameter lines and everything traced until the matching exit sit one
				// level deeper. For example, at depth 2 the entry line gets four spaces and each
				// parameter line gets six spaces plus a tab.
				incrementIndents();
				object[] parameters = @record.getParameters();
				if (parameters != null)
				{
					indent(msg);
					msg.append("params: \n");
					int index = 0;
					while (index < parameters.Length)
					{
						object p = parameters[index];
						if (p != null)
						{
							indent(msg);
							msg.append('\t');
							// Each parameter line shows the runtime class, then " = " and the
							// value, with byte arrays rendered as hex and capped by maxTraceBytes.
							msg.append(java.lang.Object.instancehelper_getClass(p));
							msg.append(" = ");
							if (p is byte[])
							{
								msg.append(TraceUtils.bytesToHex((byte[])p, EntryOwner.maxTraceBytes));
							}
							else
							{
								msg.append(p.ToString());
							}
							msg.append('\n');
						}
						index++;
					}
				}
			}
		}

		[InnerClass(null, 0)]
		[SourceFile("DefaultFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ExitMsgFormatter : MsgFormatter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter ExitOwner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(363)]
			internal ExitMsgFormatter(DefaultFormatter owner) : base(owner)
			{
				ExitOwner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 251, 102, 104, 108, 159, 7, 135, 238, 69,
				100, 103, 108, 104, 127, 19, 98, 173, 137
			})]
			internal override void formatMessage(LogRecord @record, StringBuffer msg)
			{
				// Lowering the depth before the prefix puts the exit line at the same depth as its
				// entry line; decrementIndents stops at zero, so an exit without a matching entry
				// never goes negative.
				decrementIndents();
				appendBaseMessage(@record, msg);
				msg.append(" <== ");
				msg.append(@record.getSourceMethodName() + " exit\n");
				object[] parameters = @record.getParameters();
				// Only the first parameter is read, as the return value; the tracer sends no array
				// for a null return value, so such an exit prints just the exit line.
				if (parameters != null && parameters[0] != null)
				{
					object obj = parameters[0];
					indent(msg);
					msg.append(" return = ");
					if (obj is byte[])
					{
						msg.append(TraceUtils.bytesToHex((byte[])obj, ExitOwner.maxTraceBytes));
					}
					else
					{
						msg.append(obj.ToString());
					}
					msg.append('\n');
				}
			}
		}

		[InnerClass(null, 0)]
		[SourceFile("DefaultFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class FinallyMsgFormatter : MsgFormatter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter FinallyOwner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(392)]
			internal FinallyMsgFormatter(DefaultFormatter owner) : base(owner)
			{
				FinallyOwner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				161, 25, 104, 159, 14
			})]
			internal override void formatMessage(LogRecord @record, StringBuffer msg)
			{
				appendBaseMessage(@record, msg);
				// A finally record is a single line and leaves the depth unchanged.
				msg.append(' ' + @record.getSourceMethodName() + " finally\n");
			}
		}

		[InnerClass(null, Modifiers.Abstract)]
		[SourceFile("DefaultFormatter.java")]
		internal abstract class MsgFormatter : java.lang.Object
		{
			/// <summary>
			/// Both objects are kept per formatter and reset on each appendTimestamp call instead
			/// of being created for every line.
			/// </summary>
			private Calendar calendar;
			private Date date;

			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter Owner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 129, 103, 102, 44, 198
			})]
			internal virtual void indent(StringBuffer buffer)
			{
				// Two spaces per level, so depth 3 gives six spaces.
				int indentationLevel = getIndentationLevel();
				int index = 0;
				while (index < indentationLevel)
				{
					buffer.append("  ");
					index++;
				}
			}

			internal abstract void formatMessage(LogRecord @record, StringBuffer msg);

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				126, 108, 145, 110, 110, 142, 101, 127, 12, 98,
				191, 2, 101, 127, 12, 98, 191, 2, 101, 127,
				12, 98, 191, 2, 159, 12
			})]
			internal virtual StringBuffer appendTimestamp(StringBuffer buffer, long millis)
			{
				// The time fields come from the calendar in the default time zone. For example, a
				// record made at 9:05:07 yields "09:05:07 [" followed by the record's raw
				// milliseconds and "] ".
				date.setTime(millis);
				calendar.setTime(date);
				int hours = calendar.get(11);
				int minutes = calendar.get(12);
				int seconds = calendar.get(13);
				// Each field below ten gets a leading zero so the columns line up; values of ten
				// or more are written as they are.
				if (hours < 10)
				{
					buffer.append("0" + hours + ":");
				}
				else
				{
					buffer.append(hours + ":");
				}
				if (minutes < 10)
				{
					buffer.append("0" + minutes + ":");
				}
				else
				{
					buffer.append(minutes + ":");
				}
				if (seconds < 10)
				{
					buffer.append("0" + seconds + " ");
				}
				else
				{
					buffer.append(seconds + " ");
				}
				buffer.append("[" + millis + "] ");
				return buffer;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 106, 98, 113, 117, 167
			})]
			internal int getIndentationLevel()
			{
				int result = 0;
				// Every read and write of the shared map holds the map's lock, since HashMap has
				// no locking of its own.
				lock (DefaultFormatter.indents)
				{
					if (DefaultFormatter.indents.containsKey(Thread.currentThread()))
					{
						Integer integer = (Integer)DefaultFormatter.indents.get(Thread.currentThread());
						result = integer.intValue();
					}
				}
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 138, 118
			})]
			internal void setIndentationLevel(int level)
			{
				lock (DefaultFormatter.indents)
				{
					// Replaces any earlier value for the current thread; entries are keyed by the
					// thread object.
					DefaultFormatter.indents.put(Thread.currentThread(), Integer.valueOf(level));
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				89, 111, 107, 107
			})]
			internal MsgFormatter(DefaultFormatter owner)
			{
				Owner = owner;
				date = new Date();
				calendar = new GregorianCalendar();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				104, 103, 142, 127, 18, 146
			})]
			internal virtual void appendBaseMessage(LogRecord @record, StringBuffer buffer)
			{
				// The prefix order is fixed as indent, time, bracketed thread name, then class
				// name; each subclass appends the rest of its line after this.
				indent(buffer);
				appendTimestamp(buffer, @record.getMillis());
				buffer.append('[' + Thread.currentThread().getName() + "] ");
				buffer.append(TraceUtils.foldPackageName(@record.getSourceClassName()));
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 93, 103, 100, 132, 137
			})]
			internal void decrementIndents()
			{
				int level = getIndentationLevel();
				// The clamp keeps the depth at zero or above.
				if (level > 0)
				{
					level--;
				}
				setIndentationLevel(level);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				160, 116, 103, 100, 137
			})]
			internal void incrementIndents()
			{
				int level = getIndentationLevel();
				level++;
				setIndentationLevel(level);
			}
		}

		[InnerClass(null, 0)]
		[SourceFile("DefaultFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ThrowingMsgFormatter : MsgFormatter
		{
			[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
			internal DefaultFormatter ThrowingOwner;

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(402)]
			internal ThrowingMsgFormatter(DefaultFormatter owner) : base(owner)
			{
				ThrowingOwner = owner;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				161, 36, 135, 103, 103, 31, 11, 198
			})]
			internal void appendStackTrace(Exception exception, StringBuffer buffer)
			{
				// Each frame goes on its own line, indented to the current depth and led by a tab
				// and "at".
				StackTraceElement[] stackTrace = Throwable.instancehelper_getStackTrace(exception);
				int index = 0;
				while (index < stackTrace.Length)
				{
					indent(buffer);
					buffer.append("\tat " + stackTrace[index] + '\n');
					index++;
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			[LineNumberTable(new byte[]
			{
				161, 49, 136, 135, 127, 11, 114, 127, 17, 136,
				135, 102, 102, 103, 127, 12, 127, 17, 104, 134,
				103, 101
			})]
			internal override void formatMessage(LogRecord @record, StringBuffer msg)
			{
				appendBaseMessage(@record, msg);
				Exception exception = @record.getThrown();
				msg.append(' ' + @record.getSourceMethodName() + " ");
				msg.append(java.lang.Object.instancehelper_getClass(exception).getName());
				msg.append(" exception thrown: " + Throwable.instancehelper_getMessage(exception) + "\n");
				appendStackTrace(exception, msg);
				// Each cause in the chain is printed with the depth raised by one and restored
				// right after, so every cause sits exactly one level deeper than the thrown
				// exception rather than deeper and deeper; the loop ends when getCause returns
				// null.
				Exception cause = Throwable.instancehelper_getCause(exception);
				bool flag;
				for (; ; )
				{
					flag = (cause == null);
					if (flag)
					{
						break;
					}
					incrementIndents();
					indent(msg);
					msg.append("\tCaused by " + java.lang.Object.instancehelper_getClass(cause).getName());
					msg.append(" exception thrown: " + Throwable.instancehelper_getMessage(cause) + "\n");
					appendStackTrace(cause, msg);
					decrementIndents();
					cause = Throwable.instancehelper_getCause(cause);
				}
			}
		}
	}
}
