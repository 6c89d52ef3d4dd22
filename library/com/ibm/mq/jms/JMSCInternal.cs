/*
 * Holds two sets of string keys and no behaviour: SERIALIZE_ constants with longer camel-case
 * values and REFERENCE_ constants with short upper-case codes. The class keeps no instance state,
 * and its static constructor only logs the sccsid when tracing is on. Because the class is
 * internal, even its public constants can be used only inside this assembly. Being C# constants,
 * their values are compiled into every place that uses them.
 */
using java.lang;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms
{
	/// <summary>
	/// Sealed, with no instance members, so an object of this type has nothing to hold; callers
	/// only read the constants.
	/// </summary>
	internal sealed class JMSCInternal : Object
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82\r\n                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/JMSCInternal.java";

		/// <summary>
		/// All SERIALIZE values are distinct, so each can act as a unique key. A new constant must
		/// not reuse an existing value, or two settings would share one key.
		/// </summary>
		public const System.String SERIALIZE_APPNAME_KEY = "applicationName";

		public const System.String SERIALIZE_ASYNC_EXCEPTIONS_KEY = "asyncExceptions";

		/// <summary>
		/// The three base names have no REFERENCE constant with a matching name below, so no short
		/// code corresponds to them by name.
		/// </summary>
		public const System.String SERIALIZE_BASE_TOPIC_NAME_KEY = "baseTopicName";

		public const System.String SERIALIZE_BASE_QUEUE_MANAGER_NAME_KEY = "baseQueueManagerName";

		public const System.String SERIALIZE_BASE_QUEUE_NAME_KEY = "baseQueueName";

		/// <summary>
		/// Of the broker queue keys, the two durable-subscription ones have no REFERENCE partner by
		/// name, while the others line up with CCSUB, BCON, BPUB, BQM and BSUB.
		/// </summary>
		public const System.String SERIALIZE_BROKER_CC_DUR_SUB_QUEUE_KEY = "brokerCCDurSubQueue";

		public const System.String SERIALIZE_BROKER_CC_SUB_QUEUE_KEY = "brokerCCSubQueue";

		public const System.String SERIALIZE_BROKER_CONTROL_QUEUE = "brokerControlQueue";

		public const System.String SERIALIZE_BROKER_DUR_SUB_QUEUE_KEY = "brokerDurSubQueue";

		public const System.String SERIALIZE_BROKER_PUB_QUEUE_KEY = "brokerPubQueue";

		public const System.String SERIALIZE_BROKER_PUB_QUEUE_MANAGER_KEY = "brokerPubQueueManager";

		public const System.String SERIALIZE_BROKER_QUEUE_MANAGER_KEY = "brokerQueueManager";

		public const System.String SERIALIZE_BROKER_SUB_QUEUE_KEY = "brokerSubQueue";

		public const System.String SERIALIZE_BROKER_VERSION_KEY = "brokerVersion";

		/// <summary>
		/// bverSet has no REFERENCE counterpart, while BVERD further down has no SERIALIZE
		/// counterpart. The two sets therefore do not map one-to-one.
		/// </summary>
		public const System.String SERIALIZE_BROKER_VERSION_SET_KEY = "bverSet";

		public const System.String SERIALIZE_BROKER_VERSION_UNSPECIFIED_KEY = "brokerVersionUnspecified";

		public const System.String SERIALIZE_CCDTURL_KEY = "ccdtUrl";

		/// <summary>
		/// Values mix casing: CCSID and the MQMD keys begin upper-case, receiveCCSID begins
		/// lower-case. Any copy of a key must keep its case exactly.
		/// </summary>
		public const System.String SERIALIZE_CCSID_KEY = "CCSID";

		public const System.String SERIALIZE_RECEIVE_CCSID_KEY = "receiveCCSID";

		public const System.String SERIALIZE_RECEIVE_CONVERSION_KEY = "receiveConversion";

		public const System.String SERIALIZE_CHANNEL_KEY = "channel";

		public const System.String SERIALIZE_CLEANUP_INTERVAL_KEY = "cleanupInterval";

		public const System.String SERIALIZE_CLEANUP_LEVEL_KEY = "cleanupLevel";

		public const System.String SERIALIZE_CLIENT_ID_KEY = "clientId";

		/// <summary>
		/// Reconnect options and timeout line up by name with CROPT and CRT below. CRS and CRSHOSTS
		/// have no SERIALIZE partner.
		/// </summary>
		public const System.String SERIALIZE_CLIENT_RECONNECT_OPTIONS = "clientReconnectOptions";

		public const System.String SERIALIZE_CLIENT_RECONNECT_TIMEOUT = "clientReconnectTimeout";

		public const System.String SERIALIZE_CLONE_SUPPORT_KEY = "cloneSupport";

		/// <summary>
		/// connectionNameList has no REFERENCE constant with a matching name.
		/// </summary>
		public const System.String SERIALIZE_CONNECTION_NAME_LIST = "connectionNameList";

		public const System.String SERIALIZE_CONNECTION_OPTIONS_KEY = "connOptions";

		public const System.String SERIALIZE_CONNECTION_TAG_KEY = "connTag";

		/// <summary>
		/// No REFERENCE code matches deliveryMode by name. The same holds for encoding, expiry,
		/// persistence, priority, timeToLive and targetClient.
		/// </summary>
		public const System.String SERIALIZE_DELIVERY_MODE_KEY = "deliveryMode";

		public const System.String SERIALIZE_DESCRIPTION_KEY = "description";

		public const System.String SERIALIZE_DIRECT_AUTH_KEY = "directAuth";

		public const System.String SERIALIZE_ENCODING_KEY = "encoding";

		public const System.String SERIALIZE_EXPIRY_KEY = "expiry";

		public const System.String SERIALIZE_FAIL_IF_QUIESCE_KEY = "failIfQuiesce";

		/// <summary>
		/// Header and message compression each have one SERIALIZE key but two REFERENCE codes: HC
		/// and HCS, MC and MCS.
		/// </summary>
		public const System.String SERIALIZE_HEADER_COMPRESSION_LIST_KEY = "hdrCompList";

		public const System.String SERIALIZE_HOST_NAME_KEY = "hostName";

		public const System.String SERIALIZE_LOCAL_ADDRESS_KEY = "localAddress";

		public const System.String SERIALIZE_MAP_NAME_STYLE_KEY = "mapNameStyle";

		public const System.String SERIALIZE_MAX_BUFFER_SIZE_KEY = "maxBufferSize";

		public const System.String SERIALIZE_MESSAGE_BATCH_SIZE_KEY = "msgBatchSize";

		public const System.String SERIALIZE_MESSAGE_BODY_STYLE_KEY = "messageBodyStyle";

		public const System.String SERIALIZE_MESSAGE_COMPRESSION_LIST_KEY = "msgCompList";

		public const System.String SERIALIZE_MESSAGE_RETENTION_KEY = "messageRetention";

		public const System.String SERIALIZE_MESSAGE_SELECTION_KEY = "messageSelection";

		/// <summary>
		/// mselSet accompanies messageSelection, and portSet further down accompanies port. Neither
		/// flag has a REFERENCE code of its own.
		/// </summary>
		public const System.String SERIALIZE_MESSAGE_SELECTION_SET_KEY = "mselSet";

		/// <summary>
		/// None of the three MQMD keys has a REFERENCE counterpart.
		/// </summary>
		public const System.String SERIALIZE_MQMD_MESSAGE_CONTEXT_KEY = "MQMDMessageContext";

		public const System.String SERIALIZE_MQMD_READ_ENABLED_KEY = "MQMDReadEnabled";

		public const System.String SERIALIZE_MQMD_WRITE_ENABLED_KEY = "MQMDWriteEnabled";

		public const System.String SERIALIZE_MULTICAST_KEY = "multicast";

		public const System.String SERIALIZE_OPTIMISTIC_PUBLICATION_KEY = "optimisticPublication";

		public const System.String SERIALIZE_OUTCOME_NOTIFICATION_KEY = "outcomeNotification";

		public const System.String SERIALIZE_PERSISTENCE_KEY = "persistence";

		public const System.String SERIALIZE_POLLING_INTERVAL_KEY = "pollingInterval";

		public const System.String SERIALIZE_PORT_KEY = "port";

		public const System.String SERIALIZE_PORT_SET_KEY = "portSet";

		public const System.String SERIALIZE_PRIORITY_KEY = "priority";

		public const System.String SERIALIZE_PROCESS_DURATION_KEY = "processDuration";

		public const System.String SERIALIZE_PROVIDER_VERSION_KEY = "providerVersion";

		public const System.String SERIALIZE_PROXY_HOST_NAME_KEY = "proxyHostName";

		public const System.String SERIALIZE_PROXY_PORT_KEY = "proxyPort";

		public const System.String SERIALIZE_PUB_ACK_INTERVAL_KEY = "pubAckInterval";

		/// <summary>
		/// putAsyncAllowed and the two read-ahead keys have no matching REFERENCE code.
		/// </summary>
		public const System.String SERIALIZE_PUT_ASYNC_ALLOWED_KEY = "putAsyncAllowed";

		public const System.String SERIALIZE_QUEUE_MANAGER_KEY = "queueManager";

		public const System.String SERIALIZE_READ_AHEAD_ALLOWED_KEY = "readAheadAllowed";

		public const System.String SERIALIZE_READ_AHEAD_CLOSE_POLICY_KEY = "readAheadClosePolicy";

		public const System.String SERIALIZE_RECEIVE_EXIT_KEY = "receiveExit";

		public const System.String SERIALIZE_RECEIVE_EXIT_INIT_KEY = "receiveExitInit";

		public const System.String SERIALIZE_RECEIVE_ISOLATION_KEY = "receiveIsolation";

		public const System.String SERIALIZE_RESCAN_INTERVAL_KEY = "rescanInterval";

		public const System.String SERIALIZE_SECURITY_EXIT_KEY = "securityExit";

		public const System.String SERIALIZE_REPLY_TO_STYLE_KEY = "replyToStyle";

		/// <summary>
		/// From here on the constants are internal rather than public. Inside an internal class
		/// both groups reach exactly the same callers.
		/// </summary>
		internal const System.String SERIALIZE_SECURITY_EXIT_INIT_KEY = "securityExitInit";

		internal const System.String SERIALIZE_SEND_EXIT_KEY = "sendExit";

		internal const System.String SERIALIZE_SEND_EXIT_INIT_KEY = "sendExitInit";

		internal const System.String SERIALIZE_SEND_CHECK_COUNT_KEY = "sendCheckCount";

		internal const System.String SERIALIZE_SHARE_CONV_ALLOWED_KEY = "shareConvAllowed";

		internal const System.String SERIALIZE_SPARSE_SUBSCRIPTIONS_KEY = "sparseSubscriptions";

		/// <summary>
		/// Certificate stores use two SERIALIZE keys, distinguished by the _coll and _string
		/// suffixes, and two REFERENCE codes, SCRLC and SCRL.
		/// </summary>
		internal const System.String SERIALIZE_SSL_CERT_STORES_COLLECTION_KEY = "sslCertStores_coll";

		internal const System.String SERIALIZE_SSL_CERT_STORES_STRING_KEY = "sslCertStores_string";

		internal const System.String SERIALIZE_SSL_CIPHER_SUITE_KEY = "sslCipherSuite";

		internal const System.String SERIALIZE_SSL_FIPS_REQUIRED_KEY = "sslFipsRequired";

		internal const System.String SERIALIZE_SSL_PEER_NAME_KEY = "sslPeerName";

		internal const System.String SERIALIZE_SSL_RESET_COUNT_KEY = "sslResetCount";

		internal const System.String SERIALIZE_SSL_SOCKET_FACTORY_KEY = "sslSocketFactory";

		internal const System.String SERIALIZE_STATUS_REFRESH_INTERVAL_KEY = "statusRefreshInterval";

		internal const System.String SERIALIZE_SUBSCRIPTION_STORE_KEY = "subscriptionStore";

		internal const System.String SERIALIZE_SYNCPOINT_ALL_GETS_KEY = "syncpointAllGets";

		internal const System.String SERIALIZE_TARGET_CLIENT_KEY = "targetClient";

		internal const System.String SERIALIZE_TARGET_CLIENT_MATCHING_KEY = "targetClientMatching";

		internal const System.String SERIALIZE_TEMPORARY_MODEL_KEY = "temporaryModel";

		internal const System.String SERIALIZE_TEMPORARY_QUEUE_PREFIX_KEY = "tempQPrefix";

		internal const System.String SERIALIZE_TEMPORARY_TOPIC_PREFIX_KEY = "tempTopicPrefix";

		internal const System.String SERIALIZE_TIME_TO_LIVE_KEY = "timeToLive";

		internal const System.String SERIALIZE_TRANSPORT_TYPE_KEY = "transportType";

		internal const System.String SERIALIZE_USE_CONNECTION_POOLING_KEY = "useConnectionPooling";

		internal const System.String SERIALIZE_VERSION_KEY = "version";

		internal const System.String SERIALIZE_WILDCARD_FORMAT_KEY = "wildcardFormat";

		/// <summary>
		/// REFERENCE values are distinct upper-case codes, from two characters (CL, CT, HC, LA, MC,
		/// TM) up to eight (CRSHOSTS).
		/// </summary>
		internal const System.String REFERENCE_APPLICATION_NAME_KEY = "APPNAME";

		internal const System.String REFERENCE_BROKER_CCSUB_QUEUE_KEY = "CCSUB";

		internal const System.String REFERENCE_BROKER_CONTROL_QUEUE_KEY = "BCON";

		internal const System.String REFERENCE_BROKER_PUB_QUEUE_KEY = "BPUB";

		internal const System.String REFERENCE_BROKER_QUEUE_MANAGER_KEY = "BQM";

		internal const System.String REFERENCE_BROKER_SUB_QUEUE_KEY = "BSUB";

		internal const System.String REFERENCE_BROKER_VERSION_KEY = "BVER";

		internal const System.String REFERENCE_BROKER_VERSION_UNSPECIFIED_KEY = "BVERU";

		/// <summary>
		/// BVER is a prefix of both BVERU and BVERD. BVERD is the only broker-version code with no
		/// SERIALIZE key.
		/// </summary>
		internal const System.String REFERENCE_BROKER_VERSION_DEFAULT_KEY = "BVERD";

		internal const System.String REFERENCE_CCDTURL_KEY = "CCDTURL";

		/// <summary>
		/// CCS is a prefix of CCSUB, so a lookup must compare whole keys.
		/// </summary>
		internal const System.String REFERENCE_CCSID_KEY = "CCS";

		internal const System.String REFERENCE_CHANNEL_KEY = "CHAN";

		internal const System.String REFERENCE_CLEANUP_INTERVAL_KEY = "CLINT";

		/// <summary>
		/// Several codes are prefixes of others: CL of CLINT and CLS, CT of CTO, HC of HCS, MBS of
		/// MBSZ, MC of MCS and MCAST. A prefix match rather than a whole-key match would confuse
		/// them.
		/// </summary>
		internal const System.String REFERENCE_CLEANUP_LEVEL_KEY = "CL";

		internal const System.String REFERENCE_CLIENT_ID_KEY = "CID";

		internal const System.String REFERENCE_CLONE_SUPPORT_KEY = "CLS";

		internal const System.String REFERENCE_CONN_OPTS_KEY = "CTO";

		internal const System.String REFERENCE_CONNTAG_KEY = "CT";

		internal const System.String REFERENCE_DESCRIPTION_KEY = "DESC";

		internal const System.String REFERENCE_DIRECTAUTH_KEY = "DAUTH";

		internal const System.String REFERENCE_FAIL_IF_QUIESCE_KEY = "FIQ";

		internal const System.String REFERENCE_HEADER_COMP_KEY = "HC";

		internal const System.String REFERENCE_HEADER_COMP_STR_KEY = "HCS";

		internal const System.String REFERENCE_HOST_NAME_KEY = "HOST";

		internal const System.String REFERENCE_LOCAL_ADDRESS_KEY = "LA";

		internal const System.String REFERENCE_MAP_NAME_STYLE_KEY = "MNS";

		internal const System.String REFERENCE_MAXBUFFERSIZE_KEY = "MBSZ";

		internal const System.String REFERENCE_MESSAGE_RETENTION_KEY = "MRET";

		internal const System.String REFERENCE_MESSAGE_SELECTION_KEY = "MSEL";

		internal const System.String REFERENCE_MSG_BATCH_SIZE_KEY = "MBS";

		internal const System.String REFERENCE_MSG_COMP_KEY = "MC";

		internal const System.String REFERENCE_MSG_COMP_STR_KEY = "MCS";

		internal const System.String REFERENCE_MULTICAST_KEY = "MCAST";

		internal const System.String REFERENCE_OPT_PUB_KEY = "OPTPUB";

		internal const System.String REFERENCE_OUT_NOTIFY_KEY = "NOTIFY";

		internal const System.String REFERENCE_POLLING_INTERVAL_KEY = "PINT";

		internal const System.String REFERENCE_PORT_KEY = "PORT";

		internal const System.String REFERENCE_PROC_DUR_KEY = "PROCDUR";

		internal const System.String REFERENCE_PROXY_HOSTNAME_KEY = "PHOST";

		internal const System.String REFERENCE_PROVIDER_VERSION_KEY = "PVER";

		internal const System.String REFERENCE_PROXY_PORT_KEY = "PPORT";

		internal const System.String REFERENCE_PUB_ACK_INTERVAL_KEY = "PAI";

		internal const System.String REFERENCE_QUEUE_MANAGER_KEY = "QMGR";

		internal const System.String REFERENCE_RCV_ISOL_KEY = "RCVISOL";

		internal const System.String REFERENCE_RECEIVE_EXIT_KEY = "RCX";

		/// <summary>
		/// RCX is a prefix of RCXI; likewise SCX of SCXI and SDX of SDXI, so exit and exit-init
		/// codes differ only by the trailing I.
		/// </summary>
		internal const System.String REFERENCE_RECEIVE_EXIT_INIT_KEY = "RCXI";

		internal const System.String REFERENCE_RESCAN_INTERVAL_KEY = "RINT";

		internal const System.String REFERENCE_SECURITY_EXIT_KEY = "SCX";

		internal const System.String REFERENCE_SECURITY_EXIT_INIT_KEY = "SCXI";

		internal const System.String REFERENCE_SEND_EXIT_KEY = "SDX";

		internal const System.String REFERENCE_SEND_EXIT_INIT_KEY = "SDXI";

		internal const System.String REFERENCE_SEND_CHECK_COUNT_KEY = "SCC";

		internal const System.String REFERENCE_SPARSE_SUBS_KEY = "SSUBS";

		internal const System.String REFERENCE_SHARE_CONV_ALLOWED_KEY = "SCALD";

		internal const System.String REFERENCE_SSL_CERT_STORES_KEY = "SCRL";

		/// <summary>
		/// SCRL is a prefix of SCRLC, so the two certificate-store codes need whole-key comparison.
		/// </summary>
		internal const System.String REFERENCE_SSL_CERT_STORES_COL_KEY = "SCRLC";

		internal const System.String REFERENCE_SSL_CIPHER_SUITE_KEY = "SCPHS";

		internal const System.String REFERENCE_SSL_FIPS_REQUIRED_KEY = "SFIPS";

		internal const System.String REFERENCE_SSL_PEER_NAME_KEY = "SPEER";

		internal const System.String REFERENCE_SSL_RESET_COUNT_KEY = "SRC";

		internal const System.String REFERENCE_SSL_SCT_FAC_KEY = "SFAC";

		internal const System.String REFERENCE_STATUS_REFRESH_INTERVAL_KEY = "SRI";

		internal const System.String REFERENCE_SUBSCRIPTION_STORE_KEY = "SUBST";

		internal const System.String REFERENCE_SYNCPOINT_ALL_GETS_KEY = "SPAG";

		internal const System.String REFERENCE_TARG_CLIENT_MATCH_KEY = "TCM";

		internal const System.String REFERENCE_TEMPORARY_MODEL_KEY = "TM";

		internal const System.String REFERENCE_TEMP_TOPIC_PREFIX_KEY = "TTP";

		internal const System.String REFERENCE_TEMPQ_PREFIX_KEY = "TQPFX";

		internal const System.String REFERENCE_TRANSPORT_TYPE_KEY = "TRAN";

		internal const System.String REFERENCE_USE_CONN_POOLING_KEY = "UCP";

		internal const System.String REFERENCE_VERSION_KEY = "VER";

		internal const System.String REFERENCE_WILDCARD_FORMAT_KEY = "WCFMT";

		internal const System.String REFERENCE_ASYNC_EXCEPTIONS_KEY = "AEX";

		internal const System.String REFERENCE_REPLY_TO_STYLE = "RTOST";

		/// <summary>
		/// CRS is a prefix of CRSHOSTS, and neither has a SERIALIZE counterpart.
		/// </summary>
		internal const System.String REFERENCE_CLIENT_RECONNECT_STATUS = "CRS";

		internal const System.String REFERENCE_CLIENT_RECONNECT_OPTIONS = "CROPT";

		internal const System.String REFERENCE_CLIENT_RECONNECT_TIMEOUT = "CRT";

		internal const System.String REFERENCE_CLIENT_RECONNECT_HOSTS = "CRSHOSTS";

		/// <summary>
		/// Does nothing beyond the base constructor, since the class holds no fields to set up.
		/// </summary>
		internal JMSCInternal()
			: base()
		{
		}

		/// <summary>
		/// Runs once per type initialisation. If tracing is switched on only later, the sccsid is
		/// never logged.
		/// </summary>
		static JMSCInternal()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.JMSCInternal", "static", "SCCS id", sccsid);
			}
		}
	}
}
