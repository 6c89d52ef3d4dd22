using System;

namespace com.ibm.mq.constants
{
	/// <summary>
	/// Whether a queue manager holds security policies for message protection. A connection whose
	/// queue manager does not say (the local bindings) reports UNKNOWN.
	/// </summary>
	public sealed class QmgrSplCapability : java.lang.Enum
	{
		public static QmgrSplCapability UNKNOWN;

		private QmgrSplCapability(string name, int ordinal)
			: base(name, ordinal)
		{
		}

		static QmgrSplCapability()
		{
			UNKNOWN = new QmgrSplCapability("UNKNOWN", 0);
		}
	}
}
