using System;

namespace com.ibm.mq.jmqi.monitoring
{
	/// <summary>
	/// Records entry, exit and data events of the connection layer, per thread, in circular
	/// buffers of the size the bufferSize property gives. Nothing is recorded until it is switched
	/// on; bcf and isOn both tell callers whether it is on.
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

		internal static int bci()
		{
			return bufferSize;
		}

		internal static java.util.HashMap bcj(FlightRecorder recorder)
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
	}
}
