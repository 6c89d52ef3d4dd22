/*
 * Builds an EseUser in three steps. It locates the keystore configuration file, reads and
 * validates it inside a privileged action, and opens the keystore that the file names. It then
 * fills the user from the configuration and from the certificate stored under the configured
 * alias. The no-argument getCredentials passes the name from getExternalUsername into the overload
 * that takes a name. The class keeps no state between calls, so each call reads the file again.
 */
using System;
using com.ibm.mq.ese.config;
using com.ibm.mq.ese.core;
using com.ibm.mq.ese.pki;

namespace com.ibm.mq.ese.service
{
	/// <summary>
	/// Maps the user running the program to its AMS credentials: the keystore configuration file
	/// (MQS_KEYSTORE_CONF, or .mqs/keystore.conf in the home folder) names the keystore and the
	/// alias of the user's key and certificate.
	/// </summary>
	public class UserMapServiceImpl : java.lang.Object, UserMapService
	{
		/// <summary>
		/// Class name passed to every trace entry and exit call.
		/// </summary>
		private const string CLASS = "com.ibm.mq.ese.service.UserMapServiceImpl";

		public UserMapServiceImpl()
		{
		}

		/// <summary>The credentials of the user running the program.</summary>
		[IKVM.Attributes.Throws("com.ibm.mq.ese.config.ConfigException", "com.ibm.mq.ese.core.AMBIException")]
		public virtual EseUser getCredentials()
		{
			// The name comes from the user.name system property, so the credentials belong to
			// whoever runs the process.
			return getCredentials(getExternalUsername());
		}

		/// <summary>The operating-system name of the user running the program.</summary>
		public virtual string getExternalUsername()
		{
			return java.lang.System.getProperty("user.name");
		}

		[IKVM.Attributes.Throws("com.ibm.mq.ese.config.ConfigException", "com.ibm.mq.ese.core.AMBIException")]
		public virtual EseUser getCredentials(string userName)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASS, "getCredentials(String)", new object[] { userName });
			}
			// The path is resolved on each call, so a change to where the file lives takes effect
			// on the next lookup.
			java.io.File configFile = com.ibm.mq.ese.util.PathResolver.getKeystorePath();
			KeyStoreConfig config;
			try
			{
				// Reading runs as a privileged action, so the file access is checked against this
				// code's permissions and not the caller's.
				config = (KeyStoreConfig)java.security.AccessController.doPrivileged(new ReadKeystoreConfigAction(this, configFile));
			}
			catch (java.security.PrivilegedActionException e)
			{
				// doPrivileged wraps checked exceptions from the action; this unwraps the one the
				// action threw and rethrows it as ConfigException.
				throw (ConfigException)e.getException();
			}
			// The keystore is opened as the configuration describes; constructUser then needs it
			// to look up the certificate.
			KeyStoreAccess keyStore = KeyStoreAccessFactory.getInstance(config);
			EseUser user = constructUser(userName, config, keyStore);
			// When construction throws, control never reaches this point, so no exit trace is
			// written for a failed lookup.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASS, "getCredentials(String)", user);
			}
			return user;
		}

		/// <summary>Reads and checks the keystore configuration file.</summary>
		[IKVM.Attributes.Throws("com.ibm.mq.ese.config.ConfigException")]
		public virtual KeyStoreConfig readKeystoreConfig(java.io.File file)
		{
			// Starts as null so that finally closes the stream only when opening it succeeded.
			java.io.FileInputStream input = null;
			try
			{
				input = new java.io.FileInputStream(file);
				com.ibm.mq.ese.util.ConfFile properties = new com.ibm.mq.ese.util.ConfFile();
				properties.load(input);
				KeyStoreConfig config = new KeyStoreConfig(properties);
				// validate reports its problems as an array; null or empty means the configuration
				// is usable.
				object[] errors = config.validate();
				if (errors != null && errors.Length > 0)
				{
					java.util.HashMap inserts = new java.util.HashMap();
					inserts.put("AMS_INSERT_FILENAME", file.getPath());
					// The errors are joined with ", " using their Java toString, so two problems
					// "a" and "b" give the insert "a, b".
					inserts.put("AMS_INSERT_CONFIG_KEY", string.Join(", ", Array.ConvertAll(errors, e => java.lang.Object.instancehelper_toString(e))));
					throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.nz, inserts);
				}
				return config;
			}
			catch (com.ibm.mq.ese.util.DuplicateKeyException e)
			{
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("AMS_INSERT_CONFIG_KEY", e.getKey());
				throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.DUPLICATE_CONFIG_KEY, inserts, e);
			}
			catch (java.io.IOException e)
			{
				// Any read failure is reported with the file's path, and the IOException is kept
				// as the cause.
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("AMS_INSERT_FILENAME", file.getPath());
				throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.nt, inserts, e);
			}
			finally
			{
				if (input != null)
				{
					// A failure to close is swallowed, so it cannot replace the returned
					// configuration or the ConfigException already being thrown.
					try
					{
						input.close();
					}
					catch (java.io.IOException)
					{
					}
				}
			}
		}

		/// <summary>The user with the keystore, its certificate and name, and the revocation settings of the configuration.</summary>
		[IKVM.Attributes.Throws("com.ibm.mq.ese.core.AMBIException")]
		private EseUser constructUser(string userName, KeyStoreConfig config, KeyStoreAccess keyStore)
		{
			// Runs the action with this configuration under privilege before the user is built, so
			// it has taken effect by the time the user's certificate is used.
			java.security.AccessController.doPrivileged(new EnableCrldpAction(this, config));
			EseUser user = new EseUser();
			user.setUserName(userName);
			user.setKeyStore(keyStore);
			user.setAlias(config.getAlias());
			user.setProvider(config.getProvider());
			user.setPkiSpec(config.getPkiConfig().pkiSpec);
			// The certificate is found under the same alias recorded on the user; if the alias has
			// no certificate, nothing is returned and MissingCertificateException names the alias.
			java.security.cert.X509Certificate certificate = keyStore.getCertificate(config.getAlias());
			if (certificate == null)
			{
				java.util.HashMap inserts = new java.util.HashMap();
				inserts.put("AMS_INSERT_CREDENTIAL_ALIAS", config.getAlias());
				throw new MissingCertificateException(com.ibm.mq.ese.nls.AmsErrorMessages.oj, inserts);
			}
			user.setUserCertificate(certificate);
			// The user's distinguished name is taken from the subject of that certificate, so the
			// two always agree.
			user.setUserDN(certificate.getSubjectDN().getName());
			return user;
		}
	}
}
