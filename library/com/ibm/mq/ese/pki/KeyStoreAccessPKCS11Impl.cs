/*
 * Opens a keystore of type PKCS11IMPLKS through a configured security provider and shares it
 * across the process. The constructor copies the password and key settings from a KeyStoreConfig.
 * init() loads the keystore once under a class-wide lock and keeps it in a static field, and
 * getKs() hands that same keystore to every instance. Only the first successful init() creates it;
 * later instances reuse it and never load with their own password. Until init() succeeds, getKs()
 * returns null.
 */
namespace com.ibm.mq.ese.pki
{
	using global::System;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::ikvm.@internal;
	using global::java.io;
	using global::java.lang;
	using global::java.security;
	using global::java.util;
	using com.ibm.mq.ese.core;
	using global::com.ibm.mq.ese.nls;
	using com.ibm.mq.ese.config;
	
	
	[IKVM.Attributes.ImplementsAttribute(new string[] { "com.ibm.mq.ese.core.Lifecycle" })]
	public class KeyStoreAccessPKCS11Impl : global::com.ibm.mq.ese.pki.AbstractKeyStoreAccess, Lifecycle
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/pki/KeyStoreAccessPKCS11Impl.java";
		
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Private | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		private static string CLASS;
		
		// Monitor guarding creation of staticKS. It is created in the static constructor and
		// exposed as KS_LOCK.
		internal static object SyncLock;
		
		// One keystore shared by all instances. It stays null until an init() call has loaded it
		// and is never reset in this class.
		private static KeyStore staticKS;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::System.Runtime.CompilerServices.SpecialName]
		public static void StaticInit()
		{
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[] { 18, 105, 103, 208, 108, 108, 135, 103, 178 })]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KeyStoreAccessPKCS11Impl(KeyStoreConfig keyStoreConfig) : 
				base(keyStoreConfig)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl", "KeyStoreAccessPKCS11Impl(KeyStoreConfig)");
			}
			// The configured type is stored in keyStoreFile, which this class only uses as the
			// filename insert of load errors.
			this.keyStoreFile = keyStoreConfig.getType();
			this.keyStorePassword = keyStoreConfig.getKeyStorePassword();
			this.setPkeyPass(keyStoreConfig);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl", "KeyStoreAccessPKCS11Impl(KeyStoreConfig)");
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		public virtual void init()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl", "init()");
			}
			try
			{
				// The provider is looked up outside the lock and is only used if the keystore
				// still has to be created.
				global::java.security.Provider provider = global::java.security.Security.getProvider(this.keyStoreProvider);
				lock (global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.SyncLock)
				{
					// The check runs inside the lock, so two instances calling init() at once
					// create and load the keystore only once.
					if (global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.staticKS == null)
					{
						this.KeyStoreHandle = null;
						global::java.security.KeyStore ks = global::java.security.KeyStore.getInstance("PKCS11IMPLKS", provider);
						// With a null stream, the keystore is loaded by the provider itself, and
						// the password is the only input.
						ks.load(null, this.keyStorePassword);
						// The keystore is stored only after load succeeds. A failed load leaves
						// staticKS null, so a later init() tries again.
						global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.staticKS = ks;
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							string info = provider.getInfo();
							global::com.ibm.msg.client.commonservices.trace.Trace.traceInfo(global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.CLASS, "init()", "Provider information", info);
						}
					}
				}
				// The password is zero-filled after every successful pass, whether or not this
				// call did the load, so it does not stay in this instance.
				if (this.keyStorePassword != null)
				{
					global::java.util.Arrays.fill(this.keyStorePassword, '\0');
				}
			}
			catch (global::java.security.GeneralSecurityException e)
			{
				// Both security and I/O failures become KEYSTORE_LOAD_FAILED, with the configured
				// type as the filename insert and the cause attached.
				global::java.util.HashMap inserts = new global::java.util.HashMap();
				inserts.put("AMS_INSERT_FILENAME", keyStoreFile);
				global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
				throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.KEYSTORE_LOAD_FAILED, inserts, e);
			}
			catch (global::java.io.IOException e)
			{
				global::java.util.HashMap inserts = new global::java.util.HashMap();
				inserts.put("AMS_INSERT_FILENAME", keyStoreFile);
				global::com.ibm.mq.ese.core.AMBIException.EnsureLoaded();
				throw new global::com.ibm.mq.ese.core.AMBIException(global::com.ibm.mq.ese.nls.AmsErrorMessages.KEYSTORE_LOAD_FAILED, inserts, e);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl", "init()");
			}
		}
		
		// Does nothing, so the shared keystore remains for other instances.
		[IKVM.Attributes.Throws(new string[] { "com.ibm.mq.ese.core.AMBIException" })]
		public virtual void cleanUp()
		{
		}
		
		// Every instance returns the same static keystore, which is null before the first
		// successful init().
		protected internal override global::java.security.KeyStore getKs()
		{
			return global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.staticKS;
		}
		
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 133, 133, 103, 249, 82, 239, 70 })]
		static KeyStoreAccessPKCS11Impl()
		{
			global::com.ibm.mq.ese.pki.AbstractKeyStoreAccess.Reserved();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl", "static", "SCCS id", sccsid);
			}
			// CLASS is the class name used in trace output.
			global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.CLASS = global::ikvm.@internal.ClassLiteral<global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl>.Value.getName();
			global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.SyncLock = new global::java.lang.Object();
		}
		
		// Gives other code the same monitor that init() uses, so work on the shared keystore can
		// be serialized with its creation.
		[IKVM.Attributes.ModifiersAttribute(IKVM.Attributes.Modifiers.Public | IKVM.Attributes.Modifiers.Static | IKVM.Attributes.Modifiers.Final)]
		public static global::System.Object KS_LOCK
		{
			[IKVM.Attributes.HideFromJava]
			get
			{
				return global::com.ibm.mq.ese.pki.KeyStoreAccessPKCS11Impl.SyncLock;
			}
		}
	}
}
