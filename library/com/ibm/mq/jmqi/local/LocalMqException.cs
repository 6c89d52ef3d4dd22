/*
 * Defines a serializable MQ exception that passes its environment, message id, inserts, completion
 * code, reason and cause to the base class and also records which LocalMQ raised it.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.local
{
	[Serializable]
	internal sealed class LocalMqException : JmqiException
	{
		internal LocalMqException(LocalMQ owner, JmqiEnvironment environment, int messageId, string[] inserts, int compCode, int reason, Exception cause)
			: base(environment, messageId, inserts, compCode, reason, cause)
		{
			OwningLocalMq = owner;
		}

		public override string getMessage()
		{
			return base.getMessage(false);
		}

		protected LocalMqException(SerializationInfo info, StreamingContext context)
			: base(info, context)
		{
		}

		/// <summary>
		/// Only the main constructor assigns this; the deserializing constructor leaves it unset.
		/// </summary>
		internal LocalMQ OwningLocalMq;
	}
}
