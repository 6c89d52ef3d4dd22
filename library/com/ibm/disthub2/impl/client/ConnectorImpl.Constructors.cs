using com.ibm.disthub2.client;
using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.client
{
	public partial class ConnectorImpl
	{
		/// <summary>
		/// A connection that is not durable.
		/// </summary>
		public ConnectorImpl(string str1, string str2, int i, string str3, string str4, Listener l, bool b1, BaseConfig bc)
			: this(str1, str2, i, str3, str4, l, b1, bc, false)
		{
		}

		/// <summary>
		/// A connection, not durable, for a principal made already (user and password are then
		/// not needed).
		/// </summary>
		public ConnectorImpl(string str1, string str2, int i, Principal p, Listener l, bool b1, BaseConfig bc)
			: this()
		{
			hear = l;
			connect(str1, str2, i, null, null, p, b1, bc);
		}

		/// <summary>
		/// A durable connection, whose subscriptions report to sl.
		/// </summary>
		public ConnectorImpl(string str1, string str2, int i, string str3, string str4, SubscriptionListener sl, bool b1, BaseConfig bc)
			: this()
		{
			durable_connection = true;
			hear = sl;
			connect(str1, str2, i, str3, str4, null, b1, bc);
		}
	}
}
