/*
 * Holds the public fields of an MQ message descriptor and copies them to and from one backing
 * com.ibm.mq.jmqi.MQMD object that is created per instance. getJMQIStructure writes the fields
 * into that object before a call and updateFromJMQIStructure reads them back after one; both take
 * the same flag word, and its bits 2048 and 1024 decide whether identity and origin fields move.
 * Version 2 adds group and segment fields, which are copied only when version is at least 2. Put
 * date and time move between a GregorianCalendar and two eight-character digit strings in GMT. A
 * static calendar shared by every instance does the GMT conversion under a lock.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq
{
	public class MQMD : com.ibm.mq.jmqi.JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQMD.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// The one backing structure for this instance; every getJMQIStructure call overwrites and
		/// returns this same object rather than building a new one.
		/// </summary>
		private com.ibm.mq.jmqi.MQMD jmqiStructure;

		public int report;

		public int messageType;

		public int expiry;

		public int feedback;

		public int encoding;

		public int characterSet;

		public string format;

		public int priority;

		public int persistence;

		public byte[] messageId;

		public byte[] correlationId;

		public int backoutCount;

		public string replyToQueueName;

		public string replyToQueueManagerName;

		public string userId;

		public byte[] accountingToken;

		public string applicationIdData;

		public int putApplicationType;

		public string putApplicationName;

		/// <summary>
		/// Null stands for no put time; convertCalendarToStrings turns null into two all-blank
		/// strings, and getDateAndTime gives null back when neither incoming string has eight
		/// characters after trimming.
		/// </summary>
		public java.util.GregorianCalendar putDateTime;

		public string applicationOriginData;

		public byte[] groupId;

		public int messageSequenceNumber;

		public int offset;

		public int messageFlags;

		public int originalLength;

		/// <summary>
		/// Is 1 or 2 when set through setVersion, and starts at 2. updateFromJMQIStructure assigns
		/// whatever the backing structure reports, without that range check.
		/// </summary>
		private int version;

		/// <summary>
		/// Sizes returned by sizeOfMQMD; any version other than 1, including a value read back
		/// unchecked, reports the version 2 size.
		/// </summary>
		protected internal const int sizeofMQMDv1 = 324;

		protected internal const int sizeofMQMDv2 = 364;

		/// <summary>
		/// Shared by setDateAndTime and getDateAndTime, so every calendar this class builds carries
		/// the GMT zone.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.TimeZone GMT;

		/// <summary>
		/// One converter for all instances, so convertCalendarToStrings locks on it while it sets
		/// the time and reads the fields back.
		/// </summary>
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.GregorianCalendar gmtConverter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ce()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 223, 113, 113, 
			113, 113, 113, 113, 
			113, 113, 113, 113, 
			113, 113, 113, 113, 
			145, 110, 145, 99, 
			113, 113, 177, 99, 
			113, 113, 113, 109, 
			110, 206, 105, 113, 
			113, 113, 113, 177
		})]
		protected internal virtual com.ibm.mq.jmqi.MQMD getJMQIStructure(int pmoFlags)
		{
            // Version goes first so the backing structure knows whether the version 2 fields
            // written at the end apply.
            jmqiStructure.setVersion(this.version);
            jmqiStructure.setReport(this.report);
            jmqiStructure.setMsgType(this.messageType);
            jmqiStructure.setExpiry(this.expiry);
            jmqiStructure.setFeedback(this.feedback);
            jmqiStructure.setEncoding(this.encoding);
            jmqiStructure.setCodedCharSetId(this.characterSet);
            jmqiStructure.setFormat(this.format);
            jmqiStructure.setPriority(this.priority);
            jmqiStructure.setPersistence(this.persistence);
            jmqiStructure.setMsgId(this.messageId);
            jmqiStructure.setCorrelId(this.correlationId);
            jmqiStructure.setBackoutCount(this.backoutCount);
            jmqiStructure.setReplyToQ(this.replyToQueueName);
            jmqiStructure.setReplyToQMgr(this.replyToQueueManagerName);
			// Bit 2048 copies both the identity group and the origin group; bit 1024 without 2048
			// copies only the identity group. With neither bit set, those fields keep whatever the
			// backing structure already held.
			int num = ((pmoFlags & 2048) != 0) ? 1 : 0;
			if (num != 0 || (pmoFlags & 1024) != 0)
			{
                jmqiStructure.setUserIdentifier(this.userId);
                jmqiStructure.setAccountingToken(this.accountingToken);
                jmqiStructure.setApplIdentityData(this.applicationIdData);
			}
			if (num != 0)
			{
				jmqiStructure.setPutApplType(this.putApplicationType);
				jmqiStructure.setPutApplName(this.putApplicationName);
				jmqiStructure.setApplOriginData(this.applicationOriginData);
				// A null putDateTime gives two eight-space strings rather than an exception.
				string[] array = this.convertCalendarToStrings(this.putDateTime);
				jmqiStructure.setPutDate(array[0]);
				jmqiStructure.setPutTime(array[1]);
			}
			// Group and segment fields are skipped for version 1, so values left in them by an
			// earlier version 2 use stay in the reused structure.
			if (this.version >= 2)
			{
				jmqiStructure.setGroupId(this.groupId);
				jmqiStructure.setMsgSeqNumber(this.messageSequenceNumber);
				jmqiStructure.setOffset(this.offset);
				jmqiStructure.setMsgFlags(this.messageFlags);
				jmqiStructure.setOriginalLength(this.originalLength);
			}
			return jmqiStructure;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			164, 21, 113, 113, 
			113, 113, 113, 113, 
			113, 113, 113, 113, 
			109, 122, 109, 122, 
			113, 113, 145, 110, 
			145, 99, 113, 109, 
			122, 145, 99, 113, 
			113, 113, 159, 3, 
			105, 109, 122, 113, 
			113, 113, 145
		})]
		protected internal virtual void updateFromJMQIStructure(int pmoFlags)
		{
            // Version is read first because the version 2 block at the end depends on the value
            // just read back.
            this.version = jmqiStructure.getVersion();
            this.report = jmqiStructure.getReport();
            this.messageType = jmqiStructure.getMsgType();
            this.expiry = jmqiStructure.getExpiry();
            this.feedback = jmqiStructure.getFeedback();
            this.encoding = jmqiStructure.getEncoding();
            this.characterSet = jmqiStructure.getCodedCharSetId();
            this.format = jmqiStructure.getFormat();
            this.priority = jmqiStructure.getPriority();
            this.persistence = jmqiStructure.getPersistence();
			// Fresh arrays hold copies of exactly 24 bytes, so later changes to the backing
			// structure do not show through these fields.
			this.messageId = new byte[24];
			Array.Copy(jmqiStructure.getMsgId(), 0, this.messageId, 0, 24);
			this.correlationId = new byte[24];
            Array.Copy(jmqiStructure.getCorrelId(), 0, this.correlationId, 0, 24);
            this.backoutCount = jmqiStructure.getBackoutCount();
            this.replyToQueueName = jmqiStructure.getReplyToQ();
            this.replyToQueueManagerName = jmqiStructure.getReplyToQMgr();
			// The flag test mirrors getJMQIStructure: identity fields are read back only when
			// neither bit 2048 nor bit 1024 is set, and origin fields only when bit 2048 is clear.
			int num = ((pmoFlags & 2048) == 0) ? 1 : 0;
			if (num != 0 && (pmoFlags & 1024) == 0)
			{
                this.userId = jmqiStructure.getUserIdentifier();
				// The accounting token copy takes exactly 32 bytes into a new array, the same
				// length the constructor allocates.
				this.accountingToken = new byte[32];
				Array.Copy(jmqiStructure.getAccountingToken(), 0, this.accountingToken, 0, 32);
                this.applicationIdData = jmqiStructure.getApplIdentityData();
			}
			if (num != 0)
			{
                this.putApplicationType = jmqiStructure.getPutApplType();
                this.putApplicationName = jmqiStructure.getPutApplName();
                this.applicationOriginData = jmqiStructure.getApplOriginData();
                // When neither the date nor the time has eight characters after trimming,
                // getDateAndTime returns null and putDateTime becomes null.
                this.putDateTime = this.getDateAndTime(jmqiStructure.getPutDate(), jmqiStructure.getPutTime());
			}
			if (this.version >= 2)
			{
				this.groupId = new byte[24];
				Array.Copy(jmqiStructure.getGroupId(), 0, this.groupId, 0, 24);
                this.messageSequenceNumber = jmqiStructure.getMsgSeqNumber();
                this.offset = jmqiStructure.getOffset();
                this.messageFlags = jmqiStructure.getMsgFlags();
                this.originalLength = jmqiStructure.getOriginalLength();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(new byte[]
		{
			163, 47, 103, 191, 3, 167, 164, 137, 
			98, 100, 100, 103, 106, 111, 103, 130, 
			162, 103, 144
		})]
		private static string setNumberToLength(string data, int length)
		{
			// Left-pads with '0' or cuts off the right-hand end to reach exactly length
			// characters. For example ("7", 2) gives "07", and ("12345", 4) gives "1234", keeping
			// the leading digits.
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQMD", "setNumberToLength(String,int)", new object[]
				{
					data,
					java.lang.Integer.valueOf(length)
				});
			}
			int num = java.lang.String.instancehelper_length(data);
			string text;
			if (num > length)
			{
				text = java.lang.String.instancehelper_substring(data, 0, length);
			}
			else
			{
				if (num < length)
				{
					// num2 is the count of leading zeros; the original characters fill the rest of
					// the array from that index.
					int num2 = length - num;
					char[] array = new char[length];
					java.util.Arrays.fill(array, 0, num2, '0');
					Array.Copy(java.lang.String.instancehelper_toCharArray(data), 0, array, num2, num);
					text = new string(array);
				}
				else
				{
					text = data;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQMD", "setNumberToLength(String,int)", text);
			}
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 132, 103, 186, 103, 103, 103, 131, 
			104, 104, 229, 70, 108, 112, 109, 111, 
			109, 110, 110, 110, 113, 239, 71, 114, 
			109, 111, 106, 111, 106, 139, 111, 106, 
			139, 111, 106, 171, 111, 106, 139, 111, 
			106, 139, 111, 106, 139, 111, 106, 171, 
			105, 137, 103, 177
		})]
		private string[] convertCalendarToStrings(java.util.GregorianCalendar calendar)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "convertCalendarToStrings(GregorianCalendar)", new object[]
				{
					calendar
				});
			}
			// Result slot 0 is the date as yyyyMMdd and slot 1 the time as HHmmss plus hundredths,
			// both exactly eight characters.
			string[] array = new string[2];
			char[] array2 = new char[8];
			char[] array3 = new char[8];
			if (calendar == null)
			{
				java.util.Arrays.fill(array2, ' ');
				java.util.Arrays.fill(array3, ' ');
			}
			else
			{
                // The lock is needed because gmtConverter is a single static calendar that all
                // instances set and read.
                lock (MQMD.gmtConverter)
				{
                    // Copying only the instant re-expresses the caller's calendar in GMT, whatever
                    // zone that calendar was built with.
                    MQMD.gmtConverter.setTime(calendar.getTime());
					int year = MQMD.gmtConverter.get(1);
					// java.util.Calendar months count from 0, so 1 is added to get the stored
					// month.
					int num = MQMD.gmtConverter.get(2) + 1;
					int day = MQMD.gmtConverter.get(5);
					int hourOfDay = MQMD.gmtConverter.get(11);
					int minute = MQMD.gmtConverter.get(12);
					int second = MQMD.gmtConverter.get(13);
					// Milliseconds are cut to hundredths, so 456 ms becomes 45; the last tenth is
					// lost.
					int num2 = MQMD.gmtConverter.get(14) / 10;
					int num3;
					// Each digit comes from repeated division and subtraction, so year 987 becomes
					// "0987". A year above 9999 would give a first character past '9'.
					array2[0] = (char)(48 + (num3 = year / 1000));
					year -= num3 * 1000;
					array2[1] = (char)(48 + (num3 = year / 100));
					year -= num3 * 100;
					array2[2] = (char)(48 + (num3 = year / 10));
					year -= num3 * 10;
					array2[3] = (char)(48 + year);
					array2[4] = (char)(48 + (num3 = num / 10));
					num -= num3 * 10;
					array2[5] = (char)(48 + num);
					array2[6] = (char)(48 + (num3 = day / 10));
					day -= num3 * 10;
					array2[7] = (char)(48 + day);
					array3[0] = (char)(48 + (num3 = hourOfDay / 10));
					hourOfDay -= num3 * 10;
					array3[1] = (char)(48 + hourOfDay);
					array3[2] = (char)(48 + (num3 = minute / 10));
					minute -= num3 * 10;
					array3[3] = (char)(48 + minute);
					array3[4] = (char)(48 + (num3 = second / 10));
					second -= num3 * 10;
					array3[5] = (char)(48 + second);
					array3[6] = (char)(48 + (num3 = num2 / 10));
					num2 -= num3 * 10;
					array3[7] = (char)(48 + num2);
				}
			}
			array[0] = new string(array2);
			array[1] = new string(array3);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "convertCalendarToStrings(GregorianCalendar)", array);
			}
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 166, 103, 254, 71, 98, 107, 107, 
			98, 113, 103, 130, 113, 103, 130, 134, 
			109, 108, 108, 137, 107, 107, 134, 107, 
			139, 107, 139, 107, 139, 107, 139, 107, 
			107, 135, 114, 108, 107, 130, 103, 113, 
			145, 163, 103, 146
		})]
		protected internal java.util.GregorianCalendar getDateAndTime(string date, string time)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "getDateAndTime(String,String)", new object[]
				{
					date,
					time
				});
			}
			// These defaults fill in when only one of the two strings is valid. A valid time with
			// a bad date yields year 1, month 1, day 1.
			char[] array = java.lang.String.instancehelper_toCharArray("00010101");
			char[] array2 = java.lang.String.instancehelper_toCharArray("00000000");
			int num = 0;
			// Validity is judged on the trimmed length but the untrimmed characters are parsed.
			// Either string passing is enough to build a calendar.
			if (date != null && java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(date)) == 8)
			{
				array = java.lang.String.instancehelper_toCharArray(date);
				num = 1;
			}
			if (time != null && java.lang.String.instancehelper_length(java.lang.String.instancehelper_trim(time)) == 8)
			{
				array2 = java.lang.String.instancehelper_toCharArray(time);
				num = 1;
			}
			java.util.GregorianCalendar gregorianCalendar;
			if (num != 0)
			{
				// Digits are read by subtracting '0'. For example the time "13450799" gives hour
				// 13, minute 45, second 07 and 99 hundredths, which becomes 990 milliseconds.
				int num2 = (array[0] - '0') * 1000;
				num2 += (array[1] - '0') * 100;
				num2 += (array[2] - '0') * 10;
				num2 += (array[3] - '0');
				int num3 = (array[4] - '0') * 10;
				num3 += array[5] - '0';
				// The month is made zero-based for the java.util.Calendar constructor.
				num3 += -1;
				int num4 = (array[6] - '0') * 10;
				num4 += array[7] - '0';
				int num5 = (array2[0] - '0') * 10;
				num5 += array2[1] - '0';
				int num6 = (array2[2] - '0') * 10;
				num6 += array2[3] - '0';
				int num7 = (array2[4] - '0') * 10;
				num7 += array2[5] - '0';
				int num8 = (array2[6] - '0') * 10;
				num8 += array2[7] - '0';
				num8 *= 10;
				// The calendar is built in the default zone and then switched to GMT. Milliseconds
				// are set afterwards because the constructor has no parameter for them.
				gregorianCalendar = new java.util.GregorianCalendar(num2, num3, num4, num5, num6, num7);
				gregorianCalendar.setTimeZone(MQMD.GMT);
				gregorianCalendar.set(14, num8);
			}
			else
			{
				if (Trace.isOn)
				{
					Trace.data(this, "getDateAndTime(String,String)", "Invalid Date/Time. Date:", date);
					Trace.data(this, "getDateAndTime(String,String)", "Invalid Date/Time. Time:", time);
				}
				gregorianCalendar = null;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "getDateAndTime(String,String)", gregorianCalendar);
			}
			return gregorianCalendar;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 237, 103, 159, 1
		})]
		public virtual int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQMD", "getVersion()", "getter", java.lang.Integer.valueOf(this.version));
			}
			return this.version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[LineNumberTable(new byte[]
		{
			161, 255, 103, 191, 0, 104, 159, 18, 
			103, 146, 167, 103, 231, 74, 130, 104, 
			108, 106, 98, 226, 61, 230, 72, 191, 
			6, 114, 103, 146, 231, 69, 103, 146
		})]
		public virtual void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "setVersion(int)", new object[]
				{
					java.lang.Integer.valueOf(version)
				});
			}
			// Only 1 and 2 are accepted, and anything else throws before any state changes.
			if (version > 2 || version < 1)
			{
				MQException invalidVersion = new MQException(MQException.MQCC_FAILED, MQException.MQRC_MD_ERROR, this, "MQJI013", new java.lang.StringBuilder().append("").append(version).toString());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMD", "setVersion(int)", invalidVersion, 1);
				}
				throw invalidVersion;
			}
			// The version is stored before the check below, so when the version 1 check throws,
			// the field already reads 1.
			this.version = version;
			if (version == 1)
			{
				// Dropping to version 1 is allowed only while every version 2 field still holds
				// its constructor default: group id all zero bytes or null, sequence number 1,
				// offset 0, flags 0 and original length -1.
				int i = 0;
				int num = 0;
				if (this.groupId != null)
				{
					while (i < this.groupId.Length)
					{
						if (this.groupId[i] != 0)
						{
							num = 1;
							break;
						}
						i++;
					}
				}
				if (num != 0 || this.messageSequenceNumber != 1 || this.offset != 0 || this.messageFlags != 0 || this.originalLength != -1)
				{
					MQException v2FieldsSet = new MQException(MQException.MQCC_FAILED, MQException.MQRC_MD_ERROR, this, "MQJE055");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.MQMD", "setVersion(int)", v2FieldsSet, 2);
					}
					throw v2FieldsSet;
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "setVersion(int)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 63, 237, 157, 205, 240, 160, 78, 
			231, 82, 231, 75, 231, 104, 231, 118, 
			235, 88, 231, 92, 235, 73, 231, 78, 
			231, 83, 237, 82, 237, 75, 231, 75, 
			235, 72, 235, 73, 235, 74, 237, 76, 
			235, 104, 231, 72, 235, 69, 231, 74, 
			235, 71, 237, 69, 231, 69, 231, 78, 
			231, 69, 231, 160, 81, 231, 74, 103, 
			176, 103, 146
		})]
		public MQMD() : base(MQSESSION.getJmqiEnv())
		{
			// Each instance gets its own backing structure from the same environment that was
			// passed to the base constructor.
			this.jmqiStructure = MQSESSION.getJmqiEnv().newMQMD();
			this.report = 0;
			this.messageType = 8;
			this.expiry = -1;
			this.feedback = 0;
			this.encoding = 273;
			this.characterSet = 0;
			// Eight spaces, the same blank value getDate and getTime return for a null calendar.
			this.format = "        ";
			this.priority = -1;
			this.persistence = 2;
			// Identifier arrays start zero-filled at the lengths updateFromJMQIStructure copies:
			// 24 bytes, and 32 for the accounting token.
			this.messageId = new byte[24];
			this.correlationId = new byte[24];
			this.backoutCount = 0;
			this.replyToQueueName = "";
			this.replyToQueueManagerName = "";
			this.userId = "";
			this.accountingToken = new byte[32];
			this.applicationIdData = "";
			this.putApplicationType = 0;
			this.putApplicationName = "";
			this.putDateTime = null;
			this.applicationOriginData = "";
			this.groupId = new byte[24];
			// These version 2 defaults are the exact values setVersion requires before it allows a
			// change to version 1.
			this.messageSequenceNumber = 1;
			this.offset = 0;
			this.messageFlags = 0;
			this.originalLength = -1;
			// New descriptors start at version 2, so sizeOfMQMD reports 364 until setVersion(1)
			// succeeds.
			this.version = 2;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "<init>()");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			162, 84, 103, 144, 137, 103, 155, 166, 
			103, 155
		})]
		protected internal int sizeOfMQMD()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "sizeOfMQMD()");
			}
			if (this.version == 1)
			{
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.MQMD", "sizeOfMQMD()", java.lang.Integer.valueOf(sizeofMQMDv1), 1);
				}
				return sizeofMQMDv1;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "sizeOfMQMD()", java.lang.Integer.valueOf(sizeofMQMDv2), 2);
			}
			return sizeofMQMDv2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[LineNumberTable(new byte[]
		{
			162, 112, 103, 255, 4, 69, 103, 103, 
			102, 36, 166, 98, 133, 107, 103, 36, 
			166, 162, 255, 2, 77, 226, 54, 97, 
			103, 177, 115, 103, 146, 168, 103, 145
		})]
		protected internal byte[] setArrayToLength(byte[] array, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "setArrayToLength(byte [ ],int)", new object[]
				{
					array,
					java.lang.Integer.valueOf(length)
				});
			}
			byte[] result;
			try
			{
				// Gives a new array of exactly length bytes. Shorter input is zero-padded, longer
				// input is cut at the end, and null or empty input gives all zeros. For example,
				// {1,2} with length 4 gives {1,2,0,0}.
				result = new byte[length];
				int i;
				if (array == null || array.Length == 0)
				{
					for (i = 0; i < length; i++)
					{
						result[i] = 0;
					}
				}
				else
				{
					if (array.Length < length)
					{
						Array.Copy(array, 0, result, 0, array.Length);
						for (i = array.Length; i < length; i++)
						{
							result[i] = 0;
						}
					}
					else
					{
						Array.Copy(array, 0, result, 0, length);
					}
				}
			}
			catch (Exception ex)
			{
				// Exceptions that map to a Java exception are traced and replaced by an internal
				// MQ exception. Exceptions that do not map are rethrown unchanged.
				java.lang.Exception e = ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.None);
				if (e == null)
				{
					throw;
				}
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.MQMD", "setArrayToLength(byte [ ],int)", e);
				}
				MQInternalException ex2 = new MQInternalException(MQException.MQCC_FAILED, MQException.MQRC_UNEXPECTED_ERROR, "MQJE044", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQMD", "setArrayToLength(byte [ ],int)", ex2);
				}
				throw ex2;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "setArrayToLength(byte [ ],int)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(new byte[]
		{
			162, 239, 103, 249, 69, 163, 159, 66, 
			130, 166, 103, 144
		})]
		internal static string getDate(java.util.GregorianCalendar calendar)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQMD", "getDate(GregorianCalendar)", new object[]
				{
					calendar
				});
			}
			string result;
			if (calendar != null)
			{
				// Unlike convertCalendarToStrings, this reads the calendar in its own zone without
				// a GMT conversion. Each part is padded or cut by setNumberToLength, so month 3
				// becomes "03".
				result = new java.lang.StringBuilder().append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(1)).toString(), 4)).append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(2) + 1).toString(), 2)).append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(5)).toString(), 2)).toString();
			}
			else
			{
				// Null gives eight spaces, matching the blank date field the constructor uses for
				// format.
				result = "        ";
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQMD", "getDate(GregorianCalendar)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Static | Modifiers.Final)]
		[LineNumberTable(new byte[]
		{
			163, 14, 103, 249, 69, 166, 191, 99, 
			130, 166, 103, 144
		})]
		internal static string getTime(java.util.GregorianCalendar calendar)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.MQMD", "getTime(GregorianCalendar)", new object[]
				{
					calendar
				});
			}
			string result;
			if (calendar != null)
			{
				// Milliseconds become hundredths through division by 10, and setNumberToLength
				// pads them to two digits, so 5 ms gives "00".
				result = new java.lang.StringBuilder().append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(11)).toString(), 2)).append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(12)).toString(), 2)).append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(13)).toString(), 2)).append(MQMD.setNumberToLength(java.lang.Integer.valueOf(calendar.get(14) / 10).toString(), 2)).toString();
			}
			else
			{
				result = "        ";
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.MQMD", "getTime(GregorianCalendar)", result);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			163, 97, 103, 255, 58, 69, 104, 118, 
			130, 150, 112, 143, 103, 146
		})]
		protected internal void setDateAndTime(int year, int month, int day, int hour, int minute, int second, int millis)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQMD", "setDateAndTime(int,int,int,int,int,int,int)", new object[]
				{
					java.lang.Integer.valueOf(year),
					java.lang.Integer.valueOf(month),
					java.lang.Integer.valueOf(day),
					java.lang.Integer.valueOf(hour),
					java.lang.Integer.valueOf(minute),
					java.lang.Integer.valueOf(second),
					java.lang.Integer.valueOf(millis)
				});
			}
			// An existing calendar is reused and changed in place, so any other holder of that
			// same object sees the new time.
			if (this.putDateTime == null)
			{
				// The month argument is 1-based and is made zero-based here for
				// java.util.Calendar.
				this.putDateTime = new java.util.GregorianCalendar(year, month - 1, day, hour, minute, second);
			}
			else
			{
				this.putDateTime.set(year, month - 1, day, hour, minute, second);
			}
			this.putDateTime.setTimeZone(MQMD.GMT);
			// Milliseconds are set on their own because neither the constructor nor set(...) used
			// above takes them.
			this.putDateTime.set(14, millis);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQMD", "setDateAndTime(int,int,int,int,int,int,int)");
			}
		}

		[LineNumberTable(new byte[]
		{
			52, 103, 249, 163, 130, 111
		})]
		static MQMD()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQMD", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQMD.java");
			}
			// GMT and the shared converter are built once for the class, before any instance can
			// use them.
			MQMD.GMT = java.util.TimeZone.getTimeZone("GMT");
			MQMD.gmtConverter = new java.util.GregorianCalendar(MQMD.GMT);
		}
	}
}
