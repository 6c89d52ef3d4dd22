/*
 * Holds the body of a bytes message as a raw array plus a start/end window, where start 0 and end
 * -1 mean the whole array is the body. The getters go through getBodyByteArray, which copies out
 * any pending window before returning the array. The import and setter paths reset the window to
 * 0/-1. The export path returns the array as-is, and the encoding and character-set arguments are
 * only traced.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
namespace com.ibm.msg.client.wmq.common.@internal.messages
{
	[Serializable]
	public class WMQBytesMessage : WMQMessage, ProviderBytesMessage, ProviderMessage, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		private const long serialVersionUID = 4939588168641754626L;
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/messages/WMQBytesMessage.java";
		/// <summary>
		/// The body array; after setBytes it is the caller's own array, not a copy.
		/// </summary>
		private byte[] bytes;
		/// <summary>
		/// End offset of the body within bytes; -1 means no end trim is pending.
		/// </summary>
		private int dataEnd;
		private int dataStart;
		public WMQBytesMessage()
		{
			this.dataEnd = -1;
			this.dataStart = 0;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "<init>()");
			}
			// Marks the instance as the bytes message class so the shared WMQMessage code can tell
			// body types apart.
			this.messageClass = CLASS_BYTES;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "<init>()");
			}
		}
		private byte[] getBodyByteArray()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "getBodyByteArray()");
			}
			// Copies only when the window differs from the whole array. After resetting to 0/-1, a
			// second call returns the same array without copying again.
			if (this.dataStart != 0 || this.dataEnd != -1)
			{
				this.bytes = WMQUtils.computeNewBytesFromBytes(this.bytes, this.dataStart, this.dataEnd);
				this.dataStart = 0;
				this.dataEnd = -1;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "getBodyByteArray()", this.bytes);
			}
			return this.bytes;
		}
		public override byte[] _exportBody(int encoding, string characterSet)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "_exportBody(int,String)", new object[]
				{
					java.lang.Integer.valueOf(encoding),
					characterSet
				});
			}
			// Bytes bodies need no conversion, so the parameters do not affect the returned array.
			byte[] body = this.getBodyByteArray();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "_exportBody(int,String)", body);
			}
			return body;
		}
		public override void _importBody(byte[] input, int startIndex, int endIndex, int encoding, string cSet)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "_importBody(byte [ ],int,int,int,String)", new object[]
				{
					input,
					java.lang.Integer.valueOf(startIndex),
					java.lang.Integer.valueOf(endIndex),
					java.lang.Integer.valueOf(encoding),
					cSet
				});
			}
			// Copies the startIndex..endIndex range into a new array, so later changes to input do
			// not reach this message. The encoding and cSet arguments are not applied.
			this.bytes = WMQUtils.computeNewBytesFromBytes(input, startIndex, endIndex);
			this.dataStart = 0;
			this.dataEnd = -1;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "_importBody(byte [ ],int,int,int,String)");
			}
		}
		public override void clearBody()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "clearBody()");
			}
			// Leaves a zero-length array rather than null, so getBytes after clearing returns an
			// empty body.
			this.bytes = new byte[0];
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "clearBody()");
			}
		}
		public virtual byte[] getBytes()
		{
			// Returns the internal array itself, so a caller that writes into it changes the
			// message body.
			byte[] body = this.getBodyByteArray();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "getBytes()", "getter", body);
			}
			return body;
		}
		public virtual void setBytes(byte[] newBytes)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "setBytes(byte [ ])", "setter", newBytes);
			}
			// Resetting the window here stops a stale offset from trimming the new array on the
			// next read.
			this.bytes = newBytes;
			this.dataStart = 0;
			this.dataEnd = -1;
		}
		static WMQBytesMessage()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.messages.WMQBytesMessage", "static", "SCCS id", sccsid);
			}
		}
		public static implicit operator java.io.Serializable(WMQBytesMessage item)
		{
			java.io.Serializable result = default(java.io.Serializable);
			result.__n419d09ce27d40ccf8a2fb2a7 = item;
			return result;
		}
		bool java.util.Map.equals(object value)
		{
			// Forwards Map equality to the java.lang.Object helper for this instance, not to a
			// comparison of the body bytes.
			return java.lang.Object.instancehelper_equals(this, value);
		}
		int java.util.Map.hashCode()
		{
			return java.lang.Object.instancehelper_hashCode(this);
		}
		protected WMQBytesMessage(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
