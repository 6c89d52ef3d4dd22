using System;

namespace com.ibm.mq.ese.core
{
	internal sealed class IbmJceProbe : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		internal IbmJceProbe()
		{
		}

		public object run()
		{
			// Getting here means the provider class could be created, so the new instance is returned.
			return new com.ibm.crypto.provider.IBMJCE();
		}
	}

	internal sealed class Pkcs11ModeReader : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		internal Pkcs11ModeReader()
		{
		}

		public object run()
		{
			// Run as a privileged action so the property can be read under a security manager;
			// returns null when the property is unset.
			return global::java.lang.System.getProperty("mqs.pkcs11.mode");
		}
	}
}
