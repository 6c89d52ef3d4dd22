/*
 * Holds what one put operation needs for message security processing: the message buffers, the
 * original format, a buffer processor and the SmqiObject being written to. The two constructors
 * take either an array of buffers or a single buffer, and no setters exist, so the fields keep
 * their constructor values and the getters return those references.
 */
using java.nio;

namespace com.ibm.mq.ese.intercept
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	public sealed class MQPutContext
	{
		public static void InitializeStatics()
		{
		}

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. All Rights Reserved.";
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=" + "com.ibm.mq.ese/src/" + "com/ibm/mq/ese/intercept/MQPutContext.java";

		private ByteBuffer[] buffers;
		private string origFormat;
		private MessageBufferProcessor messageBufferProcessor;
		private SmqiObject smqiObject;

		/// <summary>
		/// Keeps the caller's array itself, so later changes to its elements are visible through
		/// getBuffers and getBuffer.
		/// </summary>
		public MQPutContext(ByteBuffer[] buffers, string origFormat, MessageBufferProcessor mbp, SmqiObject eseObject)
		{
			this.buffers = buffers;
			this.origFormat = origFormat;
			messageBufferProcessor = mbp;
			smqiObject = eseObject;
		}

		public SmqiObject getSmqiObject()
		{
			return smqiObject;
		}
		public string getOrigFormat()
		{
			return origFormat;
		}
		public MessageBufferProcessor getMessageBufferProcessor()
		{
			return messageBufferProcessor;
		}

		/// <summary>
		/// Only for use when a single buffer is passed to io_put_message(). </summary>
		public MQPutContext(ByteBuffer buffer, string origFormat, MessageBufferProcessor mbp, SmqiObject eseObject)
		{
			// Wrapping the buffer in a one-element array lets getBuffers work the same for both
			// constructors.
			buffers = new ByteBuffer[1];
			buffers[0] = buffer;
			this.origFormat = origFormat;
			messageBufferProcessor = mbp;
			smqiObject = eseObject;
		}

		/// <summary>
		/// Only for use when a single buffer is passed to io_put_message(). </summary>
		public ByteBuffer getBuffer()
		{
			// If the array constructor was given an empty array, this throws
			// IndexOutOfRangeException.
			return buffers[0];
		}

		public ByteBuffer[] getBuffers()
		{
			return buffers;
		}

		static MQPutContext()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.ese.intercept.MQPutContext", "static", "SCCS id", sccsid);
			}
		}
	}



}
