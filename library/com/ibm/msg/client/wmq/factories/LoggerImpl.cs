/*
 * Adapts a logger base class to the client's trace and log services. The constructor registers
 * each instance with Trace as a trace handler. debugInternal turns method enter and exit events
 * into Trace.entry and Trace.exit calls and writes any other event to trace as data. logInternal
 * looks up a readable name for the event code in the static logMsgName map, which the static
 * constructor fills. It writes the event to trace only while the per-instance traceOn flag, set
 * through setOn, is true, and it sends error-severity events to Log whatever that flag is.
 */
using System;

namespace com.ibm.msg.client.wmq.factories
{
	using HashMap = java.util.HashMap;
	using StringBuffer = java.lang.StringBuffer;
	using StringBuilder = java.lang.StringBuilder;
	using Log = com.ibm.msg.client.commonservices.Log.Log;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using TraceHandler = com.ibm.msg.client.commonservices.trace.Trace.TraceHandler;


	//--------------------------------------------------------------------------
	//                   Start of Class
	//--------------------------------------------------------------------------
	/// <summary>
	/// An implementation of an Alert Logger. This Logger routes debug and log
	/// events to the trace, and error events to the log as well.
	/// </summary>
	public class LoggerImpl : com.ibm.disthub2.impl.client.Logger, Trace.TraceHandler
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		// Source file name and version, traced when the class is initialised.
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.factories/src/com/ibm/msg/client/wmq/factories/LoggerImpl.java";

		/// <summary>
		/// Maps full event type codes, boxed as java.lang.Long, to readable names. logInternal
		/// reads it, and an unmapped code gives null.
		/// </summary>
		public static HashMap logMsgName;

		/// <summary>
		/// While this is false, logInternal skips trace output but still logs error events.
		/// </summary>
		private bool traceOn = false;

		/// <summary>
		/// logInternal ANDs the event type with this mask to pick out severity bits, then compares
		/// them for equality with LOG_ERROR, LOG_WARNING and LOG_INFO.
		/// </summary>
		private const long sevMask = 246290604621824L;

		/// <summary>
		/// debugInternal compares the whole type with this constant and with DEBUG_EXIT_METHOD,
		/// without applying sevMask.
		/// </summary>
		private const long DEBUG_ENTER_METHOD = -165922073994779L;

		private const long DEBUG_EXIT_METHOD = -142394261359015L;

		private const long LOG_ERROR = 35184372088832L;

		private const long LOG_WARNING = 70368744177664L;

		private const long LOG_INFO = 105553116266496L;

		/// <summary>
		/// Appends each non-null argument's string form followed by a colon and drops null entries,
		/// so {"a", null, 5} gives "a:5:". An empty array gives an empty buffer.
		/// </summary>
		internal virtual StringBuffer processArgsToString(object[] a)
		{
			StringBuffer argBuf = new StringBuffer();
			int i = 0;
			while (true)
			{
				if (i >= a.Length)
				{
					break;
				}

				if (a[i] != null)
				{
					argBuf.append(java.lang.String.valueOf(a[i]));
					argBuf.append(":");
				}

				++i;
			}
			return argBuf;
		}

		public LoggerImpl()
		{
			// Each new instance is registered as a trace handler as soon as it is created.
			Trace.registerTraceHandler(this);
		}

		public override void connectInternal()
		{
		}

		public override void debugInternal(long type, object caller, string module, object[] args)
		{
            string debugMode = "none";
            // A module "Conn" gives "[DistHub]Conn". logInternal puts the tag after the module
            // instead.
            string trclocation = new StringBuilder().append("[DistHub]").append(module).toString();

            if (type == DEBUG_ENTER_METHOD || type == DEBUG_EXIT_METHOD)
            {
                // args must hold at least one element here, because args[0] is read without a
                // length check. If it is not a string, "none" is used as the method name.
                if (args[0] != null && args[0] is String)
                {
                    debugMode = (String)args[0];
                }
                if (type == DEBUG_ENTER_METHOD)
                {
                    Trace.entry(trclocation, debugMode, args);
                }
                else
                {
                    Trace.exit(trclocation, debugMode);
                }
            }
            else
            {
                //Processing is not a method entry or exit, so
                //trace the arguments as data
                StringBuffer argBuf;
                argBuf = processArgsToString(args);
                // The joined arguments become the trace text, and the data object is null.
                Trace.data(trclocation, argBuf.toString(), null);
            }
		}

