/*
 * Converts MQ date and time digits into milliseconds since the epoch, with the date as YYYYMMDD
 * and the time as HHMMSShh in hundredths, always read in GMT. A single shared instance holds a GMT
 * GregorianCalendar and a table of the start times of twelve consecutive months. When the month
 * falls inside the table, the result is that month's start plus day, hour, minute, second and
 * millisecond offsets; otherwise the calendar computes it. When the current time passes the start
 * of the last table month, the table slides forward six months. Both public methods lock on the
 * class, so one thread at a time uses the shared calendar and table.
 */
using System;
using System.Runtime.CompilerServices;
using ikvm.@internal;
using ikvm.lang;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.msg.client.wmq.common.@internal
{
    public class WMQDateConverter : java.lang.Object
    {
        internal const string copyright_notice = "Licensed Materials - Property of Example Corp. 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Example Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Example Corp.";

        private static WMQDateConverter instance;

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQDateConverter.java";

        /// <summary>
        /// Mutable and shared by every conversion, including table building; it is only used while
        /// the class lock is held.
        /// </summary>
        private GregorianCalendar calendar;

        /// <summary>
        /// Zero-based count of months since January 1970 for the month held in
        /// millisAtMonthStart[0]; for example, 648 stands for January 2024.
        /// </summary>
        private int firstMonthInTable;

        /// <summary>
        /// Entry k holds the GMT milliseconds at 00:00 on the first day of month firstMonthInTable
        /// + k.
        /// </summary>
        private long[] millisAtMonthStart;

        [LineNumberTable(new byte[] { 160, 115, 103, 190, 159, 9, 113, 114, 114, 115, 115, 118, 110, 99, 208, 115, 102, 173, 178, 133, 191, 33, 197, 178, 101, 170, 159, 33, 194, 178, 103, 183 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long fastDateToMillis(byte[] bytes1, byte[] bytes2)
        {
	        if (Trace.isOn)
            {
		        Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "fastDateToMillis(byte [ ],byte [ ])", new object[] { bytes1, bytes2 });
	        }
	        // Each byte is turned into a digit by subtracting 48, the code of '0'. The bytes are
	        // not checked to be digits, and arrays shorter than eight bytes throw.
	        var year = ((sbyte)bytes2[0] - 48) * 1000 + ((sbyte)bytes2[1] - 48) * 100 + ((sbyte)bytes2[2] - 48) * 10 + (sbyte)bytes2[3] - 48;
	        var month = ((sbyte)bytes2[4] - 48) * 10 + (sbyte)bytes2[5] - 48;
	        long day = ((sbyte)bytes2[6] - 48) * 10 + (sbyte)bytes2[7] - 48;
	        long hour = ((sbyte)bytes1[0] - 48) * 10 + (sbyte)bytes1[1] - 48;
	        long minute = ((sbyte)bytes1[2] - 48) * 10 + (sbyte)bytes1[3] - 48;
	        long second = ((sbyte)bytes1[4] - 48) * 10 + (sbyte)bytes1[5] - 48;
	        // The last two time digits are hundredths, so they are scaled by 100 and 10 to give
	        // milliseconds; for example, "50" becomes 500.
	        long milliSecond = ((sbyte)bytes1[6] - 48) * 100 + ((sbyte)bytes1[7] - 48) * 10;
	        // This index counts months from 1970 but with a one-based month, so the table entry is
	        // monthIndex - firstMonthInTable - 1. With firstMonthInTable 648 and date 20240315,
	        // monthIndex is 651 and the entry is 2, which is March 1.
	        var monthIndex = (year - 1970) * 12 + month;
	        long result;
	        if (monthIndex > firstMonthInTable + 12)
            {
		        // The table slides only after the current time has passed the start of its last
		        // month, and it slides at most once per call. A date still beyond the table
		        // afterwards, or far in the future, goes to the calendar.
		        if (java.lang.System.currentTimeMillis() > millisAtMonthStart[11])
                {
			        updateTable();
			        if (monthIndex > firstMonthInTable + 12)
                    {
				        result = slowDateToMillis(year, month, day, hour, minute, second, milliSecond);
			        }
			        else
                    {
				        // Worked example: for 20240315 at time 10302550, the result is the March 1
				        // entry + 14*86400000 + 10*3600000 + 30*60000 + 25*1000 + 500.
				        result = millisAtMonthStart[monthIndex - firstMonthInTable - 1] + (day - 1L) * 86400000L + (hour * 3600000L + minute * 60000L) + second * 1000L + milliSecond;
			        }
		        }
		        else
                {
			        result = slowDateToMillis(year, month, day, hour, minute, second, milliSecond);
		        }
	        }
            else if (monthIndex > firstMonthInTable)
            {
		        result = millisAtMonthStart[monthIndex - firstMonthInTable - 1] + (day - 1L) * 86400000L + (hour * 3600000L + minute * 60000L) + second * 1000L + milliSecond;
	        }
            else
            {
                // Covers months at or before firstMonthInTable, that is, dates older than the
                // table.
                result = slowDateToMillis(year, month, day, hour, minute, second, milliSecond);
	        }
	        if (Trace.isOn)
            {
		        Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "fastDateToMillis(byte [ ],byte [ ])", Long.valueOf(result));
	        }
	        return result;
        }

        [LineNumberTable(new byte[] { 160, 216, 103, 240, 69, 103, 50, 166, 110, 110, 117, 127, 7, 31, 0, 198, 103, 178 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void updateTable()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "updateTable()");
            }

            for (int i = 6; i < 12; i++)
            {
                // Keeps the later six months as the new first half, so their values are not
                // computed again.
                millisAtMonthStart[i - 6] = millisAtMonthStart[i];
            }
            // slowDateToMillis may have left milliseconds set on the shared calendar, and the
            // six-field set below does not clear them, so they are cleared here.
            calendar.set(14, 0);
            firstMonthInTable += 6;
            // Fills entries 6 to 11 with the six months that follow the kept half.
            for (int i = firstMonthInTable + 6; i < firstMonthInTable + 12; i++)
            {
                calendar.set(i / 12 + 1970, i % 12, 1, 0, 0, 0);
                millisAtMonthStart[i - firstMonthInTable] = calendar.getTime().getTime();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "updateTable()");
            }
        }

        [LineNumberTable(new byte[]
        {
            160, 190, 103, 255, 58, 69, 122, 112, 113, 103, 182
        })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private long slowDateToMillis(int year, int month, long day, long hour, long minute, long second, long milliSecond)
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "slowDateToMillis(int,int,long,long,long,long,long)", new object[]
                {
                    Integer.valueOf(year), 
                    Integer.valueOf(month), 
                    Long.valueOf(day), 
                    Long.valueOf(hour), 
                    Long.valueOf(minute), 
                    Long.valueOf(second), 
                    Long.valueOf(milliSecond)
                });
            }

            // Calendar months are zero-based, hence month - 1. Milliseconds are set separately
            // because this overload does not take them.
            calendar.set(year, month - 1, (int)day, (int)hour, (int)minute, (int)second);
            calendar.set(14, (int)milliSecond);
            long num = calendar.getTime().getTime();

            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "slowDateToMillis(int,int,long,long,long,long,long)", Long.valueOf(num));
            }
            return num;
        }

        [LineNumberTable(new byte[] { 160, 76, 232, 37, 231, 92, 103, 176, 122, 142, 143, 123, 162, 189, 109, 115, 127, 7, 31, 0, 198, 103, 146 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        private WMQDateConverter()
        {
            if (Trace.isOn)
            {
                Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "<init>()");
            }

            calendar = new GregorianCalendar(java.util.TimeZone.getTimeZone("GMT"));
            // The calendar starts at the current time, so its milliseconds are cleared before the
            // month starts are built from it.
            calendar.set(14, 0);
            // Fields 2 and 1 are the zero-based month and the year. From August onward the table
            // starts at January of this year, for example covering January to December when the
            // month is October. Through July it starts at July of the previous year and runs to
            // June of this year.
            if (calendar.get(2) > 6)
            {
                firstMonthInTable = ((calendar.get(1) - 1970) * 12);
            }
            else
            {
                firstMonthInTable = ((calendar.get(1) - 1970) * 12 - 6);
            }
            millisAtMonthStart = new long[12];
            for (int i = firstMonthInTable; i < firstMonthInTable + 12; i++)
            {
                calendar.set(i / 12 + 1970, i % 12, 1, 0, 0, 0);
                millisAtMonthStart[i - firstMonthInTable] = calendar.getTime().getTime();
            }
            if (Trace.isOn)
            {
                Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "<init>()");
            }
        }

        [LineNumberTable(new byte[] { 159, 110, 76, 103, 189, 109, 103, 181 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synchronized | Modifiers.Public)]
        public static long mqDateTimeToMillis(byte[] time, byte[] date)
        {
            lock (ClassLiteral<WMQDateConverter>.Value)
            {
                if (Trace.isOn)
                {
                    Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "mqDateTimeToMillis(byte [ ],byte [ ])", new object[] { time, date });
                }
                // Both overloads use the single instance created in the static constructor, and
                // the class lock serialises access to its calendar and table.
                long l = instance.fastDateToMillis(time, date);
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "mqDateTimeToMillis(byte [ ],byte [ ])", Long.valueOf(l));
                }
                return l;
            }
        }
        
        [LineNumberTable(new byte[] { 159, 105, 108, 103, 189, 119, 103, 181 })]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Modifiers(Modifiers.Static | Modifiers.Synchronized | Modifiers.Public)]
        public static long mqDateTimeToMillis(string time, string date)
        {
            lock (ClassLiteral<WMQDateConverter>.Value)
            {
                if (Trace.isOn)
                {
                    Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "mqDateTimeToMillis(String,String)", new object[]
                    {
                        time, 
                        date
                    });
                }
                // The strings are converted with Java getBytes in the platform default charset,
                // and the resulting bytes go through the same digit parsing as the byte overload.
                var l = instance.fastDateToMillis(java.lang.String.instancehelper_getBytes(time), java.lang.String.instancehelper_getBytes(date));
                if (Trace.isOn)
                {
                    Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "mqDateTimeToMillis(String,String)", Long.valueOf(l));
                }
                return l;
            }
        }

        [LineNumberTable(new byte[] { 32, 103, 249, 82, 230, 74, 103, 143, 106, 103, 145 })]
        static WMQDateConverter()
        {
            if (Trace.isOn)
            {
                Trace.data("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "static", "SCCS id", sccsid);
            }
            if (Trace.isOn)
            {
                Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "static()");
            }
            // The shared instance, and with it the initial table, is built once when the class is
            // initialised.
            instance = new WMQDateConverter();
            if (Trace.isOn)
            {
                Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQDateConverter", "static()");
            }
        }
    }
}
