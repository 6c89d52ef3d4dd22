/*
 * Views a fixed 20-byte record inside a shared byte array as five 32-bit integers: a conversation
 * id, a request id, a type and two parameters. Nothing is copied. Each getter reads, and each
 * setter writes, straight into the buffer at the structure's current offset plus a fixed field
 * offset, using the converter inherited from RfpStructure. Every accessor takes a swap flag that
 * it forwards to that converter. When tracing is on, each access is wrapped in trace entry and
 * exit calls. RfpStructure.newRfp creates this view for index 16.
 */
namespace com.ibm.mq.jmqi.remote.rfp
{
	/// <summary>
	/// Field layout relative to offset is conversation id at 0, request id at 4, type at 8, parm1
	/// at 12 and parm2 at 16, giving SIZE_CURRENT of 20; for a structure at offset 100 the fields
	/// occupy bytes 100-103, 104-107, 108-111, 112-115 and 116-119, and the record ends before byte
	/// 120.
	/// </summary>
	public class RfpSOCKACT : RfpStructure
	{
		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void EnsureSocketActionInitialized()
		{
		}

		/// <summary>
		/// The base constructor stores the buffer and offset and takes dc from the environment; no
		/// bytes are read or written here, so a view can be made over a buffer before it is filled,
		/// and fields are touched only when an accessor is called.
		/// </summary>
		public RfpSOCKACT(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		public virtual void setParm2(int parm2, bool swap)
		{
			// The argument is copied into two locals; flag is the one logged and swap2 the one
			// passed to the converter, and both always hold the same value.
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setParm2(int,boolean)", new object[]
				{
					parm2,
					new bool?(flag)
				});
			}
			// Writes parm2 into bytes 16 to 19 of the structure; the position is computed from
			// this.offset on each call, so after setRfpOffset the same instance writes into the
			// new location.
			this.dc.writeI32(parm2, this.buffer, this.offset + 16, swap2);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setParm2(int,boolean)");
			}
		}

		public virtual int getParm1(bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getParm1(boolean)", new object[]
				{
					new bool?(flag)
				});
			}
			// Reads parm1 from bytes 12 to 15 fresh on every call, so the result reflects any
			// write made to those bytes through another view over the same array.
			int num = this.dc.readI32(this.buffer, this.offset + 12, swap2);
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getParm1(boolean)", num);
			}
			return result;
		}

		public virtual void setParm1(int parm1, bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setParm1(int,boolean)", new object[]
				{
					parm1,
					new bool?(flag)
				});
			}
			this.dc.writeI32(parm1, this.buffer, this.offset + 12, swap2);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setParm1(int,boolean)");
			}
		}

		public virtual int getRequestId(bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getRequestId(boolean)", new object[]
				{
					new bool?(flag)
				});
			}
			// The request id sits at bytes 4 to 7, directly after the conversation id.
			int num = this.dc.readI32(this.buffer, this.offset + 4, swap2);
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getRequestId(boolean)", num);
			}
			return result;
		}

		public virtual int getConversationId(bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getConversationId(boolean)", new object[]
				{
					new bool?(flag)
				});
			}
			// The conversation id is the first field, so offset + 0 is the structure's own start
			// position.
			int num = this.dc.readI32(this.buffer, this.offset + 0, swap2);
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getConversationId(boolean)", num);
			}
			return result;
		}

		public virtual int getParm2(bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getParm2(boolean)", new object[]
				{
					new bool?(flag)
				});
			}
			int num = this.dc.readI32(this.buffer, this.offset + 16, swap2);
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getParm2(boolean)", num);
			}
			return result;
		}

		public virtual void setType(int type, bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setType(int,boolean)", new object[]
				{
					type,
					new bool?(flag)
				});
			}
			// The type goes into bytes 8 to 11, between the request id and parm1; no range is
			// checked, so any int value is written as given.
			this.dc.writeI32(type, this.buffer, this.offset + 8, swap2);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setType(int,boolean)");
			}
		}

		public virtual void setRequestId(int requestId, bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setRequestId(int,boolean)", new object[]
				{
					requestId,
					new bool?(flag)
				});
			}
			this.dc.writeI32(requestId, this.buffer, this.offset + 4, swap2);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setRequestId(int,boolean)");
			}
		}

		public virtual void setConversationId(int convId, bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setConversationId(int,boolean)", new object[]
				{
					convId,
					new bool?(flag)
				});
			}
			this.dc.writeI32(convId, this.buffer, this.offset + 0, swap2);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "setConversationId(int,boolean)");
			}
		}

		public virtual int getType(bool swap)
		{
			bool flag = swap;
			bool swap2 = flag;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getType(boolean)", new object[]
				{
					new bool?(flag)
				});
			}
			// Reads the type from bytes 8 to 11, the same slot that setType writes.
			int num = this.dc.readI32(this.buffer, this.offset + 8, swap2);
			int result = num;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "getType(boolean)", num);
			}
			return result;
		}

		/// <summary>
		/// Runs once before the class is first used, including a call to
		/// EnsureSocketActionInitialized; it writes the source identifier to trace only if tracing
		/// is already on at that moment.
		/// </summary>
		static RfpSOCKACT()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpSOCKACT", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpSOCKACT.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpSOCKACT.java";

		/// <summary>
		/// Field offsets are byte distances from the structure's offset, spaced 4 apart because
		/// every field is a 32-bit integer.
		/// </summary>
		private const int CONVERSATIONID_OFFSET = 0;

		private const int REQUESTID_OFFSET = 4;

		private const int TYPE_OFFSET = 8;

		private const int PARM1_OFFSET = 12;

		private const int PARM2_OFFSET = 16;

		/// <summary>
		/// Total byte length of the record is five 4-byte fields, 5 × 4 = 20, ending just after
		/// parm2 at 16 + 4.
		/// </summary>
		public const int SIZE_CURRENT = 20;
	}
}
