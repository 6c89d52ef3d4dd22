using System;

namespace com.ibm.disthub2.impl.util.log
{
	/// <summary>
	/// A time-stamped stream of records in a log volume.
	/// </summary>
	public class LogStreamTS : java.lang.Object
	{
		public LogStreamTS()
		{
		}
	}
}
