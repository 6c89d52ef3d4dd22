using System;

using MQPMO = com.ibm.mq.jmqi.MQPMO;
using JmqiMQ = com.ibm.mq.jmqi.JmqiMQ;
using JmqiException = com.ibm.mq.jmqi.JmqiException;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

namespace com.ibm.mq
{
	public abstract partial class MQDestination
	{
		/// <summary>
		/// Puts the message on the open destination. Named properties of the message travel in an
		/// RFH2 header put in front of the data for the call (coded in the connection's CCSID
		/// unless the message has a character set) and taken off again afterwards; the message
		/// descriptor and put options get the values the queue manager returned.
		/// </summary>
		public virtual void put(MQMessage message, MQPutMessageOptions putMessageOptions)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.MQDestination", "put(final MQMessage,final MQPutMessageOptions)", message, putMessageOptions);

			validatePutParameters(message, putMessageOptions);

			validateDestination();

			lock (this)
			{
				int ccsid;
				try
				{
					ccsid = Hconn.getHconn().getCcsid();
				}
				catch (JmqiException caught)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.MQDestination", "put(final MQMessage,final MQPutMessageOptions)", caught);
					throw new MQException(caught.getCompCode(), caught.getReason(), this, caught);
				}

				message.performProcessingBeforePut(ccsid);
				try
				{
					JmqiMQ jmqi = cm.getJmqi();
					MQPMO jmqiMQPMO = putMessageOptions.getJMQIStructure();
					int options = jmqiMQPMO.getOptions();
					com.ibm.mq.jmqi.MQMD jmqiMQMD = message.getJMQIStructure(options);

					internalMQPUT(jmqi, jmqiMQMD, jmqiMQPMO, message.getBuffer());

					// The options go back as the caller gave them, without the implied
					// no-syncpoint flag.
					jmqiMQPMO.setOptions(options);
					message.updateFromJMQIStructure(options);
					putMessageOptions.updateFromJMQIStructure();
				}
				finally
				{
					message.performProcessingAfterPut();
				}
			}

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.MQDestination", "put(final MQMessage,final MQPutMessageOptions)");
		}
	}
}
