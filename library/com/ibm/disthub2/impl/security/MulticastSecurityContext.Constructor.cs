using com.ibm.disthub2.spi;

namespace com.ibm.disthub2.impl.security
{
	public partial class MulticastSecurityContext
	{
		/// <summary>
		/// The topic's own protection object protects the messages and keeps the counters; sender
		/// tells whether this side publishes on the topic.
		/// </summary>
		internal MulticastSecurityContext(Principal p, byte[] barr, bool sender, MulticastMessageProtection mmp)
			: base(p, barr, true, mmp)
		{
			this.multicastMessageProtection = mmp;
		}
	}
}
