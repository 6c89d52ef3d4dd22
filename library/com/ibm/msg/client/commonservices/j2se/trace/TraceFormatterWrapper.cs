using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.util.logging;
namespace com.ibm.msg.client.commonservices.j2se.trace
{
	public class TraceFormatterWrapper : Formatter
	{
		internal const string copyright_notice =
			"Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid =
			"@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/trace/TraceFormatterWrapper.java";
		private TraceFormatter internalFormatter;
		[LineNumberTable(new byte[]
			{
				159, 183, 104, 103
			})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TraceFormatterWrapper(TraceFormatter internalFormatter)
		{
			this.internalFormatter = internalFormatter;
		}

		public virtual void setTraceFormatter(TraceFormatter newFormatter)
		{
			internalFormatter = newFormatter;
		}

		public virtual TraceFormatter getFormatter()
		{
			return internalFormatter;
		}
		[LineNumberTable(54)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string format(LogRecord record)
		{
			// A new wrapper is built for each record, so nothing from one call carries over to the
			// next.
			return internalFormatter.format(new TraceRecordImpl(record));
		}
	}
}
