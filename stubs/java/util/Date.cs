// Stand-in for the Java class library (java.util.Date): members as the converted code calls them.
namespace java.util
{
	[System.Serializable]
	public class Date : java.lang.Object, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private long time;

		public Date() : this(System.DateTimeOffset.UtcNow.ToUnixTimeMilliseconds()) { }
		public Date(long date) { time = date; }

		public virtual long getTime() => time;
		public virtual void setTime(long time) { this.time = time; }
		public virtual int compareTo(Date other) => time.CompareTo(other.time);

		public override bool equals(object o) => o is Date d && d.time == time;
		public override int hashCode() => (int)time ^ (int)(time >> 32);

		// "EEE MMM dd HH:mm:ss zzz yyyy" in the default time zone, as Java prints a date.
		public override string toString()
		{
			TimeZone tz = TimeZone.getDefault();
			var local = System.DateTimeOffset.FromUnixTimeMilliseconds(time).ToOffset(System.TimeSpan.FromMilliseconds(tz.getOffset(time)));
			var inv = System.Globalization.CultureInfo.InvariantCulture;
			return local.ToString("ddd MMM dd HH:mm:ss ", inv) + tz.ShortName(time) + local.ToString(" yyyy", inv);
		}

		public override object clone() => MemberwiseClone();
	}
}
