namespace com.ibm.disthub2.impl.jms
{
	public partial class TopicImpl
	{
		/// <summary>
		/// A topic named by str; b is passed on as the client topic takes it (TemporaryTopicImpl
		/// and TopicFactory build theirs this way).
		/// </summary>
		protected internal TopicImpl(string str, bool b) : base(str, b)
		{
		}
	}
}
