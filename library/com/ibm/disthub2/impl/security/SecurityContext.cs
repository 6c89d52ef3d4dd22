using System;
using com.ibm.disthub2.spi;
using com.ibm.disthub2.impl.client;

namespace com.ibm.disthub2.impl.security
{
	/// <summary>
	/// The protection state of one authenticated connection: the message protection library,
	/// the session keys, MAC keys and IVs derived from the secret agreed during authentication,
	/// and the send and receive counters that number the protected messages.
	/// </summary>
	public class SecurityContext : java.lang.Object
	{
		public bool useQOP;
		protected internal Principal principal;
		private MessageProtection mp;
		private object serverKey;
		private object clientKey;
		private object[] serverMAC;
		private object[] clientMAC;
		private byte[] encryptIV;
		private byte[] decryptIV;
		private long sendCount;
		private long rcvCount;

		/// <summary>
		/// With QOP on, loads the library named by QOP_MSGHANDLER_LIBRARY (a library that cannot
		/// be loaded throws CryptoInstantiationException); with QOP off no keys are needed.
		/// </summary>
		public SecurityContext(Principal p, byte[] sharedSecret, bool useQop)
			: this(p, sharedSecret, useQop, useQop ? MessageProtection.instantiateLibrary(BaseConfig.getBaseConfig().QOP_MSGHANDLER_LIBRARY, BaseConfig.getBaseConfig().QOP_MSGHANDLER_OPTIONS) : null)
		{
		}

		/// <summary>
		/// The keys come from the shared secret stretched to the length they need together: server
		/// key, client key, server MAC key, client MAC key, then the two IVs, in that order.
		/// </summary>
		protected internal SecurityContext(Principal p, byte[] sharedSecret, bool useQop, MessageProtection mp)
		{
			this.principal = p;
			this.useQOP = useQop;
			this.mp = mp;
			if (mp == null)
			{
				return;
			}
			int ks = mp.keySize();
			int ds = mp.digestLength();
			int bs = mp.blockSize();
			byte[] material = expand(sharedSecret, 2 * ks + 2 * ds + 2 * bs);
			int pos = 0;
			this.serverKey = mp.generateKey(material, pos, ks);
			pos += ks;
			this.clientKey = mp.generateKey(material, pos, ks);
			pos += ks;
			this.serverMAC = mp.hmacPrepareKey(material, pos, ds);
			pos += ds;
			this.clientMAC = mp.hmacPrepareKey(material, pos, ds);
			pos += ds;
			this.encryptIV = new byte[bs];
			Array.Copy(material, pos, this.encryptIV, 0, bs);
			pos += bs;
			this.decryptIV = new byte[bs];
			Array.Copy(material, pos, this.decryptIV, 0, bs);
		}

		private static byte[] expand(byte[] secret, int length)
		{
			byte[] result = new byte[length];
			byte[] input = new byte[(secret == null ? 0 : secret.Length) + 4];
			if (secret != null)
			{
				Array.Copy(secret, 0, input, 4, secret.Length);
			}
			int pos = 0;
			for (int counter = 0; pos < length; counter++)
			{
				input[0] = (byte)(counter >> 24);
				input[1] = (byte)(counter >> 16);
				input[2] = (byte)(counter >> 8);
				input[3] = (byte)counter;
				byte[] block = System.Security.Cryptography.SHA256.HashData(input);
				int n = Math.Min(block.Length, length - pos);
				Array.Copy(block, 0, result, pos, n);
				pos += n;
			}
			return result;
		}

		public virtual MessageProtection getMP()
		{
			return this.mp;
		}

		public virtual object getServerKey()
		{
			return this.serverKey;
		}

		public virtual object getClientKey()
		{
			return this.clientKey;
		}

		public virtual object[] getServerMAC()
		{
			return this.serverMAC;
		}

		public virtual object[] getClientMAC()
		{
			return this.clientMAC;
		}

		public virtual byte[] getEncryptIV()
		{
			return this.encryptIV;
		}

		public virtual byte[] getDecryptIV()
		{
			return this.decryptIV;
		}

		public virtual long getNextSendCount()
		{
			lock (this)
			{
				return ++this.sendCount;
			}
		}

		public virtual long getNextRcvCount()
		{
			lock (this)
			{
				return ++this.rcvCount;
			}
		}

		/// <summary>
		/// A reconnection id carries one byte in each character; its native form is those bytes
		/// in hexadecimal.
		/// </summary>
		public static string rid2Native(string rid)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(rid.Length * 2);
			foreach (char c in rid)
			{
				sb.Append((c & 0xFF).ToString("x2"));
			}
			return sb.ToString();
		}
	}
}
