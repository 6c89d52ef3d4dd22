/*
 * Converts date and time digits, given as ASCII bytes or strings, into milliseconds since the
 * epoch in GMT, through one shared instance created by the static constructor. The instance keeps
 * a GregorianCalendar and a table of start-of-month millisecond values for twelve consecutive
 * months. Dates inside the table are computed with plain arithmetic; others fall back to the
 * calendar. When a date past the table arrives and the clock has already reached the table's last
 * month, updateTable slides the table forward by six months. Both public entry points are
 * synchronized because the calendar and the table are shared, mutable state.
 */
namespace com.ibm.mq
{
    using System;
    using System.Runtime.CompilerServices;
    using global::com.ibm.msg.client.commonservices.trace;
    using global::com.ibm.mq.jmqi;
    using ikvm.@internal;
    using java.lang;
    using java.util;

    internal sealed class MQDateConverter : JmqiObject
    {
        internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQDateConverter.java";
        internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        /// <summary>
        /// Fixed to GMT, so table values and fallback results carry no daylight-saving shifts.
        /// </summary>
        private java.util.GregorianCalendar calendar;
        /// <summary>
        /// Entry k holds the millis at 00:00:00.000 GMT on the first day of month firstMonthInTable
        /// + k.
        /// </summary>
        private long[] millisAtMonthStart;
        /// <summary>
        /// A month count since January 1900 with a 0-based month: month m (0..11) of year y is (y -
        /// 1900) * 12 + m.
        /// </summary>
        private int firstMonthInTable;
        private static MQDateConverter instance;

