namespace com.ibm.msg.client.wmq.v6.direct.@internal {

	using System;

	/// <summary>
	/// This interface corresponds to and is part of the WebSphere MQ Telemetry server programming
	/// interface and should not be modified as such. Modifying this interface could produce unexpected
	/// results.
	/// </summary>
	public interface ISSLSession {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/ISSLSession.java";

		/// <summary>
		/// An optional method. Unless otherwise specified by the implementation, returns null.
		/// Exactly which sessions are networked, and how they are implemented, is
		/// left to the implementer to decide! </summary>
		/// <returns> java::net::Socket the socket on which this session operates, or null if non-networked. </returns>
		java.net.Socket getSocket();

		/// <summary>
		/// Returns the raw key material of the session, so callers must not log or keep it longer
		/// than needed.
		/// </summary>
		byte[] getMasterSecret();

		/// <summary>
		/// Extracts the UID from the session. May be provider specific. If none found, null. May return null if none can be obtained. </summary>
		/// <returns> a String or null.
		/// @since IBP.1.2 </returns>
		string extractUserID();
	}

}
