/*
 * Command-line tool that takes a keystore password (or token PIN) and a private key password,
 * encrypts them with the keystore access object built from the configured keystore, and prints the
 * results as properties lines prefixed with the keystore type. main checks the arguments, loads
 * and validates the configuration through readKeystoreConf, and initialises the security provider
 * before the factory builds the access object. It then picks the object that encrypts, which is
 * the PKCS#11 primary for a composite keystore, and hands the encrypted values to displayPKCS11 or
 * display. Each failed check prints usage and exits with its own code (1, 2, 3, 4 or 6). The
 * static constructor must set pathSeparator before printUsage or escapeWhitespaces can use it.
 */
using System;

namespace com.ibm.mq.ese.config
{
	using SecurityProvider = com.ibm.mq.ese.core.SecurityProvider;
	using DuplicateKeyException = com.ibm.mq.ese.util.DuplicateKeyException;
	using NLSServices = com.ibm.msg.client.commonservices.nls.NLSServices;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public class KeyStoreConfigProtector
	{
		public const global::System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/config/KeyStoreConfigProtector.java";
		private const global::System.String javaClassPath = "java.class.path";
		/// <summary>
		/// Set once in the static constructor from the path.separator system property; printUsage
		/// splits the class path on it, and escapeWhitespaces uses it to choose quoting.
		/// </summary>
		private static global::System.String pathSeparator;
		private const global::System.String jmqiJar = "com.ibm.mq.jmqi.jar";

		/// <summary>
		/// Finds the class path entry ending in com.ibm.mq.jmqi.jar so the usage message shows its
		/// full path; if no entry matches, the bare jar name is inserted instead.
		/// </summary>
		private static void  printUsage()
		{
			global::System.String classPath = global::java.lang.System.getProperty(javaClassPath);
			global::System.String[] tokens = global::java.lang.String.instancehelper_split(classPath, pathSeparator);
			global::System.String jmqiJarWithPath = jmqiJar;
			foreach(global::System.String rawToken in tokens)
			{
				global::System.String token = global::java.lang.String.instancehelper_trim(rawToken);
				// The first matching entry wins. With separator ";" and class path
				// "a.jar;C:\Program Files\com.ibm.mq.jmqi.jar", the second token matches and
				// becomes "\"C:\Program Files\com.ibm.mq.jmqi.jar\"".
				if(global::java.lang.String.instancehelper_endsWith(token, jmqiJar))
				{
					jmqiJarWithPath = escapeWhitespaces(token);
					break;
				}
			}
			global::java.util.HashMap inserts = new global::java.util.HashMap();
			inserts.put("AMS_INSERT_FILENAME", jmqiJarWithPath);
			global::System.String usageText = NLSServices.getMessage(com.ibm.mq.ese.nls.AmsErrorMessages.KEYSTORE_PROTECTOR_USAGE, inserts);
			global::java.lang.System.@out.println(usageText);
		}

		/// <summary>
		/// Loads the configuration file at the PathResolver path and validates it. A duplicate key
		/// becomes a ConfigException naming that key, and an IOException is wrapped in one. The
		/// finally block closes the stream on success and on every failure.
		/// </summary>
		private static KeyStoreConfig readKeystoreConf()
		{
			global::java.io.FileInputStream isp = null;
			try
			{
				global::java.io.File keyConfigFile = global::com.ibm.mq.ese.util.PathResolver.getKeystorePath();
				isp = new global::java.io.FileInputStream(keyConfigFile);
				global::com.ibm.mq.ese.util.ConfFile @params = new global::com.ibm.mq.ese.util.ConfFile();
				@params.load(isp);
				KeyStoreConfig ksc = new KeyStoreConfig(@params);
				// The match is case-sensitive and applies only to JCEKS and JKS; other types skip
				// the keystore path check.
				if(global::java.lang.String.instancehelper_equals("JCEKS", ksc.getType()) || global::java.lang.String.instancehelper_equals("JKS", ksc.getType()))
				{
					if(ksc.getKeyStorePath() == null || global::java.lang.String.instancehelper_length(ksc.getKeyStorePath()) == 0)
					{
						throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.nt);
					}
				}
				// Every type needs a non-empty alias; the message insert is the keystore path,
				// which may be null or empty for non-JKS types.
				if(ksc.getAlias() == null || global::java.lang.String.instancehelper_length(ksc.getAlias()) == 0)
				{
					global::java.util.HashMap msgInserts = new global::java.util.HashMap();
					msgInserts.put("AMS_INSERT_FILENAME", ksc.getKeyStorePath());
					throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.nz, msgInserts);
				}
				return ksc;
			}
			catch(DuplicateKeyException e)
			{
				global::java.util.HashMap msgInserts = new global::java.util.HashMap();
				msgInserts.put("AMS_INSERT_CONFIG_KEY", e.getKey());
				throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.DUPLICATE_CONFIG_KEY, msgInserts, e);
			}
			catch(global::java.io.IOException e)
			{
				throw new ConfigException(com.ibm.mq.ese.nls.AmsErrorMessages.nt, e);
			}
			finally
			{
				if(isp != null)
				{
					isp.close();
				}
			}
		}

		/// <summary>
		/// Writes the token PIN, and the secondary keystore password when one was encrypted, as
		/// "&lt;type&gt;.token_pin" and "&lt;type&gt;.secondary_keystore_pass". Properties.store
		/// puts a timestamp comment first, and the "&lt;type&gt;.encrypted=yes" line is appended
		/// after the stored properties.
		/// </summary>
		private static void  displayPKCS11(KeyStoreConfig ksc, global::System.String tokenKspassword, global::System.String secondaryKeyStorePassword)
		{
			global::java.util.Properties props = new global::java.util.Properties();
			props.setProperty(global::System.String.Concat(ksc.getType(), ".token_pin"), tokenKspassword);
			if(secondaryKeyStorePassword != null)
			{
				props.setProperty(global::System.String.Concat(ksc.getType(), ".secondary_keystore_pass"), secondaryKeyStorePassword);
			}
			// Blank line separates the output block from earlier console text.
			global::java.lang.System.@out.println();
			props.store(java.lang.System.@out, null);
			global::java.lang.System.@out.println(global::System.String.Concat(ksc.getType(), ".encrypted", "=", "yes"));
		}

		/// <summary>
		/// Same layout as displayPKCS11, but with "&lt;type&gt;.keystore_pass" and
		/// "&lt;type&gt;.key_pass" lines.
		/// </summary>
		private static void  display(KeyStoreConfig ksc, global::System.String keyStorePassword, global::System.String privKeyPassword, global::System.String secondaryKeyStorePassword)
		{
			global::java.util.Properties props = new global::java.util.Properties();
			props.setProperty(global::System.String.Concat(ksc.getType(), ".keystore_pass"), keyStorePassword);
			props.setProperty(global::System.String.Concat(ksc.getType(), ".key_pass"), privKeyPassword);
			if(secondaryKeyStorePassword != null)
			{
				props.setProperty(global::System.String.Concat(ksc.getType(), ".secondary_keystore_pass"), secondaryKeyStorePassword);
			}
			global::java.lang.System.@out.println();
			props.store(java.lang.System.@out, null);
			global::java.lang.System.@out.println(global::System.String.Concat(ksc.getType(), ".encrypted", "=", "yes"));
		}

		private static global::System.String  escapeWhitespaces(global::System.String s)
		{
			// A path without spaces is returned unchanged.
			if(!s.Contains(" "))
			{
				return s;
			}
			// With the ";" separator, the whole path is wrapped in double quotes instead of
			// escaping each space.
			if(global::java.lang.String.instancehelper_equals(pathSeparator, ";"))
			{
				global::System.Text.StringBuilder result = new global::System.Text.StringBuilder("\"");
				result.Append(s);
				result.Append("\"");
				return result.ToString();
			}
			return global::java.lang.String.instancehelper_replaceAll(s, global::java.util.regex.Pattern.quote(" "), "\\ ");
		}

		/// <summary>
		/// args[0] is the keystore password, used as the token PIN for PKCS#11, and args[1] is the
		/// private key password; both must be non-empty.
		/// </summary>
		public static void  main(global::System.String[] args)
		{
			if(args.Length != 2)
			{
				printUsage();
				global::java.lang.System.exit(1);
			}
			global::System.String si = args[0];
			global::System.String privKey = args[1];
			if(si == null || global::java.lang.String.instancehelper_length(si) == 0 || privKey == null || global::java.lang.String.instancehelper_length(privKey) == 0)
			{
				printUsage();
				global::java.lang.System.exit(2);
			}
			// Invalid configuration ends here with a ConfigException from readKeystoreConf; exit 3
			// covers a null result or a missing type.
			KeyStoreConfig ksc = readKeystoreConf();
			if(ksc == null || ksc.getType() == null)
			{
				printUsage();
				global::java.lang.System.exit(3);
			}
			// The provider is initialised before the factory builds the access object from ksc.
			SecurityProvider.init();
			ksc.setKeyStorePassword(global::java.lang.String.instancehelper_toCharArray(si));
			ksc.setPrivKeyPassword(global::java.lang.String.instancehelper_toCharArray(privKey));
			// The passwords are stored from the arguments with the protected flag false before the
			// access object is created.
			ksc.setPasswordsProtected(false);
			com.ibm.mq.ese.core.KeyStoreAccess icpwa = com.ibm.mq.ese.pki.KeyStoreAccessFactory.getInstance(ksc);
			if(icpwa == null)
			{
				printUsage();
				global::java.lang.System.exit(4);
			}
			// The array is copied before Lifecycle.init runs, so the encrypted value is the
			// command-line password whatever init does to the config's own array.
			char[] @in = new char[ksc.getKeyStorePassword().Length];
			global::System.Array.Copy(ksc.getKeyStorePassword(), 0, @in, 0, @in.Length);
			if(icpwa is com.ibm.mq.ese.core.Lifecycle)
			{
				((com.ibm.mq.ese.core.Lifecycle) icpwa).init();
			}
			com.ibm.mq.ese.pki.AbstractKeyStoreAccess pwa = (com.ibm.mq.ese.pki.AbstractKeyStoreAccess) icpwa;
			// A composite is accepted only when its primary is PKCS#11; otherwise the tool exits
			// with 6. The primary then does the encrypting.
			if(icpwa is com.ibm.mq.ese.pki.CompositeKeyStoreAccess)
			{
				com.ibm.mq.ese.core.KeyStoreAccess primaryKs = ((com.ibm.mq.ese.pki.CompositeKeyStoreAccess) icpwa).getPrimaryKeyStore();
				if(!(primaryKs is com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl))
				{
					printUsage();
					global::java.lang.System.exit(6);
				}
				pwa = (com.ibm.mq.ese.pki.AbstractKeyStoreAccess) primaryKs;
			}
			global::System.String encryptedPassword = pwa.encryptPassword(@in);
			global::System.String encryptedPrivKeyPassword = pwa.encryptPassword(ksc.getPrivKeyPassword());
			global::System.String[] result = new global::System.String[]{encryptedPassword, encryptedPrivKeyPassword};
			global::System.String encryptedSecondaryKeyStorePassword = null;
			// The check is on pwa, which is the primary for a composite, so a composite with a
			// PKCS#11 primary takes the PKCS#11 branch and prints its secondary keystore password.
			if(pwa is com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl)
			{
				// The secondary password is optional; when it is null, no secondary line is
				// printed.
				char[] swd = ksc.getSecondaryKeyStorePass();
				if(swd != null)
				{
					encryptedSecondaryKeyStorePassword = pwa.encryptPassword(swd);
				}
                displayPKCS11(ksc, result[0], encryptedSecondaryKeyStorePassword);
			}
            else
            {
				// Keystores that are not PKCS#11 print the keystore and private key passwords and
				// never a secondary password.
				display(ksc, result[0], result[1], null);
			}
		}

		/// <summary>
		/// Traces the SCCS id when tracing is on, then loads the path separator that the other
		/// static methods rely on.
		/// </summary>
		static KeyStoreConfigProtector()
		{
			if(Trace.isOn)
			{
				Trace.data((global::System.Object) "com.ibm.mq.ese.config.KeyStoreConfigProtector", "static", "SCCS id", sccsid);
			}
			pathSeparator = global::java.lang.System.getProperty("path.separator");
		}
	}
}
