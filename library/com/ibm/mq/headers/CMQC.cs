using System;

namespace com.ibm.mq.headers
{
	/// <summary>The constants of com.ibm.mq.constants.CMQC as the message header classes name them.</summary>
	public abstract class CMQC : com.ibm.mq.constants.CMQC
	{
	}
}
