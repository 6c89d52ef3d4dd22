using System;
using com.ibm.mq.ese.core;

namespace com.ibm.mq.ese.intercept
{
	/// <summary>
	/// A message whose quality of protection is not the one its queue's policy asks for. The message comes from the AMS message catalogue by message id and inserts.
	/// </summary>
	[Serializable]
	public class QopMismatchException : AMBIException
	{
		public QopMismatchException(string messageid, java.util.HashMap inserts) : base(messageid, inserts)
		{
		}
	}
}
