using System;

namespace com.ibm.disthub2.impl.server
{
	/// <summary>
	/// The broker's per-thread scratch area for processing one message; the guaranteed-delivery streams pass it on.
	/// </summary>
	public class MPScratchPad : java.lang.Object
	{
		public MPScratchPad()
		{
		}
	}
}
