using System;
using System.Collections.Generic;

namespace com.ibm.msg.client.commonservices.trace
{
	/// <summary>
	/// Keeps, per thread, the most recent entry and exit events of the trace machinery itself, so
	/// that what the tracer was doing can be seen after a failure. Recording is on only when the
	/// system property com.ibm.msg.client.FlightRecorder is true; otherwise each call costs a
	/// flag test.
	/// </summary>
	public class FlightRecorder : java.lang.Object
	{
		private const int bufferSize = 1000;

		private static readonly bool on = ((java.lang.Boolean)java.security.AccessController.doPrivileged(new FlightRecorderPropertyReader())).booleanValue();

		[ThreadStatic]
		private static Queue<string> events;

		private FlightRecorder()
		{
		}

		private static void record(string kind, string text)
		{
			if (events == null)
			{
				events = new Queue<string>(bufferSize);
			}
			if (events.Count == bufferSize)
			{
				events.Dequeue();
			}
			events.Enqueue(DateTime.Now.ToString("HH:mm:ss.fff") + " " + kind + " " + text);
		}

		public static void entry(string text)
		{
			if (on)
			{
				record("-->", text);
			}
		}

		public static void exit(string text)
		{
			if (on)
			{
				record("<--", text);
			}
		}
	}
}
