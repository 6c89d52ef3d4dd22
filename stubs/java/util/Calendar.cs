// Stand-in for the Java class library (java.util.Calendar): members as the converted code calls them.
// Holds the instant (UTC milliseconds) and the calendar fields of it in the calendar's time zone; set() is
// lenient and the fields are recomputed when next read, as in Java.
using System;

namespace java.util
{
	[Serializable]
	public abstract class Calendar : java.lang.Object, java.io.Serializable.__Interface, java.lang.Cloneable.__Interface
	{
		public const int ERA = 0, YEAR = 1, MONTH = 2, WEEK_OF_YEAR = 3, WEEK_OF_MONTH = 4, DAY_OF_MONTH = 5,
			DAY_OF_YEAR = 6, DAY_OF_WEEK = 7, DAY_OF_WEEK_IN_MONTH = 8, AM_PM = 9, HOUR = 10, HOUR_OF_DAY = 11,
			MINUTE = 12, SECOND = 13, MILLISECOND = 14, ZONE_OFFSET = 15, DST_OFFSET = 16, FIELD_COUNT = 17;

		protected internal int[] fields = new int[FIELD_COUNT];
		protected internal long time;
		private bool timeValid, fieldsValid, hour12Set;
		private TimeZone zone;
		private bool lenient = true;

		protected Calendar() : this(TimeZone.getDefault()) { }

		protected Calendar(TimeZone zone)
		{
			this.zone = zone;
			setTimeInMillis(DateTimeOffset.UtcNow.ToUnixTimeMilliseconds());
		}

		public static Calendar getInstance(TimeZone zone) => new GregorianCalendar(zone);

		public virtual long getTimeInMillis()
		{
			if (!timeValid) ComputeTime();
			return time;
		}

		public virtual void setTimeInMillis(long millis)
		{
			time = millis;
			timeValid = true;
			ComputeFields();
		}

		public Date getTime() => new Date(getTimeInMillis());
		public void setTime(Date date) => setTimeInMillis(date.getTime());

		public virtual TimeZone getTimeZone() => zone;

		public virtual void setTimeZone(TimeZone value)
		{
			// With the instant known, the fields follow it into the new zone; with fields set but not
			// yet resolved, the fields are read in the new zone.
			zone = value;
			if (timeValid) ComputeFields();
		}

		public virtual int get(int field)
		{
			if (field < 0 || field >= FIELD_COUNT) throw new java.lang.ArrayIndexOutOfBoundsException(field.ToString());
			if (!fieldsValid) { ComputeTime(); ComputeFields(); }
			return fields[field];
		}

		public virtual void set(int field, int value)
		{
			if (field < 0 || field >= FIELD_COUNT) throw new java.lang.ArrayIndexOutOfBoundsException(field.ToString());
			// fields already set stay as they are (not normalized) until the next get or getTime
			fields[field] = value;
			if (field == HOUR || field == AM_PM) hour12Set = true;
			else if (field == HOUR_OF_DAY) hour12Set = false;
			timeValid = false;
			fieldsValid = false;
		}

		public void set(int year, int month, int date) { set(YEAR, year); set(MONTH, month); set(DAY_OF_MONTH, date); }
		public void set(int year, int month, int date, int hourOfDay, int minute) { set(year, month, date); set(HOUR_OF_DAY, hourOfDay); set(MINUTE, minute); }
		public void set(int year, int month, int date, int hourOfDay, int minute, int second) { set(year, month, date, hourOfDay, minute); set(SECOND, second); }

		public virtual void add(int field, int amount)
		{
			if (amount == 0) return;
			DateTime wall = Wall();
			switch (field)
			{
				case YEAR: wall = wall.AddYears(amount); break;
				case MONTH: wall = wall.AddMonths(amount); break;
				case DAY_OF_MONTH: case DAY_OF_YEAR: case DAY_OF_WEEK: wall = wall.AddDays(amount); break;
				case WEEK_OF_YEAR: case WEEK_OF_MONTH: case DAY_OF_WEEK_IN_MONTH: wall = wall.AddDays(7.0 * amount); break;
				case HOUR: case HOUR_OF_DAY: setTimeInMillis(getTimeInMillis() + amount * 3600000L); return;
				case MINUTE: setTimeInMillis(getTimeInMillis() + amount * 60000L); return;
				case SECOND: setTimeInMillis(getTimeInMillis() + amount * 1000L); return;
				case MILLISECOND: setTimeInMillis(getTimeInMillis() + amount); return;
				case AM_PM: setTimeInMillis(getTimeInMillis() + amount * 43200000L); return;
				default: throw new java.lang.IllegalArgumentException();
			}
			FromWall(wall);
		}

		public virtual void clear()
		{
			Array.Clear(fields, 0, fields.Length);
			fields[YEAR] = 1970;
			fields[DAY_OF_MONTH] = 1;
			hour12Set = false;
			timeValid = fieldsValid = false;
		}

