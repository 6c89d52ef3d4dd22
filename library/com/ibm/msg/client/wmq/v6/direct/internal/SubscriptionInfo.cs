/*
 * Two subscription-record types are defined here, and both report entry and exit to Trace whenever
 * Trace.isOn is set. SubscriptionInfo holds six string fields and can test itself against another
 * SubscriptionInfo used as a pattern. In that pattern, a null field matches anything and a
 * trailing '*' matches by prefix. SubscriptionInfoImpl extends the disthub2 SubscriptionInfo and
 * keeps a table of multicast topics keyed by each topic's topic value. The table is created by the
 * first add, and changes or deletes made before that add do nothing.
 */
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	public class SubscriptionInfo : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Identifier string that the static constructor writes to trace data when tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SubscriptionInfo.java";

		/// <summary>
		/// All six fields are public and can be null; wildcardMatch reads them directly from both
		/// the receiver and the pattern.
		/// </summary>
		public string qMgrName;

		public string qName;

		public string topicName;

		public string correlId;

		public string userId;

		public string regTime;

		/// <summary>
		/// Compares one field value a against one pattern value b, checking null first, then a
		/// trailing '*', then exact equality.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool wildcardFieldMatch(string a, string b)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardFieldMatch(String,String)", new object[2] { a, b });
			}
			// A null pattern is a wildcard, so this also returns true when a is null too.
			if (b == null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardFieldMatch(String,String)", global::java.lang.Boolean.valueOf(true), 1);
				}
				return true;
			}
			// A non-null pattern can never match a missing value, even when the pattern is just
			// "*".
			if (a == null)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardFieldMatch(String,String)", global::java.lang.Boolean.valueOf(false), 2);
				}
				return false;
			}
			// Both sides are trimmed before comparing, so " Q1 " and "Q1" count as equal.
			b = global::java.lang.String.instancehelper_trim(b);
			a = global::java.lang.String.instancehelper_trim(a);
			if (global::java.lang.String.instancehelper_endsWith(b, "*") && global::java.lang.String.instancehelper_startsWith(a, global::java.lang.String.instancehelper_substring(b, 0, global::java.lang.String.instancehelper_length(b) - 1)))
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardFieldMatch(String,String)", global::java.lang.Boolean.valueOf(true), 3);
				}
				return true;
			}
			// A '*' that is not at the end is compared literally here, so "A*B" matches only the
			// exact text "A*B".
			if (global::java.lang.String.instancehelper_equals(a, b))
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardFieldMatch(String,String)", global::java.lang.Boolean.valueOf(true), 4);
				}
				return true;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardFieldMatch(String,String)", global::java.lang.Boolean.valueOf(false), 5);
			}
			return false;
		}

		/// <summary>
		/// Leaves every field null. Used as a pattern, such an instance matches any subscription,
		/// because each null pattern field passes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo()
		{
			qMgrName = null;
			qName = null;
			topicName = null;
			correlId = null;
			userId = null;
			regTime = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "<init>()");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfo(string qMgrName, string qName, string topicName, string correlId, string userId, string regTime)
		{
			// Fields are reset to null before tracing and assigned afterwards, so the values are
			// only stored once the entry trace has been written.
			this.qMgrName = null;
			this.qName = null;
			this.topicName = null;
			this.correlId = null;
			this.userId = null;
			this.regTime = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "<init>(String,String,String,String,String,String)", new object[6] { qMgrName, qName, topicName, correlId, userId, regTime });
			}
			this.qMgrName = qMgrName;
			this.qName = qName;
			this.topicName = topicName;
			this.correlId = correlId;
			this.userId = userId;
			this.regTime = regTime;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "<init>(String,String,String,String,String,String)");
			}
		}

		/// <summary>
		/// Builds a multi-line, quoted field listing. The correlation line appears only when
		/// correlId is non-null, while the other fields are always listed even if they are null.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string toString()
		{
			global::java.lang.StringBuffer stringBuffer = new global::java.lang.StringBuffer();
			stringBuffer.append("Topic            '");
			stringBuffer.append(topicName);
			stringBuffer.append("'\nQueueManagerName '");
			stringBuffer.append(qMgrName);
			stringBuffer.append("'\nQueueName        '");
			stringBuffer.append(qName);
			if (correlId != null)
			{
				stringBuffer.append("'\nCorrelationId    '");
				stringBuffer.append(correlId);
			}
			stringBuffer.append("'\nUserId           '");
			stringBuffer.append(userId);
			stringBuffer.append("'\nRegistrationTime '");
			stringBuffer.append(regTime);
			stringBuffer.append("'");
			return stringBuffer.toString();
		}

		/// <summary>
		/// Treats match as the pattern and this instance as the value under test, so
		/// a.wildcardMatch(b) and b.wildcardMatch(a) can give different answers. The match argument
		/// must not be null, because its fields are read directly.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool wildcardMatch(global::com.ibm.msg.client.wmq.v6.direct.@internal.SubscriptionInfo match)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardMatch(SubscriptionInfo)", new object[1] { match });
			}
			// The && chain stops at the first field that fails, in this order: topic, queue
			// manager, queue, user, registration time, correlation id.
			bool matched = wildcardFieldMatch(topicName, match.topicName) && wildcardFieldMatch(qMgrName, match.qMgrName) && wildcardFieldMatch(qName, match.qName) && wildcardFieldMatch(userId, match.userId) && wildcardFieldMatch(regTime, match.regTime) && wildcardFieldMatch(correlId, match.correlId);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "wildcardMatch(SubscriptionInfo)", global::java.lang.Boolean.valueOf(matched));
			}
			return matched;
		}

		/// <summary>
		/// Runs once per type and only writes the source identifier to trace data when tracing is
		/// enabled at that moment.
		/// </summary>
		static SubscriptionInfo()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfo", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SubscriptionInfo.java");
			}
		}
	}
	public class SubscriptionInfoImpl : global::com.ibm.disthub2.impl.client.SubscriptionInfo
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SubscriptionInfoImpl.java";

		/// <summary>
		/// Stays null until the first addMulticastTopic call. Entries are keyed by
		/// MulticastTopic.topic, so one topic value holds at most one entry.
		/// </summary>
		internal global::com.ibm.disthub2.impl.util.FastHashtable multicastTopics;

		/// <summary>
		/// Creates the table on first use, then stores the topic under its topic key. Adding a
		/// second MulticastTopic with the same topic replaces the first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void addMulticastTopic(global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "addMulticastTopic(MulticastTopic)", new object[1] { multicastTopic });
			}
			// The lazy creation here is the only place the table is made, and changeMulticastTopic
			// depends on it having happened.
			if (multicastTopics == null)
			{
				multicastTopics = new global::com.ibm.disthub2.impl.util.FastHashtable();
			}
			multicastTopics.put(multicastTopic.topic, multicastTopic);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "addMulticastTopic(MulticastTopic)");
			}
		}

		/// <summary>
		/// Removes the entry by topic key. Nothing happens if the table was never created or if the
		/// key is absent.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void deleteMulticastTopic(global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "deleteMulticastTopic(MulticastTopic)", new object[1] { multicastTopic });
			}
			if (multicastTopics != null)
			{
				// Removal uses only the topic key, so any MulticastTopic with the same topic
				// removes the stored entry.
				multicastTopics.remove(multicastTopic.topic);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "deleteMulticastTopic(MulticastTopic)");
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public SubscriptionInfoImpl()
		{
		}

		/// <summary>
		/// Replaces or inserts the entry for this topic, but only after an add has created the
		/// table. A change made before any add is dropped silently.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void changeMulticastTopic(global::com.ibm.disthub2.impl.multicast.MulticastTopic multicastTopic)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "changeMulticastTopic(MulticastTopic)", new object[1] { multicastTopic });
			}
			if (multicastTopics != null)
			{
				// The put here also inserts topics that were never added, as long as the table
				// already exists.
				multicastTopics.put(multicastTopic.topic, multicastTopic);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "changeMulticastTopic(MulticastTopic)");
			}
		}

		/// <summary>
		/// Calls the base type's static method first, then writes this type's source identifier to
		/// trace data when tracing is on.
		/// </summary>
		static SubscriptionInfoImpl()
		{
			global::com.ibm.disthub2.impl.client.SubscriptionInfo.__n3f1040d18b54b1c2cd1e4b5e();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.SubscriptionInfoImpl", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SubscriptionInfoImpl.java");
			}
		}
	}
}
