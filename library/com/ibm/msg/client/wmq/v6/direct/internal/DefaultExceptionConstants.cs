/*
 * Gathers named int error codes into one interface that also inherits ServerExceptionConstants, so
 * anyone using this type sees both sets. The constants are grouped by name prefix: ERR_ACL_,
 * ERR_DAUTH_, ERR_FUTIL_, ERR_GD_, ERR_GDTM_, ERR_QOP_, ERR_SCHEMA_, ERR_STATS_ and ERR_TOPO_.
 * Nothing here computes with them, and they need no call order.
 */
namespace com.ibm.msg.client.wmq.v6.direct.@internal {
	using ServerExceptionConstants = com.ibm.disthub2.spi.ServerExceptionConstants;

	/// <summary>
	/// Interface containing exception constants for the event service.
	/// <b>This interface is part of the WebSphere MQ Telemetry API, and should not be
	/// used in user code.</b>
	/// </summary>
	public interface DefaultExceptionConstants : ServerExceptionConstants {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Values spread across the signed 32-bit range, with negatives included, and follow no
		/// numeric order. Code must therefore match a code by its constant name, not by range or
		/// arithmetic; for example, ERR_ACL_BADPER is 727531350, while the constant declared just
		/// after it is -1956912943.
		/// </summary>
		public const int ERR_ACL_BADPER = 727531350;

		public const int ERR_ACL_INVALID = -1956912943;

		public const int ERR_ACL_IOEXC = -435873739;

		public const int ERR_ACL_NOFILE = 104681346;

		public const int ERR_ACL_NOSTANZA = 449351973;

		/// <summary>
		/// Every value declared in this interface is distinct, so a received code maps back to
		/// exactly one name here.
		/// </summary>
		public const int ERR_DAUTH_BDCLN = -1731999971;

		public const int ERR_DAUTH_BDJSSEVSN = -560201974;

		public const int ERR_DAUTH_BDPROTO = -1872641866;

		public const int ERR_DAUTH_BDTIMEOUT = -134991731;

		public const int ERR_DAUTH_INCOMP = -1295122870;

		public const int ERR_DAUTH_JSSEDYN = -1359736116;

		public const int ERR_DAUTH_JSSEINST = 537511824;

		public const int ERR_DAUTH_LOCK = 1651902171;

		public const int ERR_DAUTH_NOPD = -149548690;

		public const int ERR_DAUTH_NOPLNSSL = -1049226794;

		public const int ERR_DAUTH_NOSSL = 2018215138;

		public const int ERR_DAUTH_SSLINIT = 23542912;

		public const int ERR_DAUTH_SSLSESS = 295647088;

		public const int ERR_DAUTH_TIMEOUT = -1993388138;

		public const int ERR_FUTIL_BDDEL = 294182063;

		public const int ERR_FUTIL_BDOPEN = 1015907026;

		public const int ERR_FUTIL_BDPROTO = -280915646;

		public const int ERR_GD_AMBIG = -1256584204;

		public const int ERR_GDTM_INVALID = 1085933653;

		public const int ERR_GDTM_IOEXC = -904454507;

		public const int ERR_GDTM_NOSTANZA = 1321502620;

		public const int ERR_QOP_BADTAG = -1444632244;

		public const int ERR_QOP_IOEXC = 1822876080;

		public const int ERR_QOP_NOFILE = 428252560;

		public const int ERR_QOP_NOSTANZA = 382450817;

		public const int ERR_QOP_UNEXC = -1910807494;

		public const int ERR_SCHEMA_SYNTAX = 155005118;

		public const int ERR_STATS_INTERVAL = -2055940635;

		public const int ERR_STATS_MODE = 1596724295;

		public const int ERR_STATS_PORT = 964413106;

		public const int ERR_STATS_STARTUP = 1045461414;

		/// <summary>
		/// The ERR_TOPO_ group is the largest, with fifteen codes. Any new code added to this
		/// interface needs a value not already used by another constant here, or the one-to-one
		/// mapping from value to name would break.
		/// </summary>
		public const int ERR_TOPO_BADPORTID = -2100113087;

		public const int ERR_TOPO_BDDEL = -303779313;

		public const int ERR_TOPO_BDFMT = 1335077325;

		public const int ERR_TOPO_CYCLE = -1975396420;

		public const int ERR_TOPO_DISC = -1269054202;

		public const int ERR_TOPO_INTERR = 1522584082;

		public const int ERR_TOPO_IOEXC = -1208670377;

		public const int ERR_TOPO_MISSER = 1012978013;

		public const int ERR_TOPO_MISSREQ = 19489650;

		public const int ERR_TOPO_NAMEREQ = 1920834039;

		public const int ERR_TOPO_NOCELDEF = -911878838;

		public const int ERR_TOPO_NOLOCAL = 764903318;

		public const int ERR_TOPO_NOLOCK = 900921453;

		public const int ERR_TOPO_NOSTANZA = 1358640763;

		public const int ERR_TOPO_UNKSTANZA = 1267080048;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/DefaultExceptionConstants.java";
	}

}
