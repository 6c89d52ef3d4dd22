namespace com.ibm.disthub2.impl.jms
{
	public sealed partial class TopicSessionImpl
	{
		/// <summary>
		/// A topic session of connection a; b says whether it is transacted and c is its
		/// acknowledge mode.
		/// </summary>
		internal TopicSessionImpl(ConnectionImpl a, bool b, int c) : base(a, b, c)
		{
		}
	}
}
