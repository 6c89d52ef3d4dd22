/*
 * Reads and writes the fields of a connect request held in a caller's byte array, starting at the
 * offset given to the constructor. The object keeps no copy of its own, so every setter writes
 * straight into that buffer and every getter reads from it. Strings are encoded and decoded by
 * Int32Codec with the caller's JmqiCodepage and JmqiTls. Integers take a swap flag that is
 * forwarded to the codec, so a reader must pass the same flag the writer used. The fixed fields
 * fill the first 120 bytes, and the reconnection fields lie beyond them at offsets worked out once
 * in the static constructor. Each method does its trace calls only when Trace.isOn.
 */
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Runtime;
using java.lang;

namespace com.ibm.mq.jmqi.remote.rfp
{
	public class RfpMQCONN : RfpStructure
	{
		/// <summary>
		/// Set to 112, the options offset, so this size covers every field up to the options word
		/// but not the options word itself.
		/// </summary>
		public static int SIZE_FAP2;

		/// <summary>
		/// 260, which is 140 bytes past the end of the x-options field.
		/// </summary>
		private static int RECONNECTION_ID_OFFSET;

		/// <summary>
		/// 284, which comes right after the 24-byte reconnection id.
		/// </summary>
		private static int RECONNECTION_QM_ID_OFFSET;

		/// <summary>
		/// 120 is 116 + 4, the end of the x-options field.
		/// </summary>
		public static int SIZE_TO_FAPMQCNO;

