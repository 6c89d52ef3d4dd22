/*
 * Adds multicast key-version and message-counter checks to an existing message protection library,
 * which is built from the base configuration and performs all the actual cryptography. Every
 * crypto call is passed straight to that inner library, except digest and compareBuffers. digest
 * places the current key version and counter in front of the data it hashes, and also appends them
 * as a 16-byte trailer after the inner digest. compareBuffers reads that trailer back and may
 * report a key change or a counter change to the topic before it compares any bytes.
 */
using IKVM.Attributes;
using System.Runtime.CompilerServices;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.multicast;
using com.ibm.disthub2.impl.util;

namespace com.ibm.disthub2.impl.security
{
	public class MulticastMessageProtection : MessageProtection
	{
		/// <summary>
		/// Inner library chosen by QOP_MSGHANDLER_LIBRARY. Every override below except digest and
		/// compareBuffers delegates to it unchanged.
		/// </summary>
		private MessageProtection mp;

		private long version;

		private long counter;

		/// <summary>
		/// Highest counter accepted so far. A message whose counter is below it is rejected as
		/// stale.
		/// </summary>
		private long seenCount;

		private MulticastTopic multicastTopic;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hk()
		{
		}

		[LineNumberTable(new byte[]
		{
			4,
			232,
			55,
			136,
			136,
			232,
			70,
			103,
			140,
			102,
			151
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.disthub2.impl.security.CryptoInstantiationException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public MulticastMessageProtection(MulticastTopic mt)
		{
			this.version = 0L;
			this.counter = 0L;
			this.seenCount = 0L;
			this.multicastTopic = mt;
			// The topic's timestamp acts as the key version that is stamped into every digest
			// trailer.
			this.version = mt.timeStamp;
			BaseConfig config = BaseConfig.getBaseConfig();
			// Instantiating the inner library can throw CryptoInstantiationException, so
			// construction fails if the configured library cannot be loaded.
			this.mp = MessageProtection.instantiateLibrary(config.QOP_MSGHANDLER_LIBRARY, config.QOP_MSGHANDLER_OPTIONS);
		}

		/// <summary>
		/// Post-increment: with increment true, the call returns the old value and bumps the
		/// counter, so 3 is returned and 4 is stored.
		/// </summary>
		[LineNumberTable(75)]
		public virtual long getCounter(bool increment)
		{
			long result;
			if (increment)
			{
				result = this.counter;
				this.counter = result + 1L;
			}
			else
			{
				result = this.counter;
			}
			return result;
		}

		[LineNumberTable(67)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int digestLength()
		{
			// The extra 16 bytes are two 8-byte longs, the version followed by the counter.
			return this.mp.digestLength() + 16;
		}

		[LineNumberTable(new byte[]
		{
			47,
			142,
			246,
			69,
			139,
			109,
			141,
			151,
			121,
			154
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void digest(object obj, byte[] barr1, int i1, int i2, byte[] barr2, int i3)
		{
			// The trailer path runs only when barr2 is non-null, the range is not the whole of
			// barr1, and output starts at offset 0. Otherwise the plain inner digest is written
			// with no trailer.
			if (barr2 == null || barr1.Length == i2 || i3 != 0)
			{
				this.mp.digest(obj, barr1, i1, i2, barr2, i3);
				return;
			}
			// For example, with i2 = 10 the hashed buffer is 26 bytes: version at 0..7, counter at
			// 8..15, and the data at 16..25.
			byte[] array = new byte[i2 + 16];
			ArrayUtil.writeLong(array, 0, this.version);
			ArrayUtil.writeLong(array, 8, this.counter);
			global::System.Array.Copy(barr1, i1, array, 16, i2);
			this.mp.digest(obj, array, 0, i2 + 16, barr2, i3);
			// With an inner digest of 20 bytes, digestLength is 36, so the version goes at 20..27
			// and the counter at 28..35.
			ArrayUtil.writeLong(barr2, i3 + this.digestLength() - 16, this.version);
			ArrayUtil.writeLong(barr2, i3 + this.digestLength() - 8, this.counter);
		}

		[LineNumberTable(new byte[]
		{
			71,
			171,
			110,
			205,
			105,
			115,
			108,
			103,
			162,
			201,
			130,
			201,
			108,
			103,
			162,
			135,
			103,
			109,
			2,
			166
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool compareBuffers(byte[] barr1, int i1, byte[] barr2, int i2, int i3)
		{
			if (this.multicastTopic != null)
			{
				// The trailer occupies the last 16 bytes of the i3-byte range in barr1.
				long keyVersion = ArrayUtil.readLong(barr1, i1 + i3 - 16);
				long messageCounter = ArrayUtil.readLong(barr1, i1 + i3 - 8);
				// A known but different key version is reported through newKeyVersion, and its
				// counter is adopted. The comparison fails so the caller can retry with the new
				// key.
				if (keyVersion != this.version && this.multicastTopic.getKeyManager().hasKey(keyVersion))
				{
					this.multicastTopic.newKeyVersion = keyVersion;
					this.counter = messageCounter;
					return false;
				}
				if (messageCounter < this.seenCount)
				{
					return false;
				}
				// On a counter mismatch, newCounter is flagged and the message's counter is
				// adopted. For example, with counter 5 and an incoming 7, the first compare fails
				// and a retry with 7 can pass.
				if (this.counter != messageCounter)
				{
					this.multicastTopic.newCounter = true;
					this.counter = messageCounter;
					return false;
				}
				// seenCount is updated before the byte comparison, so the counter is recorded even
				// if the bytes then differ.
				this.seenCount = messageCounter;
			}
			for (int i = 0; i < i3; i++)
			{
				if (barr1[i1 + i] != barr2[i2 + i])
				{
					return false;
				}
			}
			return true;
		}

		[LineNumberTable(new byte[]
		{
			114,
			110
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.disthub2.impl.security.CryptoInstantiationException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initLibraryInstance(string str)
		{
			this.mp.initLibraryInstance(str);
		}

		[LineNumberTable(172)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object digestInitState(object obj)
		{
			return this.mp.digestInitState(obj);
		}

		[LineNumberTable(new byte[]
		{
			160,
			66,
			112
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void random(byte[] barr, int i1, int i2)
		{
			this.mp.random(barr, i1, i2);
		}

		[LineNumberTable(188)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int keySize()
		{
			return this.mp.keySize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(196)]
		public override object generateKey(byte[] barr, int i1, int i2)
		{
			return this.mp.generateKey(barr, i1, i2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160,
			96,
			248,
			71
		})]
		public override void encryptCBC(object obj, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			this.mp.encryptCBC(obj, barr1, barr2, i1, i2, barr3, i3);
		}

		[LineNumberTable(new byte[]
		{
			160,
			116,
			248,
			71
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decryptCBC(object obj, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			this.mp.decryptCBC(obj, barr1, barr2, i1, i2, barr3, i3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(244)]
		public sealed override int blockSize()
		{
			return this.mp.blockSize();
		}

		[HideFromJava]
		static MulticastMessageProtection()
		{
			MessageProtection.hm();
		}
	}
}
