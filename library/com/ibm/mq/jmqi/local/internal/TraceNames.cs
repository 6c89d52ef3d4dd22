/*
 * Turns numeric native trace ids into function names for trace output, backed by one shared static
 * lookup table; the private constructor keeps it a static-only helper.
 */
using System;

namespace com.ibm.mq.jmqi.local.@internal
{
	// Description: Mapping between function id and native function name

	using java.lang;

	public class TraceNames : Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.local/src/com/ibm/mq/jmqi/local/internal/TraceNames.java";

		private static java.util.HashMap traceNames = new TraceIdNameMap();

		protected internal static string getName(int traceID)
		{
			string name = (string)traceNames.get(Integer.valueOf(traceID));
			// Unknown ids still get a stable name: id 42 with no entry yields
			// "unrecognisedTracepoint_42()", and every result ends in "()".
			if (name == null)
			{
				name = "unrecognisedTracepoint_" + traceID;
			}
			return name + "()";
		}

		private TraceNames()
		{
		}
	}
}