		static RfpMQCONN()
		{
			// The base class's static setup runs before any of this class's sizes are derived.
			RfpStructure.EnsureStructureInitialized();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "static", "SCCS id", RfpMQCONN.sccsid);
			}
			RfpMQCONN.SIZE_FAP2 = RfpMQCONN.OPTIONS_OFFSET;
			RfpMQCONN.SIZE_TO_FAPMQCNO = 120;
			// 120 + 140 = 260, and the queue manager id then ends at 284 + 48 = 332. The
			// reconnection accessors therefore need the buffer to hold at least 332 bytes from the
			// structure's offset.
			RfpMQCONN.RECONNECTION_ID_OFFSET = RfpMQCONN.SIZE_TO_FAPMQCNO + 140;
			RfpMQCONN.RECONNECTION_QM_ID_OFFSET = RfpMQCONN.RECONNECTION_ID_OFFSET + 24;
		}

		/// <summary>
		/// Wraps the caller's buffer without copying it, and offset marks byte 0 of the structure.
		/// </summary>
		public RfpMQCONN(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		public virtual void setQMgrName(string qMgrName, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setQMgrName(String,JmqiCodepage,JmqiTls)", new object[]
				{
					qMgrName,
					cp,
					tls
				});
			}
			// Writes into the 48-byte field at the start of the structure. The length argument is
			// APPL_NAME_OFFSET because the name field ends where the application name begins.
			Int32Codec.writeMQField(qMgrName, this.buffer, this.offset + 0, RfpMQCONN.APPL_NAME_OFFSET, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setQMgrName(String,JmqiCodepage,JmqiTls)");
			}
		}

		public virtual void setApplType(int applType, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setApplType(int,boolean)", new object[]
				{
					Integer.valueOf(applType),
					Boolean.valueOf(num != 0)
				});
			}
			// The swap flag goes to Int32Codec unchanged, so getApplType must use the same flag to
			// read the value back.
			Int32Codec.writeI32(applType, this.buffer, this.offset + RfpMQCONN.APPL_TYPE_OFFSET, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setApplType(int,boolean)");
			}
		}

		public virtual void setApplName(string applName, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setApplName(String,JmqiCodepage,JmqiTls)", new object[]
				{
					applName,
					cp,
					tls
				});
			}
			// The field is 28 bytes long and runs from 48 up to the application type at 76.
			Int32Codec.writeMQField(applName, this.buffer, this.offset + RfpMQCONN.APPL_NAME_OFFSET, 28, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setApplName(String,JmqiCodepage,JmqiTls)");
			}
		}

		public virtual void setAcctToken(byte[] acctToken)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setAcctToken(byte [ ])", "setter", acctToken);
			}
			// Copies exactly 32 bytes from the start of acctToken into offsets 80 to 111, so the
			// array must hold at least 32 bytes.
			ByteCodeHelper.arraycopy_primitive_1(acctToken, 0, this.buffer, this.offset + RfpMQCONN.ACCT_TOKEN_OFFSET, 32);
		}

		public virtual void setReconnectionId(byte[] rcnId)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setReconnectionId(byte [ ])", "setter", rcnId);
			}
			// Copies 24 bytes into offsets 260 to 283, counted from the structure start.
			ByteCodeHelper.arraycopy_primitive_1(rcnId, 0, this.buffer, this.offset + RfpMQCONN.RECONNECTION_ID_OFFSET, 24);
		}

		public virtual void setReconnectionQmId(string qmid, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setReconnectionQmId(String,JmqiCodepage,JmqiTls)", new object[]
				{
					qmid,
					cp,
					tls
				});
			}
			// Uses 48, the same length as the queue manager name field, so this field spans
			// offsets 284 to 331.
			Int32Codec.writeMQField(qmid, this.buffer, this.offset + RfpMQCONN.RECONNECTION_QM_ID_OFFSET, RfpMQCONN.APPL_NAME_OFFSET, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setReconnectionQmId(String,JmqiCodepage,JmqiTls)");
			}
		}

		public virtual void setOptions(int options, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setOptions(int,boolean)", new object[]
				{
					Integer.valueOf(options),
					Boolean.valueOf(num != 0)
				});
			}
			// The options word sits at 112, immediately after the accounting token.
			Int32Codec.writeI32(options, this.buffer, this.offset + RfpMQCONN.OPTIONS_OFFSET, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setOptions(int,boolean)");
			}
		}

		public virtual void setXOptions(int xOptions, bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setXOptions(int,boolean)", new object[]
				{
					Integer.valueOf(xOptions),
					Boolean.valueOf(num != 0)
				});
			}
			// The x-options word sits at 116 and is the last field counted in SIZE_TO_FAPMQCNO.
			Int32Codec.writeI32(xOptions, this.buffer, this.offset + RfpMQCONN.X_OPTIONS_OFFSET, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "setXOptions(int,boolean)");
			}
		}

		public virtual string getQMgrName(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getQMgrName(JmqiCodepage,JmqiTls)", new object[]
				{
					cp,
					tls
				});
			}
			// Reads back the same 48 bytes that setQMgrName writes, decoded with the given
			// codepage.
			string result = Int32Codec.readMQField(this.buffer, this.offset + 0, RfpMQCONN.APPL_NAME_OFFSET, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getQMgrName(JmqiCodepage,JmqiTls)", result);
			}
			return result;
		}

		public virtual string getApplName(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getApplName(JmqiCodepage,JmqiTls)", new object[]
				{
					cp,
					tls
				});
			}
			string result = Int32Codec.readMQField(this.buffer, this.offset + RfpMQCONN.APPL_NAME_OFFSET, 28, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getApplName(JmqiCodepage,JmqiTls)", result);
			}
			return result;
		}

		public virtual int getApplType(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getApplType(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + RfpMQCONN.APPL_TYPE_OFFSET, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getApplType(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual string getAcctToken(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getAcctToken(JmqiCodepage,JmqiTls)", new object[]
				{
					cp,
					tls
				});
			}
			// setAcctToken copies raw bytes, but this getter decodes the same 32 bytes as text. It
			// does so through readField, not the readMQField used for the name fields.
			string result = Int32Codec.readField(this.buffer, this.offset + RfpMQCONN.ACCT_TOKEN_OFFSET, 32, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getAcctToken(JmqiCodepage,JmqiTls)", result);
			}
			return result;
		}

		public virtual int getOptions(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getOptions(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + RfpMQCONN.OPTIONS_OFFSET, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getOptions(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual int getXOptions(bool swap)
		{
			int num = swap ? 1 : 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getXOptions(boolean)", new object[]
				{
					Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + RfpMQCONN.X_OPTIONS_OFFSET, num != 0);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getXOptions(boolean)", Integer.valueOf(num2));
			}
			return num2;
		}

		public virtual byte[] getReconnectionId()
		{
			// Returns a new 24-byte array, so changing the result does not alter the buffer.
			byte[] array = new byte[24];
			ByteCodeHelper.arraycopy_primitive_1(this.buffer, this.offset + RfpMQCONN.RECONNECTION_ID_OFFSET, array, 0, 24);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getReconnectionId()", "getter", array);
			}
			return array;
		}

		public virtual string getReconnectionQmId(JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getReconnectionQmId(JmqiCodepage,JmqiTls)", new object[]
				{
					cp,
					tls
				});
			}
			// Mirrors setReconnectionQmId by reading 48 bytes starting at offset 284.
			string result = Int32Codec.readMQField(this.buffer, this.offset + RfpMQCONN.RECONNECTION_QM_ID_OFFSET, RfpMQCONN.APPL_NAME_OFFSET, cp, tls);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpMQCONN", "getReconnectionQmId(JmqiCodepage,JmqiTls)", result);
			}
			return result;
		}

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpMQCONN.java";

		/// <summary>
		/// Has no body, because the static setup happens in the static constructor.
		/// </summary>
		public static void InitializeStaticState()
		{
		}

		/// <summary>
		/// Offsets are counted from the structure's start in the buffer, and each field runs up to
		/// the next offset.
		/// </summary>
		private const int QMGR_NAME_OFFSET = 0;

		private const int APPL_NAME_OFFSET = 48;

		private const int APPL_TYPE_OFFSET = 76;

		private const int ACCT_TOKEN_OFFSET = 80;

		private const int OPTIONS_OFFSET = 112;

		private const int X_OPTIONS_OFFSET = 116;
	}
}
