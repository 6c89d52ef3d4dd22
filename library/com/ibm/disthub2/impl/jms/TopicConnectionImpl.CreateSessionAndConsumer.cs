using System;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.jms
{
	internal sealed partial class TopicConnectionImpl
	{
		/// <summary>
		/// A session of a topic connection is a topic session.
		/// </summary>
		public override javax.jms.Session createSession(bool transacted, int acknowledgeMode)
		{
			return this.createTopicSession(transacted, acknowledgeMode);
		}

		/// <summary>
		/// Connection consumers are not supported, as for topics.
		/// </summary>
		public override javax.jms.ConnectionConsumer createConnectionConsumer(javax.jms.Destination destination, string messageSelector, javax.jms.ServerSessionPool sessionPool, int maxMessages)
		{
			string reason = ExceptionBuilder.buildReasonString(-540408008, new object[] { "ConnectionConsumer" });
			throw new javax.jms.JMSException(reason);
		}
	}
}
