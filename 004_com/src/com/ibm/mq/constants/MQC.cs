using System;

namespace com.ibm.mq.constants
{
	/// <summary>The constants of CMQC under the short holder name MQC.</summary>
	public abstract class MQC : CMQC
	{
	}
}
