namespace com.ibm.mq.commonservices.@internal.monitor
{
	/// <summary>
	/// Told by the TraceMonitor when the trace of these services is switched on or off.
	/// </summary>
	public interface ITraceMonitorListener
	{
		void enabled();

		void disabled();
	}
}
