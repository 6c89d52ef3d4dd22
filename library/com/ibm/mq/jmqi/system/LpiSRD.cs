/*
 * Converts a fixed-layout structure tagged "LSRD" to and from a byte buffer, with a
 * variable-length name carried by an MQCHARV after the fixed fields. writeToBuffer and
 * readFromBuffer walk the fields in the order getFieldSizeV1 adds them up, with alignment gaps and
 * a descriptor slot whose sizes depend on ptrSize. The name's descriptor sits in the fixed part,
 * and its data is handed to the MQCHARV relative to the structure start. The size methods reject
 * any version but 1. The object keeps its field values between calls, so a read overwrites the
 * arrays a setter supplied.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.constants;

namespace com.ibm.mq.jmqi.system
{
	public class LpiSRD : AbstractMqiStructure
	{
		internal const String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiSRD.java";

		/// <summary>
		/// Eye-catcher written first by writeToBuffer; readFromBuffer rejects any buffer whose
		/// first four characters differ from it.
		/// </summary>
		public const String lpiSRD_STRUCID = "LSRD";

		public const int lpiSRD_VERSION_1 = 1;

		public const int lpiSRD_CURRENT_VERSION = 1;

		public const int lpiSR_ACTION_PUBLICATION = 1;

		/// <summary>
		/// The option values are distinct bits, so they can be combined; 0 means no bit is set.
		/// </summary>
		public const int lpiSRO_NONE = 0;

		public const int lpiSRO_SCOPE_GLOBAL = 1;

		public const int lpiSRO_ALTERNATE_USER_AUTHORITY = 2;

		/// <summary>
		/// Version 1 totals for three pointer widths; getSizeV1 varies with ptrSize only through
		/// its two padding terms and MQCHARV.getSize.
		/// </summary>
		public const int lpiSRD_LENGTH_1_32BIT = 112;

		public const int lpiSRD_LENGTH_1_64BIT = 120;

		public const int lpiSRD_LENGTH_1_128BIT = 144;

		public const int lpiSRD_CURRENT_LENGTH_32BIT = 112;

		public const int lpiSRD_CURRENT_LENGTH_64BIT = 120;

		public const int lpiSRD_CURRENT_LENGTH_128BIT = 144;

		/// <summary>
		/// Byte widths of the fixed fields; the serialization and sizing methods use the same
		/// widths as literals, so a change here must be mirrored there.
		/// </summary>
		private const int SIZEOF_STRUC_ID = 4;

		private const int SIZEOF_VERSION = 4;

		private const int SIZEOF_OPTIONS = 4;

		private const int SIZEOF_ALTERNATE_USER_ID = 12;

		private const int SIZEOF_ALTERNATE_SECURITY_ID = 40;

		private const int SIZEOF_SUB_ID = 24;

		private const int SIZEOF_SUB_NAME = 20;

		private const int SIZEOF_ACTION_COUNTER = 4;

		/// <summary>
		/// getSize accepts only 1; readFromBuffer replaces this with whatever version the buffer
		/// holds.
		/// </summary>
		private int version;

		private int options;

		private String alternateUserId;

		/// <summary>
		/// Copied into and out of with a fixed 40-byte Array.Copy, so it must hold at least 40
		/// bytes.
		/// </summary>
		private byte[] alternateSecurityId;

		/// <summary>
		/// Copied into and out of with a fixed 24-byte Array.Copy, so it must hold at least 24
		/// bytes.
		/// </summary>
		private byte[] subId;

		/// <summary>
		/// Only its descriptor lies inside the fixed part; its data is written from the end of the
		/// fixed part.
		/// </summary>
		private MQCHARV subName;

		private int actionCounter;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			// Fixed part for the current version, which throws unless it is 1, plus what subName
			// needs for its data in this codepage.
			int num = getSize(this.env, this.version, ptrSize);
			num += this.subName.getRequiredBufferSize(ptrSize, cp);
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			// The flag is held as an int and turned back into a bool for each integer write.
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSRD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]
				{
					buffer,
                    offset,
                    ptrSize,
                    num != 0,
					cp,
					tls
				});
			}
			JmqiDC dC = ((JmqiSystemEnvironment)this.env).getDC();
			// start2 keeps the structure's start so subName can be written relative to it.
			int start = offset;
			int start2 = start;
			dC.writeMQField(LpiSRD.lpiSRD_STRUCID, buffer, start, 4, cp, tls);
			start += 4;
			dC.writeI32(this.version, buffer, start, num != 0);
			start += 4;
			dC.writeI32(this.options, buffer, start, num != 0);
			start += 4;
			dC.writeField(this.alternateUserId, buffer, start, 12, cp, tls);
			start += 12;
			// Exactly 40 and then 24 bytes are copied; a shorter array makes Array.Copy throw
			// ArgumentException, and a longer one has only its leading bytes sent.
			Array.Copy(this.alternateSecurityId, 0, buffer, start, 40);
			start += 40;
			Array.Copy(this.subId, 0, buffer, start, 24);
			start += 24;
			// The alignment before the descriptor depends on pointer width; the gap is zeroed so
			// no stale buffer bytes go out.
			int num2 = JmqiTools.padding(ptrSize, 0, 0, 8);
			dC.clear(buffer, start, num2);
			start += num2;
			// The descriptor slot is only reserved here; subName.writeToBuffer fills it at the
			// end, once the data position is known.
			int loc_struc = start;
			start += MQCHARV.getSize(ptrSize);
			dC.writeI32(this.actionCounter, buffer, start, num != 0);
			start += 4;
			// This trailing pad applies only to version 1 and matches the term getSizeV1 adds.
			if (this.version == 1)
			{
				num2 = JmqiTools.padding(ptrSize, 0, 4, 12);
				dC.clear(buffer, start, num2);
				start += num2;
			}
			// subName gets the structure start, its descriptor slot and the current end, and its
			// returned position becomes this method's result.
			start = this.subName.writeToBuffer(buffer, start2, loc_struc, start, ptrSize, num != 0, cp);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSRD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", start);
			}
			return start;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSRD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new Object[]
				{
					buffer,
                    offset,
                    ptrSize,
                    num != 0,
					cp,
					tls
				});
			}
			JmqiDC dC = ((JmqiSystemEnvironment)this.env).getDC();
			int num2 = offset;
			int num3 = num2;
			// num4 tracks the furthest aligned end reached by subName's data, which can lie past
			// the fixed part.
			int num4 = 0;
			String text = dC.readMQField(buffer, num2, 4, cp, tls);
			// The check runs before any field is stored, so a wrong eye-catcher leaves the object
			// unchanged and fails with reason 6107.
			if (!String.Equals(text, LpiSRD.lpiSRD_STRUCID))
			{
				JmqiException ex = new JmqiException(this.env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6107, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.system.LpiSRD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			num2 += 4;
			// The version is not checked here; a value other than 1 only causes the trailing pad
			// below to be skipped.
			this.version = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			this.options = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			this.alternateUserId = dC.readField(buffer, num2, 12, cp, tls);
			num2 += 12;
			Array.Copy(buffer, num2, this.alternateSecurityId, 0, 40);
			num2 += 40;
			Array.Copy(buffer, num2, this.subId, 0, 24);
			num2 += 24;
			int num5 = JmqiTools.padding(ptrSize, 0, 0, 8);
			num2 += num5;
			// Reads the descriptor at the current position; the returned position is just past the
			// descriptor, which is where actionCounter is read next.
			num2 = this.subName.readFromBuffer(buffer, num3, num2, ptrSize, num != 0, tls);
			// End of the name data, aligned and located from the structure start num3.
			int endPosAligned = this.subName.getEndPosAligned(num3);
			if (endPosAligned > num4)
			{
				num4 = endPosAligned;
			}
			this.actionCounter = dC.readI32(buffer, num2, num != 0);
			num2 += 4;
			if (this.version == 1)
			{
				num5 = JmqiTools.padding(ptrSize, 0, 4, 12);
				num2 += num5;
			}
			// The result is whichever end is further, so the caller continues after both. For
			// example, a fixed part ending at 120 with name data ending at 140 returns 140.
			if (num4 > num2)
			{
				num2 = num4;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSRD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", num2);
			}
			return num2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal LpiSRD(JmqiEnvironment env) : base(env)
		{
			// Defaults: version 1, no options, empty alternate user id, and copies of the
			// none-values for the security and subscription ids, since readFromBuffer writes
			// into them.
			this.version = 1;
			this.options = 0;
			this.alternateUserId = "";
			this.alternateSecurityId = (byte[]) CMQC.MQSID_NONE.Clone();
			this.subId = (byte[]) CMQC.MQCI_NONE.Clone();
			this.actionCounter = 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSRD", "<init>(JmqiEnvironment)", new Object[]
				{
					env
				});
			}
			this.subName = env.newMQCHARV();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSRD", "<init>(JmqiEnvironment)");
			}
		}

		/// <summary>
		/// Size up to and including actionCounter; getSizeV1 adds the trailing pad.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int getFieldSizeV1(JmqiEnvironment env, int ptrSize)
		{
			int num = 0;
			// The running total follows the order in writeToBuffer: id, version, options, user id,
			// security id, subscription id, alignment. The subName descriptor counts at its size
			// for this pointer width, followed by the action counter.
			num += 4;
			num += 4;
			num += 4;
			num += 12;
			num += 40;
			num += 24;
			num += JmqiTools.padding(ptrSize, 0, 0, 8);
			num += MQCHARV.getSize(ptrSize);
			return num + 4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int result;
			// Any version other than 1 fails with reason 6128, so an unsupported setVersion value
			// makes getSize, getRequiredBufferSize and getRequiredInputBufferSize throw.
			if (version != 1)
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, 6128, null);
				throw ex;
			}
			result = getSizeV1(env, ptrSize);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getSizeV1(JmqiEnvironment env, int ptrSize)
		{
			int num = getFieldSizeV1(env, ptrSize);
			// These padding arguments differ from the ones after subId; this is the same trailing
			// term writeToBuffer emits for version 1.
			return num + JmqiTools.padding(ptrSize, 0, 4, 12);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getSize(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSRD", "getSize(int)", new Object[]
				{
					ptrSize
				});
			}
			// Instance form that uses the object's own version, so it throws under the same rule.
			int size = getSize(this.env, this.version, ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSRD", "getSize(int)", size);
			}
			return size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getCurrentVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getCurrentVersion()", "getter", 1);
			}
			// Fixed at 1, the only version getSize accepts.
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getRequiredInputBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSRD", "getRequiredInputBufferSize(int,JmqiCodepage)", new Object[]
				{
					ptrSize,
					cp
				});
			}
			// Fixed part plus what subName needs to receive its data in this codepage.
			int num = getSize(ptrSize);
			num += this.subName.getRequiredInputBufferSize(ptrSize, cp);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSRD", "getRequiredInputBufferSize(int,JmqiCodepage)", num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getMaximumRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiSRD", "getMaximumRequiredBufferSize(int,JmqiCodepage)", new Object[]
				{
					ptrSize,
					cp
				});
			}
			int num = getSize(ptrSize);
			// A flat 10240 bytes is added in place of subName's measured need, so the result does
			// not depend on the name's contents or on cp.
			num += 10240;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiSRD", "getMaximumRequiredBufferSize(int,JmqiCodepage)", num);
			}
			return num;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getVersion()", "getter", this.version);
			}
			return this.version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "setVersion(int)", "setter", version);
			}
			// No range check is made; an unsupported value is caught only when getSize runs.
			this.version = version;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOptions()
		{
			if (Trace.isOn)
			{
				// Traced as decimal, hex and the names decodeOptions finds for the lpiSRO_ prefix;
				// for example, 3 traces as "3 (0x3) - " followed by those names. The stored value
				// is not affected.
				String str = decodeOptions(this.options, "lpiSRO_");
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getOptions()", "getter", String.Format("{0} (0x{1:x}) - {2}", this.options, this.options, str));
			}
			return this.options;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptions(int options)
		{
			if (Trace.isOn)
			{
				String str = decodeOptions(options, "lpiSRO_");
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "setOptions(int)", "setter", String.Format("{0} (0x{1:x}) - {2}", options, options, str));
			}
			this.options = options;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual String getAlternateUserId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getAlternateUserId()", "getter", this.alternateUserId);
			}
			return this.alternateUserId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAlternateUserId(String alternateUserId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "setAlternateUserId(String)", "setter", alternateUserId);
			}
			// Stored as given; writeToBuffer writes it into a 12-character field through
			// writeField.
			this.alternateUserId = alternateUserId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getAlternateSecurityId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getAlternateSecurityId()", "getter", this.alternateSecurityId);
			}
			return this.alternateSecurityId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setAlternateSecurityId(byte[] alternateSecurityId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "setAlternateSecurityId(byte [ ])", "setter", alternateSecurityId);
			}
			// The reference is kept, not copied, so a later readFromBuffer overwrites the caller's
			// array in place; it needs at least 40 bytes.
			this.alternateSecurityId = alternateSecurityId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte[] getSubId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getSubId()", "getter", this.subId);
			}
			return this.subId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setSubId(byte[] subId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "setSubId(byte [ ])", "setter", subId);
			}
			// The reference is kept, not copied, so a later readFromBuffer overwrites the caller's
			// array in place; it needs at least 24 bytes.
			this.subId = subId;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual MQCHARV getSubName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getSubName()", "getter", this.subName);
			}
			// Returned by reference; changes made through it show up in the next write and the
			// next size query.
			return this.subName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getActionCounter()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "getActionCounter()", "getter", this.actionCounter);
			}
			return this.actionCounter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setActionCounter(int actionCounter)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiSRD", "setActionCounter(int)", "setter", actionCounter);
			}
			this.actionCounter = actionCounter;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", this.version);
			fmt.add("options", this.options);
			// The decoded flag names are listed beside the raw options value.
			String value = decodeOptions(this.options, "lpiSRO_");
			fmt.add("option flags", value);
			fmt.add("alternateUserId", this.alternateUserId);
			fmt.add("alternateSecurityId", this.alternateSecurityId);
			fmt.add("subId", this.subId);
			fmt.add("subName", subName);
			fmt.add("actionCounter", this.actionCounter);
		}

		/// <summary>
		/// Runs once, before the type is first used, and logs the sccsid only if tracing is already
		/// on at that moment.
		/// </summary>
		static LpiSRD()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.LpiSRD", "static", "SCCS id", sccsid);
			}
		}
	}
}
