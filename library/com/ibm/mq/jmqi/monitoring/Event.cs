/*
 * Holds one recorded event, made of its EventType, text, sequence number and thread number. It
 * renders the event in three forms: an indented line for a per-thread dump, a line led by the
 * thread number for a sequence-ordered dump, and a delimited record that readFromBuffer parses
 * back. The caller tracks indentation, and newLevel passes the current level through the event's
 * type so that entries deepen the following lines and exits undo that.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	public class Event : java.lang.Object
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/Event.java";

		private EventType type;

		private string text;

		private int seq;

		private int threadNumber;

		/// <summary>
		/// The thread number is stored as given; the three-argument constructor supplies 0.
		/// </summary>
		[LineNumberTable(new byte[] { 17, 104, 103, 103, 103, 104 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Event(EventType type, string text, int seq, int threadNumber)
			: base()
		{
			this.type = type;
			this.text = text;
			this.seq = seq;
			this.threadNumber = threadNumber;
		}

		[LineNumberTable(new byte[] { 8, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Event(EventType type, string text, int seq)
			: this(type, text, seq, 0)
		{
		}

		public virtual int getSeq()
		{
			return seq;
		}

		public virtual int getThreadNumber()
		{
			return threadNumber;
		}

		/// <summary>
		/// Writes seq, then padding from FlightRecorderFormatter.fill for level, then the type
		/// prefix, a space, the text and the recorder's line separator. For example, an ENTRY with
		/// seq 12 writes "12", the padding, " --&gt;", a space and the text.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			44, 127, 3, 127, 0, 127, 3, 124,
			125, 124
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual void dumpByThread(int level, java.io.PrintStream @out)
		{
			@out.append(java.lang.CharSequence.Cast(java.lang.Integer.toString(seq)));
			@out.append(java.lang.CharSequence.Cast(FlightRecorderFormatter.fill(' ', level)));
			@out.append(java.lang.CharSequence.Cast(type.getPrefix()));
			@out.append(java.lang.CharSequence.Cast(" "));
			@out.append(java.lang.CharSequence.Cast(text));
			@out.append(java.lang.CharSequence.Cast(FlightRecorder.NL));
		}

		/// <summary>
		/// Leads with the thread number and then pads by level minus that number's length, so the
		/// prefix starts at the same column on every line. For example, thread 7 at level 4 gets a
		/// fill count of 3, and thread 123 at level 4 gets 1.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			59, 108, 120, 127, 7, 127, 3, 124,
			125, 124
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual void dumpByseq(int level, java.io.PrintStream @out)
		{
			string text = java.lang.Integer.toString(threadNumber);
			@out.append(java.lang.CharSequence.Cast(text));
			@out.append(java.lang.CharSequence.Cast(FlightRecorderFormatter.fill(' ', level - java.lang.String.instancehelper_length(text))));
			@out.append(java.lang.CharSequence.Cast(type.getPrefix()));
			@out.append(java.lang.CharSequence.Cast(" "));
			@out.append(java.lang.CharSequence.Cast(this.text));
			@out.append(java.lang.CharSequence.Cast(FlightRecorder.NL));
		}

		/// <summary>
		/// Emits one record as the event-record tag, seq, type tag and text, separated by delimiter
		/// and ended by the recorder's line separator. The thread number is not written;
		/// readFromBuffer takes it as a parameter instead.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 111, 130, 127, 2, 104, 127, 3,
			104, 127, 3, 104, 125, 124
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException" })]
		public virtual void writeOut(java.io.Writer w, char delimiter)
		{
			w.append(java.lang.CharSequence.Cast(RecordType.EventRecord.getTag()));
			w.append(delimiter);
			w.append(java.lang.CharSequence.Cast(java.lang.Integer.toString(seq)));
			w.append(delimiter);
			w.append(java.lang.CharSequence.Cast(type.getTag()));
			w.append(delimiter);
			w.append(java.lang.CharSequence.Cast(text));
			w.append(java.lang.CharSequence.Cast(FlightRecorder.NL));
		}

		/// <summary>
		/// Reverses writeOut: after splitting, field 0 (the record tag) is skipped, field 1 is
		/// parsed as seq, field 2 is looked up as the type tag, and field 3 becomes the text.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 106, 66, 127, 2, 105, 105
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Event readFromBuffer(string buffer, char delimiter, int threadNumber)
		{
			// split takes a regular expression, so the leading backslash makes a delimiter that is
			// a regex metacharacter, such as '|', match literally.
			string[] parts = java.lang.String.instancehelper_split(buffer, new java.lang.StringBuilder().append("\\").append(delimiter).toString());
			int seq = java.lang.Integer.parseInt(parts[1]);
			// getByTag returns null for an unknown tag, and that null is stored as the event's
			// type.
			EventType eventType = EventType.getByTag(parts[2]);
			return new Event(eventType, parts[3], seq, threadNumber);
		}

		/// <summary>
		/// Returns the indentation level for the lines after this event, as computed by its type.
		/// </summary>
		[LineNumberTable(156)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int newLevel(int level)
		{
			return type.newLevel(level);
		}
	}
}
