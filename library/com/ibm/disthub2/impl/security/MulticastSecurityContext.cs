/*
 * A security context that takes its send and receive counters from a MulticastMessageProtection
 * built for one multicast topic. It supplies no initialization vectors: both IV getters return
 * null.
 */
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.multicast;
namespace com.ibm.disthub2.impl.security
{
	public partial class MulticastSecurityContext : SecurityContext {
		private static DebugObject debug;

		internal MulticastMessageProtection multicastMessageProtection;

		public static MulticastSecurityContext createMulticastSecurityContext(Principal p, byte[] barr, bool sender, MulticastTopic mt) {
			int isSender = sender?1:0;
			MulticastMessageProtection mmp = new MulticastMessageProtection(mt);
			return new MulticastSecurityContext(p, barr, isSender!=0, mmp);
		}

		/// <summary>
		/// Passing true selects the send counter, and false the receive counter.
		/// </summary>
		public override long getNextSendCount() {
			return multicastMessageProtection.getCounter(true);
		}

		public override long getNextRcvCount() {
			return multicastMessageProtection.getCounter(false);
		}

		/// <summary>
		/// Makes the same send-counter call as getNextSendCount but discards its result.
		/// </summary>
		public virtual void newMessage() {
			multicastMessageProtection.getCounter(true);
		}

		public override byte[] getDecryptIV() {
			return null;
		}

		public override byte[] getEncryptIV() {
			return null;
		}

		static MulticastSecurityContext() {
			debug = new com.ibm.disthub2.impl.client.DebugObject("MulticastSecurityContext");
		}
	}

}
