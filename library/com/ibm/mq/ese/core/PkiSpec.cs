using System;
namespace com.ibm.mq.ese.core
{
	/// <summary>
	/// This class contains revocation settings.
	/// </summary>
	public class PkiSpec : global::java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/core/PkiSpec.java";

		public string[] crlFiles;
		public global::java.net.URI[] crlUris;

		public bool checkCDP;

		public PkiSpec.LdapConfig ldapConfig;

		/// <summary>
		/// default constructor
		/// </summary>
		public PkiSpec()
		{
			// Empty arrays, not null, so callers can loop over the CRL sources without a null
			// check when none are configured.
			crlFiles = new string[0];
			crlUris = new global::java.net.URI[0];
			checkCDP = false;
			// A fresh LdapConfig with an empty connection list is always present, so ldapConfig is
			// never null after construction.
			ldapConfig = new PkiSpec.LdapConfig();
		}
		/// <summary>
		/// This class carries the ldap configurations.
		/// </summary>
		public class LdapConfig : global::java.lang.Object
		{
			/// <summary>
			/// constructor
			/// </summary>
			public LdapConfig()
			{
				// Starts empty; an empty list means no directory connections are configured.
				connections = new global::java.util.LinkedList();
			}

			/// <summary>
			/// list of connections
			/// </summary>
			public global::java.util.List connections;
		}

		public class ConnectionConfig : global::java.lang.Object
		{
			/// <summary>
			/// constructor
			/// </summary>
			/// <param name="idx"> the index </param>
			/// <param name="host"> the hostname </param>
			/// <param name="port"> the port </param>
			public ConnectionConfig(int idx, string host, string port)
			{
				// A null host becomes an empty string and a null port becomes "389", the standard
				// LDAP port.
				this.host = "";
				this.port = "389";
				this.index = 0;
				if (host != null)
				{
					this.host = host;
				}
				if (port != null)
				{
					this.port = port;
				}
				// The index is always taken from idx; the zero set above never survives.
				this.index = idx;
			}

			public string host;
			public string port;
			public int index;
			/// <summary>
			/// portNum is not set here and stays 0 until other code fills it from the port text.
			/// </summary>
			public int portNum;
		}
		static PkiSpec()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.core.PkiSpec", "static", "SCCS id", sccsid);
			}
		}
		public static void InitializeStatics()
		{
		}
	}

}
