/*
 * Declares a contract for switching trace and a flight recorder on and off independently, querying
 * each state through a bool getter, and asking for two kinds of dump. The interface holds no
 * state, so whether each is-method reflects the last set call depends on the implementing class.
 */
namespace com.ibm.mq.jmqi.monitoring
{
	public interface TraceControl
	{
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/TraceControl.java";

		void setTraceOn();

		void setTraceOff();

		bool isTraceOn();

		void setFlightRecorderOn();

		void setFlightRecorderOff();

		bool isFlightRecorderOn();

		void dumpFlightRecorder();

		void dumpJavaCore();

		/// <summary>
		/// Repeats the two string constants in a static class that the HideFromJava attribute keeps
		/// out of the Java view.
		/// </summary>
		[global::IKVM.Attributes.HideFromJava]
		public static class __Fields
		{
			public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

			public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/monitoring/TraceControl.java";
		}
	}
}
