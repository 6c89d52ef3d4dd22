/*
 * Represents a versioned fixed-layout structure tagged with the eye-catcher LUSD and converts it
 * to and from a byte buffer. It holds options, two variable-length MQCHARV strings (subIdentity
 * and subName), a 24-byte subId, a 12-character alternateUserId and a 40-byte alternateSecurityId.
 * The static size methods compute only the fixed part for a given pointer size, and
 * getRequiredBufferSize adds the space the two strings need. writeToBuffer lays out the fixed part
 * first, leaving slots for the two string descriptors, then appends the string data after it.
 * readFromBuffer walks the same layout and returns whichever end lies further, the fixed part or
 * the string data.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
namespace com.ibm.mq.jmqi.system
{
	public class LpiUSD : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiUSD.java";

		/// <summary>
		/// Option flag values, assigned in the constructor as instance fields; the options value is
		/// passed to decodeOptions with the prefix lpiUSDO_ for trace and formatter output.
		/// </summary>
		public int lpiUSDO_NONE;

		public int lpiUSDO_LEAVE_ONLY;

		public int lpiUSDO_ALTERNATE_USER_AUTHORITY;

		public int lpiUSDO_SYNCPOINT;

		private const string lpiUSD_STRUCID = "LUSD";

		public const int lpiUSD_VERSION_1 = 1;

		public const int lpiUSD_CURRENT_VERSION = 1;

		/// <summary>
		/// Byte widths of the fixed fields; getSizeV1, writeToBuffer and readFromBuffer use the
		/// same widths as literal numbers, so any change here must be repeated in all three.
		/// </summary>
		private const int SIZEOF_STRUCID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_OPTIONS = 4;

		private const int SIZEOF_SUBID = 24;

		private const int SIZEOF_ALTERNATE_USER_ID = 12;

		private const int SIZEOF_ALTERNATE_SECURITY_ID = 40;

		/// <summary>
		/// Defaults to 1 in the constructor; setVersion accepts any value, but getSize can size
		/// only version 1.
		/// </summary>
		private int version;

		private int options;

		private MQCHARV subIdentity;

		private MQCHARV subName;

		/// <summary>
		/// Allocated once in the constructor; the setters copy bytes into it, while the getters
		/// return the array itself, so a caller who changes the returned array changes this
		/// structure.
		/// </summary>
		private byte[] subId;

		/// <summary>
		/// Starts as null and is written as a fixed 12-byte character field in the given codepage.
		/// </summary>
		private string alternateUserId;

		private byte[] alternateSecurityId;

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {160, 172, 103, 190, 99, 108, 105, 105, 101, 140, 103, 181})]
		public static int getSizeV1(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.LpiUSD", "getSizeV1(int)", new object[] {Convert.ToInt32(ptrSize)});
			}
			// The 12 bytes are the eye-catcher, version and options at 4 bytes each. Then come
			// pointer-size padding, the two MQCHARV descriptors, 76 = 24 subId + 12
			// alternateUserId + 40 alternateSecurityId, and trailing padding. The string data
			// itself is not counted here.
			int num = 12;
			num += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			num += MQCHARV.getSize(ptrSize);
			num += MQCHARV.getSize(ptrSize);
			num += 76;
			num += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.LpiUSD", "getSizeV1(int)", Convert.ToInt32(num));
			}
			return num;
		}

		[LineNumberTable(new byte[] {160, 219, 103, 223, 4, 147, 112, 144, 103, 182})]
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiUSD", "getRequiredBufferSize(int,JmqiCodepage)", new object[] {Convert.ToInt32(ptrSize), cp});
			}
			// Throws for any version other than 1, so an unsupported version fails before any
			// buffer is sized.
			int num = LpiUSD.getSize(base.env, version, ptrSize);
			// Each string adds the space its own data needs on top of the fixed part.
			num += subIdentity.getRequiredBufferSize(ptrSize, cp);
			num += subName.getRequiredBufferSize(ptrSize, cp);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiUSD", "getRequiredBufferSize(int,JmqiCodepage)", Convert.ToInt32(num));
			}
			return num;
		}

		[LineNumberTable(new byte[]
		{
			159, 54, 163, 103, 223, 32, 113, 98, 98, 130,
			114, 132, 111, 132, 111, 132, 106, 105, 132, 99,
			137, 99, 137, 112, 133, 116, 133, 112, 133, 106,
			105, 164, 101, 181, 101, 181, 103, 182
		})]
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"})]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool flag = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiUSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Convert.ToInt32(offset),
					Convert.ToInt32(ptrSize),
					Convert.ToBoolean(flag),
					cp,
					tls
				});
			}
			// The cast means this structure must be built with a JmqiSystemEnvironment; any other
			// environment type fails here with an invalid cast.
			com.ibm.mq.jmqi.@internal.JmqiDC jmqiDC = ((JmqiSystemEnvironment)base.env).getDC();
			int num = offset;
			// readFromBuffer rejects any buffer that does not begin with this eye-catcher.
			jmqiDC.writeMQField("LUSD", buffer, num, 4, cp, tls);
			num += 4;
			jmqiDC.writeI32(version, buffer, num, flag);
			num += 4;
			jmqiDC.writeI32(options, buffer, num, flag);
			num += 4;
			// The padding bytes are zeroed so that stale bytes from earlier use of the buffer do
			// not remain in them.
			int num2 = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			jmqiDC.clear(buffer, num, num2);
			num += num2;
			// Only the start of each descriptor slot is recorded here and the slot is skipped; the
			// descriptors are written at the end, once the position of the string data is known.
			int num3 = num;
			num += MQCHARV.getSize(ptrSize);
			int num4 = num;
			num += MQCHARV.getSize(ptrSize);
			// Copies exactly 24 bytes; Array.Copy throws if the buffer has less room than that
			// past num.
			Array.Copy(subId, 0, buffer, num, 24);
			num += 24;
			jmqiDC.writeMQField(alternateUserId, buffer, num, 12, cp, tls);
			num += 12;
			Array.Copy(alternateSecurityId, 0, buffer, num, 40);
			num += 40;
			num2 = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			jmqiDC.clear(buffer, num, num2);
			num += num2;
			// Each MQCHARV is given the structure's offset, its descriptor slot and the current
			// end; its return value becomes the new end, which this method returns.
			if (num3 > 0)
			{
				num = subIdentity.writeToBuffer(buffer, offset, num3, num, ptrSize, flag, cp);
			}
			if (num4 > 0)
			{
				num = subName.writeToBuffer(buffer, offset, num4, num, ptrSize, flag, cp);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiUSD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(num));
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {160, 87, 103, 155})]
		public virtual MQCHARV getSubName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "getSubName()", "getter", subName);
			}
			return subName;
		}

		[LineNumberTable(new byte[] {160, 76, 103, 187})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQCHARV getSubIdentity()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "getSubIdentity()", "getter", subIdentity);
			}
			return subIdentity;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {160, 154, 103, 190, 135, 103, 181})]
		public static int getCurrentSize(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.LpiUSD", "getCurrentSize(int)", new object[] {Convert.ToInt32(ptrSize)});
			}
			int sizeV = LpiUSD.getSizeV1(ptrSize);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.LpiUSD", "getCurrentSize(int)", Convert.ToInt32(sizeV));
			}
			return sizeV;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"}), LineNumberTable(new byte[]
		{
			159, 38, 131, 103, 223, 32, 113, 98, 130, 111,
			110, 186, 103, 178, 136, 164, 111, 164, 111, 164,
			172, 115, 110, 101, 195, 115, 110, 101, 195, 112,
			165, 116, 165, 112, 165, 204, 100, 162, 103, 182
		})]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			bool flag = swap;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiUSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Convert.ToInt32(offset),
					Convert.ToInt32(ptrSize),
					Convert.ToBoolean(flag),
					cp,
					tls
				});
			}
			com.ibm.mq.jmqi.@internal.JmqiDC jmqiDC = ((JmqiSystemEnvironment)base.env).getDC();
			int num = offset;
			// Tracks the furthest aligned end of any string data; -1 means none has been seen yet.
			int num2 = -1;
			string text = jmqiDC.readMQField(buffer, num, 4, cp, tls);
			// A buffer without the LUSD eye-catcher fails with MQCC_FAILED and reason 6107 before
			// any field of this object is changed.
			if (!text.Equals("LUSD"))
			{
				JmqiException ex = new JmqiException(base.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.LpiUSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			num += 4;
			// Version and options are read in the byte order chosen by swap; the version is not
			// checked against the supported versions here.
			version = jmqiDC.readI32(buffer, num, flag);
			num += 4;
			options = jmqiDC.readI32(buffer, num, flag);
			num += 4;
			num += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			// Each MQCHARV reads its descriptor at num and returns the position after it, while
			// getEndPosAligned(offset) reports where its string data ends; num2 keeps the larger
			// of these ends.
			num = subIdentity.readFromBuffer(buffer, offset, num, ptrSize, flag, tls);
			int endPosAligned = subIdentity.getEndPosAligned(offset);
			if (endPosAligned > num2)
			{
				num2 = endPosAligned;
			}
			num = subName.readFromBuffer(buffer, offset, num, ptrSize, flag, tls);
			int endPosAligned2 = subName.getEndPosAligned(offset);
			if (endPosAligned2 > num2)
			{
				num2 = endPosAligned2;
			}
			// Fills the existing 24-byte subId array, so any reference a caller obtained from
			// getSubId sees the new bytes.
			Array.Copy(buffer, num, subId, 0, 24);
			num += 24;
			alternateUserId = jmqiDC.readMQField(buffer, num, 12, cp, tls);
			num += 12;
			Array.Copy(buffer, num, alternateSecurityId, 0, 40);
			num += 40;
			num += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			// Returns the further of the two ends. For example, if the fixed part ends at 140 and
			// subName's aligned end is 180, the result is 180, so the caller resumes reading after
			// the string data.
			if (num2 > num)
			{
				num = num2;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiUSD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Convert.ToInt32(num));
			}
			return num;
		}

		/// <summary>
		/// Each flag is a single bit: 32 is 0x20, 262144 is 0x40000 and 67108864 is 0x4000000. They
		/// can therefore be combined with a bitwise OR into options.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			60, 233, 42, 135, 136, 139, 139, 103, 167, 141,
			237, 73, 103, 186, 108, 140, 103, 146
		})]
		public LpiUSD(JmqiEnvironment env) : base(env)
		{
			lpiUSDO_NONE = 0;
			lpiUSDO_LEAVE_ONLY = 32;
			lpiUSDO_ALTERNATE_USER_AUTHORITY = 262144;
			lpiUSDO_SYNCPOINT = 67108864;
			version = 1;
			options = 0;
			subId = new byte[24];
			alternateSecurityId = new byte[40];
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiUSD", "<init>(JmqiEnvironment)", new object[] {env});
			}
			// The two strings are created by the environment, so their type and behaviour follow
			// the environment passed in.
			subIdentity = env.newMQCHARV();
			subName = env.newMQCHARV();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiUSD", "<init>(JmqiEnvironment)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 199, 98, 139, 103, 130, 148, 135
		})]
		[Throws(new string[] {"com.ibm.mq.jmqi.JmqiException"}), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			// Version 1 is the only size known; every other version raises MQRC_UNEXPECTED_ERROR
			// with MQCC_FAILED.
			if (version == 1)
			{
				return LpiUSD.getSizeV1(ptrSize);
			}
			JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
			throw ex;
		}

		[LineNumberTable(new byte[] {79, 103, 191, 1})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "getVersion()", "getter", Convert.ToInt32(version));
			}
			return version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			93,
			103,
			187,
			103
		})]
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "setVersion(int)", "setter", Convert.ToInt32(version));
			}
			this.version = version;
		}

		[LineNumberTable(new byte[]
		{
			104, 103, 114, 191, 38
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// The trace shows the value in decimal, in hex and as decoded flag names; for
				// example, options 32 are traced as "32 (0x20) - " followed by the decoded text.
				string text = decodeOptions(options, "lpiUSDO_");
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[]
				{
					java.lang.Integer.valueOf(options),
					java.lang.Integer.valueOf(options),
					text
				}));
			}
			return options;
		}

		[LineNumberTable(new byte[]
		{
			118, 103, 109, 191, 28, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				string text = decodeOptions(options, "lpiUSDO_");
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[]
				{
					java.lang.Integer.valueOf(options),
					java.lang.Integer.valueOf(options),
					text
				}));
			}
			this.options = options;
		}

		[LineNumberTable(new byte[] {160, 66, 103, 155})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getSubId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiUSD", "getSubId()", "getter", subId);
			}
			return subId;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {160, 99, 103, 145, 114})]
		public virtual void setSubId(byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "setSubId(byte[])", subId);
			}
			// Copies 24 bytes from value into the existing array rather than keeping a reference
			// to value.
			com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(value, 0, subId, 0, 24);
		}

		[LineNumberTable(new byte[] {160, 110, 103, 145})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getAlternateUserId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "getAlternateUserId()", alternateUserId);
			}
			return alternateUserId;
		}

		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[] {160, 121, 103, 140, 103})]
		public virtual void setAlternateUserId(string value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "setAlternateUserId()", value);
			}
			alternateUserId = value;
		}

		[LineNumberTable(new byte[] {160, 132, 103, 145})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getAlternateSecurityId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "getAlternateSecurityId", alternateSecurityId);
			}
			return alternateSecurityId;
		}

		[LineNumberTable(new byte[] {160, 143, 103, 140, 114})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAlternateSecurityId(byte[] value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "setAlternateSecurityId", value);
			}
			// Copies 40 bytes from value into the existing array, so later changes to value do not
			// reach this structure.
			com.ibm.mq.jmqi.@internal.JmqiTools.byteArrayCopy(value, 0, alternateSecurityId, 0, 40);
		}

		[LineNumberTable(new byte[]
		{
			161, 131, 113, 113, 114, 108, 113, 113, 113, 113,
			115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("options", options);
			// The decoded flag names are added beside the raw options value so that formatted
			// output shows both.
			string text = decodeOptions(options, "lpiUSDO_");
			fmt.add("option flags", text);
			fmt.add("subIdentity", subIdentity);
			fmt.add("subName", subName);
			fmt.add("subId", subId);
			fmt.add("alternateUserId", alternateUserId);
			fmt.add("alternateSecurityId", alternateSecurityId);
		}

		[LineNumberTable(new byte[] {159, 129, 165, 103, 155})]
		static LpiUSD()
		{
			com.ibm.mq.jmqi.@internal.AbstractMqiStructure.xk();
			// When tracing is on, the SCCS id is recorded once, at class initialization.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.LpiUSD", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiUSD.java");
			}
		}
	}
}
