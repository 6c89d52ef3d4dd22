namespace com.ibm.msg.client.wmq.v6.direct.@internal {

	using System;

	/// <summary>
	/// This interface corresponds to and is part of the WebSphere MQ Telemetry server programming
	/// interface and should not be modified as such. Modifying this interface could produce unexpected
	/// results.
	/// </summary>
	public interface ISSL {
		public const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/ISSL.java";

		/// <summary>
		/// The two flags are passed on unchanged to the provider; the object is the credentials
		/// from createCredentials.
		/// </summary>
		ISSLSession createSession(java.net.Socket s, object obj, bool b1, bool b2);

		/// <summary>
		/// Builds the provider-specific credentials that createSession then takes.
		/// </summary>
		object createCredentials(object obj);

		/// <summary>
		/// Set the enabled cipher suites.
		/// The string may reference a String from the implementer of the ISSLSchema class.
		/// It can also, really, be just a space-delimited list of provider-specific values. 
		/// </summary>
		void setEnabledCipherSuites(string str);

		/// <summary>
		/// Return the list of enabled cipher suites as an array of Strings.
		/// The Strings are the internal representations of the SSL cipher suites implemented
		/// by this provider.
		/// </summary>
		string[] getEnabledCipherSuites();

		/// <summary>
		/// A method that sets a property. Exactly which properties are supported
		/// is entirely conditional on the implementation!
		/// </summary>
		void setProperty(string str1, string str2);

		/// <summary>
		/// A method that returns a property. Exactly which properties are supported
		/// is entirely conditional on the implementation!
		/// </summary>
		string getProperty(string str);
	}

}
