/*
 * Converts a transaction identifier (Xid) to and from a packed entry in a shared buffer. The entry
 * holds a four-byte format id, then one byte each for the global transaction id and branch
 * qualifier lengths, then both byte arrays back to back. The swap flag sets the byte order of the
 * format id and must match between setXid and getXid. getRoundedLength measures an entry already
 * in the buffer, and getMaxLength gives the largest possible entry; both round up to a multiple of
 * four.
 */
using com.ibm.msg.client.commonservices.trace;
using System;
using System.Runtime.CompilerServices;
using javax.transaction.xa;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpXAID : RfpStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpXAID.java";

		private const int FORMAT_ID_OFFSET = 0;

		private const int GTRID_LENGTH_OFFSET = 4;

		private const int BQUAL_LENGTH_OFFSET = 5;

		private const int DATA_OFFSET = 6;

		private const int MAX_GTRID_LENGTH = 64;

		private const int MAX_BQUAL_LENGTH = 64;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setXid(Xid xid, bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAID", "setXid(Xid,boolean)", xid, swap);
			}
			Int32Codec.writeI32(xid.getFormatId(), buffer, offset + 0, swap);
			byte[] globalTransactionId = xid.getGlobalTransactionId();
			// Each length is kept in a single byte; getMaxLength reserves room for 128 data bytes
			// in total.
			buffer[offset + 4] = (byte)globalTransactionId.Length;
			byte[] branchQualifier = xid.getBranchQualifier();
			buffer[offset + 5] = (byte)branchQualifier.Length;
			Array.Copy(globalTransactionId, 0, buffer, offset + 6, globalTransactionId.Length);
			// The branch qualifier follows the global id with no gap; for example, a 10-byte id
			// and a 5-byte qualifier fill 6 to 15 and 16 to 20.
			Array.Copy(branchQualifier, 0, buffer, offset + 6 + globalTransactionId.Length, branchQualifier.Length);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAID", "setXid(Xid,boolean)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual int getRoundedLength()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAID", "getRoundedLength()");
			}
			int gtridLength = buffer[offset + 4];
			int bqualLength = buffer[offset + 5];
			// Example: lengths 10 and 5 give 15, plus the 6 header bytes is 21, plus 3 is 24, and
			// the mask keeps 24.
			int length = gtridLength + bqualLength;
			length += 4;
			length += 2;
			length += 3;
			// Adding 3 and then clearing the two low bits rounds up to a multiple of four; a total
			// already divisible by four stays the same.
			length &= -4;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAID", "getRoundedLength()", length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int getMaxLength()
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.remote.rfp.RfpXAID", "getMaxLength()");
			}
			// 128 data bytes plus 6 header bytes gives 134, which rounds up to 136.
			int length = 128;
			length += 4;
			length += 2;
			length += 3;
			length &= -4;
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.remote.rfp.RfpXAID", "getMaxLength()", length);
			}
			return length;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Xid getXid(bool swap)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAID", "getXid(boolean)", swap);
			}
			// The result is a new JmqiXid from the environment, and its byte arrays are fresh
			// copies, so later changes to the buffer do not reach it.
			JmqiXid jmqiXid = env.newJmqiXid();
			jmqiXid.setFormatId(Int32Codec.readI32(buffer, offset + 0, swap));
			// The lengths are read back as unsigned bytes, so each is between 0 and 255.
			int gtridLength = buffer[offset + 4];
			int bqualLength = buffer[offset + 5];
			byte[] globalTransactionId = new byte[gtridLength];
			byte[] branchQualifier = new byte[bqualLength];
			Array.Copy(buffer, offset + 6, globalTransactionId, 0, gtridLength);
			Array.Copy(buffer, offset + 6 + gtridLength, branchQualifier, 0, bqualLength);
			jmqiXid.setGlobalTransactionId(globalTransactionId);
			jmqiXid.setBranchQualifier(branchQualifier);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpXAID", "getXid(boolean)", jmqiXid);
			}
			return jmqiXid;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public RfpXAID(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		static RfpXAID()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpXAID", "static", "SCCS id", sccsid);
			}
		}
	}
}
