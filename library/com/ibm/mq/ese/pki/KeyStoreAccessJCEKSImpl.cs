namespace com.ibm.mq.ese.pki
{
	using global::com.ibm.mq.ese.core;
	using global::com.ibm.mq.ese.config;

	/// <summary>
	/// A key store read from a file: the configured key store, or with the extra argument 1 the
	/// secondary store beside a token store. It is loaded on init with the store's type, provider
	/// and password; the password copy is wiped once loaded.
	/// </summary>
	public class KeyStoreAccessJCEKSImpl : global::com.ibm.mq.ese.pki.AbstractKeyStoreAccess, Lifecycle
	{
		public KeyStoreAccessJCEKSImpl(KeyStoreConfig keyStoreConfig) : base(keyStoreConfig)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.KeyStoreAccessJCEKSImpl", "KeyStoreAccessJCEKSImpl(KeyStoreConfig)");
			}
			this.keyStorePassword = keyStoreConfig.getKeyStorePassword();
			this.setPkeyPass(keyStoreConfig);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.KeyStoreAccessJCEKSImpl", "KeyStoreAccessJCEKSImpl(KeyStoreConfig)");
			}
		}

		/// <summary>The secondary store (secondary = 1): its own path and password, a software store of the JCEKS type.</summary>
		public KeyStoreAccessJCEKSImpl(KeyStoreConfig keyStoreConfig, int secondary) : this(keyStoreConfig)
		{
			if (secondary == 1)
			{
				this.keyStoreFile = keyStoreConfig.getSecondaryKeyStorePath();
				this.keyStorePassword = keyStoreConfig.getSecondaryKeyStorePass();
				this.keyStoreType = "JCEKS";
				this.keyStoreProvider = null;
			}
		}

		public virtual void init()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.KeyStoreAccessJCEKSImpl", "init()");
			}
			global::java.io.FileInputStream stream = null;
			try
			{
				global::java.security.KeyStore ks = (this.keyStoreProvider == null) ? global::java.security.KeyStore.getInstance(this.keyStoreType) : global::java.security.KeyStore.getInstance(this.keyStoreType, this.keyStoreProvider);
				stream = new global::java.io.FileInputStream(this.keyStoreFile);
				ks.load(stream, this.keyStorePassword);
				this.KeyStoreHandle = ks;
				if (this.keyStorePassword != null)
				{
					global::java.util.Arrays.fill(this.keyStorePassword, '\0');
				}
			}
			catch (global::System.Exception e) when (e is global::java.security.GeneralSecurityException || e is global::java.io.IOException)
			{
				global::java.util.HashMap x = new global::java.util.HashMap();
				x.put("AMS_INSERT_FILENAME", keyStoreFile);
				throw new AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.KEYSTORE_LOAD_FAILED, x, e);
			}
			finally
			{
				if (stream != null)
				{
					try
					{
						stream.close();
					}
					catch (global::java.io.IOException)
					{
					}
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.KeyStoreAccessJCEKSImpl", "init()");
			}
		}

		public virtual void cleanUp()
		{
			this.KeyStoreHandle = null;
		}
	}
}
