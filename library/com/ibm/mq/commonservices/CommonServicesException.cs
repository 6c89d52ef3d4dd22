using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices
{
	/// <summary>
	/// A failure of the common services; its return code (RC) goes to the trace.
	/// </summary>
	public class CommonServicesException : java.lang.Exception
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommonServicesException(Trace t, int rc, string message)
			: base(message)
		{
			t.entry(64, "CommonServicesException.constructor");
			if (Trace.isTracing)
			{
				t.data(64, "CommonServicesException.constructor", 300, new java.lang.StringBuilder().append("rc=").append(rc).append(" ").append(message).toString());
			}
			t.exit(64, "CommonServicesException.constructor");
		}
	}
}
