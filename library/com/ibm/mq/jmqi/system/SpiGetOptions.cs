/*
 * Holds a set of get-options values and converts them to and from a binary layout whose length and
 * field positions depend on the version (2, 3 or 4), the pointer size and the zOS_ flag. getSize
 * picks a per-version size helper, and each helper builds on the field total of the version below
 * it; getRequiredBufferSize applies it to the instance's current version and flag. writeToBuffer
 * and readFromBuffer walk the same field sequence with a running offset, so they must stay in step
 * with each other and with the size helpers. Call setZOS before either transfer, because
 * readFromBuffer takes the version from the buffer but not the flag.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Runtime;
using IKVM.Attributes;
using java.lang;

#pragma warning disable 0109

namespace com.ibm.mq.jmqi.system
{
	public class SpiGetOptions : com.ibm.mq.jmqi.@internal.AbstractMqiStructure
	{
		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/SpiGetOptions.java";
		/// <summary>
		/// Four-character structure identifier that writeToBuffer emits first and readFromBuffer
		/// requires before it changes any field.
		/// </summary>
		private const string lpiGETOPT_STRUC_ID = "LGO ";
		public const int lpiGETOPT_VERSION_2 = 2;
		public const int lpiGETOPT_VERSION_3 = 3;
		public const int lpiGETOPT_VERSION_4 = 4;
		/// <summary>
		/// Byte widths of the layout. getFieldSizeV2 sums the first group: 4+4+4+4+8+4 = 28 in the
		/// distributed case, and 4+4+4+4+4+4+4 = 28 when zOS_ is set, so both queue-time forms give
		/// the same length.
		/// </summary>
		private const int SIZEOF_STRUCID = 4;
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_OPTIONS = 4;
		private const int SIZEOF_QUEUE_EMPTY = 4;
		private const int SIZEOF_QTIME_DISTRIBUTED = 8;
		private const int SIZEOF_QTIME_ZOS = 4;
		private const int SIZEOF_PADDING1 = 4;
		private const int SIZEOF_INHERITED = 4;
		/// <summary>
		/// Publish flags (2), property flags (1) and padding (1) make the 4 bytes that
		/// getFieldSizeV3 adds as a literal.
		/// </summary>
		private const int SIZEOF_PUBLISH_FLAGS = 2;
		private const int SIZEOF_PROP_FLAGS = 1;
		private const int SIZEOF_PADDING2 = 1;
		/// <summary>
		/// With a pointer-sized slot, these three 4-byte words make the ptrSize + 12 bytes that
		/// getFieldSizeV4 adds as literals.
		/// </summary>
		private const int SIZEOF_NEW_MSG_BUFFER_LEN = 4;
		private const int SIZEOF_MAX_MSG_BUFFER_LEN = 4;
		private const int SIZEOF_SPARE1 = 4;
		/// <summary>
		/// Option bits for options_. Each is a distinct power of two (1 through 2048, then 262144),
		/// so they combine with bitwise OR without overlapping.
		/// </summary>
		public const int lpiGETOPT_INHERIT = 1;
		public const int lpiGETOPT_COMMIT = 2;
		public const int lpiGETOPT_COMMIT_IF_YOU_LIKE = 4;
		public const int lpiGETOPT_COMMIT_ASYNC = 8;
		public const int lpiGETOPT_SHORT_TXN = 16;
		public const int lpiGETOPT_REPEATING_GET = 32;
		public const int lpiGETOPT_ASYNC_CONSUME = 64;
		public const int lpiGETOPT_FULL_MESSAGE = 128;
		public const int lpiGETOPT_QTIME = 256;
		public const int lpiGETOPT_RESET_QTIME = 512;
		public const int lpiGETOPT_CANCEL_WAIT = 1024;
		public const int lpiGETOPT_RESIZE_BUF = 2048;
		public const int lpiGETOPT_ALLOW_BROWSE_INSTEAD = 262144;
		/// <summary>
		/// Values for propFlags_, which reaches the buffer only as its low byte.
		/// </summary>
		public const int lpiPROPFLAGS_NONE = 0;
		public const int lpiPROPFLAGS_INCS_NON_OPTIONAL = 16;

		/// <summary>
		/// Selects which trailing blocks are transferred. getSize accepts only 2, 3 or 4;
		/// readFromBuffer overwrites it with the buffer's value.
		/// </summary>
		private int version_;
		private int options_;
		private int queueEmpty_;
		/// <summary>
		/// Only one of the two queue-time fields is written or read per transfer, chosen by zOS_.
		/// The other keeps whatever value it had.
		/// </summary>
		private long qTime_distributed_;
		private int qTime_zos_;
		private int inherited_;
		private int publishFlags_;
		private int propFlags_;
		/// <summary>
		/// Chooses the queue-time layout: 4 zero bytes plus a 4-byte value when true, one 8-byte
		/// value when false.
		/// </summary>
		private bool zOS_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void NoOp()
		{
		}
		
		[LineNumberTable(new byte[] {
			159, 29, 66, 104, 140
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSizeV2(int ptrSize, bool isZOS)
		{
			// Adds the JmqiTools.padding result for ptrSize to the 28-byte field total.
			// writeToBuffer and readFromBuffer use the same call for version 2, so their offsets
			// match this size.
			int num = isZOS ? 1 : 0;
			int num2 = getFieldSizeV2(ptrSize, num != 0);
			num2 += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			return num2;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			26,
			98,
			136
		})]
		public static int getSizeV3(int ptrSize, bool isZOS)
		{
			// Version 3 adds no trailing padding, so the size is 32 bytes whatever ptrSize is.
			// writeToBuffer also pads nothing for version 3.
			int num = isZOS ? 1 : 0;
			return getFieldSizeV3(ptrSize, num != 0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159,
			23,
			98,
			104,
			140
		})]
		public static int getSizeV4(int ptrSize, bool isZOS)
		{
			int num = isZOS ? 1 : 0;
			// With ptrSize 8, the field total is 32 + 8 + 12 = 52, and then the same padding call
			// as version 2 is added.
			int num2 = getFieldSizeV4(ptrSize, num != 0);
			num2 += com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
			return num2;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 149, 103, 191, 4,
			153, 103, 182
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Entry and exit tracing is guarded by Trace.isOn, so the arguments are boxed only
			// when tracing is active.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getRequiredBufferSize(int,JmqiCodepage)", new object[]
				{
					Integer.valueOf(ptrSize),
					cp
				});
			}
			// Uses the current version_ and zOS_, so setVersion and setZOS must come first. A
			// version outside 2–4 makes getSize throw JmqiException.
			int size = getSize(env, version_, ptrSize, zOS_);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getRequiredBufferSize(int,JmqiCodepage)", Integer.valueOf(size));
			}
			return size;
		}
		
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[LineNumberTable(new byte[]
		{
			159, 8, 67, 103, 223,
			32, 113, 130, 114, 132,
			111, 132, 111, 132, 111,
			100, 136, 105, 132, 111,
			100, 162, 111, 164, 111,
			100, 137, 106, 105, 132,
			137, 111, 132, 106, 132,
			105, 132, 137, 105, 132,
			105, 132, 105, 132, 105,
			132, 137, 106, 105, 164,
			103, 182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// The swap flag is passed to every multi-byte read or write and decides the byte order
			// used.
			int num = ((!swap) ? 0 : 1);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(num != 0),
					cp,
					tls
				});
			}
			// The environment must be a JmqiSystemEnvironment; the cast throws
			// InvalidCastException for any other type.
			com.ibm.mq.jmqi.@internal.JmqiDC dC = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
			// Running write position. Its final value, the offset just past the structure, is
			// returned so the caller can place the next structure.
			int result = offset;
			// The identifier is converted through codepage cp and tls, the same way readFromBuffer
			// reads it back.
			dC.writeMQField("LGO ", buffer, result, 4, cp, tls);
			result += 4;
			dC.writeI32(version_, buffer, result, num != 0);
			result += 4;
			dC.writeI32(options_, buffer, result, num != 0);
			result += 4;
			dC.writeI32(queueEmpty_, buffer, result, num != 0);
			result += 4;
			// Both branches take 8 bytes. For example, with offset 0 the inherited value lands at
			// offset 24 in either layout.
			if (zOS_)
			{
				dC.clear(buffer, result, 4);
				result += 4;
				dC.writeI32(qTime_zos_, buffer, result, num != 0);
				result += 4;
			}
			else
			{
				dC.writeI64(qTime_distributed_, buffer, result, num != 0);
				result += 8;
			}
			dC.writeI32(inherited_, buffer, result, num != 0);
			result += 4;
			// writeToBuffer does not check the version. Any version writes the 28-byte prefix, and
			// the blocks below are chosen by these comparisons alone.
			if (version_ == 2)
			{
				// Version 2 ends with padding sized by ptrSize. It is zeroed so that stale buffer
				// bytes are not sent.
				int num2 = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
				dC.clear(buffer, result, num2);
				result += num2;
			}
			if (version_ >= 3)
			{
				// The casts keep only the low bits. A propFlags_ of 0x110 is written as the byte
				// 0x10, and publishFlags_ keeps its low 16 bits.
				dC.writeU16(publishFlags_, buffer, result, num != 0);
				result += 2;
				buffer[result] = (byte)propFlags_;
				result++;
				// Zero byte that completes the 4-byte block counted by getFieldSizeV3.
				dC.clear(buffer, result, 1);
				result++;
			}
			if (version_ >= 4)
			{
				// The version 4 block is zero-filled: a pointer-sized slot and three 4-byte words.
				// This class holds no values for them.
				dC.clear(buffer, result, ptrSize);
				result += ptrSize;
				dC.clear(buffer, result, 4);
				result += 4;
				dC.clear(buffer, result, 4);
				result += 4;
				dC.clear(buffer, result, 4);
				result += 4;
			}
			// The trailing padding applies to exactly 2 and 4. Version 3 ends right after the flag
			// block, which matches getSizeV3.
			if (version_ == 4)
			{
				int num2 = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
				dC.clear(buffer, result, num2);
				result += num2;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(result));
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			158, 243, 67, 103, 223,
			32, 113, 130, 110, 109,
			122, 103, 178, 136, 164,
			111, 164, 111, 164, 111,
			132, 136, 164, 111, 100,
			162, 111, 196, 111, 132,
			137, 107, 165, 137, 111,
			164, 105, 164, 164, 137,
			164, 164, 164, 164, 137,
			107, 165, 103, 182
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// Mirrors writeToBuffer step for step, but skips padding and reserved areas instead of
			// checking them.
			int num = ((!swap) ? 0 : 1);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[]
				{
					buffer,
					Integer.valueOf(offset),
					Integer.valueOf(ptrSize),
					java.lang.Boolean.valueOf(num != 0),
					cp,
					tls
				});
			}
			com.ibm.mq.jmqi.@internal.JmqiDC dC = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)env).getDC();
			// Running read position, returned as the offset just past the structure.
			int num2 = offset;
			string text = dC.readMQField(buffer, num2, 4, cp, tls);
			// A wrong identifier throws JmqiException with completion code MQCC_FAILED and reason
			// 6107, before any field of this object changes.
			if (!"LGO ".Equals(text))
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			num2 += 4;
			// The version is taken from the buffer, so the branches below follow the sender's
			// version, not the one set earlier.
			version_ = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			options_ = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			queueEmpty_ = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			// zOS_ is not read from the buffer. It must already match the sender's layout, or
			// every later field is read from the wrong offset.
			if (zOS_)
			{
				// Skips the 4 zero bytes that writeToBuffer clears ahead of the 4-byte queue time.
				num2 += 4;
				qTime_zos_ = dC.readI32(buffer, num2, num != 0);
				num2 += 4;
			}
			else
			{
				qTime_distributed_ = dC.readI64(buffer, num2, num != 0);
				num2 += 8;
			}
			inherited_ = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			if (version_ == 2)
			{
				// Skips the version 2 padding with the same size calculation that writeToBuffer
				// uses.
				int num3 = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
				num2 += num3;
			}
			if (version_ >= 3)
			{
				// readU16 returns the field as an unsigned int.
				publishFlags_ = dC.readU16(buffer, num2, num != 0);
				num2 += 2;
				// The sbyte cast sign-extends, so the byte 0x90 is stored as -112, not 144.
				propFlags_ = (sbyte)buffer[num2];
				num2++;
				num2++;
			}
			if (version_ >= 4)
			{
				// The pointer slot and three words are skipped, not stored. The total matches the
				// ptrSize + 12 in getFieldSizeV4.
				num2 += ptrSize;
				num2 += 4;
				num2 += 4;
				num2 += 4;
			}
			if (version_ == 4)
			{
				// Version 4 skips the same trailing padding as version 2. Versions other than 2–4
				// skip none.
				int num3 = com.ibm.mq.jmqi.@internal.JmqiTools.padding(ptrSize, 0, 4, 4);
				num2 += num3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", Integer.valueOf(num2));
			}
			return num2;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 144, 103, 109, 191,
			28, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptions(int options)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Trace text shows the value in decimal and hex, plus the names that decodeOptions
				// builds from the "lpiGETOPT_" prefix.
				string text = decodeOptions(options, "lpiGETOPT_");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setOptions(int)", "setter", java.lang.String.format("%d (0x%x) - %s", new object[]
				{
					Integer.valueOf(options),
					Integer.valueOf(options),
					text
				}));
			}
			// Stored as given. Any bit pattern is accepted, including bits with no matching
			// lpiGETOPT_ constant.
			options_ = options;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 129, 103, 114, 191,
			38
		})]
		public virtual int getOptions()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				string text = decodeOptions(options_, "lpiGETOPT_");
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getOptions()", "getter", java.lang.String.format("%d (0x%x) - %s", new object[]
				{
					Integer.valueOf(options_),
					Integer.valueOf(options_),
					text
				}));
			}
			return options_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 65, 233, 47, 103,
			103, 103, 104, 103, 103,
			103, 135, 231, 73, 103,
			186, 103, 146
		})]
		public SpiGetOptions(JmqiEnvironment env)
			: base(env)
		{
			// Defaults are version 2, the distributed queue-time layout, and zero for every value.
			// A new instance therefore serialises as 28 bytes plus version 2 padding.
			version_ = 2;
			options_ = 0;
			queueEmpty_ = 0;
			qTime_distributed_ = 0L;
			qTime_zos_ = 0;
			inherited_ = 0;
			publishFlags_ = 0;
			propFlags_ = 0;
			zOS_ = false;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "<init>(JmqiEnvironment)", new object[]
				{
					env
				});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "<init>(JmqiEnvironment)");
			}
		}
		
		private static int getFieldSizeV2(int ptrSize, bool isZOS)
		{
			// Starts from the identifier, version, options and queue-empty fields (16 bytes). The
			// zOS_ branch then adds 8 and the distributed branch adds 8, so both reach 24 before
			// the inherited field.
			int size = SIZEOF_STRUCID + SIZEOF_VERSION + SIZEOF_OPTIONS + SIZEOF_QUEUE_EMPTY;
			if (isZOS)
			{
				size += SIZEOF_PADDING1 + SIZEOF_QTIME_ZOS;
			}
			else
			{
				size += SIZEOF_QTIME_DISTRIBUTED;
			}
			size += SIZEOF_INHERITED;
			return size;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 36, 162, 104, 132
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int getFieldSizeV3(int ptrSize, bool isZOS)
		{
			// Adds the 4-byte block of publish flags, property flags and padding to the version 2
			// field total.
			int num = isZOS ? 1 : 0;
			int num2 = getFieldSizeV2(ptrSize, num != 0);
			num2 += 4;
			return num2;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 33, 162, 104, 138
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int getFieldSizeV4(int ptrSize, bool isZOS)
		{
			int num = isZOS ? 1 : 0;
			int num2 = getFieldSizeV3(ptrSize, num != 0);
			// Adds the pointer-sized slot and the three reserved words. With ptrSize 4 this is 32
			// + 4 + 12 = 48.
			num2 = num2 + ptrSize + 4 + 4 + 4;
			return num2;
		}
		
		[LineNumberTable(new byte[]
		{
			159, 19, 130, 98, 150,
			104, 130, 104, 130, 104,
			130, 116, 135
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrSize, bool isZOS)
		{
			int num = isZOS ? 1 : 0;
			int result;
			// Only versions 2, 3 and 4 have a size. Any other value throws JmqiException with
			// MQCC_FAILED and MQRC_UNEXPECTED_ERROR.
			switch (version)
			{
			case 2:
				result = getSizeV2(ptrSize, num != 0);
				break;
			case 3:
				result = getSizeV3(ptrSize, num != 0);
				break;
			case 4:
				result = getSizeV4(ptrSize, num != 0);
				break;
			default:
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
				throw ex;
			}
			}
			return result;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 80, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isZOS()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "isZOS()", "getter", java.lang.Boolean.valueOf(zOS_));
			}
			return zOS_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			159, 91, 98, 103, 187,
			103
		})]
		public virtual void setZOS(bool isZOS)
		{
			int num = isZOS ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setZOS(boolean)", "setter", java.lang.Boolean.valueOf(num != 0));
			}
			// Changes the layout used by every later getRequiredBufferSize, writeToBuffer and
			// readFromBuffer call on this instance.
			zOS_ = num != 0;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 103, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getVersion()", "getter", Integer.valueOf(version_));
			}
			return version_;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 117, 103, 187, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setVersion(int version)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setVersion(int)", "setter", Integer.valueOf(version));
			}
			// Not checked here. An unsupported value surfaces only when getSize throws during
			// getRequiredBufferSize.
			version_ = version;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 157, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getInherited()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getInherited()", "getter", Integer.valueOf(inherited_));
			}
			return inherited_;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 169, 103, 187, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setInherited(int inherited)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setInherited(int)", "setter", Integer.valueOf(inherited));
			}
			inherited_ = inherited;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 181, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getQTime_distributed()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getQTime_distributed()", "getter", Long.valueOf(qTime_distributed_));
			}
			return qTime_distributed_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 192, 103, 187, 103
		})]
		public virtual void setQTime_distributed(long time)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setQTime_distributed(long)", "setter", Long.valueOf(time));
			}
			qTime_distributed_ = time;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 203, 103, 191, 2
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual long getQTime_zos()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getQTime_zos()", "getter", Long.valueOf(qTime_zos_));
			}
			// Returns the stored int widened to long, although the setter takes an int.
			return qTime_zos_;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 214, 103, 187, 103
		})]
		public virtual void setQTime_zos(int time)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setQTime_zos(int)", "setter", Integer.valueOf(time));
			}
			// Written only when zOS_ is true; otherwise qTime_distributed_ is used.
			qTime_zos_ = time;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 225, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getQueueEmpty()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getQueueEmpty()", "getter", Integer.valueOf(queueEmpty_));
			}
			return queueEmpty_;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 237, 103, 187, 135
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setQueueEmpty(int queueEmpty)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setQueueEmpty(int)", "setter", Integer.valueOf(queueEmpty));
			}
			// Sent and received as a 4-byte signed integer in every version.
			queueEmpty_ = queueEmpty;
		}
		
		[LineNumberTable(new byte[]
		{
			160, 249, 103, 191, 1
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getPublishFlags()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getPublishFlags()", "getter", Integer.valueOf(publishFlags_));
			}
			return publishFlags_;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 4, 103, 187, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPublishFlags(int publishFlags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setPublishFlags(int)", "setter", Integer.valueOf(publishFlags));
			}
			// Only the low 16 bits reach the buffer, and only for version 3 and above.
			publishFlags_ = publishFlags;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			161, 15, 103, 191, 1
		})]
		public virtual int getPropFlags()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "getPropFlags()", "getter", Integer.valueOf(propFlags_));
			}
			return propFlags_;
		}
		
		[LineNumberTable(new byte[]
		{
			161, 26, 103, 187, 103
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setPropFlags(int propFlags)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jmqi.system.SpiGetOptions", "setPropFlags(int)", "setter", Integer.valueOf(propFlags));
			}
			// Only the low 8 bits reach the buffer, and only for version 3 and above.
			propFlags_ = propFlags;
		}
		
		[LineNumberTable(new byte[]
		{
			162, 97, 113, 113, 114,
			108, 113, 113, 113, 113,
			113, 115
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(com.ibm.mq.jmqi.@internal.JmqiStructureFormatter fmt)
		{
			// Lists both queue-time fields whatever zOS_ is, and lists options twice: as the raw
			// number and as the decoded flag names.
			fmt.add("version", version_);
			fmt.add("options", options_);
			string text = decodeOptions(options_, "lpiGETOPT_");
			fmt.add("option flags", text);
			fmt.add("queueEmpty", queueEmpty_);
			fmt.add("qTime.dist", qTime_distributed_);
			fmt.add("qTime.zos", qTime_zos_);
			fmt.add("inherited", inherited_);
			fmt.add("publishFlags", publishFlags_);
			fmt.add("propFlags", propFlags_);
		}
		
		[LineNumberTable(new byte[]
		{
			159, 121, 165, 103, 187
		})]
		static SpiGetOptions()
		{
			// Runs once when the type is initialised, and records the identifier string only if
			// tracing is already on at that moment.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.system.SpiGetOptions", "static", "SCCS id", SpiGetOptions.sccsid2);
			}
		}
		
	}
}
