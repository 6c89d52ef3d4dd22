// Stand-in for the Java class library (java.security.Provider): the named providers of the platform's cryptography (.NET underneath).
namespace java.security
{
	public class Provider : java.lang.Object
	{
		private readonly string name, info;
		private readonly double version;

		protected Provider(string name, double version, string info)
		{
			this.name = name;
			this.version = version;
			this.info = info;
		}

		public virtual string getName() => name;
		public virtual string getInfo() => info;
		public override string toString() => name + " version " + version.ToString(System.Globalization.CultureInfo.InvariantCulture);
	}
}
