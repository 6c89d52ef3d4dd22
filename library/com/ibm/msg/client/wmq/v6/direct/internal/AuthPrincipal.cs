namespace com.ibm.msg.client.wmq.v6.direct.@internal {
	using Principal = com.ibm.disthub2.spi.Principal;

	/// <summary>
	/// A sub-interface of the <tt>Principal</tt> interface specific to this server.
	/// It adds support for SSL and COM.ibm.disthub authentication.
	/// </summary>
	public interface AuthPrincipal : Principal {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/AuthPrincipal.java";

		/// <summary>
		/// The type is left as object so each SSL provider can return its own credential form.
		/// </summary>
		object getSSLCredentials();

		/// <summary>
		/// May hold the clear password for authentication that is not SSL.
		/// </summary>
		string getPassword();
	}

}
