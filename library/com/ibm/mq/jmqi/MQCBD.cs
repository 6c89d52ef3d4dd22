/*
 * Holds an MQCB callback descriptor and converts it to and from the fixed byte layout that
 * getSizeV1 sizes. writeToBuffer and readFromBuffer walk the same field order with a running
 * position, and both return offset plus getSizeV1, so trailing padding counts toward the result.
 * The two object references travel only in the .NET object: writing clears their pointer slots and
 * reading skips them, so callbackArea and callbackFunction keep their values.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi.@internal;
using com.ibm.mq.jmqi.system;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// The callback descriptor of MQCB: the callback type (1 message consumer, 2 event handler),
	/// options, the consumer to call (or the name of its class), the caller's callback area and the
	/// longest message to pass (-1: the whole message). Byte form: "CBD ", version, callback
	/// type, options, a pointer slot for the callback area, a pointer slot for the function, the
	/// callback name (128) and the maximum message length (integers 4 bytes, pointer slots
	/// ptrSize).
	/// </summary>
	public class MQCBD : AbstractMqiStructure
	{
		/// <summary>
		/// The callback name always takes this many bytes in the buffer whatever its length, which
		/// is why getRequiredBufferSize ignores the codepage.
		/// </summary>
		private const int SIZEOF_CALLBACK_NAME = 128; // Value assigned here

		private int version;
		private int callbackType;
		private int options;
		private object callbackArea;
		private MQConsumer callbackFunction;
		/// <summary>
		/// No setter is shown; in this class only readFromBuffer assigns the name, so it stays null
		/// until a buffer is read.
		/// </summary>
		private string callbackName;
		private int maxMsgLength;

		protected internal MQCBD(JmqiEnvironment env)
			: base(env)
		{
			version = 1;
			callbackType = 1;
			options = 0;
			maxMsgLength = -1;
		}

		public static int getSizeV1(int ptrSize)
		{
			// 16 covers the four leading 4-byte fields (identifier, version, type, options); the
			// sum is then rounded up to a multiple of ptrSize. Example: ptrSize 8 gives 164,
			// remainder 4, so 168; ptrSize 4 gives 156, already aligned.
			int size = 16 + ptrSize + ptrSize + SIZEOF_CALLBACK_NAME + 4;
			int rem = size % ptrSize;
			return rem == 0 ? size : size + ptrSize - rem;
		}

		public override int getVersion()
		{
			return version;
		}

		public override void setVersion(int version)
		{
			// Any value is accepted; the layout and size stay those of version 1 whatever is set.
			this.version = version;
		}

		public virtual int getCallbackType()
		{
			return callbackType;
		}

		public virtual void setCallbackType(int callbackType)
		{
			this.callbackType = callbackType;
		}

		public virtual int getOptions()
		{
			return options;
		}

		public virtual void setOptions(int options)
		{
			this.options = options;
		}

		public virtual object getCallbackArea()
		{
			return callbackArea;
		}

		public virtual void setCallbackArea(object callbackArea)
		{
			this.callbackArea = callbackArea;
		}

		public virtual MQConsumer getCallbackFunction()
		{
			return callbackFunction;
		}

		public virtual void setCallbackFunction(MQConsumer callbackFunction)
		{
			this.callbackFunction = callbackFunction;
		}

		public virtual string getCallbackName()
		{
			return callbackName;
		}

		public virtual int getMaxMsgLength()
		{
			return maxMsgLength;
		}

		public virtual void setMaxMsgLength(int maxMsgLength)
		{
			this.maxMsgLength = maxMsgLength;
		}

		public override object clone()
		{
			// Shallow copy: the clone shares the same callbackArea and callbackFunction objects.
			return MemberwiseClone();
		}

		public override int getSize(int ptrSize)
		{
			return getSizeV1(ptrSize);
		}

		public override int getRequiredBufferSize(int ptrSize, JmqiCodepage cp)
		{
			return getSizeV1(ptrSize);
		}

		public override int writeToBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCBD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			dc.writeMQField("CBD ", buffer, pos, 4, cp, tls);
			pos += 4;
			dc.writeI32(version, buffer, pos, swap);
			pos += 4;
			dc.writeI32(callbackType, buffer, pos, swap);
			pos += 4;
			dc.writeI32(options, buffer, pos, swap);
			pos += 4;
			// The pointer slots are cleared rather than filled, because the object references
			// cannot be expressed as buffer bytes.
			dc.clear(buffer, pos, ptrSize);
			pos += ptrSize;
			dc.clear(buffer, pos, ptrSize);
			pos += ptrSize;
			dc.writeMQField(callbackName, buffer, pos, SIZEOF_CALLBACK_NAME, cp, tls);
			pos += SIZEOF_CALLBACK_NAME;
			dc.writeI32(maxMsgLength, buffer, pos, swap);
			pos += 4;
			// Padding up to the ptrSize boundary is cleared so no stale bytes remain; with ptrSize
			// 8 that is the last 4 bytes.
			int end = offset + getSizeV1(ptrSize);
			dc.clear(buffer, pos, end - pos);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCBD", "writeToBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(end));
			}
			return end;
		}

		public override int readFromBuffer(byte[] buffer, int offset, int ptrSize, bool swap, JmqiCodepage cp, JmqiTls tls)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.MQCBD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", new object[] { buffer, java.lang.Integer.valueOf(offset), java.lang.Integer.valueOf(ptrSize), java.lang.Boolean.valueOf(swap), cp, tls });
			}
			JmqiDC dc = ((JmqiSystemEnvironment) env).getDC();
			int pos = offset;
			string strucId = dc.readMQField(buffer, pos, 4, cp, tls);
			// The identifier is checked before any field is assigned, so on a mismatch this object
			// is left unchanged and a JmqiException with MQCC_FAILED is thrown.
			if (!"CBD ".Equals(strucId))
			{
				JmqiException ex = new JmqiException(env, JmqiException.NO_AMQ_MESSAGE, null, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2444, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.MQCBD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", ex);
				}
				throw ex;
			}
			pos += 4;
			version = dc.readI32(buffer, pos, swap);
			pos += 4;
			callbackType = dc.readI32(buffer, pos, swap);
			pos += 4;
			options = dc.readI32(buffer, pos, swap);
			// Skips the options field's own 4 bytes plus both pointer slots.
			pos += 4 + ptrSize + ptrSize;
			callbackName = dc.readMQField(buffer, pos, SIZEOF_CALLBACK_NAME, cp, tls);
			pos += SIZEOF_CALLBACK_NAME;
			maxMsgLength = dc.readI32(buffer, pos, swap);
			// The end includes the trailing padding, matching what writeToBuffer returns.
			int end = offset + getSizeV1(ptrSize);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.MQCBD", "readFromBuffer(byte [ ],int,int,boolean,JmqiCodepage,JmqiTls)", java.lang.Integer.valueOf(end));
			}
			return end;
		}

		public override void addFieldsToFormatter(JmqiStructureFormatter fmt)
		{
			// Feeds toString and toStringMultiLine of the base class; the two references appear as
			// objects, not as buffer contents.
			fmt.add("version", version);
			fmt.add("callbackType", callbackType);
			fmt.add("options", options);
			fmt.add("callbackArea", callbackArea);
			fmt.add("callbackFunction", callbackFunction);
			fmt.add("callbackName", callbackName);
			fmt.add("maxMsgLength", maxMsgLength);
		}
	}
}
