/*
 * Makes a logging file handler that writes its output as a compressed entry inside a JAR archive
 * instead of plain text. When the base handler supplies a stream, setOutputStream wraps it in a
 * JarOutputStream, buffers that, and hands the buffer back to the base handler so records go
 * through the archive. Entry names come from the instance's file name plus two static values
 * shared by every instance: a process id set with setPID and a running counter. close shuts the
 * base handler first, then the buffer and the archive, ignoring I/O errors.
 */
using System;

namespace com.ibm.msg.client.commonservices.j2se.trace
{
	public class JarFileHandler : global::java.util.logging.FileHandler
	{
		/// <summary>
		/// Stored statically and read only when an entry name is built, so it affects only streams
		/// opened after this call.
		/// </summary>
		public static void setPID(string pid)
		{
			JarFileHandler.tracepid = pid;
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			119, 134, 137, 107, 214, 2, 225, 69, 137, 246,
			69, 226, 61, 225, 69
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.lang.SecurityException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void close()
		{
			// The base handler is closed before the wrappers this class created; I/O errors from
			// the later steps are swallowed so close itself never throws them.
			base.close();
			// Both wrappers stay null if setOutputStream never ran or fell back to the raw stream,
			// so each is checked before use.
			if (null != this.buffer)
			{
				try
				{
					this.buffer.flush();
					this.buffer.close();
				}
				catch (global::java.io.IOException)
				{
				}
			}
			// Closing the archive stream writes its closing records, including the comment set
			// when it was opened.
			if (null != this.jarStream)
			{
				try
				{
					this.jarStream.close();
				}
				catch (global::java.io.IOException)
				{
				}
			}
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 124, 102, 108, 108, 127, 34
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string generateJarComment()
		{
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
			stringBuilder.append("IBM JMS Common Client Service Information file\n");
			stringBuilder.append("This archive will contain a number of files containing trace:\n");
			// With the default name the line reads " - Trace information will be contained in the
			// files mqjms*.trc", the asterisk standing for the counter and process id added per
			// entry.
			stringBuilder.append(new global::java.lang.StringBuilder().append(" - Trace information will be contained in the files ").append(this.traceFileName).append("*").append(".trc").append('\n').toString());
			return stringBuilder.ToString();
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 88, 127, 31, 108
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private string getNextTraceFileName()
		{
			// For example, name "mqjms", counter 0 and pid "1234" give "mqjms0_1234.trc", and the
			// counter then becomes 1.
			string result = new global::java.lang.StringBuilder().append(this.traceFileName).append(JarFileHandler.traceFileCount).append("_").append(JarFileHandler.tracepid).append(".trc").toString();
			int num = JarFileHandler.traceFileCount;
			// The counter is static and not synchronized here, so numbers rise across all
			// instances, not per handler.
			JarFileHandler.traceFileCount = num + 1;
			return result;
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			47, 104, 107
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.lang.SecurityException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JarFileHandler()
		{
			// The no-argument form uses the fixed name "mqjms" for entries and the archive
			// comment.
			this.traceFileName = "mqjms";
			global::System.GC.KeepAlive(this);
		}

		[global::IKVM.Attributes.LineNumberTable(new byte[]
		{
			60, 105, 103
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.lang.SecurityException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JarFileHandler(string pattern) : base(pattern)
		{
			this.traceFileName = pattern;
			global::System.GC.KeepAlive(this);
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			90, 107, 103
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.lang.SecurityException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public JarFileHandler(string pattern, int limit, int count) : base(pattern, limit, count)
		{
			this.traceFileName = pattern;
			global::System.GC.KeepAlive(this);
		}

		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.io.IOException",
			"java.lang.SecurityException"
		})]
		public JarFileHandler(string pattern, int limit, int count, bool append) : base(pattern, limit, count, append)
		{
			this.traceFileName = pattern;
		}

		/// <summary>Called before the first handler is made, so that the class is initialized first.</summary>
		internal static void Reserved()
		{
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 82, 102, 104
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.lang.Throwable"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void finalize()
		{
			// Releases the archive and buffer through close before the base finalizer runs.
			this.close();
			base.finalize();
		}

		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			160, 104, 108, 113, 144, 150, 145, 247, 70, 226,
			60, 161, 135
		})]
		[global::IKVM.Attributes.ThrowsAttribute(new string[]
		{
			"java.lang.SecurityException"
		})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized | global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void setOutputStream(global::java.io.OutputStream @out)
		{
			try
			{
				// Opening the archive, setting its comment and level, and starting the first entry
				// must come before the buffer is created, since everything written goes into that
				// entry.
				this.jarStream = new global::java.util.jar.JarOutputStream(@out);
				this.jarStream.setComment(this.generateJarComment());
				this.jarStream.setLevel(JarFileHandler.compLevel);
				this.jarStream.putNextEntry(new global::java.util.zip.ZipEntry(this.getNextTraceFileName()));
				this.buffer = new global::java.io.BufferedOutputStream(this.jarStream);
				// The base handler writes records to the buffer, which feeds the compressed entry.
				base.setOutputStream(this.buffer);
			}
			catch (global::java.io.IOException)
			{
				// If any archive step fails, output goes uncompressed to the original stream and
				// the wrapper fields keep their previous values.
				base.setOutputStream(@out);
			}
		}

		static JarFileHandler()
		{
			// Deflate level on a 0 to 9 scale, applied to every archive this class opens.
			JarFileHandler.compLevel = 5;
			JarFileHandler.traceFileCount = 0;
		}

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/JarFileHandler.java";

		private static int compLevel;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Final)]
		private string traceFileName;

		private const string traceFileExtension = ".trc";

		private static string tracepid;

		private static int traceFileCount;

		/// <summary>
		/// Set by setOutputStream and flushed and closed by close.
		/// </summary>
		internal global::java.io.BufferedOutputStream buffer;

		/// <summary>
		/// Outer archive stream beneath the buffer; closed last.
		/// </summary>
		internal global::java.util.jar.JarOutputStream jarStream;
	}
}
