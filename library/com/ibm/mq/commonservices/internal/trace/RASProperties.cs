using System.Runtime.CompilerServices;

namespace com.ibm.mq.commonservices.@internal.trace
{
	/// <summary>
	/// Where the diagnostics of these services go, read once from the system properties:
	/// Diagnostics.Java.Trace.Destination.File and .Console ("enabled" switches each on),
	/// Diagnostics.Java.Trace.Destination.Pathname (the trace folder) and
	/// Diagnostics.Java.FFDC.Destination.Pathname (the failure report folder), both "." by default.
	/// </summary>
	public class RASProperties : java.lang.Object
	{
		private const string ENABLED = "enabled";

		private bool tracingToFile;

		private bool tracingToConsole;

		private string tracePathname;

		private string ffdcPathname;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RASProperties()
		{
			tracingToFile = java.lang.String.instancehelper_equalsIgnoreCase(ENABLED, java.lang.String.instancehelper_trim(java.lang.System.getProperty("Diagnostics.Java.Trace.Destination.File", "")));
			tracingToConsole = java.lang.String.instancehelper_equalsIgnoreCase(ENABLED, java.lang.String.instancehelper_trim(java.lang.System.getProperty("Diagnostics.Java.Trace.Destination.Console", "")));
			tracePathname = java.lang.System.getProperty("Diagnostics.Java.Trace.Destination.Pathname", ".");
			ffdcPathname = java.lang.System.getProperty("Diagnostics.Java.FFDC.Destination.Pathname", ".");
		}

		public virtual bool isTracingToFile()
		{
			return tracingToFile;
		}

		public virtual bool isTracingToConsole()
		{
			return tracingToConsole;
		}

		/// <summary>
		/// True when the failure report folder exists or can be made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isFFDCPathnameValid()
		{
			return isFolder(ffdcPathname);
		}

		/// <summary>
		/// True when the trace folder exists or can be made.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTracePathnameValid()
		{
			return isFolder(tracePathname);
		}

		/// <summary>
		/// One failure report file a process, in the failure report folder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getFFDCFilename()
		{
			return new java.io.File(ffdcPathname, new java.lang.StringBuilder().append("FFST").append(global::System.Environment.ProcessId).append(".FDC").toString()).getPath();
		}

		/// <summary>
		/// One trace file a process, in the trace folder.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getTraceFilename()
		{
			return new java.io.File(tracePathname, new java.lang.StringBuilder().append("TRACE").append(global::System.Environment.ProcessId).append(".TRC").toString()).getPath();
		}

		private static bool isFolder(string pathname)
		{
			if (pathname == null)
			{
				return false;
			}
			java.io.File file = new java.io.File(pathname);
			return file.isDirectory() || file.mkdirs();
		}
	}
}
