using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices.@internal.utils
{
	/// <summary>
	/// Where the queue manager installation is: its folder comes from the MQ_INSTALLATION_PATH
	/// environment variable, and its programs are in the bin folder under it.
	/// </summary>
	public sealed class QueryValue : java.lang.Object
	{
		private QueryValue()
		{
		}

		/// <exception cref="CommonServicesException">No installation folder is set.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string queryInstallDir(Trace t)
		{
			t.entry(64, "QueryValue.queryInstallDir");
			string text = java.lang.System.getenv("MQ_INSTALLATION_PATH");
			if (text == null || java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(text)) == 0)
			{
				CommonServicesException ex = new CommonServicesException(t, RC.RESOURCE_NOT_FOUND, "No installation folder: MQ_INSTALLATION_PATH is not set");
				t.exit(64, "QueryValue.queryInstallDir");
				throw ex;
			}
			text = java.lang.String.instancehelper_trim(text);
			if (Trace.isTracing)
			{
				t.data(64, "QueryValue.queryInstallDir", 300, new java.lang.StringBuilder().append("Installation folder : ").append(text).toString());
			}
			t.exit(64, "QueryValue.queryInstallDir");
			return text;
		}

		/// <exception cref="CommonServicesException">No installation folder is set.</exception>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string queryExecDir(Trace t)
		{
			t.entry(64, "QueryValue.queryExecDir");
			string text = new java.lang.StringBuilder().append(queryInstallDir(t)).append(java.io.File.separator).append("bin").toString();
			t.exit(64, "QueryValue.queryExecDir");
			return text;
		}
	}
}
