using System;

namespace com.ibm.mq.jmqi.monitoring
{
	/// <summary>
	/// Records entry, exit and data events of the connection layer, per thread, in circular
	/// buffers of the size the bufferSize property gives. Nothing is recorded until it is switched
	/// on; bcf and isOn both tell callers whether it is on. dump writes every thread's events to
	/// the file the fileLocation property names, in the form FlightRecorderFormatter reads.
	/// </summary>
	public class FlightRecorder : java.lang.Object
	{
		public static string NL;
		private static int bufferSize;

		public bool bcf;
		public bool isOn;
		private readonly java.util.HashMap threadBuffers;
		private readonly CircularBufferThreadLocal buffers;
		private int seq;
		private readonly object seqLock = new object();

		static FlightRecorder()
		{
			NL = (string) java.security.AccessController.doPrivileged(new LineSeparatorAction());
			if (NL == null)
			{
				NL = "\n";
			}
			java.lang.Integer size = (java.lang.Integer) java.security.AccessController.doPrivileged(new BufferSizeAction());
			bufferSize = size == null ? 1000 : size.intValue();
		}

		public FlightRecorder()
		{
			threadBuffers = new java.util.HashMap();
			buffers = new CircularBufferThreadLocal(this);
		}

		internal static int accessBufferSize()
		{
			return bufferSize;
		}

		internal static java.util.HashMap accessThreadBuffers(FlightRecorder recorder)
		{
			return recorder.threadBuffers;
		}

		private void record(EventType type, string text)
		{
			int next;
			lock (seqLock)
			{
				next = seq++;
			}
			CircularBuffer buffer = (CircularBuffer) buffers.get();
			lock (buffer)
			{
				buffer.put(new Event(type, text, next));
			}
		}

		public virtual void entry(string text)
		{
			if (bcf)
			{
				record(EventType.ENTRY, text);
			}
		}

		public virtual void exit(string text)
		{
			if (bcf)
			{
				record(EventType.EXIT, text);
			}
		}

		public virtual void data(object value)
		{
			if (bcf)
			{
				record(EventType.DATA, java.lang.String.valueOf(value));
			}
		}

		/// <summary>
		/// Writes a "Thread^name" line for each thread that recorded, followed by its events
		/// oldest first, each as Event.writeOut gives it with '^' as the delimiter. Without the
		/// fileLocation property the file is FlightRecorder.txt in the working directory.
		/// </summary>
		public virtual void dump()
		{
			string location = (string) java.security.AccessController.doPrivileged(new FileLocationAction());
			java.io.Writer w = new java.io.FileWriter(location == null ? "FlightRecorder.txt" : location);
			try
			{
				lock (threadBuffers)
				{
					java.util.Iterator threads = threadBuffers.entrySet().iterator();
					while (threads.hasNext())
					{
						java.util.Map.Entry entry = (java.util.Map.Entry) threads.next();
						w.append(java.lang.CharSequence.Cast(RecordType.ThreadRecord.getTag()));
						w.append('^');
						w.append(java.lang.CharSequence.Cast(((java.lang.Thread) entry.getKey()).getName()));
						w.append(java.lang.CharSequence.Cast(NL));
						CircularBuffer buffer = (CircularBuffer) entry.getValue();
						lock (buffer)
						{
							java.util.Iterator events = buffer.iterator();
							while (events.hasNext())
							{
								((Event) events.next()).writeOut(w, '^');
							}
						}
					}
				}
			}
			finally
			{
				w.close();
			}
		}
	}
}
