/*
 * Reads and writes a fixed 16-byte API section that sits in a shared byte buffer directly after
 * the header sized by the base class's hdrSize. Each accessor finds its field at offset plus
 * base.hdrSize() plus a field offset, so the object keeps no copy of the values and every get sees
 * the latest set on the same buffer region. Four 4-byte slots are used. The call length sits at 0,
 * and the slots at 4, 8 and 12 are each reached through two names: return code or completion code,
 * flags or reason code, and RMID or handle. The hdrSize override adds this section's 16 bytes, so
 * callers can find where the data after it begins.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpMQAPI : RfpTSH
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQAPI.java";

		/// <summary>
		/// Byte positions of the fields, counted from the end of the base header. The accessors
		/// below use the same values as literals, so changing a constant here alone moves no field.
		/// </summary>
		private const int CALL_LENGTH_OFFSET = 0;

		private const int RETURN_CODE_OFFSET = 4;

		private const int FLAGS_OFFSET = 8;

		private const int RMID_OFFSET = 12;

		/// <summary>
		/// These offsets repeat those of return code, flags and RMID. The same four bytes are read
		/// or written under either name, so setting one overwrites the other.
		/// </summary>
		private const int COMP_CODE_OFFSET = 4;

		private const int REASON_CODE_OFFSET = 8;

		private const int HANDLE_OFFSET = 12;

		/// <summary>
		/// Length in bytes of this section, set to 16 in the static constructor. hdrSize adds it to
		/// the base header size.
		/// </summary>
		private static int SIZE;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void RunApiTypeInit()
		{
		}

		[LineNumberTable(new byte[]
		{
			82, 103, 251, 69, 127, 5
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCallLength(int callLength)
		{
			// The call length is always written with swap false, so its byte order never follows
			// the swap flag that the other fields take.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setCallLength(int)", "setter", Integer.valueOf(callLength));
			}
			Int32Codec.writeI32(callLength, this.buffer, this.offset + base.hdrSize() + 0, false);
		}

		[LineNumberTable(new byte[]
		{
			159, 67, 66, 103, 191, 
			0, 159, 3, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCompCode(bool swap)
		{
			// The bool is turned into 0 or 1 and compared back, which only carries the caller's
			// byte-order choice through to Int32Codec.
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getCompCode(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// base.hdrSize() is used rather than this class's own hdrSize, which would add 16 and
			// land past the section. With a base header of h bytes, the completion code is read
			// from offset + h + 4.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 4, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getCompCode(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(new byte[]
		{
			159, 63, 66, 103, 191, 
			0, 159, 3, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getReasonCode(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getReasonCode(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// Same four bytes as the flags field, so a reason code read after setFlags returns the
			// flags value.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 8, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getReasonCode(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(new byte[]
		{
			159, 59, 66, 103, 191, 
			0, 159, 4, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getHandle(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getHandle(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// Shares offset 12 with RMID, so getHandle and getRMID return the same value for the
			// same swap flag.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 12, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getHandle(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(new byte[]
		{
			159, 86, 98, 103, 191, 
			9, 159, 4, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setHandle(int handle, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setHandle(int,boolean)", new object[]
				{
					Integer.valueOf(handle),
					Boolean.valueOf(num != 0)
				});
			}
			// Replaces any RMID already stored at offset 12.
			Int32Codec.writeI32(handle, this.buffer, this.offset + base.hdrSize() + 12, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setHandle(int,boolean)");
			}
		}

		/// <summary>
		/// Only hands env, buffer and offset to the base. Accessors touch bytes up to offset +
		/// base.hdrSize() + 16, so the buffer must be at least that long before any of them runs.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			12, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public RfpMQAPI(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 98, 98, 103, 191, 
			9, 159, 4, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setRMID(int rmid, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setRMID(int,boolean)", new object[]
				{
					Integer.valueOf(rmid),
					Boolean.valueOf(num != 0)
				});
			}
			// Overwrites the same four bytes that setHandle writes.
			Int32Codec.writeI32(rmid, this.buffer, this.offset + base.hdrSize() + 12, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setRMID(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 102, 98, 103, 191, 
			9, 159, 3, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setFlags(int flags, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setFlags(int,boolean)", new object[]
				{
					Integer.valueOf(flags),
					Boolean.valueOf(num != 0)
				});
			}
			// Offset 8 is also the reason-code slot, so this replaces any reason code stored
			// there.
			Int32Codec.writeI32(flags, this.buffer, this.offset + base.hdrSize() + 8, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setFlags(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 79, 66, 103, 191, 
			0, 159, 3, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getReturnCode(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getReturnCode(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// Reads the completion-code slot. The two getters differ only in their trace names.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 4, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getReturnCode(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(new byte[]
		{
			159, 94, 98, 103, 191, 
			9, 159, 3, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCompCode(int compCode, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setCompCode(int,boolean)", new object[]
				{
					Integer.valueOf(compCode),
					Boolean.valueOf(num != 0)
				});
			}
			// Offset 4 is also where setReturnCode writes, so whichever of the two calls runs
			// later wins.
			Int32Codec.writeI32(compCode, this.buffer, this.offset + base.hdrSize() + 4, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setCompCode(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 90, 98, 103, 191, 
			9, 159, 3, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setReasonCode(int reasonCode, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setReasonCode(int,boolean)", new object[]
				{
					Integer.valueOf(reasonCode),
					Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(reasonCode, this.buffer, this.offset + base.hdrSize() + 8, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setReasonCode(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			159, 106, 98, 103, 191, 
			9, 159, 3, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setReturnCode(int returnCode, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setReturnCode(int,boolean)", new object[]
				{
					Integer.valueOf(returnCode),
					Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(returnCode, this.buffer, this.offset + base.hdrSize() + 4, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "setReturnCode(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 126, 159, 3, 103, 187
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCallLength()
		{
			// Read with swap false to match setCallLength, so a stored value reads back the same
			// whatever swap flag the other fields use.
			int num = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 0, false);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getCallLength()", "getter", Integer.valueOf(num));
			}
			return num;
		}

		[LineNumberTable(new byte[]
		{
			159, 75, 66, 103, 191, 
			0, 159, 3, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getFlags(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getFlags(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 8, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getFlags(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(new byte[]
		{
			159, 71, 66, 103, 191, 
			0, 159, 4, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRMID(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getRMID(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + base.hdrSize() + 12, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "getRMID(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(126), MethodImpl(MethodImplOptions.NoInlining)]
		public override int hdrSize()
		{
			// Gives the position of the first byte after this section. For example, a base header
			// of h bytes gives h + 16. The accessors call base.hdrSize() directly, so this
			// override does not shift their own fields.
			return base.hdrSize() + RfpMQAPI.SIZE;
		}

		[LineNumberTable(new byte[]
		{
			159, 134, 165, 103, 249, 
			160, 84
		})]
		static RfpMQAPI()
		{
			RfpTSH.bib();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQAPI", "static", "SCCS id", sccsid);
			}
			// 16 is four 4-byte fields, at offsets 0, 4, 8 and 12.
			RfpMQAPI.SIZE = 16;
		}
	}
}
