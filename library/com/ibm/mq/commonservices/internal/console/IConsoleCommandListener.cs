namespace com.ibm.mq.commonservices.@internal.console
{
	/// <summary>
	/// Told by a running ConsoleCommand about each line the command writes to standard output or
	/// standard error, and about its exit value when it ends. The id is the one given to the
	/// command, so one listener can tell several commands apart.
	/// </summary>
	public interface IConsoleCommandListener
	{
		void stdout(com.ibm.mq.commonservices.@internal.trace.Trace t, object id, string text);

		void stderr(com.ibm.mq.commonservices.@internal.trace.Trace t, object id, string text);

		void finish(com.ibm.mq.commonservices.@internal.trace.Trace t, object id, int ev);
	}
}
