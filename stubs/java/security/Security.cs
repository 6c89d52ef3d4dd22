// Stand-in for the Java class library (java.security.Security): the installed providers; the only one is the platform's (.NET) cryptography.
namespace java.security
{
	public static class Security
	{
		private sealed class PlatformProvider : Provider
		{
			internal PlatformProvider() : base("SunJCE", 1.0, "System.Security.Cryptography of .NET " + System.Environment.Version) { }
		}

		private static readonly Provider platform = new PlatformProvider();

		public static Provider getProvider(string name) => name == platform.getName() ? platform : null;
		public static Provider[] getProviders() => new[] { platform };
	}
}
