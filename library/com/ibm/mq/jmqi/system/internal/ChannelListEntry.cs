using System;

namespace com.ibm.mq.jmqi.system.@internal
{
	/// <summary>
	/// The channels of one queue manager name found in a channel definition table: the first of
	/// the chain of entries and the file they were read from.
	/// </summary>
	public class ChannelListEntry : JmqiObject
	{
		private string channelFile;

		public ChannelListEntry(JmqiEnvironment env)
			: base(env)
		{
		}

		public virtual void setChannelFile(string channelFile)
		{
			this.channelFile = channelFile;
		}
	}
}
