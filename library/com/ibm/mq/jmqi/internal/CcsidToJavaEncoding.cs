/*
 * Holds only identification constants for its class and, when the class is first initialized,
 * writes the sccsid string to trace if tracing is on.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using jlc = IKVM.Attributes.JavaModuleAttribute;
using jl = java.lang;


namespace com.ibm.mq.jmqi.@internal
{


	public sealed class CcsidToJavaEncoding : jl.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/internal/CcsidToJavaEncoding.java";

		/// <summary>
		/// Runs once at type initialization, and the trace call is skipped entirely when Trace.isOn
		/// is false.
		/// </summary>
		static CcsidToJavaEncoding()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.internal.CcsidToJavaEncoding", "static", "SCCS id", sccsid);
		}
	}

}
