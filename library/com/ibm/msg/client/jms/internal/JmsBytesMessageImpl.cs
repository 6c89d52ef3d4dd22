/*
 * Implements a JMS bytes message body that is written as a sequence of typed values and read back,
 * converting between the big-endian IEEE form it writes in and the byte order and float format a
 * message declares. Writers append to an in-memory stream while recording where each multi-byte
 * integer and each float or double sits. encodeBody later reverses those integers in place and
 * re-encodes the floats for a target encoding, and getProviderMessage or reset then hand the
 * result to the provider message. Received messages start read-only and fetch their bytes lazily
 * on first use, taking the encodings from the message's encoding property. Readers decode through
 * a byte stream using the current encodings, marking the stream so that a short read can rewind.
 * clearBody or a constructor must set up the write streams before any write, and custom
 * serialization hooks rebuild the streams that are not serialized.
 */
#define TRACE
#define ASSERT
namespace com.ibm.msg.client.jms.@internal
{
	using IKVM.Attributes;

	using com.ibm.msg.client.commonservices.trace;
	using com.ibm.msg.client.provider;
	using java.io;
	using java.lang;
	using java.util;
	using javax.jms;

	/// <summary>
	/// Keeps the body in one of two modes: writable, where bytes go to writeStream and the offset
	/// tables grow, or read-only, where dataBuffer is read through readStream. reset moves from the
	/// first mode to the second, and clearBody returns to the first.
	/// </summary>
	[Implements(new string[] { "javax.jms.BytesMessage" })]
	[global::System.Serializable]
	public class JmsBytesMessageImpl : JmsMessageImpl, BytesMessage, Message
	{
		private const long serialVersionUID = 5350812021957171977L;

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsBytesMessageImpl.java";

		// The integer byte order sits in the low four bits of an encoding value and the float
		// format in bits 8 to 11; for example 0x202 splits into integer 0x2 and float 0x200.
		public const int ENC_INTEGER_MASK = unchecked(0xF);
		public const int ENC_FLOAT_MASK = unchecked(0xF00);

		// The readers swap bytes only for the reversed value, so undefined and normal are both
		// read as big-endian.
		public const int ENC_INTEGER_UNDEFINED = unchecked(0x0);
		public const int ENC_INTEGER_NORMAL = unchecked(0x1);
		public const int ENC_INTEGER_REVERSED = unchecked(0x2);
		// The readers accept only the three defined formats, so undefined (0) makes readFloat and
		// readDouble throw JMSCC0063.
		public const int ENC_FLOAT_UNDEFINED = unchecked(0x0);
		public const int ENC_FLOAT_IEEE_NORMAL = unchecked(0x100);
		public const int ENC_FLOAT_IEEE_REVERSED = unchecked(0x200);
		public const int ENC_FLOAT_S390 = unchecked(0x300);

		// Provider-side message that receives the encoded body and supplies the bytes of a
		// received message; set by a constructor or by createProviderMessage.
		private ProviderBytesMessage providerBytesMessage;

		// True once the current body has been encoded and passed to the provider message; every
		// write clears it so the next getProviderMessage encodes again.
		private bool providerBytesBodySet;

		// Encoding of the body last passed to the provider message, compared in getProviderMessage
		// to skip re-encoding when nothing changed.
		private int lastEncoding;

		// Set for received messages so dataBuffer, readStream and the encodings are filled from
		// the provider message on first use rather than in the constructor.
		private bool requiresInit = false;

		// Destination of all writes; it is not serialized, so readObject rebuilds it from
		// dataBuffer for a writable body.
		[global::System.NonSerialized]
		private ByteArrayOutputStream writeByteStream;

		// Typed writer over writeByteStream; its size after each write gives the offset at which
		// the value just written starts.
		[global::System.NonSerialized]
		private DataOutputStream writeStream;

		// Number of entries in each offset and size chunk used to track written integers.
		private const int ARRAY_SIZE = unchecked(0x14);

		// Entries used in the current integerOffsets and integerSizes chunk, from 0 to ARRAY_SIZE.
		private int integerCount = unchecked(0x0);
		// Current chunk: offsets and sizes of the integers written since the last full chunk was
		// moved to integers.
		private int[] integerOffsets = null;
		private int[] integerSizes = null;
		// Full chunks moved out of the current arrays, stored as alternating pairs: an offsets
		// array followed by its sizes array.
		private Vector integers = null;
		// Parallel lists: entry i of floatOffsets is the body offset of the Float or Double at
		// entry i of floatValues, kept so encodeBody can re-encode from the value rather than from
		// its bytes.
		private Vector floatOffsets = null;
		private Vector floatValues = null;
		// Selects the encodeBody path that rewrites recorded integers and floats in place;
		// clearBody sets it to true.
		private bool populatedByClient = true;

		// Bytes the readers see: the snapshot left by encodeBody or reset, or the provider bytes
		// fetched by lazyInit.
		private byte[] dataBuffer = null;

		// Byte order and float format the body is in; they start as normal for written data and
		// are replaced from the encoding property by lazyInit.
		private int integerEncoding = ENC_INTEGER_NORMAL;
		private int floatEncoding = ENC_FLOAT_IEEE_NORMAL;

		// Reader over dataBuffer used by every read method; rebuilt by lazyInit, reset and
		// readObject.
		[global::System.NonSerialized]
		private ByteArrayInputStream readStream;

		// Read position saved by the serialization hook and restored by readObject.
		private int streamOffset;

		// Set while readLong or readUTF holds its own mark, so the nested readInt or
		// readUnsignedShort leaves that mark in place and a failure rewinds to the start of the
		// whole value.
		private bool markInUse = false;

		// Hex dump built by toString; every write sets it to null so the dump is rebuilt.
		[global::System.NonSerialized]
		private string cachedBytesToString = null;