		public override void logInternal(long type, string module, object[] args)
		{
			java.lang.Long id = java.lang.Long.valueOf(type);

			// Codes missing from logMsgName give null. Trace output then omits the name, and the
			// null is passed on to Log.log.
			string logMsgId = (string)logMsgName.get(id);

            string trclocation = new StringBuilder().append(module).append("[DistHub]").toString();

			if (traceOn)
			{
				StringBuffer buffer = new StringBuffer();

				// The three checks are exact matches against distinct constants, so at most one
				// severity prefix is appended. Masked bits that match none of them get no prefix.
				if ((type & sevMask) == LOG_ERROR)
				{
					buffer.append("LOG_ERROR:");
				}
				if ((type & sevMask) == LOG_WARNING)
				{
					buffer.append("LOG_WARNING:");
				}
				if ((type & sevMask) == LOG_INFO)
				{
					buffer.append("LOG_INFO:");
				}
				if (logMsgId != null)
				{
					buffer.append(logMsgId);
				}
                Trace.data(trclocation, buffer.toString(), processArgsToString(args));
			}
			//Output to Java log
			if ((type & sevMask) == LOG_ERROR)
			{
				// This runs only for error severity, whether or not traceOn is set. Warnings and
				// info go only to trace.
				HashMap props = new HashMap();
				props.put("XMSC_REAL_TIME_LOG_MSG", processArgsToString(args));
				Log.log(trclocation, logMsgId, JMSFMQ_Messages.MQJMS_REAL_TIME_LOG_MSG, props);
			}
		}

		public override bool logItInternal(long type)
		{
			// Every type is accepted here, and no filtering takes place in this method.
			return true;
		}

		public override int releaseEventsInternal(java.io.OutputStream stream)
		{
			// Nothing is buffered, so the method returns 0 and does not write to the stream.
			return 0;
		}

		public virtual void setOn(bool traceOn)
		{
			// The round trip through an int stores the same value that was passed in.
			int traceSetting = traceOn ? 1 : 0;
			this.traceOn = (traceSetting != 0);
		}

		static LoggerImpl()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.factories.LoggerImpl", "static", "SCCS id", sccsid);
			}

			// The map is filled only here. In this class, only logInternal reads it afterwards.
			logMsgName = new HashMap();

			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.factories.LoggerImpl", "static()");
			}

			// logInternal looks up the unmasked type, so a name is found only when a key matches
			// the full code exactly. The leading and trailing spaces in each name show up in the
			// trace text after the severity prefix.
			logMsgName.put(java.lang.Long.valueOf(18054161409129114L), " LOG_CNFERROR_MAXCRT ");
			logMsgName.put(java.lang.Long.valueOf(18063217281625150L), " LOG_CNFERROR_PINGMULT ");
			logMsgName.put(java.lang.Long.valueOf(18054007676077718L), " LOG_CNFERROR_PINGMIN ");
			logMsgName.put(java.lang.Long.valueOf(18079543986522840L), " LOG_CNFERROR_EXPMSG ");
			logMsgName.put(java.lang.Long.valueOf(18073413546909307L), " LOG_CNFERROR_MSGSIZE ");
			logMsgName.put(java.lang.Long.valueOf(18049976867431774L), " LOG_CNFERROR_MSGSIZE2 ");
			logMsgName.put(java.lang.Long.valueOf(1217109667145409L), " LOG_CRYPTO_LIBINSTERR ");
			logMsgName.put(java.lang.Long.valueOf(1193193450557935L), " LOG_CRYPTO_LIBINSTERR_FATAL ");
			logMsgName.put(java.lang.Long.valueOf(1218236852071002L), " LOG_AUTH_QOPPIC ");
			logMsgName.put(java.lang.Long.valueOf(613844851112205L), " LOG_MSGLSTNR_ERR ");
			logMsgName.put(java.lang.Long.valueOf(-193920775103866L), " LOG_LOGGER_UNKSEV ");
			logMsgName.put(java.lang.Long.valueOf(-196670482640255L), " LOG_LOGGER_BADLR ");
			logMsgName.put(java.lang.Long.valueOf(-215071858178937L), " LOG_FATAL ");
			logMsgName.put(java.lang.Long.valueOf(1198397518584002L), " LOG_MIN_TMFAIL ");

			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.factories.LoggerImpl", "static()");
			}
		}

	} // End of class

}
