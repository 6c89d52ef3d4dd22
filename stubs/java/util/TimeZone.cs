// Stand-in for the Java class library (java.util.TimeZone): members as the converted code calls them.
// Backed by .NET TimeZoneInfo; "GMT", "UTC" and custom "GMT+hh:mm" ids as in Java; unknown ids give GMT.
using System;

namespace java.util
{
	[Serializable]
	public class TimeZone : java.lang.Object, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		private static TimeZone defaultZone;
		private readonly string id;
		private readonly TimeZoneInfo info;

		private TimeZone(string id, TimeZoneInfo info) { this.id = id; this.info = info; }

		public static TimeZone getTimeZone(string id)
		{
			if (id == null) throw new java.lang.NullPointerException();
			if (id == "GMT" || id == "UTC" || id == "Z") return new TimeZone(id == "Z" ? "GMT" : id, TimeZoneInfo.Utc);
			var m = System.Text.RegularExpressions.Regex.Match(id, @"^GMT([+-])(\d{1,2})(?::?(\d{2}))?$");
			if (m.Success)
			{
				int h = int.Parse(m.Groups[2].Value), min = m.Groups[3].Success ? int.Parse(m.Groups[3].Value) : 0;
				if (h <= 23 && min <= 59)
				{
					var off = new TimeSpan(h, min, 0);
					if (m.Groups[1].Value == "-") off = -off;
					string norm = "GMT" + m.Groups[1].Value + h.ToString("00") + ":" + min.ToString("00");
					return new TimeZone(norm, TimeZoneInfo.CreateCustomTimeZone(norm, off, norm, norm));
				}
			}
			try { return new TimeZone(id, TimeZoneInfo.FindSystemTimeZoneById(id)); }
			catch (Exception) { return new TimeZone("GMT", TimeZoneInfo.Utc); }
		}

		public static TimeZone getDefault()
		{
			if (defaultZone == null)
			{
				var local = TimeZoneInfo.Local;
				defaultZone = new TimeZone(local.Id, local);
			}
			return defaultZone;
		}

		public virtual string getID() => id;
		public virtual int getRawOffset() => (int)info.BaseUtcOffset.TotalMilliseconds;
		public virtual int getOffset(long date) => (int)info.GetUtcOffset(DateTimeOffset.FromUnixTimeMilliseconds(date)).TotalMilliseconds;
		public virtual string getDisplayName() => info.StandardName;

		// Offset in milliseconds that applies to a wall-clock time of this zone.
		internal int OffsetOfLocal(DateTime wall) => (int)info.GetUtcOffset(DateTime.SpecifyKind(wall, DateTimeKind.Unspecified)).TotalMilliseconds;

		// Short name as Java prints it in Date.toString: UTC or GMT for those zones, else GMT+hh:mm.
		internal string ShortName(long date)
		{
			if (id == "UTC" || id == "Etc/UTC" || id == "UCT" || id == "Etc/UCT" || id == "Universal" || id == "Zulu") return "UTC";
			int off = getOffset(date) / 60000;
			if (off == 0) return "GMT";
			char sign = off < 0 ? '-' : '+';
			off = Math.Abs(off);
			return "GMT" + sign + (off / 60).ToString("00") + ":" + (off % 60).ToString("00");
		}

		public override bool equals(object o) => o is TimeZone z && z.id == id;
		public override int hashCode() => id.GetHashCode();
		public override string toString() => GetType().FullName + "[id=\"" + id + "\",offset=" + getRawOffset() + "]";
		public override object clone() => MemberwiseClone();
	}
}
