/*
 * Holds a fixed-layout notify record (version, reason code and a 24-byte connection id) and
 * converts it to and from a byte buffer. The constructor sets version 1, reason
 * MQRC_NO_MSG_AVAILABLE and a zeroed 24-byte id. getRequiredBufferSize goes through getSize, which
 * accepts only version 1, giving 32 bytes. writeToBuffer and readFromBuffer walk the same layout
 * in the same order: two 32-bit integers through the environment's converter, then a raw 24-byte
 * copy, returning the offset just past the record.
 */
using System;
using com.ibm.mq.jmqi.@internal;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.system
{
	public class LpiNotifyDetails : AbstractMqiStructure
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";
		public const string sccsid2 = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/system/LpiNotifyDetails.java";
		public const int LPINOTIFYDETAILS_VERSION_1 = 1;
		public const int LPINOTIFYDETAILS_CURRENT_VERSION = 1;
		public const int lpiSPINotify_CANCELWAITER = 1;
		public const int lpiSPINotify_BREAKCONN = 2;
		/// <summary>
		/// Field widths; 4 + 4 + 24 adds up to the 32 bytes that getSizeV1 returns, and the buffer
		/// methods use the same widths as literals.
		/// </summary>
		private const int SIZEOF_VERSION = 4;
		private const int SIZEOF_REASON = 4;
		private const int SIZEOF_CONNECTIONID = 24;
		private int version;
		private int reason;
		/// <summary>
		/// The buffer methods always copy exactly 24 bytes to or from this array, so it must be at
		/// least 24 bytes long.
		/// </summary>
		private byte[] connectionId;

		/// <summary>
		/// The layout holds no pointers, so ptrSize is ignored and the size is 32 for every pointer
		/// width.
		/// </summary>
		public static int getSizeV1(int ptrSize)
		{
			return 32;
		}

		public virtual int getReason()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "getReason()", "getter", reason);
			}
			return reason;
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "getRequiredBufferSize(int,JmqiCodepage)", ptrSize, cp);
			}
			// getSize throws for any version other than 1, so a setVersion call with another value
			// makes this fail.
			int size = getSize(env, version, ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "getRequiredBufferSize(int,JmqiCodepage)", size);
			}
			return size;
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int swapFlag = (swap ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swapFlag != 0, cp, tls);
			}
			// The environment must be a JmqiSystemEnvironment, or this cast throws
			// InvalidCastException.
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			int pos = offset;
			// Version goes at offset and reason at offset+4; the swap flag controls byte order.
			// For offset 100, the id fills 108..131 and 132 is returned.
			dc.writeI32(version, buffer, pos, swapFlag != 0);
			pos += 4;
			dc.writeI32(reason, buffer, pos, swapFlag != 0);
			pos += 4;
			// Raw bytes are copied unchanged, with no codepage or byte-order conversion.
			Array.Copy(connectionId, 0, buffer, pos, 24);
			pos += 24;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos);
			}
			return pos;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			int swapFlag = (swap ? 1 : 0);
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", buffer, offset, ptrSize, swapFlag != 0, cp, tls);
			}
			JmqiDC dc = ((JmqiSystemEnvironment)env).getDC();
			int pos = offset;
			version = dc.readI32(buffer, pos, swapFlag != 0);
			pos += 4;
			reason = dc.readI32(buffer, pos, swapFlag != 0);
			pos += 4;
			// This fills the existing array in place, so an array the caller got earlier from
			// getConnectionId also sees the new bytes.
			Array.Copy(buffer, pos, connectionId, 0, 24);
			pos += 24;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", pos);
			}
			return pos;
		}

		public virtual byte[] getConnectionId()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "getConnectionId()", "getter", connectionId);
			}
			// Returns the internal array itself, so changes the caller makes to it alter this
			// record.
			return connectionId;
		}

		public LpiNotifyDetails(JmqiEnvironment env)
			: base(env)
		{
			version = 1;
			// Reason code the record carries until setReason or readFromBuffer replaces it.
			reason = com.ibm.mq.constants.MQConstants.MQRC_NO_MSG_AVAILABLE;
			connectionId = new byte[24];
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "<init>(JmqiEnvironment)", env);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "<init>(JmqiEnvironment)");
			}
		}

		public static int getSize(JmqiEnvironment env, int version, int ptrSize)
		{
			int result;
			if (version == 1)
			{
				result = getSizeV1(ptrSize);
			}
			else
			{
				// Only version 1 has a known layout; any other value fails with MQCC_FAILED and
				// MQRC_UNEXPECTED_ERROR.
				throw new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.MQConstants.MQCC_FAILED, com.ibm.mq.constants.MQConstants.MQRC_UNEXPECTED_ERROR, null);
			}
			return result;
		}

		public static int getCurrentSize(int ptrSize)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jmqi.system.LpiNotifyDetails", "getCurrentSize(int)", ptrSize);
			}
			// The current version is 1, so the current size is the version 1 size of 32.
			int size = getSizeV1(ptrSize);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jmqi.system.LpiNotifyDetails", "getCurrentSize(JmqiTraceHandlerAdapter,int)", size);
			}
			return size;
		}

		public override int getVersion()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "getVersion()", "getter", version);
			}
			return version;
		}

		public override void setVersion(int version)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "setVersion(int)", "setter", version);
			}
			this.version = version;
		}

		public virtual void setReason(int reason)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "setReason(int)", "setter", reason);
			}
			this.reason = reason;
		}

		public virtual void setConnectionId(byte[] connectionId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.system.LpiNotifyDetails", "setConnectionId(byte [ ])", "setter", connectionId);
			}
			// Stores the reference with no copy or length check; an array shorter than 24 bytes
			// makes Array.Copy in writeToBuffer throw.
			this.connectionId = connectionId;
		}

		/// <summary>
		/// Adds the three stored fields for formatted output, in buffer order.
		/// </summary>
		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			fmt.add("version", version);
			fmt.add("reason", reason);
			fmt.add("connectionId", connectionId);
		}

		/// <summary>
		/// Runs once when the type is first used and traces the identifier string only if tracing
		/// is on at that time.
		/// </summary>
		static LpiNotifyDetails()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.system.LpiNotifyDetails", "static", "SCCS id", sccsid2);
			}
		}
	}
}
