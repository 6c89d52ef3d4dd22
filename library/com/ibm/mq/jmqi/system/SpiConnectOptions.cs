/*
 * Adds no fields or behavior to LpiPrivConnStruct: it only passes the environment to the base
 * constructor and traces entry and exit. It is marked obsolete, so code that uses it gets an
 * obsolete warning.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{
	[Obsolete]
	public class SpiConnectOptions : LpiPrivConnStruct
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiConnectOptions.java";

		/// <summary>
		/// Protected internal, so only subclasses and code in the same assembly can create one.
		/// </summary>
		protected internal SpiConnectOptions(JmqiEnvironment env) : base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.SpiConnectOptions", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.SpiConnectOptions", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Traces the source id once at class initialization when tracing is on.
		/// </summary>
		static SpiConnectOptions()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.SpiConnectOptions", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiConnectOptions.java");
			}
		}
	}
}
