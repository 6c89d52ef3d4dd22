using System;

namespace com.ibm.mq.ese.core
{
	/// <summary>
	/// The security providers AMS works with: whether the IBM JCE provider is present, and whether
	/// keys are kept in a PKCS#11 token (the system property mqs.pkcs11.mode set to true, yes or
	/// on). Both are found out once, on first use.
	/// </summary>
	public class SecurityProvider : java.lang.Object
	{
		private static readonly object initLock = new object();

		private static bool initialized;

		private static bool ibmJceAvailable;

		private static bool pkcs11Enabled;

		private SecurityProvider()
		{
		}

		/// <summary>Finds out, once, which providers are there.</summary>
		public static void init()
		{
			lock (initLock)
			{
				if (initialized)
				{
					return;
				}
				string mode = (string)java.security.AccessController.doPrivileged(new Pkcs11ModeReader());
				pkcs11Enabled = mode != null && (string.Equals(mode.Trim(), "true", StringComparison.OrdinalIgnoreCase) || string.Equals(mode.Trim(), "yes", StringComparison.OrdinalIgnoreCase) || string.Equals(mode.Trim(), "on", StringComparison.OrdinalIgnoreCase));
				try
				{
					java.security.AccessController.doPrivileged(new IbmJceProbe());
					ibmJceAvailable = true;
				}
				catch (Exception)
				{
					// The probe ends in NoClassDefFoundError: the provider is not there.
					ibmJceAvailable = false;
				}
				initialized = true;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.core.SecurityProvider", "init()", "IBM JCE available / PKCS11 enabled", ibmJceAvailable + " / " + pkcs11Enabled);
				}
			}
		}

		public static bool isPkcs11Enabled()
		{
			init();
			return pkcs11Enabled;
		}
	}
}
