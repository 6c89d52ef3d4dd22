using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.rfp
{
	/// <summary>
	/// The transmission segment header that starts every flow sent and received. Its layout, as
	/// the code that reads it relies on: a 4-byte eyecatcher that gives the type ("TSH " type 0,
	/// "TSHC" type 1, "TSHM" type 2) and a 4-byte big-endian transmission length, so 8 bytes
	/// suffice to size a segment; a multiplexed (TSHM) header then carries the conversation id
	/// and the request id (4 bytes each); then, at 8 (TSHM: 16), the encoding flag (1 no swap,
	/// 2 swap), the segment type, control flags 1 and control flags 2 (at 11, TSHM 19), the
	/// 8-byte LUWID, the 4-byte MQ encoding, the 2-byte CCSID and 2 reserved bytes. The header is
	/// 28 bytes long (TSHM 36); the segment's data follows it.
	/// </summary>
	public class RfpTSH : RfpStructure
	{
		public const int TSH_TYPE_TSHM = 2;

		private const int SIZEOF_TSH = 28; // Value assigned here
		private const int SIZEOF_TSHM = 36; // Value assigned here
		private const int EYECATCHER_OFFSET = 0;
		private const int TRANS_LENGTH_OFFSET = 4;
		private const int CONV_ID_OFFSET = 8;
		private const int REQUEST_ID_OFFSET = 12;
		private const int ENCODING_OFFSET = 8; // Value assigned here
		private const int SEGMENT_TYPE_OFFSET = 9; // Value assigned here
		private const int CONTROL_FLAGS1_OFFSET = 10; // Value assigned here
		private const int CONTROL_FLAGS2_OFFSET = 11;
		private const int LUWID_OFFSET = 12; // Value assigned here
		private const int MQ_ENCODING_OFFSET = 20; // Value assigned here
		private const int CCSID_OFFSET = 24; // Value assigned here
		private const int LUWID_LENGTH = 8; // Value assigned here

		private static readonly byte[][] EYECATCHERS = new byte[][]
		{
			new byte[] { (byte) 'T', (byte) 'S', (byte) 'H', (byte) ' ' },
			new byte[] { (byte) 'T', (byte) 'S', (byte) 'H', (byte) 'C' },
			new byte[] { (byte) 'T', (byte) 'S', (byte) 'H', (byte) 'M' }
		};

		private int tshType;
		private com.ibm.mq.jmqi.remote.util.RemoteCommsBuffer parentBuffer;
		private byte[] userDataBuffer;
		private int userDataLength;
		private java.nio.ByteBuffer[] userDataBuffers;
		private int numUserDataBuffers;

		/// <summary>Hooks run before a header is built; the static state needs nothing more.</summary>
		public static void bib()
		{
		}

		public static void EnsureStaticInit()
		{
		}

		public RfpTSH(JmqiEnvironment env, byte[] buffer, int offset)
			: base(env, buffer, offset)
		{
		}

		/// <summary>The header length of a TSH of the given type.</summary>
		public static int tshHdrSize(int tshType)
		{
			return tshType == TSH_TYPE_TSHM ? SIZEOF_TSHM : SIZEOF_TSH;
		}

		public virtual int tshHdrSize()
		{
			return tshHdrSize(tshType);
		}

		/// <summary>The offset of the data that follows this header; subclasses add their own fixed parts.</summary>
		public virtual int hdrSize()
		{
			return tshHdrSize();
		}

		/// <summary>The extra bytes before the common fields in a multiplexed header.</summary>
		private int shift()
		{
			return tshType == TSH_TYPE_TSHM ? SIZEOF_TSHM - SIZEOF_TSH : 0;
		}

		public virtual int getTshType()
		{
			return tshType;
		}

		public virtual void setTshType(int tshType)
		{
			this.tshType = tshType;
		}

		/// <summary>Writes the eyecatcher of the given type.</summary>
		public virtual void initEyecatcher(int tshType)
		{
			this.tshType = tshType;
			Array.Copy(EYECATCHERS[tshType], 0, buffer, offset + EYECATCHER_OFFSET, 4);
		}

		/// <summary>Takes the type from the eyecatcher of the header at the current offset; an unknown eyecatcher is a broken connection.</summary>
		public virtual void checkEyecatcher()
		{
			for (int type = 0; type < EYECATCHERS.Length; type++)
			{
				byte[] eye = EYECATCHERS[type];
				if (buffer[offset] == eye[0] && buffer[offset + 1] == eye[1] && buffer[offset + 2] == eye[2] && buffer[offset + 3] == eye[3])
				{
					tshType = type;
					return;
				}
			}
			java.util.HashMap info = new java.util.HashMap();
			info.put("Description", "Invalid TSH eyecatcher");
			Trace.ffst(this, "checkEyecatcher()", "01", info, null);
			JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, null);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jmqi.remote.rfp.RfpTSH", "checkEyecatcher()", ex);
			}
			throw ex;
		}

		/// <summary>Zeroes the LUWID of a header of the given type.</summary>
		public virtual void clearLuwid(int tshType)
		{
			int start = offset + LUWID_OFFSET + (tshType == TSH_TYPE_TSHM ? SIZEOF_TSHM - SIZEOF_TSH : 0);
			for (int i = 0; i < LUWID_LENGTH; i++)
			{
				buffer[start + i] = 0;
			}
		}

		public virtual int getTransLength()
		{
			return readInt(offset + TRANS_LENGTH_OFFSET, false);
		}

		public virtual void setTransLength(int transLength)
		{
			writeInt(transLength, offset + TRANS_LENGTH_OFFSET, false);
		}

		/// <summary>The length is written straight into the header, so it is already fixed for sending.</summary>
		public virtual void hardenTransLength()
		{
		}

		public virtual int getConvId(bool swap)
		{
			return readInt(offset + CONV_ID_OFFSET, swap);
		}

		/// <summary>Conversation and request ids go out in the byte order of the data (a no-swap writer writes them big-endian).</summary>
		public virtual void setConvId(int convId)
		{
			writeInt(convId, offset + CONV_ID_OFFSET, getEncoding() == 2);
		}

		public virtual int getRequestId()
		{
			return readInt(offset + REQUEST_ID_OFFSET, getEncoding() == 2);
		}

		public virtual int getRequestId(bool swap)
		{
			return readInt(offset + REQUEST_ID_OFFSET, swap);
		}

		public virtual void setRequestId(int requestId)
		{
			writeInt(requestId, offset + REQUEST_ID_OFFSET, getEncoding() == 2);
		}

		public virtual int getEncoding()
		{
			return buffer[offset + ENCODING_OFFSET + shift()] & 0xff;
		}

		public virtual void setEncoding(int encoding)
		{
			buffer[offset + ENCODING_OFFSET + shift()] = (byte) encoding;
		}

		public virtual int getSegmentType()
		{
			return buffer[offset + SEGMENT_TYPE_OFFSET + shift()] & 0xff;
		}

		public virtual void setSegmentType(int segmentType)
		{
			buffer[offset + SEGMENT_TYPE_OFFSET + shift()] = (byte) segmentType;
		}

		public virtual int getControlFlags1()
		{
			return buffer[offset + CONTROL_FLAGS1_OFFSET + shift()] & 0xff;
		}

		public virtual void setControlFlags1(int flags)
		{
			buffer[offset + CONTROL_FLAGS1_OFFSET + shift()] = (byte) flags;
		}

		public virtual int getControlFlags2()
		{
			return buffer[offset + CONTROL_FLAGS2_OFFSET + shift()] & 0xff;
		}

		public virtual void setControlFlags2(int flags)
		{
			buffer[offset + CONTROL_FLAGS2_OFFSET + shift()] = (byte) flags;
		}

		public virtual int getMQEncoding()
		{
			return getMQEncoding(getEncoding() == 2);
		}

		public virtual int getMQEncoding(bool swap)
		{
			return readInt(offset + MQ_ENCODING_OFFSET + shift(), swap);
		}

		public virtual void setMQEncoding(int encoding, bool swap)
		{
			writeInt(encoding, offset + MQ_ENCODING_OFFSET + shift(), swap);
		}

		public virtual int getCcsid()
		{
			return getCcsid(getEncoding() == 2);
		}

		public virtual int getCcsid(bool swap)
		{
			int pos = offset + CCSID_OFFSET + shift();
			return swap ? (buffer[pos] & 0xff) | ((buffer[pos + 1] & 0xff) << 8) : ((buffer[pos] & 0xff) << 8) | (buffer[pos + 1] & 0xff);
		}

		public virtual void setCcsid(int ccsid, bool swap)
		{
			int pos = offset + CCSID_OFFSET + shift();
			if (swap)
			{
				buffer[pos] = (byte) ccsid;
				buffer[pos + 1] = (byte) (ccsid >> 8);
			}
			else
			{
				buffer[pos] = (byte) (ccsid >> 8);
				buffer[pos + 1] = (byte) ccsid;
			}
			buffer[pos + 2] = 0;
			buffer[pos + 3] = 0;
		}

		public virtual com.ibm.mq.jmqi.remote.util.RemoteCommsBuffer getParentBuffer()
		{
			return parentBuffer;
		}

		public virtual void setParentBuffer(com.ibm.mq.jmqi.remote.util.RemoteCommsBuffer parentBuffer)
		{
			this.parentBuffer = parentBuffer;
		}

		/// <summary>User data sent after the header from the caller's own array (not copied into the header's buffer).</summary>
		public virtual void setUserDataSingle(byte[] buffer, int length)
		{
			userDataBuffer = buffer;
			userDataLength = length;
		}

		public virtual void setUserDataMulti(java.nio.ByteBuffer[] buffers, int count)
		{
			userDataBuffers = buffers;
			numUserDataBuffers = count;
		}

		public virtual byte[] getUserDataBuffer()
		{
			return userDataBuffer;
		}

		public virtual int getUserDataLength()
		{
			return userDataLength;
		}

		public virtual java.nio.ByteBuffer[] getUserDataBuffers()
		{
			return userDataBuffers;
		}

		public virtual int getNumUserDataBuffers()
		{
			return numUserDataBuffers;
		}

		private int readInt(int pos, bool swap)
		{
			return swap
				? (buffer[pos] & 0xff) | ((buffer[pos + 1] & 0xff) << 8) | ((buffer[pos + 2] & 0xff) << 16) | ((buffer[pos + 3] & 0xff) << 24)
				: ((buffer[pos] & 0xff) << 24) | ((buffer[pos + 1] & 0xff) << 16) | ((buffer[pos + 2] & 0xff) << 8) | (buffer[pos + 3] & 0xff);
		}

		private void writeInt(int value, int pos, bool swap)
		{
			if (swap)
			{
				buffer[pos] = (byte) value;
				buffer[pos + 1] = (byte) (value >> 8);
				buffer[pos + 2] = (byte) (value >> 16);
				buffer[pos + 3] = (byte) (value >> 24);
			}
			else
			{
				buffer[pos] = (byte) (value >> 24);
				buffer[pos + 1] = (byte) (value >> 16);
				buffer[pos + 2] = (byte) (value >> 8);
				buffer[pos + 3] = (byte) value;
			}
		}
	}
}
