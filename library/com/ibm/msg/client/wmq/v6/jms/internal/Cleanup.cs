/*
 * Declares the constants, static settings and per-instance state of a cleanup component, and
 * exposes its cleanup level and interval through two virtual getters. Each getter reads one
 * private field, records it to trace as a getter event when tracing is on, and returns it
 * unchanged. The other fields hold category and response codes, sentinel values for a cleanup
 * property, and a run lock with a running flag.
 */
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.admin;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.provider;
using com.ibm.msg.client.wmq.common.headers;
using com.ibm.msg.client.wmq.common.@internal;
using com.ibm.msg.client.wmq.compatibility;
using com.ibm.msg.client.wmq.factories;
using com.ibm.msg.client.wmq.v6.common.@internal;
using ikvm.runtime;
using java.io;
using java.lang;
using java.nio;
using java.util;
using javax.jms;
namespace com.ibm.msg.client.wmq.v6.jms.@internal
{

	public partial class Cleanup : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/Cleanup.java";

		private const string CLSNAME = "Cleanup";

		private const string reportQueueName = "SYSTEM.JMS.REPORT.QUEUE";

		private static long assumeOld;

		/// <summary>
		/// Category codes run from 1 to 6, with 99 kept well apart for the unrecognised category.
		/// </summary>
		private const int CAT_SUCC_DEREG = 1;

		private const int CAT_SUCC_STOP = 2;

		private const int CAT_SUCCESS = 3;

		private const int CAT_UNSUCCESS = 4;

		private const int CAT_PCF_RESPONSE = 5;

		private const int CAT_UNSUCCESS_DEREG = 6;

		private const int CAT_UNRECOGNISED = 99;

		/// <summary>
		/// Response codes 0, 1 and 2 stand for done, try later and failed.
		/// </summary>
		private const int RESP_DONE = 0;

		private const int RESP_TRY_LATER = 1;

		private const int RESP_FAILED = 2;

		private static readonly byte[] dummyArray;

		private static readonly ByteBuffer dummyMessageText;

		private static readonly string[] defaultNDQueues;

		private static readonly byte[] blankMessageId;

		/// <summary>
		/// Both sentinels are negative, so -1 (not set) and -2 (error) stay distinct from each
		/// other and from the category and response codes above.
		/// </summary>
		private const int CLEANUP_PROPERTY_NOT_SET = -1;

		private const int CLEANUP_PROPERTY_ERROR = -2;

		internal static int cleanupProperty;

		internal static string invalidCleanupValue;

		private bool endCleanup;

		private ProviderExceptionListener exceptionListener;

		private PrintWriter printWriter;

		private object runLock;

		private bool running;

		private long cleanupInterval;

		private int cleanupLevel;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCleanupLevel()
		{
			// The value is boxed only inside this check, so nothing is allocated when tracing is
			// off.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "getCleanupLevel()", "getter", Integer.valueOf(cleanupLevel));
			}
			return cleanupLevel;
		}

		/// <summary>
		/// Uses the same trace-then-return pattern as getCleanupLevel, with the long boxed through
		/// Long.valueOf.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getCleanupInterval()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.Cleanup", "getCleanupInterval()", "getter", Long.valueOf(cleanupInterval));
			}
			return cleanupInterval;
		}
	}
}