		[Throws(new string[] { "javax.jms.JMSException" })]
		public JmsBytesMessageImpl(string connectionType, Message message) : base(connectionType, message)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(String,Message)", new object[] { connectionType, message });

			// clearBody creates the write streams; without it every write method would find
			// writeStream null.
			clearBody();
			messageType = MESSAGETYPE_BYTES;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(String,Message)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		internal JmsBytesMessageImpl(ProviderBytesMessage providerBytesMessage, JmsSessionImpl session, string connectionType) : base(providerBytesMessage, session, connectionType)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(ProviderBytesMessage,JmsSessionImpl,String)", new object[] { providerBytesMessage, session, connectionType });

			// Defers fetching the body: lazyInit runs on the first read, length query, toString or
			// serialization.
			requiresInit = true;
			this.providerBytesMessage = providerBytesMessage;
			// A received body starts read-only, so writes fail until clearBody is called.
			setBodyReadOnly();
			messageType = MESSAGETYPE_BYTES;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(ProviderBytesMessage,JmsSessionImpl,String)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		internal JmsBytesMessageImpl(JmsSessionImpl s, BytesMessage source) : base(s, source)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(JmsSessionImpl,BytesMessage)", new object[] { s, source });

			// Sets up an empty writable body before copying; the source is rewound so the copy
			// starts from its first byte even if the source was partly read.
			clearBody();

			source.reset();
			long l = source.getBodyLength();
			// The chunk size is the body length capped at 32768 bytes, so a 70000-byte body is
			// copied as 32768, 32768 and 4464 bytes; the loop stops once readBytes returns zero or
			// less.
			int size;
			if (l > 32768L)
				size = 32768;
			else
				size = (int) l;
			byte[] bytes = new byte[size];
			while (true)
			{
				int count = source.readBytes(bytes);
				if (count <= 0)
					break;

				// Only count bytes are written, so a short final read copies no stale bytes left
				// from the previous pass.
				writeBytes(bytes, 0, count);
			}

			messageType = MESSAGETYPE_BYTES;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(JmsSessionImpl,BytesMessage)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public override void clearBody()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "clearBody()");

			base.clearBody();

			// Drops the read side; a cleared body is writable again.
			dataBuffer = null;
			readStream = null;

			writeByteStream = new ByteArrayOutputStream();
			writeStream = new DataOutputStream(writeByteStream);

			populatedByClient = true;

			// Removes the encoding and character-set properties so a previous body's encoding is
			// not applied to the new one; the null check skips this when no provider message is
			// set yet.
			if (providerBytesMessage != null)
			{
				providerBytesMessage.removeProperty("JMS_IBM_Encoding");
				providerBytesMessage.removeProperty("JMS_IBM_Character_Set");
			}
			// New data is always written big-endian in IEEE form, so both encodings go back to
			// normal.
			integerEncoding = ENC_INTEGER_NORMAL;
			floatEncoding = ENC_FLOAT_IEEE_NORMAL;

			integerCount = 0;
			// Fresh chunk arrays; the integers, floatOffsets and floatValues lists are emptied but
			// kept for reuse.
			integerOffsets = new int[ARRAY_SIZE];
			integerSizes = new int[ARRAY_SIZE];
			if (integers != null)
				integers.removeAllElements();
			if (floatOffsets != null)
				floatOffsets.removeAllElements();
			if (floatValues != null)
				floatValues.removeAllElements();

