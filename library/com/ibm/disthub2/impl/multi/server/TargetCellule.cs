using System;

namespace com.ibm.disthub2.impl.multi.server
{
	/// <summary>
	/// A cellule (group of brokers) that messages are routed to.
	/// </summary>
	public class TargetCellule : java.lang.Object
	{
		public TargetCellule()
		{
		}
	}
}
