/*
 * Holds the fields of a message descriptor and converts them between three forms: a fixed-layout
 * byte stream (writeTo and readFrom, 324 bytes at version 1 and 364 at version 2), the reusable
 * com.ibm.mq.jmqi.MQMD structure (getJMQIStructure and updateFromJMQIStructure, where put-option
 * flag bits pick which context fields move), and Java calendars for the put timestamp. Text fields
 * pass through makeBytesFromString and makeStringFromBytes, which share a per-instance charset
 * cache keyed by CCSID and take an ASCII shortcut when the caller allows it. Put date and time
 * travel as two 8-character strings, built from a calendar and parsed back by getDateAndTime.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.wmq.v6.@base.@internal;
using com.ibm.mq;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;
using java.lang;
using java.io;
using java.util;

namespace com.ibm.msg.client.wmq.v6.@base.@internal
{
	/// <summary>
	/// Public fields are read and written directly by callers; writeTo, readFrom and the JMQI
	/// methods treat them as the source or target of each copy, so a field changed between calls
	/// shows up in the next conversion.
	/// </summary>
	public class MQMD:JmqiObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Shared GMT zone; every put date and time string is produced or interpreted against it.
		/// </summary>
		private static java.util.TimeZone GMT;

		/// <summary>
		/// One static calendar shared by all instances, so convertCalendarToStrings locks on it
		/// while it sets the time and reads the fields back.
		/// </summary>
		private static GregorianCalendar gmtConverter;

		/// <summary>
		/// Per-instance GMT calendar created lazily by writeTo, so formatting a put time there
		/// needs no lock on the shared converter.
		/// </summary>
		private GregorianCalendar putCalendar;

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/base/internal/MQMD.java";

		/// <summary>
		/// Byte size of the version 1 layout: 4 eye-catcher + 28 for seven ints + 8 format + 8
		/// priority and persistence + 48 for two ids + 4 backout + 96 for two reply names + 12 user
		/// + 32 token + 32 identity + 4 type + 28 name + 16 date and time + 4 origin = 324.
		/// </summary>
		protected internal const int sizeofMQMDv1 = 324;

		/// <summary>
		/// Version 2 adds a 24-byte group id and four ints, so 324 + 24 + 16 = 364.
		/// </summary>
		protected internal const int sizeofMQMDv2 = 364;

		public byte[] accountingToken;

		public string applicationIdData;

		public string applicationOriginData;

		public int backoutCount;

		/// <summary>
		/// CCSID whose charset name is held in cachedCcsidStr; both text conversions compare
		/// against it and refresh the name only when the CCSID changes.
		/// </summary>
		private int cachedCcsid;

		/// <summary>
		/// Charset name used for String byte conversions; null forces a lookup on the next
		/// conversion.
		/// </summary>
		private string cachedCcsidStr;

		public int characterSet;

		public byte[] correlationId;

		public int encoding;

		public int expiry;

		public int feedback;

		public string format;

		public byte[] groupId;

		/// <summary>
		/// Created once in the constructor and reused, so every getJMQIStructure call fills and
		/// returns the same object, and updateFromJMQIStructure reads it back after the call that
		/// used it.
		/// </summary>
		private com.ibm.mq.jmqi.MQMD jmqiStructure;

		public int messageFlags;

		public byte[] messageId;

		public int messageSequenceNumber;

		public int messageType;

		public int offset;

		public int originalLength;

		public int persistence;

		public int priority;

		public string putApplicationName;

		public int putApplicationType;

		/// <summary>
		/// Raw 8-character date text as read by readFrom; putDateTime is parsed from it together
		/// with putTime.
		/// </summary>
		internal string putDate;

		/// <summary>
		/// The timestamp that writeTo and getJMQIStructure actually send; null makes them emit
		/// blank date and time fields.
		/// </summary>
		public GregorianCalendar putDateTime;

		internal string putTime;

		public string replyToQueueManagerName;

		public string replyToQueueName;

		public int report;

		public string userId;

		/// <summary>
		/// Kept within 1..2 by setVersion, but readFrom and updateFromJMQIStructure store whatever
		/// version arrives.
		/// </summary>
		private int version;

		/// <summary>
		/// Left-pads with '0' or cuts to exactly width characters. Examples: ("7", 2) gives "07";
		/// ("12345", 4) keeps the leftmost four and gives "1234"; a string already width long is
		/// returned as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private static string setNumberToLength(string number,int width)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setNumberToLength(String,int)", new object[]{number,Integer.valueOf(width)});
			}
			int length = java.lang.String.instancehelper_length(number);
			string result;
			if (length > width)
			{
				result = java.lang.String.instancehelper_substring(number, 0, width);
			}
			else
			{
				if (length < width)
				{
					// num is how many zeros go before the digits, e.g. width 4 and "35" gives num
					// 2 and "0035".
					int num = width - length;
					char[] array = new char[width];
					java.util.Arrays.fill(array, 0, num, '0');
					ByteCodeHelper.arraycopy_primitive_2(java.lang.String.instancehelper_toCharArray(number), 0, array, num, length);
					result = java.lang.String.newhelper(array);
				}
				else
				{
					result = number;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setNumberToLength(String,int)", result);
			}
			return result;
		}

		/// <summary>
		/// Returns {yyyyMMdd, HHmmsshh} in GMT, where hh is hundredths of a second. A null calendar
		/// yields two strings of eight spaces, which matches what getDate and getTime give for
		/// null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private string[] convertCalendarToStrings(GregorianCalendar calendar)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "convertCalendarToStrings(GregorianCalendar)", new object[]{calendar});
			}
			string[] array = new string[2];
			char[] array2 = new char[8];
			char[] array3 = new char[8];
			if (object.ReferenceEquals(calendar, null))
			{
				java.util.Arrays.fill(array2, ' ');
				java.util.Arrays.fill(array3, ' ');
			}
			else
			{
				GregorianCalendar obj;
				// The converter is static, so the lock stops another thread's setTime from
				// changing the fields between the reads below.
				Monitor.Enter(obj = MQMD.gmtConverter);
				GregorianCalendar gregorianCalendar;
				int num;
				int num2;
				int num3;
				int num4;
				int num5;
				int num6;
				int num7;
				try
				{
					// Only the instant is taken from the caller's calendar; its own zone is
					// dropped and the fields below come out in GMT.
					MQMD.gmtConverter.setTime(calendar.getTime());
					gregorianCalendar = MQMD.gmtConverter;
					num = gregorianCalendar.get(1);
					gregorianCalendar = MQMD.gmtConverter;
					// Calendar months count from 0, so 1 is added to get 01..12.
					num2 = gregorianCalendar.get(2) + 1;
					gregorianCalendar = MQMD.gmtConverter;
					num3 = gregorianCalendar.get(5);
					gregorianCalendar = MQMD.gmtConverter;
					num4 = gregorianCalendar.get(11);
					gregorianCalendar = MQMD.gmtConverter;
					num5 = gregorianCalendar.get(12);
					gregorianCalendar = MQMD.gmtConverter;
					num6 = gregorianCalendar.get(13);
					gregorianCalendar = MQMD.gmtConverter;
					// Milliseconds are cut to hundredths, e.g. 876 ms becomes 87.
					num7 = gregorianCalendar.get(14) / 10;
				}
				finally
				{
					Monitor.Exit(obj);
				}
				// Each field is split into decimal digits by repeated division, giving fixed width
				// with leading zeros. Example: 2011-03-07 14:05:09.876 GMT gives "20110307" and
				// "14050987". A year above 9999 would produce a non-digit first character.
				int num8;
				array2[0] = unchecked((char)(48 + (num8 = num / 1000)));
				num -= num8 * 1000;
				array2[1] = unchecked((char)(48 + (num8 = num / 100)));
				num -= num8 * 100;
				array2[2] = unchecked((char)(48 + (num8 = num / 10)));
				num -= num8 * 10;
				array2[3] = unchecked((char)(48 + num));
				array2[4] = unchecked((char)(48 + (num8 = num2 / 10)));
				num2 -= num8 * 10;
				array2[5] = unchecked((char)(48 + num2));
				array2[6] = unchecked((char)(48 + (num8 = num3 / 10)));
				num3 -= num8 * 10;
				array2[7] = unchecked((char)(48 + num3));
				array3[0] = unchecked((char)(48 + (num8 = num4 / 10)));
				num4 -= num8 * 10;
				array3[1] = unchecked((char)(48 + num4));
				array3[2] = unchecked((char)(48 + (num8 = num5 / 10)));
				num5 -= num8 * 10;
				array3[3] = unchecked((char)(48 + num5));
				array3[4] = unchecked((char)(48 + (num8 = num6 / 10)));
				num6 -= num8 * 10;
				array3[5] = unchecked((char)(48 + num6));
				array3[6] = unchecked((char)(48 + (num8 = num7 / 10)));
				num7 -= num8 * 10;
				array3[7] = unchecked((char)(48 + num7));
			}
			array[0] = java.lang.String.newhelper(array2);
			array[1] = java.lang.String.newhelper(array3);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "convertCalendarToStrings(GregorianCalendar)", array);
			}
			return array;
		}

		/// <summary>
		/// Turns a fixed-width field read from the stream into a String. The ASCII shortcut maps
		/// each byte straight to a char; otherwise the bytes are decoded with the charset for
		/// ccsid.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private string makeStringFromBytes(byte[] bytes,int ccsid,bool ascii,bool invariant)
		{
			// num is the ascii flag and num2 the invariant flag as ints; num3 ends up 1 when the
			// shortcut may be used.
			int num = ascii ? 1 : 0;
			int num2 = invariant ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeStringFromBytes(byte [ ],int,boolean,boolean)", new object[]{bytes,Integer.valueOf(ccsid),java.lang.Boolean.valueOf(num != 0),java.lang.Boolean.valueOf(num2 != 0)});
			}
			int num3 = 0;
			// Invariant fields skip the byte scan and are always allowed the shortcut when ascii
			// is set.
			if (num2 != 0)
			{
				num3 = 1;
			}
			else
			{
				if (num != 0)
				{
					num3 = 1;
					// Scans until the first byte with the high bit set, which rules out the
					// shortcut for the whole field.
					for (int i = 0; i < bytes.Length; i++)
					{
						if (num3 == 0)
						{
							break;
						}
						num3 = (((sbyte)bytes[i] < 0) ? 0 : 1);
					}
				}
			}
			string result;
			// The shortcut needs both a positive scan (or invariant) and the ascii flag; without
			// ascii, even invariant fields are decoded by charset.
			if (num3 != 0 && num != 0)
			{
				char[] array = new char[bytes.Length];
				for (int i = 0; i < bytes.Length; i++)
				{
					array[i] = unchecked((char)((sbyte)bytes[i]));
				}
				result = java.lang.String.newhelper(array);
			}
			else
			{
				// Lookup is done only on a CCSID change or an empty cache, so consecutive fields
				// in one record reuse the name.
				if (this.cachedCcsid != ccsid || this.cachedCcsidStr == null)
				{
					this.cachedCcsidStr = JmqiCodepage.getJmqiCodepage(MQSESSION.getJmqiEnv(), ccsid).charsetId;
					if (this.cachedCcsidStr == null)
					{
						// If the codepage table gives no charset name, the CCSID number itself,
						// e.g. "1208", is tried as the name.
						this.cachedCcsidStr = Integer.toString(ccsid);
					}
					this.cachedCcsid = ccsid;
				}
				try
				{
					result = java.lang.String.newhelper(bytes, this.cachedCcsidStr);
				}
				catch (UnsupportedEncodingException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeStringFromBytes(byte [ ],int,boolean,boolean)", ex);
					}
					// Clearing the cache makes the next call look the charset up again instead of
					// reusing the name that just failed.
					this.cachedCcsidStr = null;
					MQException ex2 = new MQException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE046", this.cachedCcsidStr);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeStringFromBytes(byte [ ],int,boolean,boolean)", ex2);
					}
					throw ex2;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeStringFromBytes(byte [ ],int,boolean,boolean)", result);
			}
			return result;
		}

		/// <summary>
		/// Returns a new array of exactly length bytes: the input's leading bytes, zero-padded when
		/// it is short, cut when it is long. A null or empty input gives all zeros. The caller's
		/// array is never resized in place, which is why callers assign the result back to the
		/// field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal byte[] setArrayToLength(byte[] array,int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setArrayToLength(byte [ ],int)", new object[]{array,Integer.valueOf(length)});
			}
			byte[] array2;
			try
			{
				array2 = new byte[length];
				if (array == null || array.Length == 0)
				{
					for (int i = 0; i < length; i++)
					{
						array2[i] = 0;
					}
				}
				else
				{
					if (array.Length < length)
					{
						ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, array.Length);
						for (int i = array.Length; i < length; i++)
						{
							array2[i] = 0;
						}
					}
					else
					{
						ByteCodeHelper.arraycopy_primitive_1(array, 0, array2, 0, length);
					}
				}
			}
			catch (System.Exception ex)
			{
				// Only Java-mapped exceptions become MQJE044; anything the mapper does not
				// recognise is rethrown unchanged.
				java.lang.Exception ex4 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex4 == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setArrayToLength(byte [ ],int)", ex4);
				}
				MQException ex5 = new MQException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE044");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setArrayToLength(byte [ ],int)", ex5);
				}
				throw ex5;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setArrayToLength(byte [ ],int)", array2);
			}
			return array2;
		}

		/// <summary>
		/// Parses the 8-character date and time strings into a calendar. Example: "20110307" and
		/// "14050987" give 2011, month index 2, day 7, 14:05:09 and 870 ms. The characters are not
		/// checked to be digits; each is simply offset from '0'.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal GregorianCalendar getDateAndTime(string date,string time)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getDateAndTime(String,String)", new object[]{date,time});
			}
			char[] array = (date == null) ? null : java.lang.String.instancehelper_toCharArray(date);
			char[] array2 = (time == null) ? null : java.lang.String.instancehelper_toCharArray(time);
			GregorianCalendar gregorianCalendar;
			// Anything that is null or not exactly 8 characters in either string falls back to a
			// calendar set to the current moment.
			if (array != null && array.Length == 8 && array2 != null && array2.Length == 8)
			{
				int num = (array[0] - 48) * 1000;
				num += (array[1] - 48) * 100;
				num += (array[2] - 48) * 10;
				num += array[3] - 48;
				int num2 = (array[4] - 48) * 10;
				num2 += array[5] - 48;
				// Month is stored from 0 in the calendar, so "03" becomes 2.
				num2 += -1;
				int num3 = (array[6] - 48) * 10;
				num3 += array[7] - 48;
				int num4 = (array2[0] - 48) * 10;
				num4 += array2[1] - 48;
				int num5 = (array2[2] - 48) * 10;
				num5 += array2[3] - 48;
				int num6 = (array2[4] - 48) * 10;
				num6 += array2[5] - 48;
				int num7 = (array2[6] - 48) * 10;
				num7 += array2[7] - 48;
				// The field holds hundredths, so it is scaled to milliseconds, e.g. 87 becomes
				// 870.
				num7 *= 10;
				gregorianCalendar = new GregorianCalendar(num, num2, num3, num4, num5, num6);
				// The zone is switched to GMT before the milliseconds are set.
				gregorianCalendar.setTimeZone(MQMD.GMT);
				gregorianCalendar.set(14, num7);
			}
			else
			{
				gregorianCalendar = new GregorianCalendar();
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getDateAndTime(String,String)", gregorianCalendar);
			}
			return gregorianCalendar;
		}

		/// <summary>
		/// Encoding counterpart of makeStringFromBytes. The result has one byte per character so
		/// fixed-width fields keep their length in the stream.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]private byte[] makeBytesFromString(string text,int ccsid,bool ascii,bool invariant)
		{
			int num = ascii ? 1 : 0;
			int num2 = invariant ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeBytesFromString(String,int,boolean,boolean)", new object[]{text,Integer.valueOf(ccsid),java.lang.Boolean.valueOf(num != 0),java.lang.Boolean.valueOf(num2 != 0)});
			}
			int num3 = 0;
			if (num2 != 0)
			{
				num3 = 1;
			}
			else
			{
				if (num != 0)
				{
					num3 = 1;
					// Any character at or above 128 disables the shortcut for the whole string.
					for (int i = 0; i < java.lang.String.instancehelper_length(text); i++)
					{
						if (num3 == 0)
						{
							break;
						}
						num3 = ((java.lang.String.instancehelper_charAt(text, i) < 128) ? 1 : 0);
					}
				}
			}
			byte[] array;
			if (num != 0 && num3 != 0)
			{
				array = new byte[java.lang.String.instancehelper_length(text)];
				for (int i = 0; i < array.Length; i++)
				{
					// Shortcut path: each character's low byte is written directly. With invariant
					// set the scan is skipped, so this cast is applied without the < 128 check.
					array[i] = unchecked((byte)((sbyte)java.lang.String.instancehelper_charAt(text, i)));
				}
			}
			else
			{
				// Same cache rule as decoding: the charset is looked up again only when ccsid
				// changes or no name is cached.
				if (this.cachedCcsidStr == null || this.cachedCcsid != ccsid)
				{
					this.cachedCcsidStr = JmqiCodepage.getJmqiCodepage(MQSESSION.getJmqiEnv(), ccsid).charsetId;
					if (this.cachedCcsidStr == null)
					{
						this.cachedCcsidStr = Integer.toString(ccsid);
					}
					this.cachedCcsid = ccsid;
				}
				try
				{
					byte[] array2 = java.lang.String.instancehelper_getBytes(text, this.cachedCcsidStr);
					// When the encoded length differs from the character count, only the first
					// character-count bytes are kept, so a field padded to 48 characters still
					// writes 48 bytes.
					if (array2.Length != java.lang.String.instancehelper_length(text))
					{
						array = new byte[java.lang.String.instancehelper_length(text)];
						ByteCodeHelper.arraycopy_primitive_1(array2, 0, array, 0, array.Length);
					}
					else
					{
						array = array2;
					}
				}
				catch (UnsupportedEncodingException ex)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeBytesFromString(String,int,boolean,boolean)", ex);
					}
					// Dropping the cached name makes the next conversion do a fresh lookup.
					this.cachedCcsidStr = null;
					MQException ex2 = new MQException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE046", this.cachedCcsidStr);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeBytesFromString(String,int,boolean,boolean)", ex2);
					}
					throw ex2;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "makeBytesFromString(String,int,boolean,boolean)", array);
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]static MQMD()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "static", "SCCS id", sccsid);
			}
			// Set up once for the class; both statics must exist before any timestamp conversion.
			MQMD.GMT = java.util.TimeZone.getTimeZone("GMT");
			MQMD.gmtConverter = new GregorianCalendar(MQMD.GMT);
		}

		/// <summary>
		/// Builds yyyyMMdd from the calendar's own fields in its own zone, e.g. 7 March 2011 gives
		/// "20110307"; null gives eight spaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static string getDate(GregorianCalendar calendar)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getDate(GregorianCalendar)", new object[]{calendar});
			}
			string result;
			if (!object.ReferenceEquals(calendar, null))
			{
				// Month is shifted from 0-based to 1-based and each part is padded or cut by
				// setNumberToLength.
				result = MQMD.setNumberToLength(Integer.valueOf(calendar.get(1)).toString(), 4) + MQMD.setNumberToLength(Integer.valueOf(calendar.get(2) + 1).toString(), 2) + MQMD.setNumberToLength(Integer.valueOf(calendar.get(5)).toString(), 2);
			}
			else
			{
				result = "        ";
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getDate(GregorianCalendar)", result);
			}
			return result;
		}

		/// <summary>
		/// Builds HHmmsshh with hundredths, e.g. 14:05:09.876 gives "14050987"; null gives eight
		/// spaces.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]internal static string getTime(GregorianCalendar calendar)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getTime(GregorianCalendar)", new object[]{calendar});
			}
			string result;
			if (!object.ReferenceEquals(calendar, null))
			{
				result = MQMD.setNumberToLength(Integer.valueOf(calendar.get(11)).toString(), 2) + MQMD.setNumberToLength(Integer.valueOf(calendar.get(12)).toString(), 2) + MQMD.setNumberToLength(Integer.valueOf(calendar.get(13)).toString(), 2) + MQMD.setNumberToLength(Integer.valueOf(calendar.get(14) / 10).toString(), 2);
			}
			else
			{
				result = "        ";
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getTime(GregorianCalendar)", result);
			}
			return result;
		}

		/// <summary>
		/// Sets defaults for a new descriptor: version 2, zeroed 24-byte ids and 32-byte token, a
		/// blank 8-character format, empty strings and no put time. It also creates the single JMQI
		/// structure that this instance keeps reusing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public MQMD() : base(MQSESSION.getJmqiEnv())
		{
			this.putCalendar = null;
			this.accountingToken = new byte[32];
			this.applicationIdData = "";
			this.applicationOriginData = "";
			this.backoutCount = 0;
			this.cachedCcsidStr = null;
			this.characterSet = 0;
			this.correlationId = new byte[24];
			this.encoding = 273;
			this.expiry = -1;
			this.feedback = 0;
			this.format = "        ";
			this.groupId = new byte[24];
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQMD();
			this.messageFlags = 0;
			this.messageId = new byte[24];
			this.messageSequenceNumber = 1;
			this.messageType = 8;
			this.offset = 0;
			this.originalLength = -1;
			this.persistence = 2;
			this.priority = -1;
			this.putApplicationName = "";
			this.putApplicationType = 0;
			this.putDate = "";
			this.putDateTime = null;
			this.putTime = "";
			this.replyToQueueManagerName = "";
			this.replyToQueueName = "";
			this.report = 0;
			this.userId = "";
			this.version = 2;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "<init>()");
			}
		}

		/// <summary>
		/// Copies the fields into the shared JMQI structure and returns it. Bit 2048 of pmoFlags
		/// adds the origin fields and put time; either 2048 or 1024 adds the identity fields.
		/// Fields that are skipped keep whatever value the structure held before. Example: flags
		/// 1024 copies the user id, token and identity data but not the put name or time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual com.ibm.mq.jmqi.MQMD getJMQIStructure(int pmoFlags)
		{
			this.jmqiStructure.setVersion(this.version);
			this.jmqiStructure.setReport(this.report);
			this.jmqiStructure.setMsgType(this.messageType);
			this.jmqiStructure.setExpiry(this.expiry);
			this.jmqiStructure.setFeedback(this.feedback);
			this.jmqiStructure.setEncoding(this.encoding);
			this.jmqiStructure.setCodedCharSetId(this.characterSet);
			this.jmqiStructure.setFormat(this.format);
			this.jmqiStructure.setPriority(this.priority);
			this.jmqiStructure.setPersistence(this.persistence);
			this.jmqiStructure.setMsgId(this.messageId);
			this.jmqiStructure.setCorrelId(this.correlationId);
			this.jmqiStructure.setBackoutCount(this.backoutCount);
			this.jmqiStructure.setReplyToQ(this.replyToQueueName);
			this.jmqiStructure.setReplyToQMgr(this.replyToQueueManagerName);
			// num is 1 when bit 2048 is set; num2 is 1 when 2048 or 1024 is set, so 2048 also
			// implies the identity group.
			int num = ((pmoFlags & 2048) == 0) ? 0 : 1;
			int num2 = ((num == 0 && (pmoFlags & 1024) == 0) ? 0 : 1);
			if (num2 != 0)
			{
				this.jmqiStructure.setUserIdentifier(this.userId);
				this.jmqiStructure.setAccountingToken(this.accountingToken);
				this.jmqiStructure.setApplIdentityData(this.applicationIdData);
			}
			if (num != 0)
			{
				this.jmqiStructure.setPutApplType(this.putApplicationType);
				this.jmqiStructure.setPutApplName(this.putApplicationName);
				this.jmqiStructure.setApplOriginData(this.applicationOriginData);
				// A null putDateTime becomes blank date and time strings rather than the current
				// time.
				string[] array = this.convertCalendarToStrings(this.putDateTime);
				this.jmqiStructure.setPutDate(array[0]);
				this.jmqiStructure.setPutTime(array[1]);
			}
			// Group and segment fields exist only in the version 2 layout, so a version 1
			// descriptor leaves them untouched in the structure.
			if (this.version >= 2)
			{
				this.jmqiStructure.setGroupId(this.groupId);
				this.jmqiStructure.setMsgSeqNumber(this.messageSequenceNumber);
				this.jmqiStructure.setOffset(this.offset);
				this.jmqiStructure.setMsgFlags(this.messageFlags);
				this.jmqiStructure.setOriginalLength(this.originalLength);
			}
			return this.jmqiStructure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]public virtual int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "getVersion()", "getter", Integer.valueOf(this.version));
			}
			return this.version;
		}

		/// <summary>
		/// Fills this descriptor from the stream in the same order writeTo uses, returning the
		/// stream positioned after the record. The ccsid and ascii flag control how each text field
		/// is decoded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public DataInputStream readFrom(DataInputStream dataBuffer,int ccsid,bool ccsidIsAscii)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "readFrom(java.io.DataInputStream,int,boolean)", new object[]{dataBuffer,Integer.valueOf(ccsid),java.lang.Boolean.valueOf(ccsidIsAscii)});
			}
			// Only the version 1 size is checked before reading; version 2 fields are read
			// afterwards if the version read says so.
			if (dataBuffer.available() < 324)
			{
				MQException ex = new MQException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE043");
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "readFrom(java.io.DataInputStream,int,boolean)", ex, 1);
				}
				throw ex;
			}
			byte[] array = new byte[4];
			dataBuffer.read(array, 0, 4);
			string text = MQEnvironment.stringFromBytes(array);
			// The first four bytes must be the eye-catcher "MD  "; anything else aborts with
			// MQJE042 before any field is changed.
			if (!java.lang.String.instancehelper_equals(text, "MD  "))
			{
				MQException ex2 = new MQException(MQC.MQCC_FAILED, MQC.MQRC_UNEXPECTED_ERROR, "MQJE042", text);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "readFrom(java.io.DataInputStream,int,boolean)", ex2, 2);
				}
				throw ex2;
			}
			this.version = dataBuffer.readInt();
			this.report = dataBuffer.readInt();
			this.messageType = dataBuffer.readInt();
			this.expiry = dataBuffer.readInt();
			this.feedback = dataBuffer.readInt();
			this.encoding = dataBuffer.readInt();
			this.characterSet = dataBuffer.readInt();
			byte[] array2 = new byte[8];
			dataBuffer.read(array2, 0, 8);
			this.format = this.makeStringFromBytes(array2, ccsid, ccsidIsAscii, false);
			this.priority = dataBuffer.readInt();
			this.persistence = dataBuffer.readInt();
			// The id array is first set to exactly 24 bytes so the read below has room for the
			// full field.
			this.messageId = this.setArrayToLength(this.messageId, 24);
			dataBuffer.read(this.messageId, 0, 24);
			this.correlationId = this.setArrayToLength(this.correlationId, 24);
			dataBuffer.read(this.correlationId, 0, 24);
			this.backoutCount = dataBuffer.readInt();
			byte[] array3 = new byte[48];
			dataBuffer.read(array3, 0, 48);
			// Queue names and put date and time are decoded as invariant, so with the ascii flag
			// set they always take the byte-to-char shortcut.
			this.replyToQueueName = this.makeStringFromBytes(array3, ccsid, ccsidIsAscii, true);
			byte[] array4 = new byte[48];
			dataBuffer.read(array4, 0, 48);
			this.replyToQueueManagerName = this.makeStringFromBytes(array4, ccsid, ccsidIsAscii, true);
			byte[] array5 = new byte[12];
			dataBuffer.read(array5, 0, 12);
			this.userId = this.makeStringFromBytes(array5, ccsid, ccsidIsAscii, false);
			this.accountingToken = this.setArrayToLength(this.accountingToken, 32);
			dataBuffer.read(this.accountingToken, 0, 32);
			byte[] array6 = new byte[32];
			dataBuffer.read(array6, 0, 32);
			this.applicationIdData = this.makeStringFromBytes(array6, ccsid, ccsidIsAscii, false);
			this.putApplicationType = dataBuffer.readInt();
			byte[] array7 = new byte[28];
			dataBuffer.read(array7, 0, 28);
			this.putApplicationName = this.makeStringFromBytes(array7, ccsid, ccsidIsAscii, false);
			byte[] array8 = new byte[8];
			dataBuffer.read(array8, 0, 8);
			this.putDate = this.makeStringFromBytes(array8, ccsid, ccsidIsAscii, true);
			byte[] array9 = new byte[8];
			dataBuffer.read(array9, 0, 8);
			this.putTime = this.makeStringFromBytes(array9, ccsid, ccsidIsAscii, true);
			byte[] array10 = new byte[4];
			dataBuffer.read(array10, 0, 4);
			this.applicationOriginData = this.makeStringFromBytes(array10, ccsid, ccsidIsAscii, false);
			// putDateTime is rebuilt from the two strings just read; blank or malformed strings
			// give the current time.
			this.putDateTime = this.getDateAndTime(this.putDate, this.putTime);
			// Version 1 records stop here, so the version 2 fields are reset to the same defaults
			// that setVersion(1) requires.
			if (this.version > 1)
			{
				this.groupId = this.setArrayToLength(this.groupId, 24);
				dataBuffer.read(this.groupId, 0, 24);
				this.messageSequenceNumber = dataBuffer.readInt();
				this.offset = dataBuffer.readInt();
				this.messageFlags = dataBuffer.readInt();
				this.originalLength = dataBuffer.readInt();
			}
			else
			{
				this.groupId = MQC.MQGI_NONE;
				this.messageSequenceNumber = 1;
				this.offset = 0;
				this.messageFlags = 0;
				this.originalLength = -1;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "readFrom(java.io.DataInputStream,int,boolean)", dataBuffer);
			}
			return dataBuffer;
		}

		/// <summary>
		/// Sets putDateTime from a 1-based month, e.g. (2011, 3, 7, 14, 5, 9, 870). An existing
		/// calendar is reused rather than replaced. The zone is then set to GMT and the
		/// milliseconds applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal void setDateAndTime(int year,int month,int day,int hour,int minute,int second,int millis)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setDateAndTime(int,int,int,int,int,int,int)", new object[]{Integer.valueOf(year),Integer.valueOf(month),Integer.valueOf(day),Integer.valueOf(hour),Integer.valueOf(minute),Integer.valueOf(second),Integer.valueOf(millis)});
			}
			if (object.ReferenceEquals(this.putDateTime, null))
			{
				this.putDateTime = new GregorianCalendar(year, month - 1, day, hour, minute, second);
			}
			else
			{
				this.putDateTime.set(year, month - 1, day, hour, minute, second);
			}
			this.putDateTime.setTimeZone(MQMD.GMT);
			this.putDateTime.set(14, millis);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setDateAndTime(int,int,int,int,int,int,int)");
			}
		}

		/// <summary>
		/// Accepts only 1 or 2. Moving to version 1 also requires every version 2 field to hold its
		/// default: all-zero group id, sequence 1, offset 0, flags 0 and original length -1.
		/// Otherwise MQJE055 is thrown, since those values could not be carried in the shorter
		/// layout.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public virtual void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setVersion(int)", new object[]{Integer.valueOf(version)});
			}
			if (version > 2 || version < 1)
			{
				MQException ex = new MQException(MQC.MQCC_FAILED, MQC.MQRC_MD_ERROR, this, "MQJI013", "" + version);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setVersion(int)", ex, 1);
				}
				throw ex;
			}
			this.version = version;
			if (version == 1)
			{
				int num = 0;
				if (this.groupId != null)
				{
					int num2 = 0;
					// Stops at the first non-zero byte; a null group id counts as all zeros.
					while (num2 < groupId.Length)
					{
						if ((sbyte)this.groupId[num2] != 0)
						{
							num = 1;
							break;
						}
						num2++;
					}
				}
				if (num != 0 || this.messageSequenceNumber != 1 || this.offset != 0 || this.messageFlags != 0 || this.originalLength != -1)
				{
					MQException ex = new MQException(MQC.MQCC_FAILED, MQC.MQRC_MD_ERROR, this, "MQJE055");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setVersion(int)", ex, 2);
					}
					throw ex;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "setVersion(int)");
			}
		}

		/// <summary>
		/// Version 1 gives 324; every other value, including any out-of-range version read from a
		/// stream, gives 364.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal int sizeOfMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "sizeOfMQMD()");
			}
			bool flag2 = this.version == 1;
			int result;
			if (flag2)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "sizeOfMQMD()", Integer.valueOf(324), 1);
				}
				result = 324;
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "sizeOfMQMD()", Integer.valueOf(364), 2);
				}
				result = 364;
			}
			return result;
		}

		/// <summary>
		/// Reads the shared JMQI structure back into the fields, normally after the call that used
		/// getJMQIStructure. The flag test is the reverse of the one used on the way in: the origin
		/// group is copied back only when bit 2048 was clear, and the identity group only when both
		/// 2048 and 1024 were clear, so fields the caller supplied are left as they were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual void updateFromJMQIStructure(int pmoFlags)
		{
			this.version = this.jmqiStructure.getVersion();
			this.report = this.jmqiStructure.getReport();
			this.messageType = this.jmqiStructure.getMsgType();
			this.expiry = this.jmqiStructure.getExpiry();
			this.feedback = this.jmqiStructure.getFeedback();
			this.encoding = this.jmqiStructure.getEncoding();
			this.characterSet = this.jmqiStructure.getCodedCharSetId();
			this.format = this.jmqiStructure.getFormat();
			this.priority = this.jmqiStructure.getPriority();
			this.persistence = this.jmqiStructure.getPersistence();
			// The ids are copied into new 24-byte arrays, so later changes to these fields do not
			// write into the structure's buffers.
			this.messageId = new byte[24];
			ByteCodeHelper.arraycopy_primitive_1(this.jmqiStructure.getMsgId(), 0, messageId, 0, 24);
			this.correlationId = new byte[24];
			ByteCodeHelper.arraycopy_primitive_1(this.jmqiStructure.getCorrelId(), 0, correlationId, 0, 24);
			this.backoutCount = this.jmqiStructure.getBackoutCount();
			this.replyToQueueName = this.jmqiStructure.getReplyToQ();
			this.replyToQueueManagerName = this.jmqiStructure.getReplyToQMgr();
			int num = ((pmoFlags & 2048) != 0) ? 0 : 1;
			int num2 = ((num == 0 || (pmoFlags & 1024) != 0) ? 0 : 1);
			if (num2 != 0)
			{
				this.userId = this.jmqiStructure.getUserIdentifier();
				this.accountingToken = new byte[32];
				ByteCodeHelper.arraycopy_primitive_1(this.jmqiStructure.getAccountingToken(), 0, accountingToken, 0, 32);
				this.applicationIdData = this.jmqiStructure.getApplIdentityData();
			}
			if (num != 0)
			{
				this.putApplicationType = this.jmqiStructure.getPutApplType();
				this.putApplicationName = this.jmqiStructure.getPutApplName();
				this.applicationOriginData = this.jmqiStructure.getApplOriginData();
				// The put timestamp is parsed from the structure's date and time strings, so a
				// malformed pair yields the current time.
				this.putDateTime = this.getDateAndTime(this.jmqiStructure.getPutDate(), this.jmqiStructure.getPutTime());
			}
			// Uses the version just read back, so version 1 results leave the group fields at
			// their previous values.
			if (this.version >= 2)
			{
				this.groupId = new byte[24];
				ByteCodeHelper.arraycopy_primitive_1(this.jmqiStructure.getGroupId(), 0, groupId, 0, 24);
				this.messageSequenceNumber = this.jmqiStructure.getMsgSeqNumber();
				this.offset = this.jmqiStructure.getOffset();
				this.messageFlags = this.jmqiStructure.getMsgFlags();
				this.originalLength = this.jmqiStructure.getOriginalLength();
			}
		}

		/// <summary>
		/// Writes the descriptor in the fixed layout that readFrom expects: 324 bytes for version
		/// 1, 364 otherwise. Each text field is padded or cut to its width before encoding.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public DataOutputStream writeTo(DataOutputStream dataBuffer,int ccsid,bool ccsidIsAscii)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "writeTo(java.io.DataOutputStream,int,boolean)", new object[]{dataBuffer,Integer.valueOf(ccsid),java.lang.Boolean.valueOf(ccsidIsAscii)});
			}
			// writeBytes emits the low byte of each character, so the eye-catcher is always
			// written as these four single-byte characters regardless of ccsid.
			dataBuffer.writeBytes("MD  ");
			dataBuffer.writeInt(this.version);
			dataBuffer.writeInt(this.report);
			dataBuffer.writeInt(this.messageType);
			dataBuffer.writeInt(this.expiry);
			dataBuffer.writeInt(this.feedback);
			dataBuffer.writeInt(this.encoding);
			dataBuffer.writeInt(this.characterSet);
			// The format is forced to 8 characters before encoding, so the record keeps its fixed
			// offsets even for a short or long value.
			string formatText = MQSESSION.setStringToLength(this.format, 8);
			dataBuffer.write(this.makeBytesFromString(formatText, ccsid, ccsidIsAscii, false));
			dataBuffer.writeInt(this.priority);
			dataBuffer.writeInt(this.persistence);
			// The id arrays are replaced by 24-byte copies, so an oversized or null id is fixed in
			// the field as well as in the output.
			this.messageId = this.setArrayToLength(this.messageId, 24);
			dataBuffer.write(this.messageId, 0, 24);
			this.correlationId = this.setArrayToLength(this.correlationId, 24);
			dataBuffer.write(this.correlationId, 0, 24);
			dataBuffer.writeInt(this.backoutCount);
			string replyToQueueText = MQSESSION.setStringToLength(this.replyToQueueName, 48);
			dataBuffer.write(this.makeBytesFromString(replyToQueueText, ccsid, ccsidIsAscii, true));
			string replyToQueueManagerText = MQSESSION.setStringToLength(this.replyToQueueManagerName, 48);
			dataBuffer.write(this.makeBytesFromString(replyToQueueManagerText, ccsid, ccsidIsAscii, true));
			string userIdText = MQSESSION.setStringToLength(this.userId, 12);
			dataBuffer.write(this.makeBytesFromString(userIdText, ccsid, ccsidIsAscii, false));
			// A failure while sizing the token is caught and traced here, and the write below then
			// uses the current token array.
			try
			{
				this.accountingToken = this.setArrayToLength(this.accountingToken, 32);
			}
			catch (System.Exception ex)
			{
				java.lang.Exception ex4 = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (ex4 == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "writeTo(java.io.DataOutputStream,int,boolean)", ex4);
				}
			}
			dataBuffer.write(this.accountingToken, 0, 32);
			string applicationIdText = MQSESSION.setStringToLength(this.applicationIdData, 32);
			dataBuffer.write(this.makeBytesFromString(applicationIdText, ccsid, ccsidIsAscii, false));
			dataBuffer.writeInt(this.putApplicationType);
			string putApplicationNameText = MQSESSION.setStringToLength(this.putApplicationName, 28);
			dataBuffer.write(this.makeBytesFromString(putApplicationNameText, ccsid, ccsidIsAscii, false));
			string text;
			string text2;
			// Date and time are written as eight characters each through writeBytes, which keeps
			// the low byte of each character.
			if (object.ReferenceEquals(this.putDateTime, null))
			{
				text = MQMD.getDate(null);
				text2 = MQMD.getTime(null);
				dataBuffer.writeBytes(this.makeStringFromBytes(java.lang.String.instancehelper_getBytes(text), ccsid, ccsidIsAscii, true));
				dataBuffer.writeBytes(this.makeStringFromBytes(java.lang.String.instancehelper_getBytes(text2), ccsid, ccsidIsAscii, true));
			}
			else
			{
				if (object.ReferenceEquals(this.putCalendar, null))
				{
					// The GMT calendar is created once per instance and then reused, so the date
					// and time below are always in GMT whatever zone putDateTime has.
					this.putCalendar = new GregorianCalendar(MQMD.GMT);
				}
				this.putCalendar.setTime(this.putDateTime.getTime());
				text = MQMD.getDate(this.putCalendar);
				dataBuffer.writeBytes(this.makeStringFromBytes(java.lang.String.instancehelper_getBytes(text), ccsid, ccsidIsAscii, true));
				text2 = MQMD.getTime(this.putCalendar);
				dataBuffer.writeBytes(this.makeStringFromBytes(java.lang.String.instancehelper_getBytes(text2), ccsid, ccsidIsAscii, true));
			}
			text = MQSESSION.setStringToLength(this.applicationOriginData, 4);
			dataBuffer.write(this.makeBytesFromString(text, ccsid, ccsidIsAscii, false));
			// Only layouts above version 1 carry the group id and the four segment fields, which
			// are the extra 40 bytes of a version 2 record.
			if (this.version > 1)
			{
				this.groupId = this.setArrayToLength(this.groupId, 24);
				dataBuffer.write(this.groupId);
				dataBuffer.writeInt(this.messageSequenceNumber);
				dataBuffer.writeInt(this.offset);
				dataBuffer.writeInt(this.messageFlags);
				dataBuffer.writeInt(this.originalLength);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.v6.base.internal.MQMD", "writeTo(java.io.DataOutputStream,int,boolean)", dataBuffer);
			}
			return dataBuffer;
		}
	}
}
