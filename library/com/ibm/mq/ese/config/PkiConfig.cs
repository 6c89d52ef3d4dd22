/*
 * Reads revocation settings from a property set in one constructor pass and fills a PkiSpec with
 * CRL files, CRL URIs, the distribution point flag and a list of LDAP server connections. Values
 * that cannot be used do not throw; their key names are collected instead, and validate later
 * hands them to the caller's error list. LDAP host and port keys are paired by their numeric
 * suffix before connections are built, so the order the properties come in does not matter.
 */
using System;
using System.Collections.Generic;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.config
{
	/// <summary>
	/// The revocation settings of the keystore configuration: CRL.FILE and CRL.URI (lists
	/// separated by commas), CRL.CDP (check the distribution points named in certificates: yes or
	/// true), and LDAP servers as CRL.LDAP.HOST and CRL.LDAP.PORT, numbered by a suffix (.1, .2,
	/// ...) when there are several. Key names are matched ignoring case.
	/// </summary>
	public class PkiConfig : java.lang.Object
	{
		public PkiSpec pkiSpec;

		/// <summary>
		/// Filled only by the constructor; a key can appear more than once, as with one entry for
		/// each bad URI in a list.
		/// </summary>
		private readonly List<string> invalidKeys = new List<string>();

		public PkiConfig(java.util.Properties props)
		{
			pkiSpec = new PkiSpec();
			List<string> files = new List<string>();
			List<java.net.URI> uris = new List<java.net.URI>();
			// Maps a suffix number to a pair of host then port text; sorted so servers are added
			// in ascending suffix order.
			SortedDictionary<int, string[]> ldap = new SortedDictionary<int, string[]>();
			java.util.Iterator keys = props.keySet().iterator();
			while (keys.hasNext())
			{
				string key = (string)keys.next();
				string value = props.getProperty(key);
				// Keys are upper-cased before comparing, while the stored invalid keys keep their
				// own case.
				string name = key.ToUpperInvariant();
				string text = (value == null) ? "" : value.Trim();
				if (name.StartsWith(KeyStoreConfig.Fields.KSCONF_CRL_FILE))
				{
					foreach (string file in split(text))
					{
						files.Add(file);
					}
				}
				else if (name.StartsWith(KeyStoreConfig.Fields.KSCONF_CRL_URI))
				{
					foreach (string uri in split(text))
					{
						try
						{
							uris.Add(new java.net.URI(uri));
						}
						catch (Exception)
						{
							// Only this URI is dropped; the others in the same list are still
							// kept.
							invalidKeys.Add(key);
						}
					}
				}
				else if (name == KeyStoreConfig.Fields.KSCONF_CRL_CHECK_CDP)
				{
					if (isYes(text))
					{
						pkiSpec.checkCDP = true;
					}
					else if (!isNo(text))
					{
						invalidKeys.Add(key);
					}
				}
				else if (name.StartsWith(KeyStoreConfig.Fields.KSCONF_CRL_LDAP_HOST))
				{
					// CRL.LDAP.HOST.2 fills slot 0 of server 2; a key with no suffix goes to
					// server 1.
					entry(ldap, indexOf(name, KeyStoreConfig.Fields.KSCONF_CRL_LDAP_HOST))[0] = text;
				}
				else if (name.StartsWith(KeyStoreConfig.Fields.KSCONF_CRL_LDAP_PORT))
				{
					entry(ldap, indexOf(name, KeyStoreConfig.Fields.KSCONF_CRL_LDAP_PORT))[1] = text;
				}
			}
			pkiSpec.crlFiles = files.ToArray();
			pkiSpec.crlUris = uris.ToArray();
			foreach (KeyValuePair<int, string[]> server in ldap)
			{
				PkiSpec.ConnectionConfig connection = new PkiSpec.ConnectionConfig(server.Key, server.Value[0], server.Value[1]);
				// Port text must parse to a number from 1 through 65535: 0 or 70000 records the
				// unsuffixed port key name, not the suffixed one.
				if (!int.TryParse(connection.port, out connection.portNum) || connection.portNum <= 0 || connection.portNum > 65535)
				{
					invalidKeys.Add(KeyStoreConfig.Fields.KSCONF_CRL_LDAP_PORT);
				}
				if (connection.host.Length == 0)
				{
					invalidKeys.Add(KeyStoreConfig.Fields.KSCONF_CRL_LDAP_HOST);
				}
				// The server is added even when its host or port was found invalid.
				pkiSpec.ldapConfig.connections.add(connection);
			}
		}

		private static string[] split(string text)
		{
			List<string> parts = new List<string>();
			foreach (string part in text.Split(','))
			{
				if (part.Trim().Length > 0)
				{
					parts.Add(part.Trim());
				}
			}
			return parts.ToArray();
		}

		private static bool isYes(string text)
		{
			return string.Equals(text, "yes", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "true", StringComparison.OrdinalIgnoreCase);
		}

		private static bool isNo(string text)
		{
			return text.Length == 0 || string.Equals(text, "no", StringComparison.OrdinalIgnoreCase) || string.Equals(text, "false", StringComparison.OrdinalIgnoreCase);
		}

		/// <summary>The number after the key's name (".2" gives 2); 1 when there is none.</summary>
		private static int indexOf(string name, string prefix)
		{
			int index;
			return int.TryParse(name.Substring(prefix.Length).TrimStart('.'), out index) ? index : 1;
		}

		private static string[] entry(SortedDictionary<int, string[]> ldap, int index)
		{
			string[] server;
			if (!ldap.TryGetValue(index, out server))
			{
				server = new string[2];
				ldap[index] = server;
			}
			return server;
		}

		/// <summary>Adds the names of the settings whose values are not valid.</summary>
		public virtual void validate(java.util.ArrayList errorArray)
		{
			foreach (string key in invalidKeys)
			{
				errorArray.add(key);
			}
		}
	}
}
