using System;

namespace com.ibm.disthub2.impl.crypto.export.cl3
{
	/// <summary>
	/// The exportable crypto library: SHA-1 digests and random bytes. A digest state holds the
	/// bytes absorbed so far; sha either absorbs more into it (no output buffer) or writes the
	/// digest of the state followed by the data, leaving the state as it was, so one prepared
	/// state (an HMAC pad) serves many messages.
	/// </summary>
	public sealed class CL3 : java.lang.Object
	{
		private static readonly System.Security.Cryptography.RandomNumberGenerator random = System.Security.Cryptography.RandomNumberGenerator.Create();

		private byte[] absorbed = new byte[0];

		private CL3()
		{
		}

		/// <summary>
		/// An empty digest state: cl emptied, or a new one when cl is null.
		/// </summary>
		public static CL3 shaInit(CL3 cl)
		{
			if (cl == null)
			{
				cl = new CL3();
			}
			cl.absorbed = new byte[0];
			return cl;
		}

		/// <summary>
		/// With an output buffer, writes the 20-byte digest of the state's bytes and
		/// data[off..off+len) at out[outOff]; without one, adds the data to the state. A null
		/// state digests the data alone.
		/// </summary>
		public static void sha(CL3 cl, byte[] data, int off, int len, byte[] output, int outOff)
		{
			byte[] prefix = cl == null ? new byte[0] : cl.absorbed;
			byte[] all = new byte[prefix.Length + len];
			Array.Copy(prefix, 0, all, 0, prefix.Length);
			Array.Copy(data, off, all, prefix.Length, len);
			if (output == null)
			{
				if (cl != null)
				{
					cl.absorbed = all;
				}
				return;
			}
			byte[] hash = System.Security.Cryptography.SHA1.HashData(all);
			Array.Copy(hash, 0, output, outOff, hash.Length);
		}

		/// <summary>
		/// Fills buf[off..off+len) with random bytes.
		/// </summary>
		public static void rng(CL3 cl, byte[] buf, int off, int len)
		{
			random.GetBytes(buf, off, len);
		}
	}
}
