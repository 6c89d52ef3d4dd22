/*
 * Turns java.util.logging records into single trace lines of '#'-separated fields ending in
 * "##\n". format looks up an adapter by the record's whole message text in a static map that the
 * static constructor fills once, and uses the TRACE_DATA adapter for any other message. Each
 * adapter first writes the shared prefix from appendBaseMessage (time in milliseconds, thread
 * name, folded class name), then its own tag and fields. Parameter values go through
 * TraceUtils.formatObject with the shared maxTraceBytes limit, and each written value is preceded
 * by its formatted length.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.util.logging;
namespace com.ibm.msg.client.commonservices.j2se.trace
{
	[Implements(new string[] { "com.ibm.msg.client.commonservices.trace.TraceFormatter" })]
	public class SimpleFormatter : Formatter, TraceFormatter
	{
		internal const string copyright_notice =
			"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid =
			"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/SimpleFormatter.java";
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/ibm/msg/client/commonservices/j2se/trace/SimpleFormatter$MessageFormatAdapter;>;")]
		internal static java.util.HashMap messageFormatAdapters;
		// These tags are written as the fourth field, but the adapters append the same literals
		// directly, so changing a constant here does not change the output.
		protected internal const string entryTag = "==>";
		protected internal const string exitTag = "<==";
		protected internal const string throwTag = "thr";
		protected internal const string catchTag = "cat";
		protected internal const string finallyTag = "fin";
		protected internal const string dataTag = "dat";
		// Size limit passed to TraceUtils.formatObject for every parameter dump; the static
		// constructor sets it to DefaultTracer's limit.
		internal static int maxTraceBytes;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void TriggerClassInit()
		{
		}
		[LineNumberTable(new byte[]
			{
				160, 70, 104
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public SimpleFormatter() :
			base()
		{
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
			{
				160, 83, 107, 118, 99, 213, 250, 84, 226, 46,
				225, 70, 204, 140, 217, 2, 97, 140, 172, 104
			})]
		public override string format(LogRecord @record)
		{
			// Starts at 256 characters and grows as needed. Whatever an adapter wrote before
			// failing stays in the buffer and is returned along with the error note below.
			StringBuffer stringBuffer = new StringBuffer(256);
			MessageFormatAdapter messageFormatAdapter =
				(MessageFormatAdapter) messageFormatAdapters.get(@record.getMessage());
			// Any message that is not one of the six keys, including free text from data trace
			// calls, is formatted as a data line, so the data adapter treats the message itself as
			// the data.
			if (messageFormatAdapter == null)
			{
				messageFormatAdapter = (MessageFormatAdapter) messageFormatAdapters.get("TRACE_DATA");
			}
			try
			{
				messageFormatAdapter.doFormatMessage(@record, stringBuffer);
			}
			catch (System.Exception ex)
			{
				// The caught exception is mapped to its Java form so it can be appended as text.
				System.Exception ex2 = ByteCodeHelper.MapException<System.Exception>(ex, ByteCodeHelper.MapFlags.None);
				stringBuffer.append("\n");
				stringBuffer.append(" *** Problem occurred formatting trace line: ");
				// Appending the exception calls its string conversion, which can itself throw.
				// That second failure is replaced by a fixed note, so format still returns a line.
				try
				{
					stringBuffer.append(ex2);
				}
				catch (System.Exception ex4)
				{
					ByteCodeHelper.MapException<System.Exception>(ex4, ByteCodeHelper.MapFlags.Unused);
					stringBuffer.append(" Could not retrieve message from Throwable");
				}
				stringBuffer.append(" ***\n");
			}
			return stringBuffer.toString();
		}

		public virtual string format(TraceRecord record)
		{
			return null;
		}

		public virtual string getHead(TraceHandler h)
		{
			return null;
		}

		public virtual string getTail(TraceHandler h)
		{
			return null;
		}

		[LineNumberTable(new byte[]
			{
				117, 138, 117, 117, 117, 117, 117, 117, 170
			})]
		static SimpleFormatter()
		{
			// Keys are compared with the whole LogRecord message. A record whose message differs
			// in any character falls back to the TRACE_DATA adapter.
			messageFormatAdapters = new java.util.HashMap();
			messageFormatAdapters.put("CATCH_BLOCK", new CatchFormatAdapter());
			messageFormatAdapters.put("TRACE_DATA", new DataFormatAdapter());
			messageFormatAdapters.put("METHOD_ENTRY", new EntryFormatAdapter());
			messageFormatAdapters.put("METHOD_EXIT", new ExitFormatAdapter());
			messageFormatAdapters.put("FINALLY_BLOCK", new FinallyFormatAdapter());
			messageFormatAdapters.put("THROWING", new ThrowFormatAdapter());
			// -1 is the "no limit" value; the limit configured for DefaultTracer replaces it.
			maxTraceBytes = -1;
			maxTraceBytes = DefaultTracer.getMaxTraceBytes();
		}

		// Writes the prefix, the cat tag, the method, and the thrown class and message, e.g.
		// ...#cat#run#java.io.IOException#closed##\n.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class CatchFormatAdapter : MessageFormatAdapter
		{
			[LineNumberTable(418)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal CatchFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					161, 52, 136, 108, 105, 109, 137, 103, 99, 171,
					114, 105, 141, 140
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void doFormatMessage(LogRecord a, StringBuffer b)
			{
				appendBaseMessage(a, b);
				b.append("cat");
				b.append('#');
				b.append(a.getSourceMethodName());
				b.append('#');
				System.Exception exception = a.getThrown();
				// A catch record without a Throwable still gets both fields: the placeholder
				// yields java.lang.Throwable and its fixed message.
				if (exception == null)
				{
					exception = new Throwable("Unknown Throwable");
				}
				b.append(Object.instancehelper_getClass(exception).getName());
				b.append('#');
				// A Throwable with no message appends the text null.
				b.append(Throwable.instancehelper_getMessage(exception));
				b.append("##\n");
			}
		}

		// Writes the message with its character count, then each non-null parameter as
		// length#text. Example: message hello with one parameter that formats to abc gives
		// ...#dat#5#hello#3#abc##\n.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class DataFormatAdapter : MessageFormatAdapter
		{
			[LineNumberTable(472)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal DataFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					161, 106, 136, 108, 105, 114, 105, 141, 103, 134,
					98, 98, 130, 106, 132, 99, 108, 136, 105, 105,
					105, 250, 54, 233, 79, 140
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void doFormatMessage(LogRecord a, StringBuffer b)
			{
				appendBaseMessage(a, b);
				b.append("dat");
				b.append('#');
				// The length prefixes let the field boundaries be recovered even when the text
				// itself contains '#'.
				b.append(a.getMessage().Length);
				b.append('#');
				b.append(a.getMessage());
				object[] parameters = a.getParameters();
				if (parameters != null)
				{
					for (int i = 0; i < parameters.Length; i++)
					{
						object obj = parameters[i];
						// Null parameters are skipped with no placeholder, so the n-th value
						// written need not be the n-th argument.
						if (obj != null)
						{
							// The length is taken after formatting under the maxTraceBytes limit,
							// so it counts the characters actually written.
							StringBuilder stringBuilder = TraceUtils.formatObject(obj, maxTraceBytes);
							int num = stringBuilder.length();
							b.append('#');
							b.append(num);
							b.append('#');
							b.append(CharSequence.Cast(stringBuilder));
						}
					}
				}
				b.append("##\n");
			}
		}

		// Works like the data line but writes ==> and the method name. Each non-null parameter is
		// written as length#class#text, and the length counts only the formatted text, not the
		// class name.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class EntryFormatAdapter : MessageFormatAdapter
		{
			[LineNumberTable(267)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal EntryFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					160, 157, 104, 108, 105, 141, 103, 166, 98, 162,
					106, 100, 102, 108, 136, 105, 105, 105, 119, 105,
					114, 105, 250, 51, 233, 82, 140
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void doFormatMessage(LogRecord a, StringBuffer b)
			{
				appendBaseMessage(a, b);
				b.append("==>");
				b.append('#');
				b.append(a.getSourceMethodName());
				object[] parameters = a.getParameters();
				if (parameters != null)
				{
					for (int i = 0; i < parameters.Length; i++)
					{
						object obj = parameters[i];
						if (obj != null)
						{
							StringBuilder stringBuilder = TraceUtils.formatObject(obj, maxTraceBytes);
							int num = stringBuilder.length();
							b.append('#');
							b.append(num);
							b.append('#');
							b.append(Object.instancehelper_getClass(obj).getName());
							b.append('#');
							b.append(CharSequence.Cast(stringBuilder));
						}
					}
				}
				b.append("##\n");
			}
		}

		// Writes at most one value, the first parameter, as length#class#text. With no parameters
		// array or a null first element, the line ends right after the method name.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ExitFormatAdapter : MessageFormatAdapter
		{
			[LineNumberTable(314)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ExitFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					160, 204, 136, 108, 105, 141, 103, 238, 69, 100,
					108, 135, 105, 104, 105, 114, 105, 186, 140
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void doFormatMessage(LogRecord a, StringBuffer b)
			{
				appendBaseMessage(a, b);
				b.append("<==");
				b.append('#');
				b.append(a.getSourceMethodName());
				object[] parameters = a.getParameters();
				if (parameters != null && parameters[0] != null)
				{
					object obj = parameters[0];
					StringBuilder stringBuilder = TraceUtils.formatObject(obj, maxTraceBytes);
					int num = stringBuilder.length();
					b.append('#');
					b.append(num);
					b.append('#');
					b.append(Object.instancehelper_getClass(obj).getName());
					b.append('#');
					b.append(CharSequence.Cast(stringBuilder));
				}
				b.append("##\n");
			}
		}

		// The shortest line: the prefix, fin and the method name only.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class FinallyFormatAdapter : MessageFormatAdapter
		{
			[LineNumberTable(447)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal FinallyFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					161, 81, 136, 108, 105, 141, 140
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void doFormatMessage(LogRecord a, StringBuffer b)
			{
				appendBaseMessage(a, b);
				b.append("fin");
				b.append('#');
				b.append(a.getSourceMethodName());
				b.append("##\n");
			}
		}

		// Base of all six adapters. doFormatMessage must append a complete line including its
		// trailing ##\n, and each subclass calls appendBaseMessage first so every line starts with
		// the same three fields.
		[InnerClass(null, Modifiers.Abstract | Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		internal abstract class MessageFormatAdapter : Object
		{
			internal abstract void doFormatMessage(LogRecord p0, StringBuffer p1);
			[LineNumberTable(237)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal MessageFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					160, 136, 109, 105, 113, 105, 114, 137
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal virtual void appendBaseMessage(LogRecord a, StringBuffer b)
			{
				// Record time in milliseconds since the epoch, then the name of the thread calling
				// format. The thread name is not taken from the record.
				b.append(a.getMillis());
				b.append('#');
				b.append(Thread.currentThread().getName());
				b.append('#');
				b.append(TraceUtils.foldPackageName(a.getSourceClassName()));
				b.append('#');
			}
		}

		// Writes the thrown class and message and then every stack frame. For each cause in the
		// chain it adds #cause#, the cause's class and message, and its frames, all on one line.
		[InnerClass(null, Modifiers.Static)]
		[SourceFile("SimpleFormatter.java")]
		[Modifiers(Modifiers.Super)]
		internal sealed class ThrowFormatAdapter : MessageFormatAdapter
		{
			[LineNumberTable(356)]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal ThrowFormatAdapter()
				: base()
			{
			}
			[LineNumberTable(new byte[]
				{
					161, 32, 135, 103, 105, 10, 198
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal void appendStackTrace(System.Exception a, StringBuffer b)
			{
				// Each frame gets its own leading '#', so an empty stack trace adds nothing and
				// the next field follows directly.
				StackTraceElement[] stackTrace = Throwable.instancehelper_getStackTrace(a);
				for (int i = 0; i < stackTrace.Length; i++)
				{
					b.append('#');
					b.append(stackTrace[i]);
				}
			}
			[LineNumberTable(new byte[]
				{
					160, 246, 136, 108, 105, 109, 137, 135, 114, 105,
					109, 136, 135, 99, 108, 114, 105, 109, 136, 103,
					130, 140
				})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal override void doFormatMessage(LogRecord a, StringBuffer b)
			{
				appendBaseMessage(a, b);
				b.append("thr");
				b.append('#');
				b.append(a.getSourceMethodName());
				b.append('#');
				System.Exception exception = a.getThrown();
				b.append(Object.instancehelper_getClass(exception).getName());
				b.append('#');
				b.append(Throwable.instancehelper_getMessage(exception));
				appendStackTrace(exception, b);
				System.Exception cause = Throwable.instancehelper_getCause(exception);
				// Walks getCause until it returns null. For example, an exception with one cause
				// yields one #cause# section after the outer frames.
				while (cause != null)
				{
					b.append("#cause#");
					b.append(Object.instancehelper_getClass(cause).getName());
					b.append('#');
					b.append(Throwable.instancehelper_getMessage(cause));
					appendStackTrace(cause, b);
					cause = Throwable.instancehelper_getCause(cause);
				}
				b.append("##\n");
			}
		}
	}
}
