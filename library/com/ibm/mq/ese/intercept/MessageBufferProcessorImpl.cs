/*
 * Finds the message headers chained in front of a payload held in one or more ByteBuffers, records
 * where the payload starts, and lets callers rewrite the payload's format, encoding and CCSID,
 * replace the payload, or convert the headers to another CCSID. wrap stores the MQMD and the
 * buffers. process then walks each buffer, adding one MQHeaderAccessor per header to the shared
 * headers list, and finally records the payload location through setPayloadData. The setters,
 * getPayloadOnly, setProtectedPayload, getMqHeadersLength and convertHeaders all read that list
 * and the payload fields, so process must run after wrap and before them.
 */
using System;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.mq.ese.intercept
{
	[Implements(new string[]
	{
		"com.ibm.mq.ese.intercept.MessageBufferProcessor"
	})]
	public class MessageBufferProcessorImpl : java.lang.Object, com.ibm.mq.ese.intercept.MessageBufferProcessor
	{
		// Holds one parsed header and where it sits: a buffer index and a byte offset. Each
		// constructor fills exactly one of header and dlqHeader and leaves the other null, so
		// callers test GetDlqHeader first to tell which kind it is.
		internal sealed class MQHeaderAccessor : java.lang.Object
		{
			/// <summary>
			/// Index into messageBuffers of the buffer holding this header.
			/// </summary>
			private int index;

			/// <summary>
			/// Byte offset of the header's first byte within that buffer's backing array.
			/// </summary>
			private int pos;

			private com.ibm.mq.jmqi.MQHeader header;

			private com.ibm.mq.jmqi.MQDLH dlqHeader;

			/// <summary>
			/// Generic-header form; dlqHeader stays null, so GetHeader is the one to use.
			/// </summary>
			public MQHeaderAccessor(int index, int pos, int size, com.ibm.mq.jmqi.MQHeader header)
			{
				this.index = index;
				this.pos = pos;
				this.header = header;
				this.dlqHeader = null;
			}

			/// <summary>
			/// Dead-letter form, traced on entry and exit; header stays null, so GetDlqHeader is
			/// the one to use.
			/// </summary>
			public MQHeaderAccessor(int index, int pos, int size, com.ibm.mq.jmqi.MQDLH dlqHeader)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.MQHeaderAccessor", "<init>(int,int,int,MQDLH)", new object[]
					{
						global::java.lang.Integer.valueOf(index),
						global::java.lang.Integer.valueOf(pos),
						global::java.lang.Integer.valueOf(size),
						dlqHeader
					});
				}
				this.index = index;
				this.pos = pos;
				this.header = null;
				this.dlqHeader = dlqHeader;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.MQHeaderAccessor", "<init>(int,int,int,MQDLH)");
				}
			}

			/// <summary>
			/// These static getters take the accessor as an argument; the outer class reads every
			/// accessor field through them.
			/// </summary>
			internal static com.ibm.mq.jmqi.MQDLH GetDlqHeader(MessageBufferProcessorImpl.MQHeaderAccessor accessor)
			{
				return accessor.dlqHeader;
			}

			internal static com.ibm.mq.jmqi.MQHeader GetHeader(MessageBufferProcessorImpl.MQHeaderAccessor accessor)
			{
				return accessor.header;
			}

			internal static int GetIndex(MessageBufferProcessorImpl.MQHeaderAccessor accessor)
			{
				return accessor.index;
			}

			internal static int GetPosition(MessageBufferProcessorImpl.MQHeaderAccessor accessor)
			{
				return accessor.pos;
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82, 5724-Z94 (c) Copyright IBM Corp. 2010, 2011, 2012 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.ese/src/com/ibm/mq/ese/intercept/MessageBufferProcessorImpl.java";

		private const int PTR_SIZE = 4;

		private com.ibm.mq.jmqi.JmqiEnvironment env;

		private com.ibm.mq.jmqi.JmqiMQ jmqi;

		private com.ibm.mq.jmqi.MQMD mqmd;

		// Buffers passed to wrap; setProtectedPayload and convertHeaders may replace a slot or the
		// whole array.
		private java.nio.ByteBuffer[] messageBuffers;

		// Payload location (buffer index, offset, byte count), written only by setPayloadData and
		// the payloadPos update in convertHeaders.
		private int payloadIndex;

		private int payloadPos;

		private int payloadLength;

		// Headers in the order process found them; the last entry is the header directly in front
		// of the payload.
		private global::java.util.List headers;

		// Describes the payload: taken from the last header read, or from the MQMD when there are
		// no headers.
		private int payloadEncoding;

		private int payloadCcsid;

		private string payloadFormat;

		public MessageBufferProcessorImpl(com.ibm.mq.jmqi.JmqiEnvironment env, com.ibm.mq.jmqi.JmqiMQ jmqi)
		{
			// Initial capacity of 4; the list grows if more headers are found.
			this.headers = new global::java.util.ArrayList(4);
			this.env = env;
			this.jmqi = jmqi;
		}

		// Requires env to be a JmqiSystemEnvironment, since the cast fails otherwise; looks up
		// thread-local state through the component id that jmqi reports.
		private com.ibm.mq.jmqi.system.JmqiTls getTLS()
		{
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment systemEnvironment = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment)this.env;
			int tlsComponentId = this.jmqi.getTlsComponentId();
			com.ibm.mq.jmqi.system.JmqiComponentTls jmqiComponentTls = systemEnvironment.getComponentTls(tlsComponentId);
			return systemEnvironment.getJmqiTls(jmqiComponentTls);
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void setPayloadData(int encoding, int ccsid, string format, int index, int pos, int length)
		{
			// Negative values are rejected with a JmqiException (probe 2142) that wraps an
			// IllegalArgumentException, and the payload fields keep their earlier values.
			if (index < 0 || pos < 0 || length < 0)
			{
				com.ibm.mq.jmqi.JmqiEnvironment environment = this.env;
				int completionCode = com.ibm.mq.jmqi.JmqiException.NO_AMQ_MESSAGE;
				string[] insert = new string[0];
				int linkType = 2;
				int probeId = 2142;
				global::java.lang.IllegalArgumentException exceptionCaught = new global::java.lang.IllegalArgumentException();
				throw new com.ibm.mq.jmqi.JmqiException(environment, completionCode, insert, linkType, probeId, exceptionCaught);
			}
			this.payloadEncoding = encoding;
			this.payloadCcsid = ccsid;
			this.payloadFormat = format;
			this.payloadIndex = index;
			this.payloadPos = pos;
			this.payloadLength = length;
		}

		// Same as addHeader but for a dead-letter header, with trace on entry and exit.
		private void addDLQHeader(int messageBufferIndex, int pos, int size, com.ibm.mq.jmqi.MQDLH dlqHeader)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.ese.intercept.MessageBufferProcessorImpl", "addDLQHeader(int,int,int,MQDLH)", new object[]
				{
					global::java.lang.Integer.valueOf(messageBufferIndex),
					global::java.lang.Integer.valueOf(pos),
					global::java.lang.Integer.valueOf(size),
					dlqHeader
				});
			}
			this.headers.add(new MessageBufferProcessorImpl.MQHeaderAccessor(messageBufferIndex, pos, size, dlqHeader));
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.ese.intercept.MessageBufferProcessorImpl", "addDLQHeader(int,int,int,MQDLH)");
			}
		}

		private void addHeader(int messageBufferIndex, int pos, int size, com.ibm.mq.jmqi.MQHeader mqheader)
		{
			this.headers.add(new MessageBufferProcessorImpl.MQHeaderAccessor(messageBufferIndex, pos, size, mqheader));
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void setPayloadFormatInternal(string format, int encCCSID)
		{
			// A header is written in the CCSID and encoding given by whatever precedes it. So the
			// values come from the previous header, or from the MQMD when the last header is also
			// the first.
			if (this.containsHeaders())
			{
				int num = this.headers.size() - 1;
				MessageBufferProcessorImpl.MQHeaderAccessor currentHeader = (MessageBufferProcessorImpl.MQHeaderAccessor)this.headers.get(num);
				int ccsid;
				int encoding;
				if (num > 0)
				{
					MessageBufferProcessorImpl.MQHeaderAccessor previousHeader = (MessageBufferProcessorImpl.MQHeaderAccessor)this.headers.get(num - 1);
					if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(previousHeader) != null)
					{
						ccsid = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(previousHeader).getCodedCharSetId();
						encoding = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(previousHeader).getEncoding();
					}
					else
					{
						ccsid = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(previousHeader).getCodedCharSetId();
						encoding = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(previousHeader).getEncoding();
					}
				}
				else
				{
					ccsid = this.mqmd.getCodedCharSetId();
					encoding = this.mqmd.getEncoding();
				}
				// A CCSID of zero or less falls back to the caller's encCCSID before the codepage
				// is looked up.
				if (ccsid <= 0)
				{
					ccsid = encCCSID;
				}
				int index = MessageBufferProcessorImpl.MQHeaderAccessor.GetIndex(currentHeader);
				int pos = MessageBufferProcessorImpl.MQHeaderAccessor.GetPosition(currentHeader);
				com.ibm.mq.jmqi.system.JmqiCodepage cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
				// A dead-letter header takes only the format string; a generic header also gets
				// the numeric form of the format, computed in the same codepage.
				if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(currentHeader) != null)
				{
					MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(currentHeader).setFormat(format);
				}
				else
				{
					MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(currentHeader).setFormat(format);
					long formatLong = com.ibm.mq.jmqi.MQHeader.convertFormatToLong(this.env, cp, format);
					MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(currentHeader).setFormatLong(cp, formatLong);
				}
				// Network byte order is chosen when the low four bits of the encoding equal 2; for
				// example, an encoding of 0x222 gives 2.
				bool useNetworkOrder = (encoding & 15) == 2;
				// The changed header is written back into the backing array at its recorded offset
				// only when this length check passes; otherwise only the in-memory header object
				// changes.
				if (this.messageBuffers[index].array().Length >= 4 && this.messageBuffers[index].array().Length + pos >= 4)
				{
					if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(currentHeader) != null)
					{
						MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(currentHeader).writeToBuffer(this.messageBuffers[index].array(), pos, 4, useNetworkOrder, cp, this.jmqi);
						return;
					}
					MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(currentHeader).writeToBuffer(this.messageBuffers[index].array(), pos, 4, useNetworkOrder, cp, this.jmqi);
					return;
				}
			}
			else
			{
				// With no headers the payload is described by the MQMD alone, so its format is
				// changed directly; an IllegalStateException is thrown if no MQMD was wrapped.
				if (this.mqmd == null)
				{
					string message = "Buffer contains neither MQMD nor MQ Headers";
					throw new global::java.lang.IllegalStateException(message);
				}
				this.mqmd.setFormat(format);
			}
		}

		public virtual bool containsHeaders()
		{
			return this.headers != null && this.headers.size() > 0;
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		private void setPayloadEncodingCcsidInternal(int encoding, int ccsid)
		{
			// Gets the CCSID and encoding of the header before the last one (or the MQMD), plus
			// the last header's location, then sets the new values and rewrites that header in
			// place.
			if (this.containsHeaders())
			{
				global::com.ibm.mq.jmqi.handles.Pint tempCCSID = this.env.newPint();
				global::com.ibm.mq.jmqi.handles.Pint tempEncoding = this.env.newPint();
				global::com.ibm.mq.jmqi.handles.Pint index = this.env.newPint();
				global::com.ibm.mq.jmqi.handles.Pint pos = this.env.newPint();
				MessageBufferProcessorImpl.MQHeaderAccessor header = this.getLastHeaderInfo(tempCCSID, tempEncoding, index, pos);
				com.ibm.mq.jmqi.system.JmqiCodepage cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, tempCCSID.x);
				bool useNetworkOrder = (tempEncoding.x & 15) == 2;
				if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(header) != null)
				{
					MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(header).setEncoding(encoding);
					MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(header).setCodedCharSetId(ccsid);
					MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(header).writeToBuffer(this.messageBuffers[index.x].array(), pos.x, 4, useNetworkOrder, cp, this.jmqi);
					return;
				}
				MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(header).setEncoding(encoding);
				MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(header).setCodedCharSetId(ccsid);
				MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(header).writeToBuffer(this.messageBuffers[index.x].array(), pos.x, 4, useNetworkOrder, cp, this.jmqi);
				return;
			}
			else
			{
				// With no headers, the new encoding and CCSID go onto the MQMD, which must be
				// present.
				if (this.mqmd == null)
				{
					string message = "Buffer contains neither MQMD nor MQ Headers";
					throw new global::java.lang.IllegalStateException(message);
				}
				this.mqmd.setEncoding(encoding);
				this.mqmd.setCodedCharSetId(ccsid);
			}
		}

		// Needs at least one header, because an empty list makes get(-1) fail. Fills the four Pint
		// holders with the preceding CCSID and encoding and the last header's buffer index and
		// offset, and returns the last accessor.
		private MessageBufferProcessorImpl.MQHeaderAccessor getLastHeaderInfo(global::com.ibm.mq.jmqi.handles.Pint tempCCSID, global::com.ibm.mq.jmqi.handles.Pint tempEncoding, global::com.ibm.mq.jmqi.handles.Pint index, global::com.ibm.mq.jmqi.handles.Pint pos)
		{
			int num = this.headers.size() - 1;
			MessageBufferProcessorImpl.MQHeaderAccessor currentHeader = (MessageBufferProcessorImpl.MQHeaderAccessor)this.headers.get(num);
			if (num > 0)
			{
				MessageBufferProcessorImpl.MQHeaderAccessor previousHeader = (MessageBufferProcessorImpl.MQHeaderAccessor)this.headers.get(num - 1);
				if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(previousHeader) != null)
				{
					tempCCSID.x = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(previousHeader).getCodedCharSetId();
					tempEncoding.x = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(previousHeader).getEncoding();
				}
				else
				{
					tempCCSID.x = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(previousHeader).getCodedCharSetId();
					tempEncoding.x = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(previousHeader).getEncoding();
				}
			}
			else
			{
				tempCCSID.x = this.mqmd.getCodedCharSetId();
				tempEncoding.x = this.mqmd.getEncoding();
			}
			index.x = MessageBufferProcessorImpl.MQHeaderAccessor.GetIndex(currentHeader);
			pos.x = MessageBufferProcessorImpl.MQHeaderAccessor.GetPosition(currentHeader);
			return currentHeader;
		}

		public virtual int getPayloadIndex()
		{
			return this.payloadIndex;
		}

		public virtual int getPayloadPos()
		{
			return this.payloadPos;
		}

		// Returns null when there are no buffers or the payload slot is empty. When the payload
		// spans the whole backing array from offset 0, the array itself is returned, so writes to
		// it change the message buffer. Otherwise a copy is made: for example, array length 300,
		// payloadPos 100 and payloadLength 200 give a new 200-byte array copied from offset 100.
		public virtual byte[] getPayloadOnly()
		{
			if (this.messageBuffers == null)
			{
				return null;
			}
			if (this.payloadIndex < 0 || this.payloadIndex >= this.messageBuffers.Length)
			{
				string message = new global::java.lang.StringBuilder().append("Wrong payloadIndex value: ").append(this.payloadIndex).toString();
				throw new global::java.lang.IllegalStateException(message);
			}
			java.nio.ByteBuffer buffer = this.messageBuffers[this.payloadIndex];
			if (buffer == null || buffer.array() == null)
			{
				return null;
			}
			byte[] backingArray = buffer.array();
			if (this.payloadPos == 0 && this.payloadLength == backingArray.Length)
			{
				return backingArray;
			}
			byte[] result = new byte[this.payloadLength];
			global::java.lang.System.arraycopy(backingArray, this.payloadPos, result, 0, this.payloadLength);
			return result;
		}

		// Stores references only; no parsing happens until process is called.
		public virtual void wrap(com.ibm.mq.jmqi.MQMD mqmd, java.nio.ByteBuffer[] buffers)
		{
			this.mqmd = mqmd;
			this.messageBuffers = buffers;
		}

		// Single-buffer form; the buffer becomes slot 0.
		public virtual void wrap(com.ibm.mq.jmqi.MQMD mqmd, java.nio.ByteBuffer buffer)
		{
			this.mqmd = mqmd;
			this.messageBuffers = new java.nio.ByteBuffer[1];
			this.messageBuffers[0] = buffer;
		}

		// Parses the headers starting from the MQMD's encoding, CCSID and format. The defaultCCSID
		// stands in wherever a CCSID of zero is found, both in the MQMD and in each header.
		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public virtual void process(int defaultCCSID)
		{
			com.ibm.mq.jmqi.system.JmqiTls tls = this.getTLS();
			int encoding = this.mqmd.getEncoding();
			int ccsid = this.mqmd.getCodedCharSetId();
			if (ccsid == 0)
			{
				ccsid = defaultCCSID;
			}
			com.ibm.mq.jmqi.system.JmqiCodepage cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
			string format = this.mqmd.getFormat();
			// A null format is treated as eight blanks, which the check below handles as a message
			// with no headers.
			if (format == null)
			{
				format = "        ";
			}
			// With no buffers, or an empty first slot, the payload is recorded as empty at buffer
			// 0, offset 0.
			if (this.messageBuffers == null)
			{
				this.setPayloadData(encoding, ccsid, format, 0, 0, 0);
				return;
			}
			if (this.messageBuffers[0] == null)
			{
				this.setPayloadData(encoding, ccsid, format, 0, 0, 0);
				return;
			}
			// A blank format means the first buffer holds only payload, from 0 up to its limit.
			if ("        ".Equals(format))
			{
				java.nio.ByteBuffer firstBuffer = this.messageBuffers[0];
				this.setPayloadData(encoding, ccsid, format, 0, 0, firstBuffer.limit());
				return;
			}
			long formatMQLong;
			try
			{
				formatMQLong = com.ibm.mq.jmqi.MQHeader.convertFormatToLong(this.env, cp, format);
			}
			catch (global::System.Exception ex)
			{
				if (!(ex is global::System.NullReferenceException) && !(ex is global::java.lang.NullPointerException))
				{
					throw;
				}
				global::com.ibm.mq.jmqi.JmqiEnvironment environment = this.env;
				int completionCode = 0;
				string[] insert = new string[0];
				int linkType = 2;
				int probeId = 2111;
				global::java.io.UnsupportedEncodingException exceptionCaught = new global::java.io.UnsupportedEncodingException("" + ccsid);
				throw new com.ibm.mq.jmqi.JmqiException(environment, completionCode, insert, linkType, probeId, exceptionCaught);
			}
			// pos restarts at 0 for each buffer, while encoding, ccsid, format and formatMQLong
			// carry over from the previous buffer. Each buffer that is reached records the payload
			// again, so the last one wins.
			for (int bufferIndex = 0; bufferIndex < this.messageBuffers.Length; bufferIndex++)
			{
				int pos = 0;
				java.nio.ByteBuffer messageBuffer = this.messageBuffers[bufferIndex];
				if (messageBuffer == null)
				{
					this.setPayloadData(encoding, ccsid, format, 0, 0, 0);
				}
				else
				{
					byte[] backingArray = messageBuffer.array();
					if (backingArray == null)
					{
						this.setPayloadData(encoding, ccsid, format, 0, 0, 0);
					}
					else
					{
						bool endOfBuffer = false;
						// Each pass reads one header at pos, as long as the numeric form of the
						// current format equals one of these listed values. The values that header
						// reports for the data after it drive the next pass.
						while (formatMQLong == 5571313732236222496L || formatMQLong == -3109514705028104128L
							|| formatMQLong == 5571313732235042848L || formatMQLong == -3109514705039769536L
							|| formatMQLong == 5571313710729076768L || formatMQLong == -3109514726539444160L
							|| formatMQLong == 5571313753762832416L || formatMQLong == -3109514649145950144L
							|| formatMQLong == 5571313732220756000L || formatMQLong == -3109514705047764928L
							|| formatMQLong == 5571314810489937952L || formatMQLong == -3109513626533216192L
							|| formatMQLong == 5571308195975208992L || formatMQLong == -3109520271357099968L
							|| formatMQLong == 5571313672159188000L || formatMQLong == -3109514795173092544L
							|| formatMQLong == 5571309278272430112L || formatMQLong == -3109519189060861888L
							|| formatMQLong == 5571313676570543648L || formatMQLong == -3109514790645283264L)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.MessageBufferProcessorImpl", "process()", "Found routing header ", global::java.lang.Long.valueOf(formatMQLong));
							}
							bool useNetworkOrder = (encoding & 15) == 2;
							// The codepage is refreshed from the ccsid of the previous header (or
							// the MQMD) before the next header is read.
							cp = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, ccsid);
							// Reaching the end of the backing array stops parsing, and no payload
							// is recorded for this buffer.
							if (pos >= backingArray.Length)
							{
								endOfBuffer = true;
								break;
							}
							// These two values take the dead-letter path, which always records and
							// advances by 172 bytes. Every other listed value is read as a generic
							// header and advances by its own StrucLength.
							if (formatMQLong == 5571309278272430112L || formatMQLong == -3109519189060861888L)
							{
								com.ibm.mq.jmqi.MQDLH dlq = this.env.newMQDLH();
								dlq.readFromBuffer(backingArray, pos, 4, useNetworkOrder, cp, tls);
								this.addDLQHeader(bufferIndex, pos, 172, dlq);
								pos += 172;
								encoding = dlq.getEncoding();
								ccsid = dlq.getCodedCharSetId();
								if (ccsid == 0)
								{
									ccsid = defaultCCSID;
								}
								format = dlq.getFormat();
								// The format's numeric form is recomputed from the string here,
								// whereas the generic path below asks the header for it directly.
								formatMQLong = com.ibm.mq.jmqi.MQHeader.convertFormatToLong(this.env, cp, format);
							}
							else
							{
								com.ibm.mq.jmqi.MQHeader mqh = this.env.newMQHeader();
								// For example, a header at pos 0 with StrucLength 36 moves pos to
								// 36. If its format is not in the list, the loop ends and the
								// payload becomes (buffer, 36, limit - 36).
								mqh.readFromBuffer(backingArray, pos, 4, useNetworkOrder, cp, tls, true);
								this.addHeader(bufferIndex, pos, mqh.getStrucLength(), mqh);
								pos += mqh.getStrucLength();
								encoding = mqh.getEncoding();
								ccsid = mqh.getCodedCharSetId();
								if (ccsid == 0)
								{
									ccsid = defaultCCSID;
								}
								format = mqh.getFormat();
								formatMQLong = mqh.getFormatLong(cp);
							}
						}
						if (!endOfBuffer)
						{
							// The payload runs from pos to the buffer's limit, not to the end of
							// its backing array.
							this.setPayloadData(encoding, ccsid, format, bufferIndex, pos, messageBuffer.limit() - pos);
						}
					}
				}
			}
		}

		public virtual int getPayloadCcsid()
		{
			return this.payloadCcsid;
		}

		public virtual int getPayloadEncoding()
		{
			return this.payloadEncoding;
		}

		public virtual string getPayloadFormat()
		{
			return this.payloadFormat;
		}

		public virtual int getPayloadLength()
		{
			return this.payloadLength;
		}

		public virtual java.nio.ByteBuffer[] getAllBuffers()
		{
			return this.messageBuffers;
		}

		// Returns an empty buffer when nothing is wrapped; otherwise returns only the first
		// buffer, even when there are several.
		public virtual java.nio.ByteBuffer getEntireBuffer()
		{
			return (this.messageBuffers == null || this.messageBuffers.Length <= 0) ? java.nio.ByteBuffer.allocate(0) : this.messageBuffers[0];
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public virtual void setPayloadFormat(string format, int defaultCCSID)
		{
			// The header or MQMD is updated first, so if that throws, payloadFormat keeps its old
			// value.
			this.setPayloadFormatInternal(format, defaultCCSID);
			this.payloadFormat = format;
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public virtual void setPayloadEncodingCcsid(int encoding, int ccsid)
		{
			// As with the format, the cached values change only after the internal update
			// succeeds.
			this.setPayloadEncodingCcsidInternal(encoding, ccsid);
			this.payloadEncoding = encoding;
			this.payloadCcsid = ccsid;
		}

		// Puts new payload bytes into the slot at payloadIndex and returns the buffer array. When
		// the slot is empty, or the payload starts at offset 0, the given array is wrapped
		// directly without copying. Otherwise the header bytes before payloadPos are kept and the
		// new data is appended, and any bytes after the old payload are dropped. For example,
		// payloadPos 36 and 500 new bytes give a 536-byte buffer.
		public virtual java.nio.ByteBuffer[] setProtectedPayload(byte[] protectedDataWithAmbiHeader)
		{
			if (this.messageBuffers == null)
			{
				this.messageBuffers = new java.nio.ByteBuffer[1];
			}
			if (this.payloadIndex < 0 || this.payloadIndex >= this.messageBuffers.Length)
			{
				string message = new global::java.lang.StringBuilder().append("Wrong payloadIndex value: ").append(this.payloadIndex).toString();
				throw new global::java.lang.IllegalStateException(message);
			}
			java.nio.ByteBuffer buffer = this.messageBuffers[this.payloadIndex];
			if (buffer == null || buffer.array() == null)
			{
				buffer = java.nio.ByteBuffer.wrap(protectedDataWithAmbiHeader);
				this.messageBuffers[this.payloadIndex] = buffer;
				return this.messageBuffers;
			}
			if (this.payloadPos > 0)
			{
				byte[] backingArray = buffer.array();
				int offset = this.payloadPos;
				buffer = java.nio.ByteBuffer.allocate(offset + protectedDataWithAmbiHeader.Length);
				global::java.lang.System.arraycopy(backingArray, 0, buffer.array(), 0, offset);
				global::java.lang.System.arraycopy(protectedDataWithAmbiHeader, 0, buffer.array(), offset, protectedDataWithAmbiHeader.Length);
			}
			else
			{
				buffer = java.nio.ByteBuffer.wrap(protectedDataWithAmbiHeader);
			}
			this.messageBuffers[this.payloadIndex] = buffer;
			return this.messageBuffers;
		}

		// Counts the bytes in front of the payload: the limits of all buffers before payloadIndex,
		// plus payloadPos. For example, payloadIndex 1, a first buffer with limit 100 and
		// payloadPos 20 give 120.
		public virtual int getMqHeadersLength()
		{
			int payloadIdx = this.getPayloadIndex();
			int payloadPos = this.getPayloadPos();
			int headerLength = 0;
			for (int i = 0; i < payloadIdx; i++)
			{
				headerLength += this.messageBuffers[i].limit();
			}
			headerLength += payloadPos;
			return headerLength;
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jmqi.JmqiException"
		})]
		public virtual void convertHeaders(int targetEncoding, int targetCCSID)
		{
			// Walks the headers in order, tracking the CCSID, encoding and format that describe
			// the current header, starting from the MQMD. When the target CCSID differs, only
			// headers whose format is one of the two RFH strings below are re-serialized into new
			// byte arrays. If anything was converted, the collected headers and the payload are
			// joined into one new buffer.
			com.ibm.mq.jmqi.system.JmqiTls tls = this.getTLS();
			com.ibm.mq.jmqi.@internal.JmqiDC dataConverter = ((com.ibm.mq.jmqi.system.JmqiSystemEnvironment)this.env).getDC();
			global::java.util.LinkedList byteArrays = new global::java.util.LinkedList();
			bool anyConversionRequired = false;
			com.ibm.mq.jmqi.system.JmqiCodepage targetCP = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, targetCCSID);
			com.ibm.mq.jmqi.system.JmqiCodepage currentCP = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, this.mqmd.getCodedCharSetId());
			int currentEncoding = this.mqmd.getEncoding();
			string currentFormat = this.mqmd.getFormat();
			int totalLength = 0;
			for (global::java.util.Iterator hdrIter = this.headers.iterator(); hdrIter.hasNext(); )
			{
				MessageBufferProcessorImpl.MQHeaderAccessor hdr = (MessageBufferProcessorImpl.MQHeaderAccessor)hdrIter.next();
				bool useNetworkOrder = (currentEncoding & 15) == 2;
				int currentHdrCCSID;
				int currentHdrEncoding;
				byte[] currentHdrByteArray;
				if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr) != null)
				{
					currentHdrCCSID = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr).getCodedCharSetId();
					currentHdrEncoding = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr).getEncoding();
					currentHdrByteArray = new byte[172];
				}
				else
				{
					currentHdrCCSID = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(hdr).getCodedCharSetId();
					currentHdrEncoding = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(hdr).getEncoding();
					currentHdrByteArray = new byte[MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(hdr).getStrucLength()];
				}
				// Copies the header's raw bytes, using 172 for a dead-letter header and
				// StrucLength otherwise, from its recorded buffer and offset.
				global::java.lang.System.arraycopy(this.messageBuffers[MessageBufferProcessorImpl.MQHeaderAccessor.GetIndex(hdr)].array(), MessageBufferProcessorImpl.MQHeaderAccessor.GetPosition(hdr), currentHdrByteArray, 0, currentHdrByteArray.Length);
				if (targetCCSID != currentCP.ccsid)
				{
					anyConversionRequired = true;
					if ("MQHRF2  ".Equals(currentFormat))
					{
						com.ibm.mq.jmqi.MQRFH rfh = this.env.newMQRFH(256);
						rfh.readFromBuffer(currentHdrByteArray, 0, 4, useNetworkOrder, currentCP, tls);
						int nvDataLength = rfh.getNameValueDataLength();
						// The first read uses 256 bytes of name/value space; a longer header is
						// read again with an RFH sized to its actual length.
						if (nvDataLength > 256)
						{
							rfh = this.env.newMQRFH(nvDataLength);
							rfh.readFromBuffer(currentHdrByteArray, 0, 4, useNetworkOrder, currentCP, tls);
						}
						bool targetUseNetworkOrder = (targetEncoding & 15) == 2;
						int newByteArrayLength = rfh.getRequiredBufferSize(this.jmqi, 4, targetCP, targetUseNetworkOrder);
						byte[] newByteArray = new byte[newByteArrayLength];
						long formatMQLong = com.ibm.mq.jmqi.MQHeader.convertFormatToLong(this.env, targetCP, rfh.getFormat());
						rfh.getMqHeader().setFormatLong(targetCP, formatMQLong);
						rfh.setCodedCharSetId(targetCCSID);
						rfh.writeToBuffer(newByteArray, 0, 4, targetUseNetworkOrder, targetCP, tls);
						byteArrays.add(newByteArray);
						totalLength += newByteArray.Length;
					}
					else if ("MQHRF   ".Equals(currentFormat))
					{
						com.ibm.mq.jmqi.MQHeader originalHeader = this.env.newMQHeader();
						originalHeader.readFromBuffer(currentHdrByteArray, 0, 4, useNetworkOrder, currentCP, tls);
						// Bytes after the first 32 are treated as character data. They are decoded
						// in the current codepage and re-encoded in the target at offset 32 with
						// the same length; for example, StrucLength 60 gives 28 such bytes.
						int nvDataLength = originalHeader.getStrucLength() - 32;
						int newByteArrayLength = originalHeader.getRequiredBufferSize(4, targetCP) + nvDataLength;
						byte[] newByteArray = new byte[newByteArrayLength];
						long formatMQLong = com.ibm.mq.jmqi.MQHeader.convertFormatToLong(this.env, targetCP, originalHeader.getFormat());
						originalHeader.setFormatLong(targetCP, formatMQLong);
						originalHeader.setCodedCharSetId(targetCCSID);
						bool targetUseNetworkOrder = (targetEncoding & 15) == 2;
						originalHeader.writeToBuffer(newByteArray, 0, 4, targetUseNetworkOrder, targetCP, tls);
						if (nvDataLength > 0)
						{
							byte[] nvRawData = new byte[nvDataLength];
							global::java.lang.System.arraycopy(currentHdrByteArray, 32, nvRawData, 0, nvDataLength);
							java.nio.CharBuffer ccsidSensitiveLenInfo = java.nio.CharBuffer.allocate(nvDataLength);
							dataConverter.readString(nvRawData, 0, nvDataLength, ccsidSensitiveLenInfo, currentCP, tls);
							string ccsidSensitiveLenInfoCharData = ccsidSensitiveLenInfo.toString();
							dataConverter.writeString(ccsidSensitiveLenInfoCharData, newByteArray, 32, nvDataLength, targetCP, tls);
						}
						byteArrays.add(newByteArray);
						totalLength += newByteArray.Length;
					}
				}
				else if (this.headers.size() > 1)
				{
					byteArrays.add(currentHdrByteArray);
					totalLength += currentHdrByteArray.Length;
				}
				// The tracking values move to this header's own original CCSID, encoding and
				// format before those fields are overwritten with the target. That way the next
				// header is decoded in the values it was actually written in.
				currentCP = com.ibm.mq.jmqi.system.JmqiCodepage.getJmqiCodepage(this.env, currentHdrCCSID);
				currentEncoding = currentHdrEncoding;
				if (MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr) != null)
				{
					currentFormat = MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr).getFormat();
					MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr).setCodedCharSetId(targetCCSID);
					MessageBufferProcessorImpl.MQHeaderAccessor.GetDlqHeader(hdr).setEncoding(targetEncoding);
				}
				else
				{
					currentFormat = MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(hdr).getFormat();
					MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(hdr).setCodedCharSetId(targetCCSID);
					MessageBufferProcessorImpl.MQHeaderAccessor.GetHeader(hdr).setEncoding(targetEncoding);
				}
			}
			// The MQMD is switched to the target values whenever any header needed conversion,
			// even if no bytes were collected.
			if (anyConversionRequired)
			{
				this.mqmd.setCodedCharSetId(targetCCSID);
				this.mqmd.setEncoding(targetEncoding);
			}
			if (anyConversionRequired && totalLength > 0)
			{
				// For example, converted headers of 36 and 80 bytes with a 200-byte payload give a
				// 316-byte buffer, with the payload copied at 116 and payloadPos set to 116.
				java.nio.ByteBuffer newByteBuffer = java.nio.ByteBuffer.wrap(new byte[totalLength + this.payloadLength]);
				int pos = 0;
				for (global::java.util.Iterator it = byteArrays.iterator(); it.hasNext(); )
				{
					byte[] array = (byte[])it.next();
					global::java.lang.System.arraycopy(array, 0, newByteBuffer.array(), pos, array.Length);
					pos += array.Length;
				}
				byte[] payload = this.getPayloadOnly();
				if (payload != null)
				{
					global::java.lang.System.arraycopy(payload, 0, newByteBuffer.array(), totalLength, this.payloadLength);
					this.payloadPos = totalLength;
				}
				// All earlier buffers are replaced by the single rebuilt one.
				this.messageBuffers = new java.nio.ByteBuffer[]
				{
					newByteBuffer
				};
			}
		}

		// When tracing is on, writes the sccsid string to the trace once, as the class is
		// initialised.
		static MessageBufferProcessorImpl()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.ese.intercept.MessageBufferProcessorImpl", "static", "SCCS id", MessageBufferProcessorImpl.sccsid);
			}
		}
	}
}