        static MQDateConverter()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.mq.MQDateConverter", "static", "SCCS id", sccsid);
            }
            instance = null;
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.MQDateConverter", "static()");
            }
            // Built when the class is first used, from the clock at that moment.
            instance = new MQDateConverter();
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.MQDateConverter", "static()");
            }
        }

        private MQDateConverter() : base(MQSESSION.getJmqiEnv())
        {
            this.calendar = null;
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQDateConverter", "<init>()");
            }
            this.calendar = new java.util.GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
            // Calendar field 14 is MILLISECOND. It is cleared here because the set calls below
            // touch only year through second, so the current time's millis would otherwise leak
            // into every table entry.
            this.calendar.set(14, 0);
            // Field 2 is the 0-based MONTH and field 1 is the YEAR. From August onwards (month >
            // 6) the table starts at January of the current year; otherwise it starts six months
            // earlier. With the clock in March of year Y, it covers July of Y-1 through June of Y.
            if (this.calendar.get(2) > 6)
            {
                this.firstMonthInTable = (this.calendar.get(1) - 0x76c) * 12;
            }
            else
            {
                this.firstMonthInTable = ((this.calendar.get(1) - 0x76c) * 12) - 6;
            }
            this.millisAtMonthStart = new long[12];
            for (int i = this.firstMonthInTable; i < (this.firstMonthInTable + 12); i++)
            {
                // i / 12 + 1900 recovers the year and i % 12 the 0-based month, so i = (Y - 1900)
                // * 12 + 6 gives July of Y.
                this.calendar.set(i / 12 + 0x76c, i % 12, 1, 0, 0, 0);
                this.millisAtMonthStart[i - this.firstMonthInTable] = this.calendar.getTime().getTime();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQDateConverter", "<init>()");
            }
        }

        private long fastDateToMillis(byte[] dateBytes, byte[] timeBytes)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQDateConverter", "fastDateToMillis(byte [ ],byte [ ])", new object[] { dateBytes, timeBytes });
            }
            // Each byte minus 0x30 (ASCII '0') is one digit. No check is made, so a non-digit byte
            // yields a value outside 0..9. Year, month and day come from timeBytes; hour, minute,
            // second and hundredths come from dateBytes.
            int year = ((((((sbyte) timeBytes[0]) - 0x30) * 0x3e8) + ((((sbyte) timeBytes[1]) - 0x30) * 100)) + ((((sbyte) timeBytes[2]) - 0x30) * 10)) + (((sbyte) timeBytes[3]) - 0x30);
            int month = ((((sbyte) timeBytes[4]) - 0x30) * 10) + (((sbyte) timeBytes[5]) - 0x30);
            long date = ((((sbyte) timeBytes[6]) - 0x30) * 10) + (((sbyte) timeBytes[7]) - 0x30);
            long hour = ((((sbyte) dateBytes[0]) - 0x30) * 10) + (((sbyte) dateBytes[1]) - 0x30);
            long minute = ((((sbyte) dateBytes[2]) - 0x30) * 10) + (((sbyte) dateBytes[3]) - 0x30);
            long second = ((((sbyte) dateBytes[4]) - 0x30) * 10) + (((sbyte) dateBytes[5]) - 0x30);
            // Only two fraction digits are read, as hundredths, so "45" contributes 450 ms.
            long milli = ((((sbyte) dateBytes[6]) - 0x30) * 100) + ((((sbyte) dateBytes[7]) - 0x30) * 10);
            // Uses the same counting as firstMonthInTable but with a 1-based month. The table
            // index is therefore theRequestedMonth - firstMonthInTable - 1, and the fast path
            // covers firstMonthInTable + 1 through firstMonthInTable + 12.
            int theRequestedMonth = ((year - 0x76c) * 12) + month;
            long millisDiff = 0L;
            if (theRequestedMonth > (this.firstMonthInTable + 12))
            {
                if (Trace.isOn)
                {
                    Trace.data(this, "fastDateToMillis(byte [ ],byte [ ])", "date beyond last in table", "");
                }
                // The table slides forward only once the clock has passed the start of its last
                // month. A later date that arrives before then goes straight to the calendar.
                if (java.lang.System.currentTimeMillis() > this.millisAtMonthStart[11])
                {
                    this.updateTable();
                    // One slide adds only six months, so a date more than six months past the old
                    // end still takes the slow path.
                    if (theRequestedMonth > (this.firstMonthInTable + 12))
                    {
                        millisDiff = this.slowDateToMillis(year, month, date, hour, minute, second, milli);
                    }
                    else
                    {
                        millisDiff = ((((this.millisAtMonthStart[(theRequestedMonth - this.firstMonthInTable) - 1] + ((date - 1L) * 0x5265c00L)) + (hour * 0x36ee80L)) + (minute * 0xea60L)) + (second * 1000L)) + milli;
                    }
                }
                else
                {
                    millisDiff = this.slowDateToMillis(year, month, date, hour, minute, second, milli);
                }
            }
            else if (theRequestedMonth > this.firstMonthInTable)
            {
                // For example, the 3rd at 10:20:30.45 adds 2 * 86,400,000 + 10 * 3,600,000 + 20 *
                // 60,000 + 30 * 1,000 + 450 ms to the month-start value. Days are not checked
                // against month length, so day 31 of a 30-day month lands in the next month.
                millisDiff = ((((this.millisAtMonthStart[(theRequestedMonth - this.firstMonthInTable) - 1] + ((date - 1L) * 0x5265c00L)) + (hour * 0x36ee80L)) + (minute * 0xea60L)) + (second * 1000L)) + milli;
            }
            else
            {
                // Months before the table's first month always use the calendar; the table never
                // slides backward.
                millisDiff = this.slowDateToMillis(year, month, date, hour, minute, second, milli);
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQDateConverter", "fastDateToMillis(byte [ ],byte [ ])", millisDiff);
            }
            return millisDiff;
        }

        /// <summary>
        /// Synchronized on the type, which makes all callers take turns on the single instance,
        /// whose calendar fields and table change during conversion.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public static long mqDateTimeToMillis(byte[] dateBytes, byte[] timeBytes)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.MQDateConverter", "mqDateTimeToMillis(byte [ ],byte [ ])", new object[] { dateBytes, timeBytes });
            }
            long millisDiff = instance.fastDateToMillis(dateBytes, timeBytes);
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.MQDateConverter", "mqDateTimeToMillis(byte [ ],byte [ ])", millisDiff);
            }
            return millisDiff;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public static long mqDateTimeToMillis(string date, string time)
        {
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.mq.MQDateConverter", "mqDateTimeToMillis(String,String)", new object[] { date, time });
            }
            // Strings are turned into bytes with the default charset before parsing, so each digit
            // must come out as one ASCII byte.
            long millisDiff = instance.fastDateToMillis(java.lang.String.instancehelper_getBytes(date), java.lang.String.instancehelper_getBytes(time));
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.mq.MQDateConverter", "mqDateTimeToMillis(String,String)", millisDiff);
            }
            return millisDiff;
        }

        private long slowDateToMillis(int year, int month, long date, long hour, long minute, long second, long milli)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQDateConverter", "slowDateToMillis(int,int,long,long,long,long,long)", new object[] { year, month, date, hour, minute, second, milli });
            }
            // Calendar months are 0-based, hence month - 1. Out-of-range fields are handed to the
            // calendar, which by default rolls them over into adjacent units.
            this.calendar.set(year, month - 1, (int) date, (int) hour, (int) minute, (int) second);
            // This leaves the millisecond field set to milli, which is why updateTable clears it
            // before filling table entries.
            this.calendar.set(14, (int) milli);
            long millisDiff = this.calendar.getTime().getTime();
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQDateConverter", "slowDateToMillis(int,int,long,long,long,long,long)", millisDiff);
            }
            return millisDiff;
        }

        private void updateTable()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.mq.MQDateConverter", "updateTable()");
            }
            // Keeps the newer half of the table: entries 6..11 move to 0..5 before
            // firstMonthInTable advances by six.
            for (int i = 6; i < 12; i++)
            {
                this.millisAtMonthStart[i - 6] = this.millisAtMonthStart[i];
            }
            this.calendar.set(14, 0);
            this.firstMonthInTable += 6;
            // Fills indexes 6..11 with the six months after the old last month, deriving year and
            // month as the constructor does.
            for (int i = this.firstMonthInTable + 6; i < (this.firstMonthInTable + 12); i++)
            {
                this.calendar.set(i / 12 + 0x76c, i % 12, 1, 0, 0, 0);
                this.millisAtMonthStart[i - this.firstMonthInTable] = this.calendar.getTime().getTime();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.mq.MQDateConverter", "updateTable()");
            }
        }
    }
}
