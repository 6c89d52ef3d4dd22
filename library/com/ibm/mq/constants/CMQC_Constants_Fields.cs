using System;

namespace com.ibm.mq.constants
{
	/// <summary>The constants of CMQC under the holder name the structure classes use.</summary>
	public abstract class CMQC_Constants_Fields : CMQC
	{
	}
}
