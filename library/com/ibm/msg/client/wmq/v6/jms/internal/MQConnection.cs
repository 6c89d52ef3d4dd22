/*
 * Declares the fields and constants of a serializable, partial connection class that implements a
 * provider connection, a JMS property context, a Map and a common connection interface. The fields
 * hold the connection's queue manager handles, its session, browser and temporary destination
 * collections, a volatile lifecycle state and many integer and flag settings. The only method
 * shown has an empty body.
 */
using System;
using System.Runtime;
using java.io;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	[global::IKVM.Attributes.Implements(new string[] {"com.ibm.msg.client.provider.ProviderConnection", "com.ibm.msg.client.wmq.common.internal.WMQCommonConnection"})]
	[global::System.Serializable]
	public partial class MQConnection : global::com.ibm.msg.client.wmq.common.@internal.WMQPropertyContext, global::com.ibm.msg.client.provider.ProviderConnection, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map, global::com.ibm.msg.client.wmq.common.@internal.WMQCommonConnection
	{
		// Java serialization identifier; changing it makes previously serialized forms of this
		// class incompatible on deserialization.
		private const long serialVersionUID = -1720556615135839483L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQConnection.java";

		// Static, so one object is shared by every instance; the XA counterpart is declared
		// separately below.
		internal static object nonXAConnectionGroup;

		// The three state codes 0, 1 and 2 are the values meant for the volatile state field.
		private const int STATE_CLOSED = 2;

		private const int STATE_STARTED = 1;

		private const int STATE_STOPPED = 0;

		internal static object xaConnectionGroup;

		private int brkOptLevel;

		private int brkVersion;

		// Per the signature attribute, keys are WMQDestination and values MQQueue;
		// java.util.Hashtable synchronizes its methods and rejects null keys and values.
		[global::IKVM.Attributes.Signature("Ljava/util/Hashtable<Lcom/ibm/msg/client/wmq/common/internal/WMQDestination;Lcom/ibm/msg/client/" + "wmq/v6/base/internal/MQQueue;>;")]
		private global::java.util.Hashtable temporaryDestinations;

		// A Vector of MQConnectionBrowser; Vector methods are synchronized, but iterating it while
		// another thread modifies it still needs external locking.
		[global::IKVM.Attributes.Signature("Ljava/util/Vector<Lcom/ibm/msg/client/wmq/v6/jms/internal/MQConnectionBrowser;>;")]
		private global::java.util.Vector browsers;

		private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSession cbBrokerSession;

		private object cbBrokerSessionLock;

		private int failIfQuiesce;

		private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager initialQm;

		private bool mapNameStyle;

		private int messageRetention;

		private int messageSelection;

		[global::IKVM.Attributes.Signature("Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;")]
		protected internal global::java.util.Map mqProperties;

		private int msgBatchSize;

		private bool optimisticPublication;

		private bool outcomeNotification;

		private bool persistenceFromMD;

		private int pollingInterval;

		private int processDuration;

		private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQPubSubServices psServices;

		private int pubAckInterval;

		protected internal global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager qm;

		protected internal string qmgrName;

		protected internal string qmName;

		private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQQueueServices qServices;

		private int receiveIsolation;

		private string resolvedQMName;

		private global::com.ibm.msg.client.wmq.v6.jms.@internal.JMSServicesMgr servicesMgr;

		// A Vector of MQSession, synchronized per method like the browsers Vector.
		[global::IKVM.Attributes.Signature("Ljava/util/Vector<Lcom/ibm/msg/client/wmq/v6/jms/internal/MQSession;>;")]
		private global::java.util.Vector sessions;

		private bool sparseSubscriptions;

		// Volatile makes each read and write visible across threads, but a check followed by a set
		// is still not atomic.
		private volatile int state;

		private global::com.ibm.msg.client.wmq.v6.jms.@internal.MQSubscriptionEngine subscriptionEngine;

		private bool supportsQAT2;

		private bool syncpointAllGets;

		protected internal bool targetClientMatching;

		protected internal string temporaryModelQ;

		private string tempQPrefix;

		private global::com.ibm.msg.client.wmq.v6.@base.@internal.MQQueueManager tempQqm;

		private int tmpQOpenOptions;

		private string connectionID;

		private long eoqTimeout;

		private long sweep_time;

		private const int SWEEPTIME_DEFAULT = 30000;

		private int headerDataSize;

		private const int HEADERSIZE_DEFAULT = -1;

		// Neither this nor SWEEPTIME_PROPERTY is readonly or initialized here, so each stays null
		// until assigned.
		private static string HEADERSIZE_PROPERTY;

		private static string SWEEPTIME_PROPERTY;

		private global::com.ibm.msg.client.provider.ProviderExceptionListener exceptionListener;

		private bool qmConnectionBrokenEventRecieved;

		private global::com.ibm.msg.client.wmq.common.@internal.WMQMetaData metaData;

		[global::IKVM.Attributes.Modifiers(global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal static bool assertionsDisabled;

		[global::System.Runtime.CompilerServices.SpecialName]
		private static global::ikvm.@internal.CallerID callerID;

		// The body is empty, so a call does no work of its own; NoInlining keeps each call as a
		// real call to this method.
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void runStaticInitializer()
		{
		}
	}
}
