using System;
using System.Runtime.InteropServices;

namespace com.ibm.msg.client.commonservices.cssystem
{
	/// <summary>
	/// What the code needs to know of the system it runs on: the platform, the pointer width, and
	/// loading classes by name on a caller's behalf.
	/// </summary>
	public class CSSystem : java.lang.Object
	{
		/// <summary>
		/// The platforms told apart. The code names some of them under more than one name:
		/// z/OS as OS_ZSERIES, PLATFORM_ZOS, Z and PLATFORM_ZSERIES; IBM i as OS_ISERIES and PLATFORM_ISERIES; NonStop as
		/// OS_NSS and PLATFORM_NSS. An int conversion gives the ordinal, which CSSPlatformId names.
		/// </summary>
		public sealed class Platform : java.lang.Object
		{
			public static readonly Platform OS_WINDOWS = new Platform("OS_WINDOWS", 0);
			public static readonly Platform OS_UNIX = new Platform("OS_UNIX", 1);
			public static readonly Platform OS_ZSERIES = new Platform("OS_ZSERIES", 2);
			public static readonly Platform OS_ISERIES = new Platform("OS_ISERIES", 3);
			public static readonly Platform OS_NSS = new Platform("OS_NSS", 4);
			public static readonly Platform OS_UNKNOWN = new Platform("OS_UNKNOWN", 5);

			public static readonly Platform PLATFORM_ZOS = OS_ZSERIES;
			public static readonly Platform Z = OS_ZSERIES;
			public static readonly Platform PLATFORM_ZSERIES = OS_ZSERIES;
			public static readonly Platform PLATFORM_ISERIES = OS_ISERIES;
			public static readonly Platform PLATFORM_NSS = OS_NSS;

			private readonly string platformName;

			private readonly int platformOrdinal;

			private Platform(string name, int ordinal)
			{
				platformName = name;
				platformOrdinal = ordinal;
			}

			public int ordinal()
			{
				return platformOrdinal;
			}

			public string name()
			{
				return platformName;
			}

			public override string toString()
			{
				return platformName;
			}

			public static implicit operator int(Platform platform)
			{
				return platform.platformOrdinal;
			}
		}

		private static readonly Platform platform = findPlatform();

		private CSSystem()
		{
		}

		private static Platform findPlatform()
		{
			string osName = null;
			try
			{
				osName = java.lang.System.getProperty("os.name");
			}
			catch (java.security.AccessControlException)
			{
			}
			if (osName == null)
			{
				if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
				{
					return Platform.OS_WINDOWS;
				}
				return (RuntimeInformation.IsOSPlatform(OSPlatform.Linux) || RuntimeInformation.IsOSPlatform(OSPlatform.OSX) || RuntimeInformation.IsOSPlatform(OSPlatform.FreeBSD)) ? Platform.OS_UNIX : Platform.OS_UNKNOWN;
			}
			string name = osName.ToLowerInvariant();
			if (name.StartsWith("windows"))
			{
				return Platform.OS_WINDOWS;
			}
			if (name.StartsWith("z/os") || name.StartsWith("os/390"))
			{
				return Platform.OS_ZSERIES;
			}
			if (name.StartsWith("os/400"))
			{
				return Platform.OS_ISERIES;
			}
			if (name.StartsWith("nonstop") || name.StartsWith("nsk"))
			{
				return Platform.OS_NSS;
			}
			if (name.Contains("linux") || name.Contains("aix") || name.Contains("sunos") || name.Contains("solaris") || name.Contains("hp-ux") || name.Contains("mac") || name.Contains("bsd"))
			{
				return Platform.OS_UNIX;
			}
			return Platform.OS_UNKNOWN;
		}

		public static Platform currentPlatform()
		{
			return platform;
		}

		/// <summary>"64" in a 64-bit process, else "32".</summary>
		public static string getBitmode()
		{
			return Environment.Is64BitProcess ? "64" : "32";
		}

		/// <summary>Loads the named class for the caller; ClassNotFoundException when there is none.</summary>
		[IKVM.Attributes.Throws("java.lang.ClassNotFoundException")]
		public static java.lang.Class dynamicLoadClass(string className, java.lang.Class callerClass, bool initialize)
		{
			object[] result = (object[])java.security.AccessController.doPrivileged(new DynamicClassLoadAction(className, callerClass, initialize ? 1 : 0));
			if (result[1] != null)
			{
				throw (Exception)result[1];
			}
			return (java.lang.Class)result[0];
		}

		/// <summary>Loads the class: {class, null}, or {null, the ClassNotFoundException}.</summary>
		internal static object[] loadClass(string className, java.lang.Class callerClass, int flags)
		{
			try
			{
				return new object[] { java.lang.Class.forName(className), null };
			}
			catch (java.lang.ClassNotFoundException e)
			{
				return new object[] { null, e };
			}
		}
	}
}
