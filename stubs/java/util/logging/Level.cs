// Stand-in for the Java class library (java.util.logging.Level): members as the converted code calls them.
namespace java.util.logging
{
	[System.Serializable]
	public class Level : java.lang.Object, java.io.Serializable.__Interface
	{
		public static readonly Level OFF = new Level("OFF", int.MaxValue);
		public static readonly Level WARNING = new Level("WARNING", 900);
		public static readonly Level INFO = new Level("INFO", 800);
		public static readonly Level FINE = new Level("FINE", 500);
		public static readonly Level FINER = new Level("FINER", 400);
		public static readonly Level FINEST = new Level("FINEST", 300);
		public static readonly Level ALL = new Level("ALL", int.MinValue);

		private readonly string name;
		private readonly int value;
		private readonly string resourceBundleName;

		protected Level(string name, int value) : this(name, value, null) { }

		protected Level(string name, int value, string resourceBundleName)
		{
			this.name = name ?? throw new java.lang.NullPointerException();
			this.value = value;
			this.resourceBundleName = resourceBundleName;
		}

		/// <summary>
		/// Returns the bare name, while Java localizes it through the level's resource bundle when
		/// one is found.
		/// </summary>
		public virtual string getLocalizedName() => name;
		public int intValue() => value;

		public override string toString() => name;
		public override bool equals(object o) => o is Level l && l.value == value;
		public override int hashCode() => value;
	}
}
