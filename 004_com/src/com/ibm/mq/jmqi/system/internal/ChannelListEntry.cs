using System;

namespace com.ibm.mq.jmqi.system.@internal
{
	/// <summary>
	/// The channels of one queue manager name found in a channel definition table: the first of
	/// the chain of entries and the file they were read from.
	/// </summary>
	public class ChannelListEntry : JmqiObject
	{
		private ChannelEntry firstChannel;
		private string channelFile;

		public ChannelListEntry(JmqiEnvironment env)
			: base(env)
		{
		}

		public virtual ChannelEntry getFirstChannel()
		{
			return firstChannel;
		}

		public virtual void setFirstChannel(ChannelEntry firstChannel)
		{
			this.firstChannel = firstChannel;
		}

		public virtual string getChannelFile()
		{
			return channelFile;
		}

		public virtual void setChannelFile(string channelFile)
		{
			this.channelFile = channelFile;
		}
	}
}
