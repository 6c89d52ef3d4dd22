/*
 * Three JMSException types that differ only in name and serialVersionUID. Each passes its reason
 * and error code to the base. On setLinkedException, each also makes the linked exception its
 * cause.
 */
namespace com.ibm.msg.client.wmq.v6.@jms.@internal
{
	using System;

	[Serializable]
	internal sealed class LinkedCauseException : javax.jms.JMSException
	{
		private const long serialVersionUID = 6379119249339477479L;

		internal LinkedCauseException(string reason, string errorCode)
			: base(reason, errorCode)
		{
		}

		/// <summary>
		/// The link is stored first, so it survives when initCause throws IllegalStateException
		/// because a cause is already set, for example on a second call; that exception is ignored.
		/// </summary>
		public override void setLinkedException(java.lang.Exception linked)
		{
			base.setLinkedException(linked);
			try
			{
				java.lang.Throwable.instancehelper_initCause(this, linked);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}
	}

	[Serializable]
	internal sealed class LinkedCauseInsertException : javax.jms.JMSException
	{
		private const long serialVersionUID = 2990027238128327166L;

		internal LinkedCauseInsertException(string reason, string errorCode)
			: base(reason, errorCode)
		{
		}

		public override void setLinkedException(java.lang.Exception linked)
		{
			base.setLinkedException(linked);
			try
			{
				// Same cause handling as in LinkedCauseException.
				java.lang.Throwable.instancehelper_initCause(this, linked);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}
	}

	[Serializable]
	internal sealed class LinkedCauseInsertsException : javax.jms.JMSException
	{
		private const long serialVersionUID = -8647387277816259906L;

		internal LinkedCauseInsertsException(string reason, string errorCode)
			: base(reason, errorCode)
		{
		}

		public override void setLinkedException(java.lang.Exception linked)
		{
			base.setLinkedException(linked);
			try
			{
				// Same cause handling as in LinkedCauseException.
				java.lang.Throwable.instancehelper_initCause(this, linked);
			}
			catch (java.lang.IllegalStateException)
			{
			}
		}
	}
}
