namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;

	public partial class MQQueueManager
	{
		/// <summary>
		/// Puts one message with MQPUT1, opening and closing the destination in the same call: a
		/// queue (type 1) by name, or a topic by topic object and/or topic string. Empty names
		/// and user id leave the descriptor's defaults. Named properties of the message travel in
		/// an RFH2 header for the call, as in MQDestination.put.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public virtual void put(int type, string destinationName, string queueManagerName, string topicString, MQMessage message, MQPutMessageOptions putMessageOptions, string altUserId)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage,MQPutMessageOptions,String)", new object[] { java.lang.Integer.valueOf(type), destinationName, queueManagerName, topicString, message, putMessageOptions, altUserId });
			}
			MQException ex = null;
			if (!connected)
			{
				ex = new MQException(MQException.MQCC_FAILED, 2018, this, "MQJI002");
			}
			else if (message == null)
			{
				ex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_MD_ERROR, this, "MQJI028");
			}
			else if (putMessageOptions == null)
			{
				ex = new MQException(MQException.MQCC_FAILED, MQException.MQRC_PMO_ERROR, this, "MQJI029");
			}
			if (ex != null)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage,MQPutMessageOptions,String)", ex, 1);
				}
				throw ex;
			}
			MQOD mQOD = new MQOD();
			mQOD.ObjectType = type;
			if (destinationName != null && destinationName.Length > 0)
			{
				mQOD.ObjectName = destinationName;
			}
			if (queueManagerName != null && queueManagerName.Length > 0)
			{
				mQOD.ObjectQMgrName = queueManagerName;
			}
			if (altUserId != null && altUserId.Length > 0)
			{
				mQOD.AlternateUserId = altUserId;
			}
			if (topicString != null && topicString.Length > 0)
			{
				// The topic string needs a version 4 descriptor; it stays in the JMQI structure,
				// which the descriptor's fields are copied into for the call.
				com.ibm.mq.jmqi.MQOD jmqiStructure = mQOD.getJMQIStructure();
				jmqiStructure.setVersion(4);
				jmqiStructure.getObjectString().setVsString(topicString);
			}
			int ccsid;
			try
			{
				ccsid = Hconn.getHconn().getCcsid();
			}
			catch (com.ibm.mq.jmqi.JmqiException jex)
			{
				throw new MQException(jex.getCompCode(), jex.getReason(), this, jex);
			}
			message.performProcessingBeforePut(ccsid);
			try
			{
				java.nio.ByteBuffer buffer = message.getBuffer();
				cm.MQPUT1(Hconn.getHconn(), mQOD, message, putMessageOptions, buffer.limit(), buffer, completionCode, reason);
			}
			finally
			{
				message.performProcessingAfterPut();
			}
			if (completionCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
			{
				ex = new MQException(completionCode.x, reason.x, this, cm.getLastJmqiException());
				errorOccurred(ex);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage,MQPutMessageOptions,String)", ex, 2);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQQueueManager", "put(int,String,String,String,MQMessage,MQPutMessageOptions,String)");
			}
		}
	}
}
