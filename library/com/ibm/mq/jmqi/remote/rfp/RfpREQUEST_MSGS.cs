/*
 * Reads and writes the fields of a fixed-layout binary record that lives inside a caller-supplied
 * byte array, starting at the base offset held by RfpStructure. Each int field is a 4-byte slot at
 * a fixed distance from that base, two fields are 2-byte slots, and four identifier fields are raw
 * byte runs moved with Array.Copy. The integer accessors pass their swap flag straight to
 * Int32Codec, so the caller picks the byte order on each call and the object stores none. Nothing
 * is cached: every getter reads the shared buffer when it is called, so a write made through any
 * other reference to the same array shows up at once. When Trace.isOn is set, each accessor logs
 * its arguments on entry and its result on exit, and tracing never touches the buffer.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp
{
	/// <summary>
	/// A view over the buffer and offset given to the constructor, with no fields of its own. The
	/// layout runs from byte 0 to byte 63 past the base, and the first 40 bytes (version through
	/// global message index) form the shorter variant.
	/// </summary>
	public class RfpREQUEST_MSGS : RfpStructure
	{
		/// <summary>
		/// Writes the structure version into the first four bytes, at base offset plus 0.
		/// </summary>
		public virtual void setVersion(int version, bool swap)
		{
			// The flag is turned into an int and back into a bool at each use. The codec still
			// receives exactly the swap value the caller passed.
			int num = (swap ? 1 : 0);
			// The trace guard only skips the boxing and logging. The buffer write below runs
			// whether tracing is on or off.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setVersion(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(version),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Writes the 4-byte value at this.offset + 0. For example, with a base offset of 100
			// the write fills buffer[100..103].
			Int32Codec.writeI32(version, this.buffer, this.offset + 0, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setVersion(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the object handle in bytes 4 to 7 after the base.
		/// </summary>
		public virtual void setHobj(int hobj, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setHobj(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(hobj),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// A write here touches only bytes 4 to 7, so the version at 0 to 3 and the received
			// count at 8 to 11 stay untouched.
			Int32Codec.writeI32(hobj, this.buffer, this.offset + 4, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setHobj(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the received byte count in bytes 8 to 11. getReceivedBytes reads the same slot.
		/// </summary>
		public virtual void setReceivedBytes(int receivedBytes, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setReceivedBytes(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(receivedBytes),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(receivedBytes, this.buffer, this.offset + 8, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setReceivedBytes(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the requested byte count in bytes 12 to 15, right after the received count.
		/// </summary>
		public virtual void setRequestedBytes(int requestedBytes, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setRequestedBytes(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(requestedBytes),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(requestedBytes, this.buffer, this.offset + 12, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setRequestedBytes(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the maximum message length in bytes 16 to 19.
		/// </summary>
		public virtual void setMaxMsgLength(int maxMsgLength, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMaxMsgLength(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(maxMsgLength),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(maxMsgLength, this.buffer, this.offset + 16, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMaxMsgLength(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the wait interval in bytes 24 to 27. In the buffer it sits after the get-message
		/// options at 20, even though setGetMsgOptions appears later in the class.
		/// </summary>
		public virtual void setWaitInterval(int waitInterval, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setWaitInterval(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(waitInterval),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(waitInterval, this.buffer, this.offset + 24, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setWaitInterval(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the get-message options in bytes 20 to 23, between the maximum length at 16 and
		/// the wait interval at 24.
		/// </summary>
		public virtual void setGetMsgOptions(int getMsgOptions, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setGetMsgOptions(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(getMsgOptions),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(getMsgOptions, this.buffer, this.offset + 20, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setGetMsgOptions(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the queue status in bytes 28 to 31.
		/// </summary>
		public virtual void setQueueStatus(int qStatus, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setQueueStatus(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(qStatus),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(qStatus, this.buffer, this.offset + 28, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setQueueStatus(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the global message index in bytes 36 to 39. This is the last field inside the
		/// 40-byte variant given by SIZE_V1_NO_SELECTION.
		/// </summary>
		public virtual void setGlobalMessageIndex(int globalMessageIndex, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setGlobalMessageIndex(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(globalMessageIndex),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(globalMessageIndex, this.buffer, this.offset + 36, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setGlobalMessageIndex(int,boolean)");
			}
		}

		/// <summary>
		/// Reads the coded character set id from bytes 44 to 47. The slot lies past byte 40, so the
		/// buffer must hold the full 64-byte selection part from the base offset.
		/// </summary>
		public virtual int getCodedCharSetId(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getCodedCharSetId(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Reads from the same offset, 44, that setCodedCharSetId writes to, using the caller's
			// swap flag.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 44, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getCodedCharSetId(boolean)", java.lang.Integer.valueOf(num2));
			}
			// The value returned is the one already written to the exit trace.
			return num2;
		}

		/// <summary>
		/// Stores the coded character set id in bytes 44 to 47, which directly follow the 2-byte
		/// MQMD version at 42.
		/// </summary>
		public virtual void setCodedCharSetId(int ccsid, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setCodedCharSetId(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(ccsid),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(ccsid, this.buffer, this.offset + 44, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setCodedCharSetId(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the encoding in bytes 48 to 51.
		/// </summary>
		public virtual void setEncoding(int encoding, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setEncoding(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(encoding),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(encoding, this.buffer, this.offset + 48, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setEncoding(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the request flags in bytes 32 to 35, between the queue status at 28 and the
		/// global message index at 36.
		/// </summary>
		public virtual void setRequestFlags(int requestFlags, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setRequestFlags(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(requestFlags),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(requestFlags, this.buffer, this.offset + 32, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setRequestFlags(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the selection index as a 2-byte value in bytes 40 and 41. It is the first field
		/// past the 40-byte variant.
		/// </summary>
		public virtual void setSelectionIndex(int selectionIndex, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setSelectionIndex(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(selectionIndex),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Uses writeU16 instead of writeI32 because only two bytes are set aside here before
			// the MQMD version at 42. The value is meant to lie in the unsigned 16-bit range, 0 to
			// 65535.
			Int32Codec.writeU16(selectionIndex, this.buffer, this.offset + 40, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setSelectionIndex(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the MQMD version as a 2-byte value in bytes 42 and 43. Together with the
		/// selection index it fills the 4 bytes between offsets 40 and 44.
		/// </summary>
		public virtual void setMQMDVersion(int mqmdVersion, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMQMDVersion(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(mqmdVersion),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// A 2-byte write, so a 4-byte write here would run into the coded character set id at
			// 44.
			Int32Codec.writeU16(mqmdVersion, this.buffer, this.offset + 42, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMQMDVersion(int,boolean)");
			}
		}

		/// <summary>
		/// The physicalMsgOffset argument is a value stored in bytes 56 to 59 of the record. It is
		/// not the base offset this.offset that every accessor adds to its field position.
		/// </summary>
		public virtual void setOffset(int physicalMsgOffset, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setOffset(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(physicalMsgOffset),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Writes at this.offset + 56. With a base of 100 that is buffer[156..159].
			Int32Codec.writeI32(physicalMsgOffset, this.buffer, this.offset + 56, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setOffset(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the message sequence number in bytes 52 to 55, just before the slot written by
		/// setOffset.
		/// </summary>
		public virtual void setMsgSeqNumber(int msgSeqNumber, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMsgSeqNumber(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(msgSeqNumber),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(msgSeqNumber, this.buffer, this.offset + 52, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMsgSeqNumber(int,boolean)");
			}
		}

		/// <summary>
		/// Stores the match options in bytes 60 to 63, the last 4 bytes of the 64-byte fixed
		/// selection part.
		/// </summary>
		public virtual void setMatchOptions(int matchOptions, bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMatchOptions(int,boolean)", new object[]
				{
					java.lang.Integer.valueOf(matchOptions),
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			Int32Codec.writeI32(matchOptions, this.buffer, this.offset + 60, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMatchOptions(int,boolean)");
			}
		}

		/// <summary>
		/// Copies exactly 24 bytes from the start of msgId into the record. msgIdOffset gives the
		/// destination relative to the base offset, so the caller chooses where the identifier
		/// goes.
		/// </summary>
		public virtual void setMsgId(byte[] msgId, int msgIdOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMsgId(byte [ ],int)", new object[]
				{
					msgId,
					java.lang.Integer.valueOf(msgIdOffset)
				});
			}
			// Array.Copy throws if msgId is null or shorter than 24 bytes, or if the destination
			// range passes the end of buffer. With a base of 100 and msgIdOffset 64, bytes
			// msgId[0..23] land in buffer[164..187].
			Array.Copy(msgId, 0, this.buffer, this.offset + msgIdOffset, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMsgId(byte [ ],int)");
			}
		}

		/// <summary>
		/// Copies the first 24 bytes of correlId to this.offset + correlIdOffset, with the same
		/// length and bounds rules as setMsgId.
		/// </summary>
		public virtual void setCorrelId(byte[] correlId, int correlIdOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setCorrelId(byte [ ],int)", new object[]
				{
					correlId,
					java.lang.Integer.valueOf(correlIdOffset)
				});
			}
			// The source index is always 0, so only the first 24 bytes of correlId are used and
			// any later bytes are ignored.
			Array.Copy(correlId, 0, this.buffer, this.offset + correlIdOffset, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setCorrelId(byte [ ],int)");
			}
		}

		/// <summary>
		/// Copies the first 24 bytes of groupId to the caller-given position after the base offset.
		/// </summary>
		public virtual void setGroupId(byte[] groupId, int groupIdOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setGroupId(byte [ ],int)", new object[]
				{
					groupId,
					java.lang.Integer.valueOf(groupIdOffset)
				});
			}
			Array.Copy(groupId, 0, this.buffer, this.offset + groupIdOffset, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setGroupId(byte [ ],int)");
			}
		}

		/// <summary>
		/// Copies 16 bytes, not 24, so the token needs a 16-byte space in the record and a source
		/// of at least 16 bytes.
		/// </summary>
		public virtual void setMsgToken(byte[] msgToken, int msgTokenOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMsgToken(byte [ ],int)", new object[]
				{
					msgToken,
					java.lang.Integer.valueOf(msgTokenOffset)
				});
			}
			// If the caller-given offset overlaps one of the fixed int slots, the copy overwrites
			// it. Nothing here checks for that.
			Array.Copy(msgToken, 0, this.buffer, this.offset + msgTokenOffset, 16);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "setMsgToken(byte [ ],int)");
			}
		}

		/// <summary>
		/// Stores the environment, buffer and base offset through RfpStructure. Every accessor
		/// addresses bytes from that base, so the buffer needs at least 40 bytes past it for the
		/// shorter variant, or 64 bytes for any field from 40 upward.
		/// </summary>
		public RfpREQUEST_MSGS(JmqiEnvironment env, byte[] buffer, int offset) : base(env, buffer, offset)
		{
		}

		/// <summary>
		/// Reads the version from bytes 0 to 3, the same slot setVersion writes.
		/// </summary>
		public virtual int getVersion(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getVersion(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// The swap flag must match how the bytes were laid down for the int to come back as
			// intended.
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 0, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getVersion(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the object handle from bytes 4 to 7.
		/// </summary>
		public virtual int getHobj(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getHobj(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 4, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getHobj(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the received byte count from bytes 8 to 11.
		/// </summary>
		public virtual int getReceivedBytes(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getReceivedBytes(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 8, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getReceivedBytes(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the requested byte count from bytes 12 to 15.
		/// </summary>
		public virtual int getRequestedBytes(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getRequestedBytes(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 12, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getRequestedBytes(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the maximum message length from bytes 16 to 19.
		/// </summary>
		public virtual int getMaxMsgLength(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMaxMsgLength(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 16, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMaxMsgLength(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the get-message options from bytes 20 to 23.
		/// </summary>
		public virtual int getGetMsgOptions(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getGetMsgOptions(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 20, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getGetMsgOptions(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the wait interval from bytes 24 to 27.
		/// </summary>
		public virtual int getWaitInterval(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getWaitInterval(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 24, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getWaitInterval(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the queue status from bytes 28 to 31.
		/// </summary>
		public virtual int getQueueStatus(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getQueueStatus(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 28, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getQueueStatus(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the request flags from bytes 32 to 35.
		/// </summary>
		public virtual int getRequestFlags(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getRequestFlags(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 32, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getRequestFlags(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the global message index from bytes 36 to 39. This is the last getter that stays
		/// within the 40-byte variant.
		/// </summary>
		public virtual int getGlobalMessageIndex(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getGlobalMessageIndex(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 36, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getGlobalMessageIndex(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the 2-byte selection index at offset 40 with readU16, the counterpart of the
		/// writeU16 in setSelectionIndex.
		/// </summary>
		public virtual int getSelectionIndex(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getSelectionIndex(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			// Only two bytes are read, so the MQMD version at 42 never mixes into the result.
			int num2 = Int32Codec.readU16(this.buffer, this.offset + 40, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getSelectionIndex(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the 2-byte MQMD version at offset 42.
		/// </summary>
		public virtual int getMQMDVersion(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMQMDVersion(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readU16(this.buffer, this.offset + 42, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMQMDVersion(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the encoding from bytes 48 to 51.
		/// </summary>
		public virtual int getEncoding(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getEncoding(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 48, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getEncoding(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the message sequence number from bytes 52 to 55.
		/// </summary>
		public virtual int getMsgSeqNumber(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMsgSeqNumber(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 52, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMsgSeqNumber(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Returns the int stored in bytes 56 to 59. It does not return the base offset
		/// this.offset.
		/// </summary>
		public virtual int getOffset(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getOffset(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 56, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getOffset(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Reads the match options from bytes 60 to 63, the end of the 64-byte fixed part.
		/// </summary>
		public virtual int getMatchOptions(bool swap)
		{
			int num = (swap ? 1 : 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMatchOptions(boolean)", new object[]
				{
					java.lang.Boolean.valueOf(num != 0)
				});
			}
			int num2 = Int32Codec.readI32(this.buffer, this.offset + 60, num != 0);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMatchOptions(boolean)", java.lang.Integer.valueOf(num2));
			}
			return num2;
		}

		/// <summary>
		/// Fills the first 24 bytes of the caller's msgId array from the record at this.offset +
		/// msgIdOffset. The result goes into the argument, and the method returns nothing.
		/// </summary>
		public virtual void getMsgId(byte[] msgId, int msgIdOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMsgId(byte [ ],int)", new object[]
				{
					msgId,
					java.lang.Integer.valueOf(msgIdOffset)
				});
			}
			// The caller supplies the destination, which must be non-null and at least 24 bytes
			// long, or Array.Copy throws.
			Array.Copy(this.buffer, this.offset + msgIdOffset, msgId, 0, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMsgId(byte [ ],int)");
			}
		}

		/// <summary>
		/// Copies 24 bytes of the correlation id from this.offset + correlIdOffset into correlId
		/// starting at index 0.
		/// </summary>
		public virtual void getCorrelId(byte[] correlId, int correlIdOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getCorrelId(byte [ ],int)", new object[]
				{
					correlId,
					java.lang.Integer.valueOf(correlIdOffset)
				});
			}
			Array.Copy(this.buffer, this.offset + correlIdOffset, correlId, 0, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getCorrelId(byte [ ],int)");
			}
		}

		/// <summary>
		/// Copies 24 bytes of the group id from the caller-given position into groupId.
		/// </summary>
		public virtual void getGroupId(byte[] groupId, int groupIdOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getGroupId(byte [ ],int)", new object[]
				{
					groupId,
					java.lang.Integer.valueOf(groupIdOffset)
				});
			}
			Array.Copy(this.buffer, this.offset + groupIdOffset, groupId, 0, 24);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getGroupId(byte [ ],int)");
			}
		}

		/// <summary>
		/// Copies 16 bytes of the message token into msgToken, matching the 16-byte length used by
		/// setMsgToken.
		/// </summary>
		public virtual void getMsgToken(byte[] msgToken, int msgTokenOffset)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMsgToken(byte [ ],int)", new object[]
				{
					msgToken,
					java.lang.Integer.valueOf(msgTokenOffset)
				});
			}
			Array.Copy(this.buffer, this.offset + msgTokenOffset, msgToken, 0, 16);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "getMsgToken(byte [ ],int)");
			}
		}

		/// <summary>
		/// Runs once, before the first use of the class.
		/// </summary>
		static RfpREQUEST_MSGS()
		{
			// Base-class initialisation is called first, so it is finished before the trace call
			// that follows.
			RfpStructure.EnsureStructureInitialized();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Logs the identification string under the "static" label, and only when tracing
				// is on.
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.remote.rfp.RfpREQUEST_MSGS", "static", "SCCS id", RfpREQUEST_MSGS.sccsid);
			}
		}

		/// <summary>
		/// Has an empty body. Calling it only causes the static constructor to run if it has not
		/// already run.
		/// </summary>
		public static void Reserved()
		{
		}

		internal const string copyright_notice = "Licensed Materials - All Rights Reserved.";

		/// <summary>
		/// The identification string logged by the static constructor.
		/// </summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi.remote/src/com/ibm/mq/jmqi/remote/rfp/RfpREQUEST_MSGS.java";

		/// <summary>
		/// Byte positions of each field, measured from the base offset. They must stay in step with
		/// the literal offsets written in the accessors above.
		/// </summary>
		private const int VERSION_OFFSET = 0;

		private const int HOBJ_OFFSET = 4;

		private const int RECEIVED_BYTES_OFFSET = 8;

		private const int REQUESTED_BYTES_OFFSET = 12;

		private const int MAX_MSG_LENGTH_OFFSET = 16;

		private const int GET_MSG_OPTIONS_OFFSET = 20;

		private const int WAIT_INTERVAL_OFFSET = 24;

		private const int QUEUESTATUS_OFFSET = 28;

		private const int REQUEST_FLAGS_OFFSET = 32;

		private const int GLOBAL_MESSAGE_INDEX_OFFSET = 36;

		/// <summary>
		/// The selection index and the MQMD version share the 4 bytes from 40 to 43, two bytes
		/// each.
		/// </summary>
		private const int SELECTION_INDEX_OFFSET = 40;

		private const int MQMD_VERSION_OFFSET = 42;

		/// <summary>
		/// After the two 2-byte fields the layout returns to 4-byte slots, starting at 44.
		/// </summary>
		private const int CODEDCHARSETID_OFFSET = 44;

		private const int ENCODING_OFFSET = 48;

		private const int MSG_SEQ_NUMBER_OFFSET = 52;

		private const int OFFSET_OFFSET = 56;

		private const int MATCH_OPTIONS_OFFSET = 60;

		/// <summary>
		/// The full fixed part is 64 bytes: the match options slot starts at 60 and takes 4 bytes,
		/// so 60 + 4 = 64.
		/// </summary>
		public const int SIZE_V1_SELECTION_FIXED_PART = 64;

		/// <summary>
		/// The shorter variant ends after the global message index, which starts at 36, so 36 + 4 =
		/// 40. Accessors for offsets 40 and above must not be used on a buffer of only this size.
		/// </summary>
		public const int SIZE_V1_NO_SELECTION = 40;
	}
}
