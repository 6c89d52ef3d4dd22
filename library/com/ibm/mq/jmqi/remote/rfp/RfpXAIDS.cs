/*
 * Reads and writes the four-byte count at the start of this structure in a shared buffer, as a
 * 32-bit integer whose byte order follows the swap flag. SIZE_TO_XAIDS equals that width.
 */
using com.ibm.msg.client.commonservices.trace;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpXAIDS : RfpStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpXAIDS.java";

		private const int COUNT_OFFSET = 0;

		public const int SIZE_TO_XAIDS = 4;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setCount(int count, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAIDS", "setCount(int,boolean)", count, swap);
			}
			// The count is stored at offset 0 of the structure; getCount must be given the same
			// swap value to read back the number written here.
			Int32Codec.writeI32(count, buffer, offset + 0, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAIDS", "setCount(int,boolean)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getCount(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAIDS", "getCount(boolean)", swap);
			}
			// Returns whatever the four bytes hold with no range check, so a negative or very
			// large count goes straight to the caller.
			int count = Int32Codec.readI32(buffer, offset + 0, swap);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAIDS", "getCount(boolean)", count);
			}
			return count;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfpXAIDS(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		static RfpXAIDS()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpXAIDS", "static", "SCCS id", sccsid);
			}
		}
	}
}
