/*
 * Reads key-store settings from a Properties set, checks them, and holds the resulting type,
 * paths, alias and passwords. The constructor runs init, which scans every entry whose upper-cased
 * key starts with JCEKS or JKS and passes it to doSetValue. It then builds a PkiConfig from the
 * same properties and, when PKCS#11 is enabled, runs a second scan over PKCS11 keys. Callers then
 * call validate to get the names of missing or wrong settings, read values through the getters,
 * and call cleanUp to zero the password arrays when done.
 */
namespace com.ibm.mq.ese.config
{
	using Modifiers = IKVM.Attributes.Modifiers;
	using InnerClass = IKVM.Attributes.InnerClassAttribute;
	using LineNumberTable = IKVM.Attributes.LineNumberTableAttribute;
	using SourceFile = IKVM.Attributes.SourceFileAttribute;
	

	public class KeyStoreConfig:java.lang.Object
	{
		/// <summary>
		/// Defaults are set before init because init may turn passwordsProtected off and sets
		/// initialized only at its end; a null props makes init throw, so no object is produced.
		/// </summary>
		public KeyStoreConfig(java.util.Properties props)
		{
			this.passwordsProtected = true;
			this.initialized = false;
			this.pkiConfig = null;
            this.init(props);
		}
		
		public static string CLASS
		{
			get
			{
				return ClassName;
			}
			
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        public const  string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/config/KeyStoreConfig.java";
		
		[LineNumberTable(new byte[]{159, 178, 103, 249, 82})]
		static KeyStoreConfig()
		{
            // ClassName is assigned here and later passed to the error log in validate.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.config.KeyStoreConfig", "static", "SCCS id", sccsid);
			ClassName = ikvm.@internal.ClassLiteral<KeyStoreConfig>.Value.getCanonicalName();
		}
		
		[LineNumberTable(new byte[]{160, 84, 99, 144, 103, 114, 108, 108, 109, 114, 107, 111, 148, 104, 139, 143, 101, 108, 103, 135, 103})]
		private void  init(java.util.Properties props)
		{
			// A null set is rejected outright rather than treated as empty.
			if (props == null)
			{
				string message = "null";
				throw new java.lang.IllegalArgumentException(message);
			}
			
			java.util.Set entrySet = props.entrySet();
			java.util.Iterator entrySetIt = entrySet.iterator();
			while (entrySetIt.hasNext())
			{
				java.util.Map.Entry me = (java.util.Map.Entry)entrySetIt.next();
				string key = me.getKey().ToString();
				string value = me.getValue().ToString();
				// A JCEKS entry always claims the type and overwrites earlier values, while a JKS
				// entry only fills gaps. For example, jks.keystore=a and jceks.keystore=b give
				// path b in either iteration order.
				if (key.ToUpper().StartsWith("JCEKS", System.StringComparison.Ordinal))
				{
					this.type = "JCEKS";
					this.doSetValue("JCEKS", key, value, true);
				}
				else if (key.ToUpper().StartsWith("JKS", System.StringComparison.Ordinal))
				{
					// JKS becomes the type only if no JCEKS entry has set it yet.
					if (getType() == null)
					{
						this.type = "JKS";
					}
					this.doSetValue("JKS", key, value, false);
				}
			}
			// The PKI settings are read from the same, unfiltered property set.
			this.pkiConfig = new com.ibm.mq.ese.config.PkiConfig(props);
			if (com.ibm.mq.ese.core.SecurityProvider.isPkcs11Enabled())
			{
				// The PKCS11 scan runs after the JKS/JCEKS loop and forces its values, so PKCS11
				// entries override both.
				this.initPKCS11(props);
			}
			this.initialized = true;
		}
		
		[LineNumberTable(new byte[]{159, 78, 67, 113, 152, 107, 167, 152, 107, 167, 152, 109, 167, 152, 107, 108, 167, 152, 107, 108, 167, 107, 152, 199, 152, 107, 108, 199, 107, 152, 199, 107, 152, 172})]
		private void  doSetValue(string protocolType, string key, string value, bool forceSet)
		{
			// forceSet decides whether a value already captured may be replaced. The key must
			// start with protocolType, and only the rest is compared, ignoring case:
			// jceks.KeyStore with JCEKS leaves .KeyStore, which matches .keystore.
			int forceSetVal = (forceSet?1:0);
			// Values are trimmed, and a null value becomes the empty string.
			string strValue = (value != null?java.lang.String.instancehelper_trim(value):"");
			if (string.Equals(key.Substring(protocolType.Length), ".keystore", System.StringComparison.OrdinalIgnoreCase))
			{
				// if the path is already captured for the keystore from a different property, no need to overwrite it (no need to worry when keystores from both versions are provided)
				if (getKeyStorePath() == null || forceSetVal != 0)
					keyStorePath = strValue;
			}
			if (string.Equals(key.Substring(protocolType.Length), ".certificate", System.StringComparison.OrdinalIgnoreCase))
			{
				// ditto, if the alias is already captured from a different property.
				if (getAlias() == null || forceSetVal != 0)
					alias = strValue;
			}
			
			if (string.Equals(key.Substring(protocolType.Length), ".encrypted", System.StringComparison.OrdinalIgnoreCase))
			{
				// Only the word no (any case) turns protection off; any other value leaves the
				// current flag as it is, and the default is on.
				if (string.Equals(strValue, "no", System.StringComparison.OrdinalIgnoreCase))
				{
					this.passwordsProtected = false;
				}
			}
			if (string.Equals(key.Substring(protocolType.Length), ".keystore_pass", System.StringComparison.OrdinalIgnoreCase))
			{
				// ditto, if the keystore password is already captured from a different property.
				if (getKeyStorePassword() == null || forceSetVal != 0)
				{
					// The same text is kept twice: as a char array for use and as a string
					// returned by getEncryptedKeystorePassword.
					this.keyStorePassword = strValue.ToCharArray();
					encryptedKeystorePassword = strValue;
				}
			}
			
			if (string.Equals(key.Substring(protocolType.Length), ".key_pass", System.StringComparison.OrdinalIgnoreCase))
			{
				// ditto, if the key password is already captured from a different property.
				if (getPrivKeyPassword() == null || forceSetVal != 0)
				{
					this.privKeyPassword = strValue.ToCharArray();
					encryptedPrivKeyPassword = strValue;
				}
			}
			if (getProvider() == null || forceSetVal != 0)
			{
				if (string.Equals(key.Substring(protocolType.Length), ".provider", System.StringComparison.OrdinalIgnoreCase))
				{
					this.provider = strValue;
				}
			}
			// A token PIN shares the key-store password slot, so whichever of .keystore_pass and
			// .token_pin is written last, or is forced, wins.
			if (string.Equals(key.Substring(protocolType.Length), ".token_pin", System.StringComparison.OrdinalIgnoreCase))
			{
				if (getKeyStorePassword() == null || forceSetVal != 0)
				{
					this.keyStorePassword = strValue.ToCharArray();
					encryptedKeystorePassword = strValue;
				}
			}
			
			if (getSecondaryKeyStorePath() == null || forceSetVal != 0)
			{
				if (string.Equals(key.Substring(protocolType.Length), ".secondary_keystore", System.StringComparison.OrdinalIgnoreCase))
				{
					this.secondaryKeyStorePath = strValue;
				}
			}
			if (getSecondaryKeyStorePass() == null || forceSetVal != 0)
			{
				if (string.Equals(key.Substring(protocolType.Length), ".secondary_keystore_pass", System.StringComparison.OrdinalIgnoreCase))
				{
					this.secondaryKeyStorePass = strValue.ToCharArray();
				}
			}
		}
		
		public virtual string getType()
		{
			return type;
		}
		
		[LineNumberTable(new byte[]{160, 115, 103, 111, 108, 108, 109, 146, 107, 175, 98})]
		private void  initPKCS11(java.util.Properties props)
		{
			
			java.util.Set entrySet = props.entrySet();
			java.util.Iterator entrySetIt = entrySet.iterator();
			while (entrySetIt.hasNext())
			{
				java.util.Map.Entry me = (java.util.Map.Entry)entrySetIt.next();
				string key = me.getKey().ToString();
				string value = me.getValue().ToString();
				// Any matching key sets the type to PKCS11IMPLKS, even after a JCEKS or JKS type
				// was chosen.
				if (key.ToUpper().StartsWith("PKCS11", System.StringComparison.Ordinal))
				{
					this.type = "PKCS11IMPLKS";
					this.doSetValue("PKCS11", key, value, true);
				}
			}
		
		}
		
		public virtual string getKeyStorePath()
		{
			return keyStorePath;
		}
		
		public virtual string getAlias()
		{
			return alias;
		}
		
		public virtual char[] getKeyStorePassword()
		{
			return keyStorePassword;
		}
		
		public virtual char[] getPrivKeyPassword()
		{
			return privKeyPassword;
		}
		
		public virtual string getProvider()
		{
			return provider;
		}
		
		public virtual string getSecondaryKeyStorePath()
		{
			return secondaryKeyStorePath;
		}
		
		public virtual char[] getSecondaryKeyStorePass()
		{
			return secondaryKeyStorePass;
		}
		
		[LineNumberTable(426)]
		private bool  isValidKeystoreType()
		{
			// Returns true, which validate reports as an error, when the type is empty or is none
			// of JCEKS, JKS (both ignoring case) or PKCS11IMPLKS (exact case).
			return this.isEmptyString(this.type) || !(this.type == null || string.Equals(this.type, "JCEKS", System.StringComparison.OrdinalIgnoreCase) || java.lang.Object.instancehelper_equals(this.type, "PKCS11IMPLKS") || string.Equals(this.type, "JKS", System.StringComparison.OrdinalIgnoreCase));
		}
		
		[LineNumberTable(439)]
		private bool  isEmptyString(string str)
		{
			return (str == null || str.Length == 0);
		}
		
		[LineNumberTable(416)]
		private bool  isValidKeystorePath(string strProvider)
		{
			// Returns true, meaning report .keystore, when no path is set and the provider is not
			// the accepted PKCS#11 provider. strProvider is empty unless validate accepted a
			// PKCS#11 provider.
			return this.isEmptyString(this.keyStorePath) && !java.lang.String.instancehelper_startsWith(strProvider, "IBMPKCS11Impl");
		}
		
		[LineNumberTable(392)]
		private bool  isEmptyString(char[] carray)
		{
			return (carray == null || carray.Length == 0);
		}
		
		[LineNumberTable(new byte[]{161, 10, 99, 103, 103, 2, 230, 70})]
		private bool  containsNonAscii(char[] carray)
		{
			if (carray != null)
			{
				for (int i = 0; i < carray.Length; i++)
				{
					// Any char above 127 counts as non-ASCII; a null array yields false.
					if (carray[i] > 127)
					{
						return true;
					}
				}
			}
			return false;
		}
		
		[LineNumberTable(405)]
		private bool  isValidPrivateKeyPassword(string strProvider)
		{
			// As with the path, an empty private-key password is only an error when no accepted
			// PKCS#11 provider was found.
			return this.isEmptyString(this.privKeyPassword) && !java.lang.String.instancehelper_startsWith(strProvider, "IBMPKCS11Impl");
		}
		
		[LineNumberTable(new byte[]{160, 213, 102, 102, 104, 236, 71, 159, 1, 191, 9, 108, 98, 199, 105, 140, 110, 172, 110, 122, 108, 98, 172, 110, 116, 140, 105, 140, 108})]
		public virtual object[] validate()
		{
			// Collects the property suffixes (or the word type) that fail; an empty result means
			// none of these checks, nor any added by PkiConfig, found a problem.
			java.util.ArrayList errorArray = new java.util.ArrayList();
			string strProvider = "";
			if (this.isValidKeystoreType())
			{
				errorArray.add(KSCONF_TYPE);
			}
			if (!this.isEmptyString(this.type) && string.Equals(this.type, "PKCS11IMPLKS", System.StringComparison.OrdinalIgnoreCase))
			{
				// A PKCS11 type needs a provider with the accepted prefix; otherwise .provider is
				// reported and strProvider stays empty, so the path and key-password checks below
				// still apply.
				if (this.isEmptyString(this.provider) || (this.provider != null && !java.lang.String.instancehelper_startsWith(this.provider, "IBMPKCS11Impl")))
				{
					errorArray.add(".provider");
				}
				else
				{
					strProvider = this.provider;
				}
			}
			if (this.isValidKeystorePath(strProvider))
			{
				errorArray.add(".keystore");
			}
			if (this.isEmptyString(this.alias))
			{
				errorArray.add(".certificate");
			}
			if (this.isEmptyString(this.keyStorePassword))
			{
				// For PKCS11 the missing password is reported under the token PIN name, since
				// .token_pin fills the same field.
				if (this.type != null && java.lang.Object.instancehelper_equals(this.type, "PKCS11IMPLKS"))
				{
					errorArray.add(".token_pin");
				}
				else
				{
					errorArray.add(".keystore_pass");
				}
			}
			// A password with non-ASCII characters is logged and reported under .keystore_pass,
			// even when it came from .token_pin.
			if (this.containsNonAscii(this.keyStorePassword))
			{
				com.ibm.mq.ese.nls.AmsErrorMessages.log(ClassName, "validate()", com.ibm.mq.ese.nls.AmsErrorMessages.NON_ASCII_PASSWORD);
				errorArray.add(".keystore_pass");
			}
			if (this.isValidPrivateKeyPassword(strProvider))
			{
				errorArray.add(".key_pass");
			}
			// The same list is passed to PkiConfig so its checks are returned in the same array.
			this.pkiConfig.validate(errorArray);
			return (((java.util.List) errorArray).toArray()); 	
		}
		
		[LineNumberTable(449)]
		public override string toString()
		{
			// Gives type#path#alias with null for unset parts, for example JKS#null#myAlias; no
			// password is included.
			return (type ?? "null") + "#" + (keyStorePath ?? "null") + "#" + (alias ?? "null");
		}
		
		
		public virtual bool isPasswordsProtected()
		{
			return passwordsProtected;
		}
		
		public virtual void  setKeyStorePassword(char[] keyStorePassword)
		{
			this.keyStorePassword = keyStorePassword;
		}
		
		public virtual void  setPrivKeyPassword(char[] privKeyPassword)
		{
			this.privKeyPassword = privKeyPassword;
		}
		
		public virtual void  setPasswordsProtected(bool passwordsProtected)
		{
			int passwordsProtectedVal = (passwordsProtected?1:0);
			this.passwordsProtected = (passwordsProtectedVal != 0);
		}
		
		public virtual string getEncryptedKeystorePassword()
		{
			// When protection is off, an empty string is returned in place of the captured text.
			if (!passwordsProtected)
				return "";
            return encryptedKeystorePassword;
		}
		
		public virtual string getEncryptedPrivKeyPassword()
		{
			if (!passwordsProtected)
				return "";
            return encryptedPrivKeyPassword;
		}
		
		[LineNumberTable(new byte[]{161, 153, 104, 140, 104, 140, 103})]
		public virtual void  cleanUp()
		{
			if (this.keyStorePassword != null)
			{
				// Zeroes the arrays in place; arrays given through the setters are the caller's
				// own arrays, so they are cleared too.
				java.util.Arrays.fill(this.keyStorePassword, '\x0000');
			}
			if (this.privKeyPassword != null)
			{
				java.util.Arrays.fill(this.privKeyPassword, '\x0000');
			}
			// After cleanup the object reports itself uninitialized, though the other values
			// remain readable.
			this.initialized = false;
		}
		
		public virtual bool isInitialized()
		{
			return this.initialized;
		}
		
		public virtual com.ibm.mq.ese.config.PkiConfig getPkiConfig()
		{
			return this.pkiConfig;
		}
		
		
		[InnerClass(null, Modifiers.Public | Modifiers.Static), SourceFile("KeyStoreConfig.java")]
		public class KeystoreType:java.lang.Object
		{
			/// <summary>
			/// These are the type strings that init assigns and validate accepts.
			/// </summary>
			public const  string KEYSTORE_JKS = "JKS";
			public const  string KEYSTORE_JCEKS = "JCEKS";
			public const  string KEYSTORE_PKCS11IMPLKS = "PKCS11IMPLKS";
			
			[LineNumberTable(93)]
			public KeystoreType()
			{
			}
		}
		
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Super), InnerClass(null, Modifiers.Static), SourceFile("KeyStoreConfig.java")]
		internal sealed class PasswordProtection:java.lang.Object
		{
			/// <summary>
			/// Only the no value is compared, in doSetValue.
			/// </summary>
			internal const  string KSCONF_PROTECTED_YES = "yes";
			internal const  string KSCONF_PROTECTED_NO = "no";
			
