/*
 * Represents one queued message as a reference that can be flattened into a byte array and rebuilt
 * from one, and that builds a JMSMessage from a raw MQJMSMessage on demand. A reference is filled
 * either from bytes by the three-argument constructor, or from a live message by setMQJMSMessage
 * or setJMSMessage. Those two setters also set dataQuantity (0, 1 or 2), which decides what
 * getJMSMessage and getMessage return. setMQJMSMessage copies the message and correlation ids and
 * derives the cached hash code from the message id, and equals and hashCode depend on that cached
 * value. flatten writes the version 3 layout field by field, and the byte-array constructor reads
 * the same fields back in the same order, with length-prefixed ASCII strings for the destination
 * URI and the reference queue.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.wmq.common.@internal;
using javax.jms;
using com.ibm.msg.client.commonservices.trace;
using java.io;
using java.util;
using com.ibm.msg.client.provider;
using Exception = System.Exception;

namespace com.ibm.msg.client.wmq.v6.jms.@internal
{
	/// <summary>
	/// Implements the provider message-reference contract and Cloneable. Its state changes only
	/// through the constructors and setters below, and clone produces a detached copy that carries
	/// no message object.
	/// </summary>
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderMessageReference", "java.lang.Cloneable" }), Modifiers(Modifiers.Super)]
	public sealed class MQMessageReference : java.lang.Object, com.ibm.msg.client.provider.ProviderMessageReference, java.lang.Cloneable.__Interface
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Identification string. The static constructor writes the same text to trace when tracing
		// is on.
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageReference.java";

		// Message built by getJMSMessage or handed in by setJMSMessage. setMQJMSMessage clears it,
		// so the next getJMSMessage builds a fresh one from the new raw message instead of
		// returning a stale one.
		private JMSMessage jmsMessage;

		// Raw message from which getJMSMessage builds jmsMessage. setJMSMessage clears it, and
		// matches passes it to the selector alongside the built message.
		private MQJMSMessage mqjmsMessage;

		// Message id that equals compares and that the cached hash is derived from. getMessageId
		// hands out copies, and the byte-array constructor allocates 24 bytes for it.
		private byte[] messageId;

		// Correlation id taken from the raw message or read from bytes. getCorrelId hands out
		// copies, and equals ignores it.
		private byte[] correlId;

		// Message data length. It is set by the three-argument setMQJMSMessage or read from bytes,
		// and flatten writes it as a big-endian int.
		private int msgDataLength;

		// Header length, set and written in the same places as msgDataLength and written directly
		// after it.
		private int msgHeaderLength;

		// Cached hash. It is -1 while no message id has been hashed, and otherwise the XOR of
		// hash8bytes over the 8-byte blocks of the message id, computed in setMQJMSMessage.
		private int hashcode;

		// Flag that is true by default. clone copies it, and flatten does not write it, so a
		// reference rebuilt from bytes starts as true again.
		private bool wanted;

		// Reference queue name. flatten writes it last as length-prefixed ASCII, with null written
		// as length 0 and read back as null.
		private string referenceQueue;

		// Domain taken from the destination URI parser when the reference is rebuilt from bytes,
		// or set through setDomain. It is 0 by default.
		private int domain;

		// Layout version. It defaults to 3, and flatten and checkEyeCatcherAndVersion accept only
		// 3.
		private int version;

		// Literal that checkEyeCatcherAndVersion compares the first four bytes of a flattened
		// reference against.
		private const string FLATTENED_HEADER = "MQMR";

		// Bytes that flatten writes at the start of the output. They are assigned in the static
		// constructor.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static byte[] FLATTENED_HEADER_AS_BYTES;

		protected internal const int MSGREF_VERSION_3 = 3;

		// Bit in optionalFields meaning that a 16-byte msgToken follows the optional-field byte in
		// the flattened layout.
		public const byte OPT_FIELD_MSG_TOKEN = 1;

		// Bit mask of optional fields present. flatten writes it as one byte right after the
		// version, and the byte-array constructor reads it back.
		protected internal byte optionalFields;

		// 16-byte token. flatten writes it only when OPT_FIELD_MSG_TOKEN is set in optionalFields.
		private byte[] msgToken;

		// Multiplier that hash8bytes applies to the packed first four bytes. prime2 is applied to
		// the second four.
		private const long prime1 = 2147483587L;

		private const long prime2 = 2147483647L;

		private const int MSGREF_DOMAIN_PTP = 0;

		// Selects what getJMSMessage and getMessage return. 0 means no message data, 1 means
		// header data only and 2 means full data, as their trace texts name them. Any other value
		// makes both methods throw IllegalStateException.
		private int dataQuantity;

		// Destination whose URI flatten writes. The byte-array constructor sets it from its
		// argument, and setDestination replaces it.
		private ProviderDestination destination;

		// Charset name used for every string conversion in the flattened layout.
		private const string ASCII = "ASCII";

		// Browse time kept for callers. Only its setter, its getter and clone touch it, and
		// flatten does not write it.
		private long browseTime;

		// Session passed to createJMSMessage when getJMSMessage builds a message.
		private MQSession session;

		// Backout count. setMQJMSMessage takes it from the raw message, and setBackoutCount also
		// pushes it into the held message objects.
		private int backoutCount;

		// Reads and checks the start of a flattened reference. Four bytes decoded as ASCII must
		// equal the literal, or a JMSException with key MQJMS1096 is thrown. The next big-endian
		// int must be 3, or MQJMS1098 is thrown. On success it returns 3 and leaves the stream at
		// the optional-field byte. A stream shorter than eight bytes makes readFully or readInt
		// throw an IOException, which the byte-array constructor wraps.
		[LineNumberTable(new byte[] { 158, 139, 103, 249, 70, 103, 103, 140, 141, 103, 144, 107, 103, 177, 167, 135, 228, 69, 103, 144, 108, 103, 178, 168, 103, 181 }), MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "java.io.IOException", "javax.jms.JMSException" })]
		private static int checkEyeCatcherAndVersion(DataInputStream stream)
		{
			// Guarded so that the argument array is built only when tracing is on.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkEyeCatcherAndVersion(DataInputStream)", new object[]
				{
					stream
				});
			}
			byte[] array = new byte[4];
			// readFully fills all four bytes or throws EOFException, whereas a plain read may
			// return fewer bytes without an error.
			stream.readFully(array);
			string text = java.lang.String.newhelper(array, "ASCII");
			if (!"MQMR".Equals(text))
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData("MQMessageReference", "Invalid MessageReferenceHeader.", null);
				}
				JMSException ex = ConfigEnvironment.newException("MQJMS1096");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkEyeCatcherAndVersion(DataInputStream)", ex, 1);
				}
				throw ex;
			}
			// Read as a big-endian int, matching the encoding intToByteArray uses in flatten.
			int num = stream.readInt();
			if (num != 3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData("MQMessageReference", "Error. Unrecognised messageReference version.", null);
				}
				JMSException ex2 = ConfigEnvironment.newException("MQJMS1098");
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkEyeCatcherAndVersion(DataInputStream)", ex2, 2);
				}
				throw ex2;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkEyeCatcherAndVersion(DataInputStream)", java.lang.Integer.valueOf(num));
			}
			return num;
		}

		// Mixes eight bytes into an int. Each half is packed little-endian (bytes 1, 2, 0, 0 give
		// 1 + 2*256 = 513), ORed with a fixed constant, multiplied by its own prime and folded by
		// XORing the high 32 bits into the low 32. The two folded halves are then multiplied and
		// folded again, and the cast keeps the low 32 bits. The caller must supply at least eight
		// bytes, because indexes 0 to 7 are read unconditionally.
		[LineNumberTable(new byte[] { 161, 167, 103, 218, 100, 102, 103, 136, 177, 139, 177, 100, 102, 103, 136, 177, 139, 177, 135, 177, 101, 103, 183 }), MethodImpl(MethodImplOptions.NoInlining)]
		private int hash8bytes(byte[] b)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "hash8bytes(byte [ ])", new object[]
				{
					b
				});
			}
			int num = b[0];
			int num2 = b[1] << 8;
			int num3 = b[2] << 16;
			// The top byte is widened to long before shifting, so the sum stays positive when b[3]
			// is 128 or more. An int shift by 24 of 200, for example, would come out negative.
			long num4 = (long)(int)b[3] << 24;
			long num5 = (num + num2 + num3 + num4) | 1077952576L;
			num5 *= prime1;
			// Fold: the high 32 bits are XORed with the low 32 bits, so a product of
			// 0x0000000500000003 becomes 5 ^ 3 = 6. The unsigned shift keeps the sign bit from
			// spreading into the result.
			num5 = (long)((ulong)num5 >> 32) ^ (num5 & 4294967295L);
			num = b[4];
			num2 = b[5] << 8;
			num3 = b[6] << 16;
			num4 = (long)(int)b[7] << 24;
			long num6 = (num + num2 + num3 + num4) | 1077952576L;
			num6 *= prime2;
			num6 = (long)((ulong)num6 >> 32) ^ (num6 & 4294967295L);
			// Each folded half is below 2^32. Their product is folded once more so that the bits
			// of both halves reach the final int.
			num5 *= num6;
			num5 = (long)((ulong)num5 >> 32) ^ (num5 & 4294967295L);
			int result = (int)num5;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "hash8bytes(byte [ ])", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		// Returns the message in the form that dataQuantity calls for, building it from
		// mqjmsMessage on first use and caching it in jmsMessage. 0 gives null; 1 builds a
		// header-only message through the createJMSMessage overload with the extra argument 1; 2
		// builds a full message. Later calls return the cached object until setMQJMSMessage or
		// setJMSMessage replaces it. An IOException from building becomes a JMSException with key
		// MQJMS0006 and the IOException linked, and an unknown dataQuantity throws
		// IllegalStateException.
		[LineNumberTable(new byte[]
		{
			158, 162, 0, 26, 232, 159, 135, 70, 103, 199,
			100, 108, 130, 147, 103, 144, 135, 199, 159, 2,
			113, 159, 2, 108, 199, 135, 101, 113, 71, 103,
			144, 135, 103, 130, 147, 103, 159, 5, 112, 103,
			159, 3, 98, 103, 210, 108, 105, 103, 179
		})]
		[Throws(new string[] { "javax.jms.JMSException" }), MethodImpl(MethodImplOptions.NoInlining)]
		internal JMSMessage getJMSMessage()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()");
			}
			try
			{
				switch (this.dataQuantity)
				{
				case 0:
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is NO_DATA; returning null", null);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", null, 1);
					}
					return null;
				}

				case 1:
					{
						if (this.jmsMessage != null)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is HEADER_DATA; returning existing message", null);
							}
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", this.jmsMessage, 2);
							}
							return this.jmsMessage;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is HEADER_DATA; returning new message", null);
						}
						// Cached, so later calls and matches reuse this object instead of building
						// a new one.
						this.jmsMessage = this.mqjmsMessage.createJMSMessage(this.session, this.destination, 1);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", this.jmsMessage, 3);
						}
						return this.jmsMessage;
					}

				case 2:
					{
						if (this.jmsMessage != null)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is FULL_DATA; returning existing message", null);
							}
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", this.jmsMessage, 4);
							}
							return this.jmsMessage;
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is FULL_DATA; returning new message", null);
						}
						// Assigns the cache and the local in one step, so the object traced and
						// returned is the one cached.
						JMSMessage result = (this.jmsMessage = this.mqjmsMessage.createJMSMessage(this.session, this.destination));
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", result, 5);
						}
						return result;
					}

				default:
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Bad dataQuantity " + this.dataQuantity, null);
						}
						java.lang.IllegalStateException ex = new java.lang.IllegalStateException(ConfigEnvironment.getErrorMessage("MQJMS0006"));
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", ex, 1);
						}
						throw ex;
					}
				}
			}
			catch (java.io.IOException ex4)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", ex4);
				}
				// Keeps the IOException as the linked exception so that its cause is still
				// available to callers.
				JMSException ex5 = ConfigEnvironment.newException("MQJMS0006");
				ex5.setLinkedException(ex4);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getJMSMessage()", ex5, 2);
				}
				throw ex5;
			}
		}

		// Used by clone, which afterwards sets the fields it copies. The defaults set here are the
		// same as in the other constructors.
		[LineNumberTable(160), MethodImpl(MethodImplOptions.NoInlining)]
		private MQMessageReference()
		{
			this.jmsMessage = null;
			this.mqjmsMessage = null;
			this.messageId = null;
			this.correlId = null;
			this.msgDataLength = 0;
			this.msgHeaderLength = 0;
			// -1 marks that no message id has been hashed yet, and hashCode returns it unchanged.
			this.hashcode = -1;
			this.wanted = true;
			this.referenceQueue = null;
			this.domain = 0;
			this.version = 3;
			this.optionalFields = 0;
			this.msgToken = null;
			this.dataQuantity = 0;
			this.session = null;
			this.backoutCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>()");
			}
		}

		// Encodes an int big-endian, the byte order DataInputStream.readInt expects. 300 becomes
		// 0, 0, 1, 44, and -1 becomes four bytes of 255.
		[LineNumberTable(new byte[] { 164, 68, 103, 254, 69, 127, 4, 103, 176 }), MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] intToByteArray(int data)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "intToByteArray(int)", new object[]
				{
					java.lang.Integer.valueOf(data)
				});
			}
			byte[] array = new byte[]
			{
				(byte)(data >> 24),
				(byte)(data >> 16),
				(byte)(data >> 8),
				(byte)data
			};
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "intToByteArray(int)", array);
			}
			return array;
		}

		// Writes a string as ASCII bytes with a length prefix by way of flattenBytes. A null
		// string is written as a length of 0 with no payload.
		[Throws(new string[] { "java.io.IOException" }), LineNumberTable(new byte[] { 163, 202, 103, 221, 98, 100, 140, 103, 103, 177 }), MethodImpl(MethodImplOptions.NoInlining)]
		private static void flattenString(ByteArrayOutputStream stream, string text)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flattenString(ByteArrayOutputStream,String)", new object[]
				{
					stream,
					text
				});
			}
			byte[] bytes = null;
			if (null != text)
			{
				bytes = java.lang.String.instancehelper_getBytes(text, "ASCII");
			}
			MQMessageReference.flattenBytes(stream, bytes);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flattenString(ByteArrayOutputStream,String)");
			}
		}

		// Writes a four-byte big-endian length followed by the bytes; a 5-byte array produces 0,
		// 0, 0, 5 and then the five bytes. null writes length 0 and nothing else. A zero-length
		// array produces the same four bytes, so reinflateBytes returns null for both.
		[Throws(new string[] { "java.io.IOException" }), LineNumberTable(new byte[] { 163, 228, 103, 221, 100, 108, 103, 178, 161, 109, 103, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		private static void flattenBytes(ByteArrayOutputStream byteArrayOutputStream, byte[] array)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flattenBytes(ByteArrayOutputStream,byte [ ])", new object[]
				{
					byteArrayOutputStream,
					array
				});
			}
			if (null == array)
			{
                byteArrayOutputStream.write(MQMessageReference.intToByteArray(0));
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flattenBytes(ByteArrayOutputStream,byte [ ])", 1);
				}
			}
			else
			{
                byteArrayOutputStream.write(MQMessageReference.intToByteArray(array.Length));
                byteArrayOutputStream.write(array);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flattenBytes(ByteArrayOutputStream,byte [ ])", 2);
				}
			}
		}

		// Reads the layout that flattenBytes writes: a big-endian length, then that many bytes,
		// with length 0 read back as null. A negative length is reported through Trace.ffst with
		// the value under the key len. readFully throws EOFException when fewer bytes remain than
		// the length states.
		[LineNumberTable(new byte[] { 164, 4, 103, 217, 103, 132, 102, 114, 186, 100, 103, 182, 162, 103, 103, 103, 177 }), Throws(new string[] { "java.io.IOException" }), MethodImpl(MethodImplOptions.NoInlining)]
		private static byte[] reinflateBytes(DataInputStream @in)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "reinflateBytes(DataInputStream)", new object[]
				{
					@in
				});
			}
			int num = @in.readInt();
			if (0 > num)
			{
				HashMap hashMap = new HashMap();
				hashMap.put("len", new java.lang.Integer(num));
				com.ibm.msg.client.commonservices.trace.Trace.ffst("MQMessageReference", "reinflateString", "XN00F004", hashMap, ikvm.@internal.ClassLiteral<java.io.IOException>.Value);
			}
			bool flag2 = 0 == num;
			byte[] result;
			if (flag2)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "reinflateBytes(DataInputStream)", (object)null, 1);
				}
				result = null;
			}
			else
			{
				byte[] array = new byte[num];
				@in.readFully(array);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "reinflateBytes(DataInputStream)", array, 2);
				}
				result = array;
			}
			return result;
		}

		// Inverse of flattenString. It decodes the length-prefixed bytes as ASCII and returns null
		// whenever reinflateBytes does.
		[Throws(new string[] { "java.io.IOException" }), LineNumberTable(new byte[] { 164, 44, 103, 217, 103, 98, 100, 140, 103, 176 }), MethodImpl(MethodImplOptions.NoInlining)]
		private static string reinflateString(DataInputStream @in)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "reinflateString(DataInputStream)", new object[]
				{
					@in
				});
			}
			byte[] array = MQMessageReference.reinflateBytes(@in);
			string text = null;
			if (null != array)
			{
				text = java.lang.String.newhelper(array, "ASCII");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "reinflateString(DataInputStream)", text);
			}
			return text;
		}

		// Creates an empty reference bound to a session. Fields stay at their defaults
		// (dataQuantity 0, hashcode -1, version 3, wanted true) until setMQJMSMessage,
		// setJMSMessage or the setters fill them.
		[LineNumberTable(new byte[] { 160, 99, 232, 159, 170, 167, 135, 70, 103, 199, 100, 108, 130, 147, 103, 144, 135, 199, 159, 2, 113, 159, 2, 108, 199, 135, 101, 113, 71, 103, 144, 135, 103, 186, 103, 130, 147 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal MQMessageReference(MQSession session)
		{
			this.jmsMessage = null;
			this.mqjmsMessage = null;
			this.messageId = null;
			this.correlId = null;
			this.msgDataLength = 0;
			this.msgHeaderLength = 0;
			this.hashcode = -1;
			this.wanted = true;
			this.referenceQueue = null;
			this.domain = 0;
			this.version = 3;
			this.optionalFields = 0;
			this.msgToken = null;
			this.dataQuantity = 0;
			this.session = null;
			this.backoutCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>(MQSession)", new object[]
				{
					session
				});
			}
			// Stored for getJMSMessage, which passes it to createJMSMessage.
			this.session = session;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>(MQSession)");
			}
		}

		// Rebuilds a reference from flatten output, reading fields in flatten's order. These are
		// the header and version, the optional-field byte, a 16-byte token when bit 1 is set, the
		// 24-byte message id and correlation id, the destination URI, the data and header lengths,
		// and the reference queue. No message object is attached, so dataQuantity stays 0. An
		// IOException becomes a JMSException with key MQJMS1096 linked to it, while header and
		// version errors pass through from checkEyeCatcherAndVersion.
		[LineNumberTable(new byte[] { 158, 191, 232, 159, 78, 167, 135, 70, 103, 199, 100, 108, 130, 147, 103, 144, 135, 199, 159, 2, 113, 159, 2, 108, 199, 135, 101, 113, 71, 103, 144, 135, 103, 186, 103, 130, 147, 103, 159, 3, 167, 103, 135, 109, 109, 109, 172, 173, 140, 176, 112, 176, 103, 104, 141, 167, 108, 172, 255, 1, 79, 226, 51, 98, 103, 210, 108, 105, 103, 178, 168, 103, 176 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		internal MQMessageReference(MQSession session, byte[] bytes, ProviderDestination destination)
		{
			this.jmsMessage = null;
			this.mqjmsMessage = null;
			this.messageId = null;
			this.correlId = null;
			this.msgDataLength = 0;
			this.msgHeaderLength = 0;
			this.hashcode = -1;
			this.wanted = true;
			this.referenceQueue = null;
			this.domain = 0;
			this.version = 3;
			this.optionalFields = 0;
			this.msgToken = null;
			this.dataQuantity = 0;
			this.session = null;
			this.backoutCount = 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>(MQSession,byte [ ],ProviderDestination)", new object[]
				{
					session,
					bytes,
					destination
				});
			}
			this.session = session;
			try
			{
				ByteArrayInputStream byteArrayInputStream = new ByteArrayInputStream(bytes);
				DataInputStream @in = new DataInputStream(byteArrayInputStream);
				// These allocations fix how many bytes are taken for each field, so the stream
				// lines up with flatten output only if flatten wrote 24-byte ids.
				this.messageId = new byte[24];
				this.correlId = new byte[24];
				this.msgToken = new byte[16];
				this.version = MQMessageReference.checkEyeCatcherAndVersion(@in);
				// Each bit of this byte says whether an optional field follows, and only
				// OPT_FIELD_MSG_TOKEN is checked here. When that bit is clear, msgToken keeps the
				// 16 zero bytes just allocated.
				this.optionalFields = (byte)(sbyte)@in.readByte();
				if (((sbyte)this.optionalFields & 1) == 1)
				{
					// Reading through the ByteArrayInputStream is safe for position because
					// DataInputStream keeps no buffer of its own, so both readers share a single
					// position in the bytes.
					byteArrayInputStream.read(this.msgToken, 0, 16);
				}
				byteArrayInputStream.read(this.messageId, 0, 24);
				byteArrayInputStream.read(this.correlId, 0, 24);
				// The URI is parsed only to take the domain. The destination object itself comes
				// from the constructor argument.
				string uri = MQMessageReference.reinflateString(@in);
				WMQDestinationURIParser wmqdestinationURIParser = new WMQDestinationURIParser(uri);
				this.domain = wmqdestinationURIParser.getDomain();
				this.destination = destination;
				this.msgDataLength = @in.readInt();
				this.msgHeaderLength = @in.readInt();
				this.referenceQueue = MQMessageReference.reinflateString(@in);
			}
			catch (java.io.IOException ex3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>(MQSession,byte [ ],ProviderDestination)", ex3);
				}
				JMSException ex4 = ConfigEnvironment.newException("MQJMS1096");
				ex4.setLinkedException(ex3);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>(MQSession,byte [ ],ProviderDestination)", ex4);
				}
				throw ex4;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "<init>(MQSession,byte [ ],ProviderDestination)");
			}
		}

		// Returns the raw message as held. It is null after setJMSMessage and on references built
		// from bytes or by clone.
		[LineNumberTable(new byte[] { 161, 8, 103, 187 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal MQJMSMessage getMQJMSMessage()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMQJMSMessage()", "getter", this.mqjmsMessage);
			}
			return this.mqjmsMessage;
		}

		// Attaches a raw message and the dataQuantity that getJMSMessage will honour, dropping any
		// cached built message. When the message has an id, messageId, correlId and the hash are
		// taken from it. A null message resets the ids, the hash and the backout count, while a
		// message without an id leaves the old ids and hash in place.
		[LineNumberTable(new byte[] { 161, 27, 103, 223, 4, 103, 103, 135, 107, 144, 241, 70, 177, 103, 103, 110, 111, 20, 230, 72, 113, 162, 103, 103, 103, 135, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setMQJMSMessage(MQJMSMessage mqjmsMessage, int dataQuantity)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setMQJMSMessage(MQJMSMessage,int)", new object[]
				{
					mqjmsMessage,
					java.lang.Integer.valueOf(dataQuantity)
				});
			}
			this.mqjmsMessage = mqjmsMessage;
			// Cleared so that getJMSMessage builds from the new raw message instead of returning
			// one built from the previous message.
			this.jmsMessage = null;
			this.dataQuantity = dataQuantity;
			if (null != this.mqjmsMessage)
			{
				if (null != this.mqjmsMessage.getMessageId())
				{
					this.messageId = this.mqjmsMessage.getMessageId();
					this.correlId = this.mqjmsMessage.getCorrelationId();
					// The hash starts at 0 and is XORed with each block's hash, so a 24-byte id
					// gives hash8bytes(block 0) ^ hash8bytes(block 8) ^ hash8bytes(block 16).
					this.hashcode = 0;
					byte[] b = new byte[8];
					// Only whole 8-byte blocks are hashed. A 20-byte id hashes the blocks at 0 and
					// 8, and bytes 16 to 19 do not affect the hash.
					for (int i = 0; i + 8 <= this.messageId.Length; i += 8)
					{
						ByteCodeHelper.arraycopy_primitive_1(this.messageId, i, b, 0, 8);
						this.hashcode ^= this.hash8bytes(b);
					}
				}
				// Backout count follows the attached message, and clone copies it later.
				this.backoutCount = this.mqjmsMessage.getBackoutCount();
			}
			else
			{
				this.messageId = null;
				this.correlId = null;
				this.hashcode = -1;
				this.backoutCount = 0;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setMQJMSMessage(MQJMSMessage,int)");
			}
		}

		// Does the same as the two-argument form, but also records msgHeaderLength from the
		// argument and msgDataLength from the message, and flatten then writes both. The caller
		// must pass a non-null message, because its data length is read first.
		[LineNumberTable(new byte[]
		{
			161, 83, 103, 255, 13, 69, 103, 103, 135, 108,
			103, 155, 103, 103, 219, 107, 144, 241, 70, 177,
			103, 103, 110, 111, 20, 230, 72, 113, 162, 103,
			103, 103, 103, 103, 135, 103, 178
		}), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setMQJMSMessage(MQJMSMessage mqjmsMessage, int dataQuantity, int msgHeaderLength)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setMQJMSMessage(MQJMSMessage,int,int)", new object[]
				{
					mqjmsMessage,
					java.lang.Integer.valueOf(dataQuantity),
					java.lang.Integer.valueOf(msgHeaderLength)
				});
			}
			this.mqjmsMessage = mqjmsMessage;
			this.jmsMessage = null;
			this.dataQuantity = dataQuantity;
			// Traced separately from the header length so that both lengths appear in trace before
			// the ids are processed.
			this.msgDataLength = mqjmsMessage.getMessageDataLength();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "message length: ", new java.lang.Integer(this.msgDataLength));
			}
			this.msgHeaderLength = msgHeaderLength;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "header length:  ", new java.lang.Integer(this.msgHeaderLength));
			}
			if (null != this.mqjmsMessage)
			{
				if (null != this.mqjmsMessage.getMessageId())
				{
					this.messageId = this.mqjmsMessage.getMessageId();
					this.correlId = this.mqjmsMessage.getCorrelationId();
					this.hashcode = 0;
					byte[] b = new byte[8];
					for (int i = 0; i + 8 <= this.messageId.Length; i += 8)
					{
						ByteCodeHelper.arraycopy_primitive_1(this.messageId, i, b, 0, 8);
						this.hashcode ^= this.hash8bytes(b);
					}
				}
				this.backoutCount = this.mqjmsMessage.getBackoutCount();
			}
			else
			{
				this.messageId = null;
				this.correlId = null;
				this.msgDataLength = 0;
				this.msgHeaderLength = 0;
				// Same reset as the two-argument form, and the two lengths are cleared as well.
				this.hashcode = -1;
				this.backoutCount = 0;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setMQJMSMessage(MQJMSMessage,int,int)");
			}
		}

		// Attaches an already built message, which must be a JMSMessage because it is cast. It
		// clears mqjmsMessage, so getMQJMSMessage returns null and matches passes null as the raw
		// message. Ids, hash and lengths are left unchanged.
		[LineNumberTable(new byte[] { 161, 145, 103, 223, 4, 108, 103, 103, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setJMSMessage(ProviderMessage msg, int dataQuantity)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setJMSMessage(ProviderMessage,int)", new object[]
				{
					msg,
					java.lang.Integer.valueOf(dataQuantity)
				});
			}
			this.jmsMessage = (JMSMessage)msg;
			this.mqjmsMessage = null;
			this.dataQuantity = dataQuantity;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setJMSMessage(ProviderMessage,int)");
			}
		}

		// Returns a fresh copy, so changes to the returned array do not reach the stored id that
		// equals and the hash use. It returns null when no id is set.
		[LineNumberTable(new byte[] { 161, 218, 130, 104, 109, 181, 103, 182 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] getMessageId()
		{
			byte[] array = null;
			if (this.messageId != null)
			{
				array = new byte[this.messageId.Length];
				ByteCodeHelper.arraycopy_primitive_1(this.messageId, 0, array, 0, this.messageId.Length);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessageId()", "getter", array);
			}
			return array;
		}

		// Returns a fresh copy of the correlation id, or null when none is set.
		[LineNumberTable(new byte[] { 161, 239, 130, 104, 109, 181, 103, 182 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal byte[] getCorrelId()
		{
			byte[] array = null;
			if (this.correlId != null)
			{
				array = new byte[this.correlId.Length];
				ByteCodeHelper.arraycopy_primitive_1(this.correlId, 0, array, 0, this.correlId.Length);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getCorrelId()", "getter", array);
			}
			return array;
		}

		// Returns the cached value without recomputing it. The value is -1 until setMQJMSMessage
		// hashes a message id, and clones carry the source's value.
		public override int hashCode()
		{
			return this.hashcode;
		}

		// Two references are equal only when both hold message ids of the same length with the
		// same cached hash and identical bytes. Differing hashes or lengths fail before
		// Arrays.equals runs. A reference with no message id equals nothing, itself included. The
		// correlation id and the other fields take no part.
		[LineNumberTable(new byte[] { 162, 16, 162, 104, 231, 70, 127, 15, 242, 69 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override bool equals(object obj)
		{
			int num = 0;
			if (obj is MQMessageReference)
			{
				MQMessageReference mqmessageReference = (MQMessageReference)obj;
				if (null != mqmessageReference.messageId && null != this.messageId && mqmessageReference.hashcode == this.hashcode && mqmessageReference.messageId.Length == this.messageId.Length)
				{
					num = (Arrays.equals(mqmessageReference.messageId, this.messageId) ? 1 : 0);
				}
			}
			return 0 != num;
		}

		// Evaluates the selector against both the built message, which getJMSMessage may create
		// and cache here, and the raw message. With dataQuantity 0 the built message passed is
		// null. JMSExceptions from building or selecting are traced and rethrown unchanged.
		[LineNumberTable(new byte[] { 162, 42, 103, 186, 130, 255, 6, 76, 226, 54, 97, 103, 177, 103, 177, 135, 103, 182 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		internal bool matches(MQMessageSelector sel)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "matches(MQMessageSelector)", new object[]
				{
					sel
				});
			}
			bool result;
			try
			{
				result = sel.isSelected(this.getJMSMessage(), this.mqjmsMessage);
			}
			catch (JMSException ex3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "matches(MQMessageSelector)", ex3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "matches(MQMessageSelector)", ex3);
				}
				throw ex3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "matches(MQMessageSelector)", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		// Lists the ids in hex, whether a built message is cached, the raw message's own text,
		// both lengths and the reference queue, each on its own line.
		[LineNumberTable(new byte[] { 162, 78, 134, 108, 114, 108, 114, 127, 21, 127, 27, 127, 7, 127, 7, 159, 22, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override string toString()
		{
			java.lang.StringBuffer stringBuffer = new java.lang.StringBuffer();
			stringBuffer.append("\nmessageId=");
			stringBuffer.append(Utils.bytesToHex(this.messageId));
			stringBuffer.append("\ncorrelId =");
			stringBuffer.append(Utils.bytesToHex(this.correlId));
			stringBuffer.append("\njmsMessage=" + ((null != this.jmsMessage) ? "set" : "unset"));
			stringBuffer.append("\nmqjmsMessage=" + ((null != this.mqjmsMessage) ? java.lang.Object.instancehelper_toString(this.mqjmsMessage) : "null"));
			stringBuffer.append("\nmsgDataLength=" + this.msgDataLength);
			stringBuffer.append("\nmsgHeaderLength=" + this.msgHeaderLength);
			stringBuffer.append("\nreferenceQueue= " + ((null != this.referenceQueue) ? this.referenceQueue : "unset"));
			return stringBuffer.toString();
		}

		// Returns 0, 1 or 2 as set by setMQJMSMessage or setJMSMessage. It is 0 for references
		// built from bytes, from a session alone, or by clone.
		[LineNumberTable(new byte[] { 162, 107, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public int getDataQuantity()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getDataQuantity()", "getter", java.lang.Integer.valueOf(this.dataQuantity));
			}
			return this.dataQuantity;
		}

		// Unlike getJMSMessage, never builds a message. 0 returns null, and 1 returns the cached
		// built message or throws IllegalStateException if none is cached yet. 2 returns
		// jmsMessage as it stands, which is null if only a raw message was attached and
		// getJMSMessage has not run. Any other value throws IllegalStateException with the
		// MQJMS0006 text.
		[LineNumberTable(new byte[]
		{
			162, 224, 103, 208, 156, 103, 140, 103, 178, 130,
			104, 103, 140, 103, 183, 135, 107, 103, 108, 178,
			103, 178, 199, 103, 140, 103, 183, 135, 103, 159,
			7, 112, 103, 178
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public ProviderMessage getMessage()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()");
			}
			switch (this.dataQuantity)
			{
			case 0:
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is NO_DATA; returning null", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()", null, 1);
				}
				return null;
			}

			case 1:
				{
					if (this.jmsMessage != null)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is HEADER_DATA; returning existing message", null);
						}
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()", this.jmsMessage, 2);
						}
						return this.jmsMessage;
					}
					java.lang.IllegalStateException ex = new java.lang.IllegalStateException("MQMessageReference message not parsed yet");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is HEADER_DATA but message not parsed yet; ERROR", null);
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()", ex, 1);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()", ex, 1);
					}
					throw ex;
				}

			case 2:
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "dataQuantity is FULL_DATA; returning existing message", null);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()", this.jmsMessage, 3);
				}
				return this.jmsMessage;
			}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Bad dataQuantity " + this.dataQuantity, null);
			}
			java.lang.IllegalStateException ex2 = new java.lang.IllegalStateException(ConfigEnvironment.getErrorMessage("MQJMS0006"));
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMessage()", ex2, 2);
			}
			throw ex2;
		}

		// Makes a new reference with the same session, ids, lengths, hash, reference queue,
		// domain, version, wanted flag, backout count and browse time. The id arrays are shared
		// with the source, not copied. The clone has dataQuantity 0 and no message objects, so
		// getJMSMessage on it returns null until a message is attached. optionalFields and
		// msgToken keep the private constructor's defaults, and destination is left null.
		[LineNumberTable(new byte[] { 163, 38, 103, 176, 102, 108, 108, 108, 108, 108, 108, 108, 108, 140, 103, 103, 103, 108, 172, 140, 103, 177 }), MethodImpl(MethodImplOptions.NoInlining)]
		public override object clone()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "clone()");
			}
			MQMessageReference mqmessageReference = new MQMessageReference();
			mqmessageReference.session = this.session;
			mqmessageReference.messageId = this.messageId;
			mqmessageReference.correlId = this.correlId;
			mqmessageReference.msgDataLength = this.msgDataLength;
			mqmessageReference.msgHeaderLength = this.msgHeaderLength;
			mqmessageReference.hashcode = this.hashcode;
			mqmessageReference.referenceQueue = this.referenceQueue;
			mqmessageReference.domain = this.domain;
			mqmessageReference.version = this.version;
			mqmessageReference.dataQuantity = 0;
			mqmessageReference.jmsMessage = null;
			mqmessageReference.mqjmsMessage = null;
			mqmessageReference.wanted = this.wanted;
			mqmessageReference.backoutCount = this.backoutCount;
			mqmessageReference.browseTime = this.browseTime;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "clone()", mqmessageReference);
			}
			return mqmessageReference;
		}

		// Serialises the reference in the version 3 layout that the byte-array constructor reads.
		// It writes the static header bytes, the version as a big-endian int, the optional-field
		// byte, the 16-byte token when bit 1 is set, the message and correlation ids, the
		// destination URI, the data and header lengths, and the reference queue. Any other version
		// throws a JMSException with key MQJMS1098, and an IOException while writing also ends in
		// MQJMS1098.
		[LineNumberTable(new byte[] { 163, 82, 103, 208, 198, 103, 159, 22, 139, 209, 204, 173, 140, 172, 108, 172, 177, 103, 187, 145, 103, 155, 145, 103, 145, 108, 226, 69, 103, 140, 107, 103, 178, 231, 71, 103, 103, 177, 191, 8, 98, 103, 179, 103, 140, 107, 103, 178, 167, 98, 103, 179, 103, 179 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		public byte[] flatten()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()");
			}
			ByteArrayOutputStream byteArrayOutputStream;
			byte[] result;
			java.io.IOException ex4 = null;
			try
			{
				try
				{
					byteArrayOutputStream = new ByteArrayOutputStream();
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "about to flatten a version " + java.lang.Integer.toString(this.version) + " messageReference.", null);
					}
                    byteArrayOutputStream.write(MQMessageReference.FLATTENED_HEADER_AS_BYTES);
                    byteArrayOutputStream.write(MQMessageReference.intToByteArray(this.version));
					// Only version 3 has a layout, so any other version goes to the error branch.
					if (this.version == 3)
					{
						// write(int) on a ByteArrayOutputStream keeps only the low 8 bits, so the
						// sign the sbyte cast gives does not change the byte written.
						byteArrayOutputStream.write((sbyte)this.optionalFields);
						if (((sbyte)this.optionalFields & 1) == 1)
						{
                            byteArrayOutputStream.write(this.msgToken);
						}
                        // Ids are written without length prefixes. The reader takes 24 bytes for
                        // each, so both ids must be 24 bytes long for the fields after them to
                        // line up.
                        byteArrayOutputStream.write(this.messageId);
                        byteArrayOutputStream.write(this.correlId);
						// The destination must be set, because toURI is called on it. Its URI is
						// what the reader parses for the domain.
						MQMessageReference.flattenString(byteArrayOutputStream, this.destination.toURI());
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "writing msgDataLength= ", new java.lang.Integer(this.msgDataLength));
						}
                        byteArrayOutputStream.write(MQMessageReference.intToByteArray(this.msgDataLength));
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "writing msgHeaderLength= ", new java.lang.Integer(this.msgHeaderLength));
						}
                        byteArrayOutputStream.write(MQMessageReference.intToByteArray(this.msgHeaderLength));
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "writing referenceQueue= ", this.referenceQueue);
						}
						MQMessageReference.flattenString(byteArrayOutputStream, this.referenceQueue);
					}
					else
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Error. Unrecognised messageReference version.", null);
						}
						JMSException ex = ConfigEnvironment.newException("MQJMS1098");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()", ex, 1);
						}
						throw ex;
					}
					result = byteArrayOutputStream.toByteArray();
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()", result);
					}
					return result;
				}
				catch (java.io.IOException ex2)
				{
					// The IOException is held and handled after the outer try, where it becomes a
					// JMSException with key MQJMS1098.
					ex4 = ex2;
				}
			}
			catch (JMSException ex8)
			{
				// JMSExceptions, including the version error thrown above, are traced and rethrown
				// as they are.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()", ex8, 2);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()", ex8, 3);
				}
				throw ex8;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()", ex4, 1);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "exception thrown while attempting to write to byte[]", null);
			}
			JMSException ex5 = ConfigEnvironment.newException("MQJMS1098");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "flatten()", ex5, 2);
			}
			throw ex5;
		}

		// Returns true when any bit of the mask is set in optionalFields, so with optionalFields 1
		// a mask of 1 gives true and a mask of 2 gives false. Both operands are sign-extended from
		// sbyte, so a mask of 0x80 still matches when bit 7 is set.
		[LineNumberTable(new byte[] { 158, 91, 67, 103, 255, 0, 69, 139, 103, 183, 162, 103, 183 }), MethodImpl(MethodImplOptions.NoInlining)]
		public bool checkIfOptionalFieldIsPresent(byte bitMask)
		{
			int mask = (sbyte)bitMask;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkIfOptionalFieldIsPresent(byte)", new object[]
				{
					java.lang.Byte.valueOf((byte)mask)
				});
			}
			int num = ((sbyte)this.optionalFields & mask);
			bool flag = 0 != num;
			bool result;
			if (flag)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkIfOptionalFieldIsPresent(byte)", java.lang.Boolean.valueOf(true), 1);
				}
				result = true;
			}
			else
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "checkIfOptionalFieldIsPresent(byte)", java.lang.Boolean.valueOf(false), 2);
				}
				result = false;
			}
			return result;
		}

		// Sets or clears the mask bits in optionalFields. num ^ -1 is the bitwise complement, so
		// clearing mask 1 from 3 leaves 2 and setting mask 2 on 1 gives 3. The result is narrowed
		// back to a byte.
		[LineNumberTable(new byte[] { 158, 84, 101, 103, 255, 9, 69, 99, 112, 130, 178, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		private void setOptionalFieldBit(byte mask, bool isSet)
		{
			int num = (sbyte)mask;
			int num2 = isSet ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setOptionalFieldBit(byte,boolean)", new object[]
				{
					java.lang.Byte.valueOf((byte)num),
					java.lang.Boolean.valueOf(num2 != 0)
				});
			}
			if (num2 != 0)
			{
				this.optionalFields = (byte)((sbyte)this.optionalFields | num);
			}
			else
			{
				this.optionalFields = (byte)((sbyte)this.optionalFields & (num ^ -1));
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setOptionalFieldBit(byte,boolean)");
			}
		}

		// Stores any version without checking it, and flatten then throws MQJMS1098 for any value
		// other than 3. The trace note is written for every value except 1.
		[LineNumberTable(new byte[] { 164, 145, 103, 187, 100, 103, 172, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void setVersion(int version)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setVersion(int)", "setter", java.lang.Integer.valueOf(version));
			}
			if (version != 1 && com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Invalid MessageReference version being set! This is not fully implemented yet.", null);
			}
			this.version = version;
		}

		// Sets the name that flatten writes last. null is written as length 0.
		[LineNumberTable(new byte[] { 164, 164, 103, 182, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setReferenceQueue(string referenceQueue)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setReferenceQueue(String)", "setter", referenceQueue);
			}
			this.referenceQueue = referenceQueue;
		}

		// Returns the name set here or read from bytes, or null if neither happened.
		[LineNumberTable(new byte[] { 164, 178, 103, 187 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal string getReferenceQueue()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getReferenceQueue()", "getter", this.referenceQueue);
			}
			return this.referenceQueue;
		}

		// Returns the flag, which is true unless setIsWanted cleared it. clone copies it.
		[LineNumberTable(new byte[] { 164, 187, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal bool isWanted()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "isWanted()", "getter", java.lang.Boolean.valueOf(this.wanted));
			}
			return this.wanted;
		}

		// Stores the flag. It is not written by flatten.
		[LineNumberTable(new byte[] { 158, 65, 130, 103, 187, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setIsWanted(bool isWanted)
		{
			int num = isWanted ? 1 : 0;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setIsWanted(boolean)", "setter", java.lang.Boolean.valueOf(num != 0));
			}
			this.wanted = (num != 0);
		}

		// Returns the domain from the URI parser for references built from bytes. Otherwise it is
		// the value from setDomain, or the default 0.
		[LineNumberTable(new byte[] { 164, 205, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal int getDomain()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getDomain()", "getter", java.lang.Integer.valueOf(this.domain));
			}
			return this.domain;
		}

		[LineNumberTable(new byte[] { 164, 214, 103, 187, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setDomain(int domain)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setDomain(int)", "setter", java.lang.Integer.valueOf(domain));
			}
			this.domain = domain;
		}

		// Stores a time that only getBrowseTime and clone read.
		[LineNumberTable(new byte[] { 164, 223, 103, 187, 135 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal void setBrowseTime(long time)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setBrowseTime(long)", "setter", java.lang.Long.valueOf(time));
			}
			this.browseTime = time;
		}

		[LineNumberTable(new byte[] { 164, 232, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal long getBrowseTime()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getBrowseTime()", "getter", java.lang.Long.valueOf(this.browseTime));
			}
			return this.browseTime;
		}

		// Keeps the count in step across the reference and both message forms. The raw message
		// gets the count as it is. The built message is marked redelivered when the count is
		// non-zero and gets a delivery count one higher: count 2 gives redelivered true and
		// delivery count 3, and count 0 gives false and 1. A JMSException is traced and rethrown
		// after backoutCount has already changed.
		[LineNumberTable(new byte[] { 164, 250, 103, 255, 0, 69, 135, 104, 140, 104, 114, 255, 1, 77, 226, 54, 97, 103, 177, 103, 177, 135, 103, 176 }), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[] { "javax.jms.JMSException" })]
		internal void setBackoutCount(int count)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setBackoutCount(int)", new object[]
				{
					java.lang.Integer.valueOf(count)
				});
			}
			try
			{
				this.backoutCount = count;
				if (null != this.mqjmsMessage)
				{
					this.mqjmsMessage.setBackoutCount(count);
				}
				if (null != this.jmsMessage)
				{
					this.jmsMessage.setJMSRedelivered(count != 0);
					this.jmsMessage._setJMSXDeliveryCountFromInt(count + 1);
				}
			}
			catch (JMSException ex3)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setBackoutCount(int)", ex3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setBackoutCount(int)", ex3);
				}
				throw ex3;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setBackoutCount(int)");
			}
		}

		// Returns the count taken from the raw message or set through setBackoutCount. It is 0 by
		// default and copied by clone.
		[LineNumberTable(new byte[] { 165, 34, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal int getBackoutCount()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getBackoutCount()", "getter", java.lang.Integer.valueOf(this.backoutCount));
			}
			return this.backoutCount;
		}

		// Marks the token as present in optionalFields, then copies the first 16 bytes of token
		// into msgToken, allocating it on first use. token must hold at least 16 bytes, or
		// indexing throws after the bit has already been set.
		[LineNumberTable(new byte[] { 165, 48, 103, 218, 136, 104, 141, 103, 43, 198, 103, 178 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void setMsgToken(byte[] token)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setMsgToken(byte [ ])", new object[]
				{
					token
				});
			}
			this.setOptionalFieldBit(1, true);
			if (this.msgToken == null)
			{
				this.msgToken = new byte[16];
			}
			for (int i = 0; i < 16; i++)
			{
				this.msgToken[i] = token[i];
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setMsgToken(byte [ ])");
			}
		}

		// Returns the stored array itself, not a copy, unlike getMessageId. It is null until
		// setMsgToken or the byte-array constructor allocates it.
		[LineNumberTable(new byte[] { 165, 76, 103, 187 }), MethodImpl(MethodImplOptions.NoInlining)]
		public byte[] getMsgToken()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMsgToken()", "getter", this.msgToken);
			}
			return this.msgToken;
		}

		// Returns 3 unless setVersion stored another value. The byte-array constructor always
		// leaves it at 3.
		[LineNumberTable(new byte[] { 165, 90, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		public int getVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getVersion()", "getter", java.lang.Integer.valueOf(this.version));
			}
			return this.version;
		}

		// Always returns null. getDestination returns the destination object.
		[LineNumberTable(new byte[] { 165, 105, 103, 182 }), MethodImpl(MethodImplOptions.NoInlining)]
		public string getDestinationAsString()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getDestinationAsString()", "getter", null);
			}
			return null;
		}

		// Sets the destination whose toURI flatten writes, replacing any destination set by the
		// byte-array constructor.
		[LineNumberTable(new byte[] { 165, 118, 103, 182, 103 }), MethodImpl(MethodImplOptions.NoInlining)]
		public void setDestination(ProviderDestination destination)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "setDestination(ProviderDestination)", "setter", destination);
			}
			this.destination = destination;
		}

		// Returns the destination from the byte-array constructor or setDestination. It is null
		// otherwise, including on clones.
		[LineNumberTable(new byte[] { 165, 126, 103, 187 }), MethodImpl(MethodImplOptions.NoInlining)]
		internal ProviderDestination getDestination()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getDestination()", "getter", this.destination);
			}
			return this.destination;
		}

		// Returns the value set by the three-argument setMQJMSMessage or read from bytes. It is 0
		// otherwise.
		[LineNumberTable(new byte[] { 165, 138, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		public int getMsgDataLength()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getMsgDataLength()", "getter", java.lang.Integer.valueOf(this.msgDataLength));
			}
			return this.msgDataLength;
		}

		// Returns the header length from the three-argument setMQJMSMessage or from bytes. It is 0
		// otherwise.
		[LineNumberTable(new byte[] { 165, 150, 103, 191, 1 }), MethodImpl(MethodImplOptions.NoInlining)]
		public int getHeaderLength()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "getHeaderLength()", "getter", java.lang.Integer.valueOf(this.msgHeaderLength));
			}
			return this.msgHeaderLength;
		}

		// Always false for references of this class.
		public bool isManagedQueue()
		{
			return false;
		}

		// Fills the byte table that flatten writes first, and traces the identification string
		// when tracing is on.
		[LineNumberTable(52)]
		static MQMessageReference()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.jms.internal.MQMessageReference", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/jms/internal/MQMessageReference.java");
			}
			MQMessageReference.FLATTENED_HEADER_AS_BYTES = new byte[]
			{
				77,
				81,
				77,
				82
			};
		}
	}
}
