using System;

namespace com.ibm.disthub2.impl.gd
{
	/// <summary>
	/// An element of a RangeList: the stamps startstamp..endstamp, both included. Subclasses add
	/// what the range holds; clone gives a shallow copy that the list splits.
	/// </summary>
	public class RangeObject : java.lang.Object
	{
		public long startstamp;
		public long endstamp;

		public RangeObject()
		{
		}
	}
}
