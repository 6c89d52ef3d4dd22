/*
 * Gathers named log message identifiers as long constants in one interface that also inherits
 * ServerLogConstants. They are grouped by name prefix: LOG_CNF_, LOG_CONS_, LOG_DAUTH_, LOG_EMB_,
 * LOG_LOG_, LOG_STATS_, LOG_TOPO_ and LOG_TSERV_. They carry no state or behaviour.
 */
namespace com.ibm.msg.client.wmq.v6.direct.@internal {
	using ServerLogConstants = com.ibm.disthub2.spi.ServerLogConstants;

	/// <summary>
	/// Interface containing log constants for the event service
	/// <b>This interface is part of the WebSphere MQ Telemetry API, and should not be
	/// used in user code.</b>
	/// </summary>
	public interface DefaultLogConstants : ServerLogConstants {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Each value exceeds the int range; the smallest, 1217978778594669, is far above
		/// 2147483647, so the long type is required and declaring any of them as int would not
		/// compile. The values are distinct and unordered, so compare them by name.
		/// </summary>
		public const long LOG_CNF_GBVERSION = 22646595122451958L;

		public const long LOG_CONS_CHG = 9142746432640559L;

		public const long LOG_CONS_ERR = 9108414600690521L;

		public const long LOG_CONS_UNKTOP = 10222600348892829L;

		public const long LOG_DAUTH_TMFAIL = 1217978778594669L;

		public const long LOG_EMB_MODPARMS = 13621298786752688L;

		public const long LOG_LOG_CONN = 9130814018081915L;

		public const long LOG_LOG_FILEERR = 9095846636684362L;

		public const long LOG_LOG_LOCALE_ERR = 9106239826870430L;

		public const long LOG_LOG_UNDSPEC = 9093459748287017L;

		public const long LOG_STATS_CONN = 9126292513245931L;

		public const long LOG_STATS_HTTPCONN = 9092712002969366L;

		public const long LOG_STATS_HTTPERR = 9110348003433267L;

		public const long LOG_STATS_LOGSTATS = 9134187642420877L;

		public const long LOG_STATS_PUBERR = 9086247774541586L;

		public const long LOG_TOPO_LDFILE = 9122380646102831L;

		public const long LOG_TSERV_NOREPLY = 13589706433689657L;

		public const long LOG_TSERV_TIMETOPIC = 13646285950761304L;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/DefaultLogConstants.java";
	}

}
