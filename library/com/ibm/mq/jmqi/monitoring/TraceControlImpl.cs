using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.monitoring
{
	/// <summary>
	/// The management bean the common services register as TraceControl: it switches the shared
	/// trace, and switches and dumps the flight recorder of the environment those services made.
	/// </summary>
	public class TraceControlImpl : java.lang.Object, TraceControl
	{
		private static FlightRecorder recorder()
		{
			return com.ibm.mq.@internal.MQCommonServices.jmqiEnv.getFlightRecorder();
		}

		public virtual void setTraceOn()
		{
			Trace.setOn(true);
		}

		public virtual void setTraceOff()
		{
			Trace.setOn(false);
		}

		public virtual bool isTraceOn()
		{
			return Trace.isOn;
		}

		public virtual void setFlightRecorderOn()
		{
			FlightRecorder flightRecorder = recorder();
			flightRecorder.bcf = true;
			flightRecorder.isOn = true;
		}

		public virtual void setFlightRecorderOff()
		{
			FlightRecorder flightRecorder = recorder();
			flightRecorder.bcf = false;
			flightRecorder.isOn = false;
		}

		public virtual bool isFlightRecorderOn()
		{
			return recorder().isOn;
		}

		public virtual void dumpFlightRecorder()
		{
			recorder().dump();
		}

		/// <summary>
		/// A Java core is the Java VM's own dump; this runtime has none to write.
		/// </summary>
		public virtual void dumpJavaCore()
		{
			throw new java.lang.UnsupportedOperationException("dumpJavaCore");
		}
	}
}