			cachedBytesToString = null;
			providerBytesBodySet = false;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "clearBody()");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeBytes(byte[] value, int offset, int length)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBytes(byte [ ],int,int)", new object[] { value, Integer.valueOf(offset), Integer.valueOf(length) });

			try
			{
				// The writable check fails before any byte is written; raw bytes are not recorded,
				// so encodeBody never reorders them. An IOException from the stream is wrapped in
				// JMSCC0067 with the cause linked.
				checkBodyWriteable("writeBytes");
				writeStream.write(value, offset, length);
				cachedBytesToString = null;
				// Invalidates the cached dump and the provider copy, as every write method does.
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBytes(byte [ ],int,int)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBytes(byte [ ],int,int)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBytes(byte [ ],int,int)");
		}

		// Snapshots the written bytes into dataBuffer and rewrites them in place for the target
		// encoding, returning dataBuffer itself so the caller can pass it to the provider message.
		[Throws(new string[] { "javax.jms.JMSException" })]
		private byte[] encodeBody(int encoding)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", new object[] { Integer.valueOf(encoding) });

			try
			{
				// Starts from the as-written big-endian bytes on every call, so repeated calls
				// with different encodings never compound earlier changes.
				dataBuffer = writeByteStream.toByteArray();

				if (populatedByClient)
				{
					// For example, encoding 0x202 gives integer order 0x2 and float format 0x200.
					int thisIntegerEncoding = encoding & ENC_INTEGER_MASK;
					int thisFloatEncoding = encoding & ENC_FLOAT_MASK;

					// Reverse integers
					if (integerEncoding <= ENC_INTEGER_NORMAL && thisIntegerEncoding == ENC_INTEGER_REVERSED || integerEncoding == ENC_INTEGER_REVERSED && thisIntegerEncoding <= ENC_INTEGER_NORMAL)
					{
						// Integers are swapped only when one side is normal or undefined (0 or 1)
						// and the other is reversed (2): data written normal with target 0x2 is
						// swapped, while a target of 0 or any other value leaves it alone.
						if (integers != null)
						{
							// Each full chunk holds exactly ARRAY_SIZE entries, so all 20 are
							// processed; the list is walked two elements at a time to pair offsets
							// with sizes.
							for (int i = 0; i < integers.size(); i += 2)
							{
								int[] offsets = (int[]) integers.elementAt(i);
								int[] sizes = (int[]) integers.elementAt(i + 1);
								for (int j = 0; j < ARRAY_SIZE; ++j)
									reverse(dataBuffer, offsets[j], sizes[j]);
							}
						}
						// Then the partial current chunk; for example writeInt(1) at offset 0
						// stores 00 00 00 01, which becomes 01 00 00 00.
						for (int i = 0; i < integerCount; ++i)
							reverse(dataBuffer, integerOffsets[i], integerSizes[i]);
					}

					// Re-encode floats
					if (floatEncoding != thisFloatEncoding)
					{
						// Floats are re-encoded whenever the target format differs from the stored
						// one; a scratch stream of up to 8 bytes produces each value's bytes,
						// which are then copied over its recorded offset.
						ByteArrayOutputStream byteStream = new ByteArrayOutputStream(8);
						DataOutputStream stream = new DataOutputStream(byteStream);
						if (floatOffsets != null && floatValues != null)
						{
							for (int i = 0; i < floatOffsets.size(); ++i)
							{
								// Clears the scratch stream so each value's bytes start at index
								// 0.
								byteStream.reset();

								object obj = floatValues.elementAt(i);
								int offset = ((java.lang.Integer) floatOffsets.elementAt(i)).intValue();
								if (obj is java.lang.Float)
								{
									float f = ((java.lang.Float) obj).floatValue();
									// Both IEEE formats start from the big-endian IEEE bits and
									// the reversed form is made by swapping afterwards; S390 bits
									// come from the conversion in Float390.
									switch (thisFloatEncoding)
									{
										case ENC_FLOAT_IEEE_REVERSED :
										case ENC_FLOAT_IEEE_NORMAL :
											stream.writeInt(java.lang.Float.floatToIntBits(f));
											break;
										case ENC_FLOAT_S390 :
											stream.writeInt(Float390.floatToS390IntBits(f));
											break;
										// Any other format, including undefined (0), fails with
										// JMSCC0063 naming the format in hex.
										default :
											HashMap tokens1 = new HashMap();
											tokens1.put("JMS_IBM_Encoding", java.lang.Integer.toHexString(thisFloatEncoding));
											JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0063", tokens1);
											if (Trace.isOn)
												Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", e, 1);
											throw e;
									}
									byte[] result = byteStream.toByteArray();
									// For IEEE reversed the 4 bytes are swapped end to end before
									// being copied into the body.
									if (thisFloatEncoding == ENC_FLOAT_IEEE_REVERSED)
										reverse(result, 0, 4);
									java.lang.System.arraycopy(result, 0, dataBuffer, offset, 4);
								}
								else if (obj is java.lang.Double)
								{
									// Same steps for a Double, using 8 bytes throughout.
									double d = (double) ((java.lang.Double) obj).doubleValue();
									switch (thisFloatEncoding)
									{
										case ENC_FLOAT_IEEE_REVERSED :
										case ENC_FLOAT_IEEE_NORMAL :
											stream.writeLong(java.lang.Double.doubleToLongBits(d));
											break;
										case ENC_FLOAT_S390 :
											stream.writeLong(Float390.doubleToS390LongBits(d));
											break;
										default :
											HashMap tokens1 = new HashMap();
											tokens1.put("JMS_IBM_Encoding", java.lang.Integer.toHexString(thisFloatEncoding));
											JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0063", tokens1);
											if (Trace.isOn)
												Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", e, 2);
											throw e;
									}
									byte[] result = byteStream.toByteArray();
									if (thisFloatEncoding == ENC_FLOAT_IEEE_REVERSED)
										reverse(result, 0, 8);
									java.lang.System.arraycopy(result, 0, dataBuffer, offset, 8);
								}
							}
						}
					}

					if (Trace.isOn)
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", dataBuffer, 2);
					return dataBuffer;
				}
				else
				{

					// Otherwise the snapshot is returned as a separate copy, leaving dataBuffer as
					// it is.
					byte[] tempBytes = new byte[dataBuffer.Length];
					java.lang.System.arraycopy(dataBuffer, 0, tempBytes, 0, dataBuffer.Length);
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", tempBytes, 1);
					return tempBytes;
				}
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", ioe);

				// An IOException from the scratch stream is reported as JMSCC0064 with the cause
				// linked.
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0064", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "encodeBody(int)", e, 3);
				throw e;
			}
		}

		// Reverses size bytes starting at offset in place by swapping the ends inward; size 4
		// swaps bytes 0 with 3 and 1 with 2, and an odd size leaves the middle byte where it is.
		private void reverse(byte[] data, int offset, int size)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "reverse(byte [ ],int,int)", new object[] { data, Integer.valueOf(offset), Integer.valueOf(size) });

			for (int i = 0; i < size / 2; ++i)
			{
				byte temp = data[offset + i];
				data[offset + i] = data[(offset + size - 1) - i];
				data[(offset + size - 1) - i] = temp;
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "reverse(byte [ ],int,int)");
		}

		// Fills the read side of a received message from the provider; requiresInit is cleared
		// first so the work runs only once.
		private void lazyInit()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "lazyInit()");

			requiresInit = false;

			try
			{
				dataBuffer = providerBytesMessage.getBytes();
				// A missing body is treated as empty, so reads reach end of data instead of a null
				// buffer.
				if (dataBuffer == null)
					dataBuffer = new byte[0];
				readStream = new ByteArrayInputStream(dataBuffer);

				// Splits the encoding property into the two fields, dropping bits outside both
				// masks; without the property the normal defaults stay. A JMSException from the
				// property lookups is traced and not rethrown.
				if (propertyExists("JMS_IBM_Encoding"))
				{
					int encoding = getIntProperty("JMS_IBM_Encoding");
					integerEncoding = encoding & ENC_INTEGER_MASK;
					floatEncoding = encoding & ENC_FLOAT_MASK;
				}
			}
			catch (JMSException exception)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "lazyInit()", exception);
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "lazyInit()");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int readBytes(byte[] value, int length)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBytes(byte [ ],int)", new object[] { value, Integer.valueOf(length) });

			// The body must be readable and initialised before any read.
			checkBodyReadable("readBytes");
			if (requiresInit)
				lazyInit();

			// length must lie between 0 and the array size; bytes always go to the start of value.
			if (value.Length < length || length < 0)
			{
				IndexOutOfBoundsException e = new IndexOutOfBoundsException();
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBytes(byte [ ],int)", e);
				throw e;
			}

			// Returns the number of bytes read, at most length, or -1 once the body is exhausted.
			int count = readStream.read(value, 0, length);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBytes(byte [ ],int)", Integer.valueOf(count));
			return count;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual long readLong()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readLong()");

			try
			{
				checkBodyReadable("readLong");
				if (requiresInit)
					lazyInit();

				// Marks the start of the 8 bytes and sets markInUse so a failure in either readInt
				// rewinds to here rather than to the middle of the long.
				readStream.mark(8);
				markInUse = true;

				// Masking stops sign extension: an int of -1 becomes 0xFFFFFFFF rather than all 64
				// bits set.
				long first = readInt() & 0xFFFFFFFFL;
				long second = readInt() & 0xFFFFFFFFL;

				// Each readInt has already applied the byte order within its half; in reversed
				// order the first half is also the low half. Bytes 01 00 00 00 02 00 00 00 read
				// reversed give 1 and 2, so the result is (2 << 32) + 1.
				if (integerEncoding == ENC_INTEGER_REVERSED)
				{
					long result;
					result = (second << 32) + first;
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readLong()", Long.valueOf(result), 1);
					return result;
				}

				long result1;
				result1 = (first << 32) + second;
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readLong()", Long.valueOf(result1), 2);
				return result1;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readLong()");

				// Cleared on every exit so later single reads set their own marks.
				markInUse = false;
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int readInt()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readInt()");

			checkBodyReadable("readInt");
			if (requiresInit)
				lazyInit();

			// Marks the start unless an outer readLong holds the mark.
			if (!markInUse)
				readStream.mark(4);

			// Each read returns 0 to 255, or -1 at end; once the stream is exhausted every later
			// read returns -1, so checking the fourth byte catches any short read.
			int first = readStream.read();
			int second = readStream.read();
			int third = readStream.read();
			int fourth = readStream.read();

			if (fourth < 0)
			{
				// Rewinds to the mark so a failed read consumes nothing, then throws JMSCC0065.
				readStream.reset();
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readInt()", e);
				throw e;
			}

			// Bytes 12 34 56 78 give 0x78563412 when reversed and 0x12345678 otherwise; the top
			// byte shifted by 24 can set the sign bit.
			if (integerEncoding == ENC_INTEGER_REVERSED)
			{
				int result;
				// Reverse ints
				result = (fourth << 24) + (third << 16) + (second << 8) + first;
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readInt()", Integer.valueOf(result), 1);
				return result;
			}

			int result1 = (first << 24) + (second << 16) + (third << 8) + fourth;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readInt()", Integer.valueOf(result1), 2);
			return result1;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int readUnsignedShort()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedShort()");

			checkBodyReadable("readUnsignedShort");
			if (requiresInit)
				lazyInit();

			// Marks unless readUTF holds the mark, so a short length prefix rewinds to the start
			// of the string.
			if (!markInUse)
				readStream.mark(2);

			int first = readStream.read();
			int second = readStream.read();

			if (second < 0)
			{
				readStream.reset();
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedShort()", e);
				throw e;
			}

			// The result is 0 to 65535 with no sign; bytes FF FE give 65534 in normal order or
			// 65279 reversed.
			if (integerEncoding == ENC_INTEGER_REVERSED)
			{
				int result;
				// Reverse ints
				result = (second << 8) + first;
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedShort()", Integer.valueOf(result), 1);
				return result;
			}

			int result1 = (first << 8) + second;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedShort()", Integer.valueOf(result1), 2);
			return result1;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal override ProviderMessage getProviderMessage()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "getProviderMessage()");

			// A read-only body was already passed on by reset or came from the provider, so only a
			// writable body is encoded here.
			if (!isBodyReadOnly())
			{
				// Encode BytesMessage body
				int encoding = integerEncoding | floatEncoding;
				// The encoding property overrides the current encodings, so setting it on the
				// message changes the form the body is sent in.
				if (propertyExists("JMS_IBM_Encoding"))
					encoding = getIntProperty("JMS_IBM_Encoding");
				// Encodes only if a write happened since the last encoding or the target changed;
				// two calls with no write between them set the bytes once.
				if (!providerBytesBodySet || encoding != lastEncoding)
				{
					byte[] b = encodeBody(encoding);
					// The provider message now holds the encoded bytes, and lastEncoding records
					// which encoding they are in.
					providerBytesMessage.setBytes(b);
					lastEncoding = encoding;
					providerBytesBodySet = true;
				}
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "getProviderMessage()", providerBytesMessage);
			return providerBytesMessage;
		}


		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeByte(byte value0)
		{
			// A single byte has no byte order, so it is not recorded for encodeBody.
			int value = (sbyte) value0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeByte(byte)", new object[] { java.lang.Byte.valueOf((byte) value) });

			try
			{
				checkBodyWriteable("writeByte");
				writeStream.writeByte(value);
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeByte(byte)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeByte(byte)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeByte(byte)");
		}

		// Records the offset and size of an integer just written. When the current chunk already
		// holds 20 entries, both arrays move to the integers list as a pair and fresh ones start,
		// so the 21st integer moves the first 20 out and lands at index 0 of the new chunk.
		private void recordInteger(int offset, int size)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "recordInteger(int,int)", new object[] { Integer.valueOf(offset), Integer.valueOf(size) });

			if (integerCount == ARRAY_SIZE)
			{
				if (integers == null)
					integers = new Vector();
				integers.addElement(integerOffsets);
				integers.addElement(integerSizes);
				integerOffsets = new int[ARRAY_SIZE];
				integerSizes = new int[ARRAY_SIZE];
				integerCount = 0;
			}
			integerOffsets[integerCount] = offset;
			integerSizes[integerCount++] = size;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "recordInteger(int,int)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeBytes(byte[] value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBytes(byte [ ])", new object[] { value });

			// Writes the whole array through the three-argument form, which makes the writable
			// check.
			writeBytes(value, 0, value.Length);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBytes(byte [ ])");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeUTF(string value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeUTF(String)", new object[] { value });

			try
			{
				checkBodyWriteable("writeUTF");
				// DataOutputStream writes a 2-byte big-endian length and then the text; neither is
				// recorded, which is why readUTF forces normal order for the prefix.
				writeStream.writeUTF(value);
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.UTFDataFormatException udfe)
			{
				// UTFDataFormatException derives from IOException, so this catch must come first;
				// it is thrown when the encoded text exceeds 65535 bytes and maps to JMSCC0066,
				// while other I/O failures map to JMSCC0067.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeUTF(String)", udfe, 1);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0066", null);
				e.setLinkedException(udfe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeUTF(String)", e, 1);
				throw e;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeUTF(String)", ioe, 2);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeUTF(String)", e, 2);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeUTF(String)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeInt(int value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeInt(int)", new object[] { Integer.valueOf(value) });

			try
			{
				checkBodyWriteable("writeInt");
				writeStream.writeInt(value);
				// The offset is the stream size after the write minus 4, which is where the value
				// starts; after one writeByte, a writeInt leaves size 5 and records offset 1.
				recordInteger(writeStream.size() - 4, 4);
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeInt(int)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeInt(int)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeInt(int)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeShort(short value0)
		{
			int value = value0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeShort(short)", new object[] { Short.valueOf((short) value) });

			try
			{
				checkBodyWriteable("writeShort");
				writeStream.writeShort(value);
				// Recorded with size 2 so encodeBody swaps its two bytes.
				recordInteger(writeStream.size() - 2, 2);
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeShort(short)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeShort(short)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeShort(short)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeLong(long value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeLong(long)", new object[] { Long.valueOf(value) });

			try
			{
				checkBodyWriteable("writeLong");
				writeStream.writeLong(value);
				// Recorded as one 8-byte unit, so reversal swaps all 8 bytes end to end, matching
				// how readLong combines reversed halves.
				recordInteger(writeStream.size() - 8, 8);
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeLong(long)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeLong(long)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeLong(long)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeFloat(float value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeFloat(float)", new object[] { java.lang.Float.valueOf(value) });

			try
			{
				checkBodyWriteable("writeFloat");
				// Writes the IEEE bits big-endian, then records the value and its offset together
				// so encodeBody can rebuild them in another format.
				writeStream.writeInt(java.lang.Float.floatToIntBits(value));
				if (floatValues == null)
					floatValues = new Vector();
				floatValues.addElement(new java.lang.Float(value));
				if (floatOffsets == null)
					floatOffsets = new Vector();
				floatOffsets.addElement(java.lang.Integer.valueOf(writeStream.size() - 4));
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeFloat(float)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeFloat(float)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeFloat(float)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeDouble(double value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeDouble(double)", new object[] { java.lang.Double.valueOf(value) });

			try
			{
				checkBodyWriteable("writeDouble");
				// Same as writeFloat with 8 bytes; a Double in floatValues tells encodeBody to
				// take the 8-byte path.
				writeStream.writeLong(java.lang.Double.doubleToLongBits(value));
				if (floatValues == null)
					floatValues = new Vector();
				floatValues.addElement(new java.lang.Double(value));
				if (floatOffsets == null)
					floatOffsets = new Vector();
				floatOffsets.addElement(java.lang.Integer.valueOf(writeStream.size() - 8));
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeDouble(double)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeDouble(double)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeDouble(double)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeChar(char value0)
		{
			int value = value0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeChar(char)", new object[] { Character.valueOf((char) value) });

			try
			{
				checkBodyWriteable("writeChar");
				// A char is written as 2 big-endian bytes and recorded like a short, so it is
				// reversed along with the integers.
				writeStream.writeChar(value);
				recordInteger(writeStream.size() - 2, 2);
				cachedBytesToString = null;
				providerBytesBodySet = false;
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeChar(char)", ioe);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0067", null);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeChar(char)", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeChar(char)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeBoolean(bool value0)
		{
			int value = value0 ? 1 : 0;
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBoolean(boolean)", new object[] { java.lang.Boolean.valueOf(value != 0) });

			// The check fails before anything is written; the value goes out as 1 for true and 0
			// for false through writeByte.
			checkBodyWriteable("writeBoolean");
			writeByte((byte) (value == 0 ? 0 : 1));
			cachedBytesToString = null;
			providerBytesBodySet = false;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeBoolean(boolean)");
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		protected internal JmsBytesMessageImpl(JmsSessionImpl session) : base(session)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(JmsSessionImpl)", new object[] { session });

			// Same setup as the public constructor: an empty writable body.
			clearBody();
			messageType = MESSAGETYPE_BYTES;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "<init>(JmsSessionImpl)");
		}

		[Throws(new string[] { "java.lang.Exception" })]
		protected internal override ProviderMessage createProviderMessage(JmsSessionImpl session)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "createProviderMessage(JmsSessionImpl)", new object[] { session });

			// Without a session the factory is called with null instead of a provider session.
			providerBytesMessage = session != null ? providerMessageFactory.createBytesMessage(session.getProviderSession()) : providerMessageFactory.createBytesMessage(null);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "createProviderMessage(JmsSessionImpl)", providerBytesMessage);
			return providerBytesMessage;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual long getBodyLength()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "getBodyLength()");

			// Read-only bodies report the buffered byte count; writable ones report the bytes
			// written so far, so writeInt followed by writeShort gives 6.
			checkBodyReadable("getBodyLength");
			if (requiresInit)
				lazyInit();
			long length;
			if (isBodyReadOnly())
			{
				if (dataBuffer == null)
					length = 0L;
				else
					length = dataBuffer.Length;
			}
			else
			{
				if (writeByteStream == null)
					length = 0L;
				else
					length = writeByteStream.size();
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "getBodyLength()", Long.valueOf(length));
			return length;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual bool readBoolean()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBoolean()");

			checkBodyReadable("readBoolean");
			if (requiresInit)
				lazyInit();

			// Any non-zero byte reads as true; at end of body it throws JMSCC0065, with no mark
			// needed because only one byte is involved.
			int val = readStream.read();
			if (val < 0)
			{
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBoolean()", e);
				throw e;
			}

			int result = (val == 0) ? 0 : 1;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBoolean()", java.lang.Boolean.valueOf(result != 0));

			return result != 0;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual byte readByte()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readByte()");

			checkBodyReadable("readByte");
			if (requiresInit)
				lazyInit();

			int val = readStream.read();
			if (val < 0)
			{
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readByte()", e);
				throw e;
			}

			// The value keeps the same 8 bits, so 255 is returned as the byte 0xFF.
			sbyte result = (sbyte) val;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readByte()", java.lang.Byte.valueOf((byte) result));

			return (byte) result;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int readBytes(byte[] value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBytes(byte [ ])", new object[] { value });

			// Fills up to the whole array; returns -1 once the body is exhausted.
			int count = readBytes(value, value.Length);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readBytes(byte [ ])", Integer.valueOf(count));
			return count;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual char readChar()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readChar()");

			checkBodyReadable("readChar");
			if (requiresInit)
				lazyInit();

			// Same marking as readShort; the 16-bit result is taken as an unsigned char, so FF FE
			// gives 0xFFFE in normal order.
			if (!markInUse)
				readStream.mark(2);

			int first = readStream.read();
			int second = readStream.read();

			if (second < 0)
			{
				readStream.reset();
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readChar()", e);
				throw e;
			}

			if (integerEncoding == ENC_INTEGER_REVERSED)
			{
				int result;
				// Reverse ints
				result = unchecked((char) ((second << 8) + first));
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readChar()", Character.valueOf((char) result), 1);
				return (char) result;
			}

			int result1 = unchecked((char) ((first << 8) + second));
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readChar()", Character.valueOf((char) result1), 2);
			return (char) result1;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual double readDouble()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()");

			// Initialises first so floatEncoding reflects the encoding property before it is
			// examined; readLong makes the readable check.
			if (requiresInit)
				lazyInit();
			// integerEncoding is borrowed to steer readLong's byte order and is restored in the
			// finally block on every exit.
			int storedEncoding = integerEncoding;
			try
			{
				switch (floatEncoding)
				{
					// IEEE normal reads big-endian bits, IEEE reversed reads them in reversed
					// order as readLong does for integers, and S390 reads big-endian and converts
					// with Float390.
					case ENC_FLOAT_IEEE_NORMAL :
						integerEncoding = ENC_INTEGER_NORMAL;
						double result;
						result = java.lang.Double.longBitsToDouble(readLong());
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()", java.lang.Double.valueOf(result), 1);
						return result;
					case ENC_FLOAT_IEEE_REVERSED :
						integerEncoding = ENC_INTEGER_REVERSED;
						double result1;
						result1 = java.lang.Double.longBitsToDouble(readLong());
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()", java.lang.Double.valueOf(result1), 2);
						return result1;
					case ENC_FLOAT_S390 :
						integerEncoding = ENC_INTEGER_NORMAL;
						double result2;
						result2 = (double) Float390.longS390BitsToDouble(readLong());
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()", java.lang.Double.valueOf(result2), 3);
						return result2;
					// Undefined or unknown formats fail with JMSCC0063 naming the format in hex.
					default :
						HashMap tokens = new HashMap();
						tokens.put("JMS_IBM_Encoding", java.lang.Integer.toHexString(floatEncoding));
						JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0063", tokens);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()", e, 1);
						throw e;
				}
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()", ioe);

				// I/O failures become JMSCC0007 naming the method, with the cause linked.
				HashMap tokens = new HashMap();
				tokens.put("XMSC_INSERT_EXCEPTION", ioe);
				tokens.put("XMSC_INSERT_METHOD", "readDouble");
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0007", tokens);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readDouble()", e, 2);
				throw e;
			}
			finally
			{
				integerEncoding = storedEncoding;
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual float readFloat()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()");

			// Mirrors readDouble with 4 bytes read through readInt.
			if (requiresInit)
				lazyInit();
			int storedEncoding = integerEncoding;
			try
			{
				switch (floatEncoding)
				{
					case ENC_FLOAT_IEEE_NORMAL :
						integerEncoding = ENC_INTEGER_NORMAL;
						float result;
						result = java.lang.Float.intBitsToFloat(readInt());
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()", java.lang.Float.valueOf(result), 1);
						return result;
					case ENC_FLOAT_IEEE_REVERSED :
						integerEncoding = ENC_INTEGER_REVERSED;
						float result1;
						result1 = java.lang.Float.intBitsToFloat(readInt());
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()", java.lang.Float.valueOf(result1), 2);
						return result1;
					case ENC_FLOAT_S390 :
						integerEncoding = ENC_INTEGER_NORMAL;
						float result2;
						result2 = (float) Float390.intS390BitsToFloat(readInt());
						if (Trace.isOn)
							Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()", java.lang.Float.valueOf(result2), 3);
						return result2;
					default :
						HashMap tokens = new HashMap();
						tokens.put("JMS_IBM_Encoding", java.lang.Integer.toHexString(floatEncoding));
						JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0063", tokens);
						if (Trace.isOn)
							Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()", e, 1);
						throw e;
				}
			}
			catch (java.io.IOException ioe)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()", ioe);

				HashMap tokens = new HashMap();
				tokens.put("XMSC_INSERT_EXCEPTION", ioe);
				tokens.put("XMSC_INSERT_METHOD", "readFloat");
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0007", tokens);
				e.setLinkedException(ioe);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readFloat()", e, 2);
				throw e;
			}
			finally
			{
				integerEncoding = storedEncoding;
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual short readShort()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readShort()");

			checkBodyReadable("readShort");
			if (requiresInit)
				lazyInit();

			// Marks the start unless an outer read holds the mark.
			if (!markInUse)
				readStream.mark(2);

			int first = readStream.read();
			int second = readStream.read();

			if (second < 0)
			{
				readStream.reset();
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readShort()", e);
				throw e;
			}

			// The sum is cast to short, so bytes FF FE give -2 in normal order and -257 reversed.
			if (integerEncoding == ENC_INTEGER_REVERSED)
			{
				int result;
				// Reverse ints
				result = (short) ((second << 8) + first);
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readShort()", Short.valueOf((short) result), 1);
				return (short) result;
			}

			int result1 = (short) ((first << 8) + second);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readShort()", Short.valueOf((short) result1), 2);
			return (short) result1;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int readUnsignedByte()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedByte()");

			checkBodyReadable("readUnsignedByte");
			if (requiresInit)
				lazyInit();

			// Returns the byte as 0 to 255, or throws JMSCC0065 at end of body.
			int val = readStream.read();
			if (val < 0)
			{
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedByte()", e);
				throw e;
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUnsignedByte()", Integer.valueOf(val));
			return val;
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual string readUTF()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUTF()");

			// Saves integerEncoding because the length prefix is read in normal order whatever the
			// message's integer order; the finally block restores it and clears markInUse.
			int storedEncoding = integerEncoding;
			try
			{
				checkBodyReadable("readUTF");
				if (requiresInit)
					lazyInit();

				// The mark sits before the length prefix, so a short prefix or a short body
				// rewinds the whole string.
				readStream.mark(8);
				markInUse = true;

				integerEncoding = ENC_INTEGER_NORMAL;
				// Bytes 00 03 give a length of 3, and the next 3 bytes are then decoded as UTF8.
				int length = readUnsignedShort();
				byte[] lengthBuffer = new byte[length];

				// Fewer than length bytes, or -1 at end of body, rewinds to the mark and throws
				// JMSCC0065.
				if (readBytes(lengthBuffer, length) != length)
				{
					readStream.reset();
					JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0065", null);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUTF()", e, 1);
					throw e;
				}

				string result = java.lang.String.newhelper(lengthBuffer, 0, length, "UTF8");
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUTF()", result);
				return result;
			}
			catch (java.io.UnsupportedEncodingException uee)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUTF()", uee);

				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0066", null);
				e.setLinkedException(uee);

				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUTF()", e, 2);
				throw e;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readUTF()");

				integerEncoding = storedEncoding;
				markInUse = false;
			}
		}

		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void reset()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "reset()");

			// A writable body is encoded with the current integer and float encodings, passed to
			// the provider message, and made read-only; the write streams are dropped.
			if (!isBodyReadOnly())
			{
				dataBuffer = writeByteStream.toByteArray();
				lastEncoding = integerEncoding | floatEncoding;
				// encodeBody leaves the encoded bytes in dataBuffer, so the reader built below
				// sees the same bytes the provider received.
				providerBytesMessage.setBytes(encodeBody(lastEncoding));
				providerBytesBodySet = true;

				writeStream = null;
				writeByteStream = null;

				setBodyReadOnly();
			}
			// On a read-only body reset only rewinds: a new stream starts at byte 0 of dataBuffer,
			// and a missing buffer reads as empty.
			if (dataBuffer == null)
				dataBuffer = new byte[0];
			readStream = new ByteArrayInputStream(dataBuffer);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "reset()");
		}

		// Builds a hex dump of up to 10 rows of 40 bytes, each row 80 hex digits, caches it until
		// the next write, and appends it to the base text.
		public override string toString()
		{
			if (cachedBytesToString == null)
			{
				int MAX_ROWS = unchecked(0xA);
				int BUFFER_SIZE = unchecked(0x28);
				StringBuffer result = new StringBuffer();
				// A writable body is encoded first so the dump shows the bytes the provider
				// message would get; a JMSException is ignored here.
				if (!isBodyReadOnly())
				{
					try
					{
						getProviderMessage();
					}
					catch (JMSException)
					{
					}
				}

				if (requiresInit)
					lazyInit();

				if (dataBuffer != null)
				{
					int offset = 0;
					// For 100 bytes the rows hold 40, 40 and 20 bytes; for 500 bytes ten rows
					// cover 400 and "..." marks the remaining 100. Exactly 400 bytes end on the
					// tenth row with no marker, and an empty body gives a single blank line.
					for (int row = 0; row < MAX_ROWS; ++row)
					{
						if (dataBuffer.Length <= offset + BUFFER_SIZE)
						{
							binToHex(dataBuffer, offset, dataBuffer.Length - offset, result);
							offset = dataBuffer.Length;
							result.append("\n");
							break;
						}
						binToHex(dataBuffer, offset, BUFFER_SIZE, result);
						result.append("\n");
						offset += BUFFER_SIZE;
					}
					if (offset != dataBuffer.Length)
						result.append("...\n");
				}
				cachedBytesToString = result.toString();
			}
			return new java.lang.StringBuilder().append(base.toString()).append("\n").append(cachedBytesToString).toString();
		}

		// Appends two lowercase hex digits per byte to buffer and returns the sum of the byte
		// values taken as 0 to 255; the byte 0xFF is read as -1, raised to 255 and written as ff.
		internal static int binToHex(byte[] data, int offset, int length, StringBuffer buffer)
		{
			if (Trace.isOn)
				Trace.entry("com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "binToHex(byte [ ],int,int,StringBuffer)", new object[] { data, Integer.valueOf(offset), Integer.valueOf(length), buffer });

			char[] HEX = new char[]{'0', '1', '2', '3', '4', '5', '6', '7', '8', '9', 'a', 'b', 'c', 'd', 'e', 'f'};

			int total = 0;
			for (int i = offset; i < (offset + length); ++i)
			{
				int val = (sbyte) data[i];
				if (val < 0)
					val += 256;
				total += val;
				buffer.append(HEX[val / 16]);
				buffer.append(HEX[val % 16]);
			}

			if (Trace.isOn)
				Trace.exit("com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "binToHex(byte [ ],int,int,StringBuffer)", Integer.valueOf(total));
			return total;
		}

		// Dispatches on the boxed type to the matching write method, so each value is recorded as
		// that method records it. The writable check comes first, then null throws JMSCC0103, and
		// any other type throws JMSCC0083 with its class name.
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void writeObject(object value)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeObject(Object)", new object[] { value });

			checkBodyWriteable("writeObject");
			if (value == null)
			{
				NullPointerException e = (NullPointerException) JmsErrorUtils.createException("JMSCC0103", null);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeObject(Object)", e, 1);
				throw e;
			}

			if (value is byte[])
			{
				writeBytes((byte[]) value);
			}
			else if (value is string)
			{
				writeUTF((string) value);
			}
			else if (value is java.lang.Integer)
			{
				writeInt(((java.lang.Integer) value).intValue());
			}
			else if (value is java.lang.Byte)
			{
				writeByte(((java.lang.Byte) value).byteValue());
			}
			else if (value is java.lang.Short)
			{
				writeShort(((java.lang.Short) value).shortValue());
			}
			else if (value is java.lang.Long)
			{
				writeLong(((java.lang.Long) value).longValue());
			}
			else if (value is java.lang.Float)
			{
				writeFloat(((java.lang.Float) value).floatValue());
			}
			else if (value is java.lang.Double)
			{
				writeDouble(((java.lang.Double) value).doubleValue());
			}
			else if (value is java.lang.Character)
			{
				writeChar(((java.lang.Character) value).charValue());
			}
			else if (value is java.lang.Boolean)
			{
				writeBoolean(((java.lang.Boolean) value).booleanValue());
			}
			else
			{
				HashMap tokens = new HashMap();
				tokens.put("XMSC_INSERT_OBJECT", java.lang.Object.instancehelper_getClass(value).getName());
				JMSException e = (JMSException) JmsErrorUtils.createException("JMSCC0083", tokens);
				if (Trace.isOn)
					Trace.throwing(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeObject(Object)", e, 2);
				throw e;
			}

			cachedBytesToString = null;
			providerBytesBodySet = false;

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeObject(Object)");
		}

		// Serialization hook: before the default field write it makes sure dataBuffer holds the
		// body and, for a read-only body, saves the read position; a 10-byte body with 6 bytes
		// unread stores streamOffset 4.
		[Throws(new string[] { "java.io.IOException" })]
		private void writeObject(ObjectOutputStream str)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeObject(java.io.ObjectOutputStream)", new object[] { str });

			// Fetches a received message's bytes first so dataBuffer and readStream exist before
			// they are used below.
			if (requiresInit)
				lazyInit();

			if (isBodyReadOnly())
				streamOffset = dataBuffer.Length - readStream.available();
			else
				if (writeByteStream != null)
					dataBuffer = writeByteStream.toByteArray();

			str.defaultWriteObject();

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "writeObject(java.io.ObjectOutputStream)");
		}

		// Restores after the default field read: a read-only body gets a new stream skipped to
		// streamOffset, and a writable one gets a new write stream refilled with dataBuffer so
		// later writes continue after the saved bytes.
		[Throws(new string[] { "java.io.IOException", "java.lang.ClassNotFoundException" })]
		private void readObject(ObjectInputStream str)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readObject(java.io.ObjectInputStream)", new object[] { str });

			str.defaultReadObject();

			if (isBodyReadOnly())
			{
				readStream = new ByteArrayInputStream(dataBuffer);
				readStream.skip(streamOffset);
			}
			else
			{
				writeByteStream = new ByteArrayOutputStream();
				writeStream = new DataOutputStream(writeByteStream);
				writeStream.write(dataBuffer);
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "readObject(java.io.ObjectInputStream)");
		}

		// Writes the source id to trace once, when the class is initialised.
		static JmsBytesMessageImpl()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.jms.internal.JmsBytesMessageImpl", "static", "SCCS id", sccsid);
		}
	} // class JmsBytesMessageImpl

} // namespace com.ibm.msg.client.jms.@internal
