/*
 * Reads and writes a 12-byte inquiry header of three 32-bit integers inside a buffer shared with
 * the caller, starting at a given offset. The selector count is at 0, the integer attribute count
 * at 4 and the character attribute length at 8. Each accessor takes a swap flag that it passes to
 * Int32Codec, so a value must be read with the flag it was written with. Each accessor logs its
 * entry and exit only when Trace.isOn.
 */
using com.ibm.msg.client.commonservices.trace;
using java.lang;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpMQINQ : RfpStructure
	{
		/// <summary>
		/// Fixed at 12 by the static constructor, covering three 4-byte fields.
		/// </summary>
		public static int SIZE;

		static RfpMQINQ()
		{
			// The base class's static setup runs before SIZE is assigned.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "static", "SCCS id", RfpMQINQ.sccsid);
			}
			RfpMQINQ.SIZE = 12;
		}

		public virtual void setSelectorCount(int selectorCount, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "setSelectorCount(int,boolean)", new object[]
				{
					Integer.valueOf(selectorCount),
					Boolean.valueOf(num != 0)
				});
			}
			// The literal 0 equals SELECTOR_COUNT_OFFSET, and the same holds for the literals 4
			// and 8 in the accessors below. The constant and its literal must change together.
			Int32Codec.writeI32(selectorCount, this.buffer, this.offset + 0, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "setSelectorCount(int,boolean)");
			}
		}

		public virtual void setIntAttrCount(int intAttrCount, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "setIntAttrCount(int,boolean)", new object[]
				{
					Integer.valueOf(intAttrCount),
					Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(intAttrCount, this.buffer, this.offset + 4, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "setIntAttrCount(int,boolean)");
			}
		}

		public virtual void setCharAttrLength(int charAttrLength, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "setCharAttrLength(int,boolean)", new object[]
				{
					Integer.valueOf(charAttrLength),
					Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(charAttrLength, this.buffer, this.offset + 8, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "setCharAttrLength(int,boolean)");
			}
		}

		/// <summary>
		/// Wraps the buffer without copying it. Offset marks byte 0 of the header, and the buffer
		/// needs 12 bytes from there.
		/// </summary>
		public RfpMQINQ(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		public virtual int getSelectorCount(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "getSelectorCount(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// Returns the value as the codec decodes it under the given flag, which must match the
			// flag used by setSelectorCount.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 0, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "getSelectorCount(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getIntAttrCount(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "getIntAttrCount(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 4, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "getIntAttrCount(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getCharAttrLength(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "getCharAttrLength(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// Reads the third and last 4-byte field, which ends at byte 12, the header's SIZE.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 8, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQINQ", "getCharAttrLength(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQINQ.java";

		/// <summary>
		/// Has no body, because SIZE is assigned in the static constructor.
		/// </summary>
		public static void InitializeStaticState()
		{
		}

		/// <summary>
		/// These are the header's layout offsets, with each field 4 bytes wide.
		/// </summary>
		private const int SELECTOR_COUNT_OFFSET = 0;

		private const int INT_ATTR_COUNT_OFFSET = 4;

		private const int CHAR_ATTR_LENGTH_OFFSET = 8;
	}
}