		private static readonly DateTime Epoch = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Unspecified);

		// The wall-clock time of the current instant in this calendar's zone.
		private DateTime Wall()
		{
			long t = getTimeInMillis();
			return Epoch.AddMilliseconds(t + zone.getOffset(t));
		}

		private void FromWall(DateTime wall)
		{
			long local = (long)(wall - Epoch).TotalMilliseconds;
			setTimeInMillis(local - zone.OffsetOfLocal(wall));
		}

		// Fields to instant, lenient: out-of-range values carry into the next larger field.
		private void ComputeTime()
		{
			if (timeValid) return;
			if (!lenient && (fields[MONTH] < 0 || fields[MONTH] > 11 || fields[DAY_OF_MONTH] < 1 || fields[DAY_OF_MONTH] > 31
				|| fields[HOUR_OF_DAY] < 0 || fields[HOUR_OF_DAY] > 23 || fields[MINUTE] < 0 || fields[MINUTE] > 59
				|| fields[SECOND] < 0 || fields[SECOND] > 59 || fields[MILLISECOND] < 0 || fields[MILLISECOND] > 999))
				throw new java.lang.IllegalArgumentException();
			int year = fields[YEAR];
			int hour = hour12Set ? fields[AM_PM] * 12 + fields[HOUR] : fields[HOUR_OF_DAY];
			// The year is clamped to 1..9999 and ERA is not read, and the date is proleptic
			// Gregorian, so BC dates, far years and days before the 1582 cutover do not match
			// Java's GregorianCalendar, which uses the Julian calendar there.
			DateTime wall = new DateTime(Math.Clamp(year, 1, 9999), 1, 1, 0, 0, 0, DateTimeKind.Unspecified)
				.AddMonths(Math.Clamp(fields[MONTH], -100000, 100000))
				.AddDays(fields[DAY_OF_MONTH] - 1.0)
				.AddHours(hour).AddMinutes(fields[MINUTE]).AddSeconds(fields[SECOND]).AddMilliseconds(fields[MILLISECOND]);
			long local = (long)(wall - Epoch).TotalMilliseconds;
			time = local - zone.OffsetOfLocal(wall);
			timeValid = true;
		}

		private void ComputeFields()
		{
			int offset = zone.getOffset(time);
			DateTime wall = Epoch.AddMilliseconds(time + offset);
			fields[ERA] = 1;
			fields[YEAR] = wall.Year;
			fields[MONTH] = wall.Month - 1;
			fields[DAY_OF_MONTH] = wall.Day;
			fields[DAY_OF_YEAR] = wall.DayOfYear;
			fields[DAY_OF_WEEK] = (int)wall.DayOfWeek + 1;
			fields[DAY_OF_WEEK_IN_MONTH] = (wall.Day - 1) / 7 + 1;
			// Weeks start on Sunday and week 1 is the one holding January 1, whatever the locale;
			// the last days of December come out as week 53 or 54, where Java counts those sharing
			// a week with January 1 as week 1.
			fields[WEEK_OF_YEAR] = System.Globalization.CultureInfo.InvariantCulture.Calendar.GetWeekOfYear(wall, System.Globalization.CalendarWeekRule.FirstDay, DayOfWeek.Sunday);
			fields[WEEK_OF_MONTH] = (wall.Day - 1 + (int)new DateTime(wall.Year, wall.Month, 1).DayOfWeek) / 7 + 1;
			fields[HOUR_OF_DAY] = wall.Hour;
			fields[AM_PM] = wall.Hour / 12;
			fields[HOUR] = wall.Hour % 12;
			fields[MINUTE] = wall.Minute;
			fields[SECOND] = wall.Second;
			fields[MILLISECOND] = wall.Millisecond;
			fields[ZONE_OFFSET] = zone.getRawOffset();
			fields[DST_OFFSET] = offset - zone.getRawOffset();
			hour12Set = false;
			fieldsValid = true;
		}

		public override bool equals(object o) => o is Calendar c && c.GetType() == GetType() && c.getTimeInMillis() == getTimeInMillis() && c.zone.equals(zone);
		public override int hashCode() => getTimeInMillis().GetHashCode() ^ zone.hashCode();

		public override object clone()
		{
			// The clone shares this calendar's TimeZone object; Java's Calendar.clone gives the
			// clone its own copy of the zone.
			var c = (Calendar)MemberwiseClone();
			c.fields = (int[])fields.Clone();
			return c;
		}

		/// <summary>
		/// Shorter than Java's, which also prints the full zone, the lenient and week settings and
		/// every field.
		/// </summary>
		public override string toString() => GetType().FullName + "[time=" + getTimeInMillis() + ",zone=" + zone.getID() + "]";
	}
}
