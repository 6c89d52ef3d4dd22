/*
 * Decides whether a queue name belongs to a fixed set of system queue names. The static
 * constructor fills a string array and copies it into a sorted set once, when the class is first
 * used. isPolicyBlackListed then trims the given name and tests it against that set. A null name
 * gives false, and tracing wraps the check when it is on.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.util;

namespace com.ibm.mq.ese.service
{
	public class PolicyBlackList : java.lang.Object
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Initialize()
		{
		}

		[LineNumberTable(29)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public PolicyBlackList()
		{
		}

		[LineNumberTable(new byte[] { 47, 103, 217, 99, 130, 145, 103, 190 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool isPolicyBlackListed(string name)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.ese.service.PolicyBlackList", "isPolicyBlackListed(String)", new object[]
				{
					name
				});
			}
			bool result;
			// A null name returns false at once, so trim is never called on null.
			if (name == null)
			{
				result = false;
			}
			else
			{
				// Trim removes only leading and trailing whitespace. Inner spacing and case still
				// have to match an entry exactly.
				bool flag = PolicyBlackList.BLACK_LIST.contains(global::java.lang.String.instancehelper_trim(name));
				if (Trace.isOn)
				{
					Trace.entry("com.ibm.mq.ese.service.PolicyBlackList", "isPolicyBlackListed(String)", new object[]
					{
						java.lang.Boolean.valueOf(flag)
					});
				}
				result = flag;
			}
			return result;
		}

		/// <summary>
		/// The array has to be assigned before addAll reads it. Reversing those steps would pass a
		/// null array to Arrays.asList.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 174, 103, 249, 85, 255, 160, 232, 89, 234, 71, 117 })]
		static PolicyBlackList()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.service.PolicyBlackList", "static", "SCCS id", PolicyBlackList.sccsid);
			}
			PolicyBlackList.QUEUE_BLACK_LIST_ARRAY = new string[]
			{
				"SYSTEM.ADMIN.ACCOUNTING.QUEUE",
				"SYSTEM.ADMIN.ACTIVITY.QUEUE",
				"SYSTEM.ADMIN.CHANNEL.EVENT",
				"SYSTEM.ADMIN.COMMAND.EVENT",
				"SYSTEM.ADMIN.CONFIG.EVENT",
				"SYSTEM.ADMIN.LOGGER.EVENT",
				"SYSTEM.ADMIN.PERFM.EVENT",
				"SYSTEM.ADMIN.PUBSUB.EVENT",
				"SYSTEM.ADMIN.QMGR.EVENT",
				"SYSTEM.ADMIN.STATISTICS.QUEUE",
				"SYSTEM.ADMIN.TRACE.ROUTE.QUEUE",
				"SYSTEM.AUTH.DATA.QUEUE",
				"SYSTEM.BROKER.ADMIN.STREAM",
				"SYSTEM.BROKER.CONTROL.QUEUE",
				"SYSTEM.BROKER.DEFAULT.STREAM",
				"SYSTEM.BROKER.INTER.BROKER.COMMUNICATIONS",
				"SYSTEM.CHANNEL.INITQ",
				"SYSTEM.CHANNEL.SYNCQ",
				"SYSTEM.CICS.INITIATION.QUEUE",
				"SYSTEM.CLUSTER.COMMAND.QUEUE",
				"SYSTEM.CLUSTER.HISTORY.QUEUE",
				"SYSTEM.CLUSTER.REPOSITORY.QUEUE",
				"SYSTEM.CLUSTER.TRANSMIT.QUEUE",
				"SYSTEM.DEAD.LETTER.QUEUE",
				"SYSTEM.DURABLE.SUBSCRIBER.QUEUE",
				"SYSTEM.HIERARCHY.STATE",
				"SYSTEM.INTER.QMGR.CONTROL",
				"SYSTEM.INTER.QMGR.FANREQ",
				"SYSTEM.INTER.QMGR.PUBS",
				"SYSTEM.INTERNAL.REPLY.QUEUE",
				"SYSTEM.PENDING.DATA.QUEUE",
				"SYSTEM.PROTECTION.ERROR.QUEUE",
				"SYSTEM.PROTECTION.POLICY.QUEUE",
				"SYSTEM.RETAINED.PUB.QUEUE",
				"SYSTEM.SELECTION.EVALUATION.QUEUE",
				"SYSTEM.SELECTION.VALIDATION.QUEUE"
			};
			// The TreeSet drops duplicate names and looks them up through compareTo.
			PolicyBlackList.BLACK_LIST = new TreeSet();
			PolicyBlackList.BLACK_LIST.addAll(Arrays.asList(PolicyBlackList.QUEUE_BLACK_LIST_ARRAY));
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Holds the source names. Because addAll copies the elements, replacing an array slot
		/// later does not change the set.
		/// </summary>
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		internal static string[] QUEUE_BLACK_LIST_ARRAY;

		/// <summary>
		/// Only isPolicyBlackListed reads this set after the static constructor fills it.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static SortedSet BLACK_LIST;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/service/PolicyBlackList.java";
	}
}
