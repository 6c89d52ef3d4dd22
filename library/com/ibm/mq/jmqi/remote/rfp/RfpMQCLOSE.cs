/*
 * Reads and writes a single 4-byte options value at the start of a region of a shared byte buffer,
 * with no header in front of it. The value therefore sits at exactly the offset passed to the
 * constructor. The caller's swap flag picks the byte order for both get and set, and SIZE records
 * the 4 bytes the region takes.
 */
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using java.lang;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpMQCLOSE : RfpStructure
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQCLOSE.java";

		private const int OPTIONS_OFFSET = 0;

		/// <summary>
		/// Public and not read-only. The static constructor sets it to 4, which covers only the
		/// options field.
		/// </summary>
		public static int SIZE;

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static void RunCloseTypeInit()
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 123, 130, 103, 191, 
			9, 155, 103, 146
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setOptions(int options, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCLOSE", "setOptions(int,boolean)", new object[]
				{
					Integer.valueOf(options),
					Boolean.valueOf(num != 0)
				});
			}
			// The offset is used as given, with no header size added as in RfpMQAPI.
			Int32Codec.writeI32(options, this.buffer, this.offset + 0, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCLOSE", "setOptions(int,boolean)");
			}
		}

		[LineNumberTable(new byte[]
		{
			11, 107
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public RfpMQCLOSE(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		[LineNumberTable(new byte[]
		{
			159, 119, 130, 103, 191, 
			0, 155, 103, 182
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getOptions(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCLOSE", "getOptions(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			// Pass the same swap flag used with setOptions. A different flag reads the stored
			// bytes in the other byte order.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 0, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCLOSE", "getOptions(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		[LineNumberTable(new byte[]
		{
			159, 134, 133, 103, 249, 
			101
		})]
		static RfpMQCLOSE()
		{
			// Structure-level static setup is triggered before SIZE is assigned.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQCLOSE", "static", "SCCS id", sccsid);
			}
			RfpMQCLOSE.SIZE = 4;
		}
	}
}
