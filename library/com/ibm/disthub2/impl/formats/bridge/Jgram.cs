using System;

namespace com.ibm.disthub2.impl.formats.bridge
{
	/// <summary>
	/// A message of the broker-to-broker protocol, the container that a Payload belongs to
	/// (Payload.getJgram). The stream code only passes it on and keeps it as a tick's value.
	/// </summary>
	public class Jgram : java.lang.Object
	{
		public Jgram()
		{
		}
	}
}
