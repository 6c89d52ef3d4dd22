using System;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq
{
	
	/// <summary> Wraps <tt>MQLONG</tt> integer type as an object.
	/// Lightweight version of jmqi.handles.Pint.
	/// The MQ classes use Pint instead of handles.Pint,
	/// which shields the application from changes to the Pint type used by the MQI.
	/// <p>Used in the API to pass integer arguments
	/// which can be changed by the API method.</p>
	/// </summary>
	public sealed class Pint : com.ibm.mq.jmqi.handles.Pint
	{
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/Pint.java";
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM " + "5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication " + "or disclosure restricted by GSA ADP Schedule Contract " + "with IBM Corp.";

		/// <summary> Instantiates an object with a default integer value of 0.</summary>
		public Pint():base(MQSESSION.getJmqiEnv())
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.Pint", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.Pint", "<init>()");
		}
		
		/// <summary> Instantiates an object with a specified integer value.
		/// </summary>
		/// <param name="val">The initial integer value.
		/// </param>
		public Pint(int val):base(MQSESSION.getJmqiEnv(), val)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.Pint", "<init>(int)", new System.Object[]{val});
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.Pint", "<init>(int)");
		}
		/// <summary>
		/// Writes the build identifier to the trace once, when the class is first used.
		/// </summary>
		static Pint()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.Pint", "static", "SCCS id", sccsid);
		}
	}
}