			[LineNumberTable(83)]
			internal PasswordProtection()
			{
			}
		}
		
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Super), InnerClass(null, Modifiers.Private | Modifiers.Static), SourceFile("KeyStoreConfig.java")]
		internal sealed class PropertyNamePrefix:java.lang.Object
		{
			/// <summary>
			/// The key prefixes that init and initPKCS11 match after upper-casing the key.
			/// </summary>
			private const  string PREFIX_JKS = "JKS";
			private const  string PREFIX_JCEKS = "JCEKS";
			private const  string KEYSTORE_PKCS11_PREFIX = "PKCS11";
			
			[LineNumberTable(111)]
			private PropertyNamePrefix()
			{
			}
		}
		
		[IKVM.Attributes.ModifiersAttribute(Modifiers.Super), InnerClass(null, Modifiers.Static), SourceFile("KeyStoreConfig.java")]
		internal sealed class Fields:java.lang.Object
		{
			/// <summary>
			/// Suffixes doSetValue compares after the prefix is removed, plus top-level CRL and
			/// OCSP key names.
			/// </summary>
			internal const  string KSCONF_KEY_PASS = ".key_pass";
			internal const  string KSCONF_KEYSTORE_PASS = ".keystore_pass";
			internal const  string KSCONF_ENCRYPTED = ".encrypted";
			private const  string KSCONF_PROVIDER = ".provider";
			private const  string KSCONF_CERTIFICATE = ".certificate";
			private const  string KSCONF_KEYSTORE = ".keystore";
			internal const  string KSCONF_TOKEN_PIN = ".token_pin";
			internal const  string KSCONF_SECONDARY_KEYSTORE_PASS = ".secondary_keystore_pass";
			internal const  string KSCONF_SECONDARY_KEYSTORE = ".secondary_keystore";
			internal const  string KSCONF_CRL_URI = "CRL.URI";
			internal const  string KSCONF_CRL_FILE = "CRL.FILE";
			internal const  string KSCONF_CRL_LDAP_HOST = "CRL.LDAP.HOST";
			internal const  string KSCONF_CRL_LDAP_PORT = "CRL.LDAP.PORT";
			internal const  string KSCONF_CRL_CHECK_CDP = "CRL.CDP";
			internal const  string KSCONF_OCSP_ENABLE = "OCSP.ENABLE";
			
			[LineNumberTable(59)]
			internal Fields()
			{
			}
		}
		internal static string ClassName;
		private const  string KSCONF_TYPE = "type";
		private string provider;
		private string keyStorePath;
		private string alias;
		private char[] keyStorePassword;
		private char[] privKeyPassword;
		/// <summary>
		/// Starts true in the constructor and is only ever switched off during init, by an
		/// .encrypted=no entry.
		/// </summary>
		private bool passwordsProtected;
		private string type;
		/// <summary>
		/// Holds the same text as keyStorePassword, as a string, for getEncryptedKeystorePassword.
		/// </summary>
		private string encryptedKeystorePassword;
		private string encryptedPrivKeyPassword;
		/// <summary>
		/// True once init completes, and false again after cleanUp.
		/// </summary>
		private bool initialized;
		private string secondaryKeyStorePath;
		private char[] secondaryKeyStorePass;
		/// <summary>
		/// Built by init from the full property set, so validate relies on init having run.
		/// </summary>
		private com.ibm.mq.ese.config.PkiConfig pkiConfig;
	}
}
