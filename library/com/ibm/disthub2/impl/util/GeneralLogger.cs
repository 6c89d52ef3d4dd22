/*
 * Writes timestamped text lines to a file and, given a nonzero interval in milliseconds, switches
 * to a new file at each interval boundary in GMT, naming it prefix.yyyyMMddHHmm after the boundary
 * where it starts. The constructor rounds the current time down to a boundary and calls rinit to
 * open the first file; a thread running run then sleeps until just past each next boundary and
 * calls rinit again to close the old file and open the next. rinit and write are synchronized, so
 * rotation and writing never interleave on the shared streams, and stop takes effect only when
 * rinit next reaches a boundary.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Runtime;
using com.ibm.disthub2.impl.client;
namespace com.ibm.disthub2.impl.util
{
	public class GeneralLogger : java.lang.Object, java.lang.Runnable
	{
		[MethodImpl(MethodImplOptions.Synchronized)]
		internal virtual void rinit()
		{
			try
			{
				long num = global::java.lang.System.currentTimeMillis();
				if (num >= this.timeNextFileOpen)
				{
					global::java.util.Calendar calendar = global::java.util.Calendar.getInstance(this.tz);
					calendar.setTime(new global::java.util.Date(this.timeNextFileOpen));
					global::java.util.Date time = calendar.getTime();
					global::java.text.SimpleDateFormat simpleDateFormat = new global::java.text.SimpleDateFormat("yyyyMMddHHmm");
					simpleDateFormat.setTimeZone(this.tz);
					string text = this.filePrefix + "." + simpleDateFormat.format(time);
					if (this.@out != null)
					{
						this.@out.flush();
					}
					if (this.fout != null)
					{
						this.fout.close();
					}
					// After stop, the current file is still flushed and closed, but no new one is
					// opened.
					if (this.finished)
					{
						return;
					}
					// Append mode, so reopening a name within the same interval continues that
					// file.
					this.fout = new global::java.io.FileOutputStream(text, true);
					global::java.io.BufferedOutputStream bufferedOutputStream = new global::java.io.BufferedOutputStream(this.fout, this.bufSize);
					this.@out = new global::java.io.DataOutputStream(bufferedOutputStream);
					this.counter = 0;
					int num2 = calendar.get(global::java.util.Calendar.MINUTE);
					// An interval that would reach the hour restarts at minute 0 of the next hour:
					// with 25 minutes, a file opened at 10:50 is followed by one at 11:00, not
					// 11:15.
					num2 += this.minuteInterval;
					if (num2 >= 60)
					{
						calendar.set(global::java.util.Calendar.MINUTE, 0);
						calendar.add(global::java.util.Calendar.HOUR_OF_DAY, 1);
					}
					else
					{
						calendar.add(global::java.util.Calendar.MINUTE, this.minuteInterval);
					}
					this.timeNextFileOpen = calendar.getTime().getTime();
				}
				// LAG adds 4 ms so the thread wakes after the boundary and the test above passes.
				this.sleepTime = this.timeNextFileOpen - num + LAG;
				if (this.sleepTime <= 0L)
				{
					this.sleepTime = 0L;
				}
			}
			catch (global::System.Exception ex)
			{
				// Exceptions that map to java.lang.Exception are printed and dropped; other kinds
				// propagate.
				global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				global::java.lang.System.@out.println("Error in GeneralLogger.rinit()");
				ex2.printStackTrace();
			}
		}

		public GeneralLogger(string str, long l)
		{
			fileChangeInterval = 0L;
			bufSize = 512;
			flushCount = 1;
			counter = 0;
			finished = false;
			filePrefix = str;
			fileChangeInterval = l;
			// l must be 0 or at least 60000, since a smaller nonzero l gives 0 here and the
			// division below throws.
			minuteInterval = (int)(l / 60000L);
			tz = global::java.util.TimeZone.getTimeZone("GMT");
			sdf = new global::java.text.SimpleDateFormat("'['dd'/'MMM'/'yyyy':'HH':'mm':'ss +0000']'");
			sdf.setTimeZone(tz);
			long num = global::java.lang.System.currentTimeMillis();
			if (l == 0L)
			{
				// With no interval the first rinit opens a file at once, and since write skips
				// rinit and run returns, that file stays in use.
				timeNextFileOpen = num;
			}
			else
			{
				global::java.util.Calendar calendar = global::java.util.Calendar.getInstance(tz);
				calendar.setTime(new global::java.util.Date(num));
				int num2 = calendar.get(global::java.util.Calendar.MINUTE);
				// Rounds down to the interval: with 15 minutes, 10:37 becomes 10:30:00.000.
				num2 = num2 / minuteInterval * minuteInterval;
				calendar.set(global::java.util.Calendar.MINUTE, num2);
				calendar.set(global::java.util.Calendar.SECOND, 0);
				calendar.set(global::java.util.Calendar.MILLISECOND, 0);
				timeNextFileOpen = calendar.getTime().getTime();
			}
			rinit();
		}

		public GeneralLogger(string str, long l, int i1, int i2)
			: this(str, l)
		{
			// The chained constructor has already opened the first file with a 512-byte buffer, so
			// i1 affects only later files.
			bufSize = i1;
			flushCount = i2;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public virtual void write(string text, string message)
		{
			try
			{
				if (this.@out == null)
				{
					global::java.lang.System.@out.println("out is null");
				}
				if (this.sdf == null)
				{
					global::java.lang.System.@out.println("sdf is null");
				}
				if (this.fileChangeInterval != 0L)
				{
					this.rinit();
				}
				this.@out.writeBytes(text + " ");
				global::java.util.Date date = new global::java.util.Date();
				string @string = this.sdf.format(date);
				this.@out.writeBytes(@string);
				this.@out.writeBytes(" " + message + "\n");
				this.counter++;
				// A flushCount of 0 or less never equals counter, leaving flushing to the buffer
				// and to rotation.
				if (this.counter == this.flushCount)
				{
					this.@out.flush();
					this.counter = 0;
				}
			}
			catch (global::System.Exception ex)
			{
				global::java.lang.Exception ex2 = ByteCodeHelper.MapException<global::java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex2 == null)
				{
					throw;
				}
				global::java.lang.System.@out.println("Error in writing to file");
				ex2.printStackTrace();
			}
		}

		public virtual void stop()
		{
			this.finished = true;
		}

		public virtual void run()
		{
			if (this.fileChangeInterval == 0L)
			{
				return;
			}
			for (;;)
			{
				try
				{
					global::java.lang.Thread.sleep(this.sleepTime);
				}
				catch (global::java.lang.Exception)
				{
				}
				this.rinit();
				if (this.finished)
				{
					break;
				}
			}
		}

		static GeneralLogger()
		{
			debug = new DebugObject("GeneralLogger");
		}

		private static DebugObject debug;

		public const long LAG = 4L;

		internal string filePrefix;

		internal long fileChangeInterval;

		internal int minuteInterval;

		internal long timeNextFileOpen;

		internal long sleepTime;

		internal global::java.io.FileOutputStream fout;

		internal global::java.io.DataOutputStream @out;

		internal int bufSize;

		internal int flushCount;

		internal int counter;

		internal bool finished;

		internal global::java.util.TimeZone tz;

		internal global::java.text.SimpleDateFormat sdf;
	}
}
