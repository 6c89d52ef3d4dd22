using System;

namespace com.ibm.disthub2.impl.util.log
{
	/// <summary>
	/// A log volume, the file set that log streams are kept in.
	/// </summary>
	public class LogVolume : java.lang.Object
	{
		public LogVolume()
		{
		}
	}
}
