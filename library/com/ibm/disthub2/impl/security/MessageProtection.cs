namespace com.ibm.disthub2.impl.security
{
	
	/// <summary> This class is an abstract class for the native library wrapper.</summary>
	public abstract class MessageProtection : java.lang.Object, com.ibm.disthub2.impl.formats.MessageEncrypter, com.ibm.disthub2.spi.ClientExceptionConstants, com.ibm.disthub2.spi.ExceptionConstants
	{
		[global::System.Runtime.CompilerServices.SpecialName] public static void hm() { }
		
		private static com.ibm.disthub2.impl.client.DebugObject debug = new com.ibm.disthub2.impl.client.DebugObject("MessageProtection");
		
		/// <summary>
		/// Each row pairs a library name callers pass with the wrapper class loaded for it. The
		/// lookup matches only the first column.
		/// </summary>
		private static System.String[][] availLibs = new System.String[][]{new System.String[]{"cryptolite-export", "com.ibm.disthub2.impl.crypto.export.CryptoLiteWrapper"}, new System.String[]{"cryptolite-nonexport", "com.ibm.disthub2.impl.crypto.nonexport.CryptoLiteWrapper"}};
		
		/// <summary> Cache of instantiated objects, so that we don't repeatedly load/unload the .so files </summary>
		internal static java.util.Hashtable instantiatedLibraries = new java.util.Hashtable();
		
		public MessageProtection()
		{
		}
		
		public abstract int digestLength();
		public abstract int keySize();
		
		public abstract System.Object generateKey(byte[] barr1, int i1, int i2);
		public abstract int blockSize();
		
		/// <summary> Note that, in general, you would never instantiate a provider-specific
		/// MessageProtection concrete class directly.  Instead, one should obtain
		/// a reference to a desired MessageProtection concrete class via the
		/// instantiateLibrary factory, and assign that reference to an instance
		/// of this abstract class.
		/// 
		/// </summary>
		/// <param name="myLibName">the name of the library to instantiate.
		/// 
		/// </param>
		/// <exception cref=""> CryptoInstantiationException if anything went wrong during the instantiation
		/// of the library.
		/// </exception>
		[IKVM.Attributes.Throws("com.ibm.disthub2.impl.security.CryptoInstantiationException")]
		protected internal abstract void  initLibraryInstance(System.String myLibName);
		public abstract void  digest(System.Object digestContext, byte[] barr1, int i1, int i2, byte[] barr2, int i3);
		
		public abstract System.Object digestInitState(System.Object digestContext);
		public abstract void  encryptCBC(System.Object encryptContext, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3);
		public abstract void  decryptCBC(System.Object decrptContext, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3);
		
		public abstract void  random(byte[] barr, int i1, int i2);
		
		/// <summary> This method dynamically instantiates a Java proxy class around
		/// a native library wrapper.  Note that in general, the client
		/// should assign the output here to a MessageProtection instance
		/// and not try to assign it to a CryptoLiteWrapper instance, since
		/// even though the returned class here is *called* CryptoLiteWrapper,
		/// the name of the actual module will vary depending upon the requested
		/// library.  It will however be *similar* to:
		/// 
		/// com.ibm.disthub2.impl.crypto.export.CryptoLiteWrapper
		/// 
		/// </summary>
		/// <returns> a native wrapper class (implicitly assigned to a variable
		/// of type <code>MessageProtection</code>    
		/// </returns>
		/// <exception cref=""> CryptoInstantiationException whenever an unrecoverable
		/// error is encountered.
		/// 
		/// </exception>
		[IKVM.Attributes.Throws("com.ibm.disthub2.impl.security.CryptoInstantiationException")]
		public static com.ibm.disthub2.impl.security.MessageProtection instantiateLibrary(System.String libName, System.String baseLibName)
		{
			// The cache key is the two names joined with no separator, so each library and base
			// pair is built and initialized only once.
			System.String key = new java.lang.StringBuffer().append(libName).append(baseLibName).toString();
			if (instantiatedLibraries.containsKey(key))
			{
				return (com.ibm.disthub2.impl.security.MessageProtection) instantiatedLibraries.get(key);
			}
			int i;
			for (i = 0; i < availLibs.Length && !availLibs[i][0].Equals(libName); i++)
			;
			// i equals the array length only when no row's name matched libName.
			if (i == availLibs.Length)
			{
				System.String buf = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-464996387, new System.Object[]{libName});
				throw new com.ibm.disthub2.impl.security.CryptoInstantiationException(buf);
			}
			try
			{
				java.lang.Class newClass = java.lang.Class.forName(availLibs[i][1]);
				
				
				com.ibm.disthub2.impl.security.MessageProtection native_Renamed = (com.ibm.disthub2.impl.security.MessageProtection) newClass.newInstance();
				native_Renamed.initLibraryInstance(baseLibName);
				// The instance is cached only after initLibraryInstance returns, so a failed
				// initialization is not stored and the next call tries it again.
				instantiatedLibraries.put(key, native_Renamed);
				return native_Renamed;
			}
			catch (System.Exception throwable)
			{
				// Errors from initLibraryInstance pass through unchanged. Class lookup, creation
				// or cast failures are wrapped in a new CryptoInstantiationException.
				if (throwable is com.ibm.disthub2.impl.security.CryptoInstantiationException)
				{
					throw;
				}
				System.String buf = com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-911376984, new System.Object[]{throwable});
				throw new com.ibm.disthub2.impl.security.CryptoInstantiationException(buf);
			}
		}
		
		/// <summary> Extracts info about the whole key array and initializes state for use by hmac().
		/// 
		/// </summary>
		/// <param name="barr">the key included in the hmac computation
		/// </param>
		/// <returns> state object to be passed to hmac()
		/// </returns>
		public System.Object[] hmacPrepareKey(byte[] barr)
		{
			return hmacPrepareKey(barr, 0, barr.Length);
		}
		
		public void  hmac(System.Object[] objarr, byte[] barr1, int i1, int i2, byte[] barr2, int i3)
		{
			// The inner digest result is written into barr2 at i3, and the outer digest reads
			// those digestLength bytes back and overwrites them, so barr2 needs room for
			// digestLength bytes there.
			digest(objarr[0], barr1, i1, i2, barr2, i3);
			digest(objarr[1], barr2, i3, digestLength(), barr2, i3);
		}
		
		/// <summary> extract info about key and initialize state for use below
		/// 
		/// </summary>
		/// <param name="barr1">        the byte[] included in the hmac computation 
		/// </param>
		/// <param name="i1"> the starting offset of the byte[] 
		/// </param>
		/// <param name="i2">the length of the key array to be hashed
		/// </param>
		/// <returns> state object to be passed to hmac()
		/// 
		/// </returns>
		public System.Object[] hmacPrepareKey(byte[] barr1, int i1, int i2)
		{
			// This is one 64-byte pad block. Keys longer than 64 bytes are digested down first,
			// shorter ones stay zero-padded, and a key of exactly 64 bytes is copied as is.
			byte[] barr = new byte[64];
			if (i2 > barr.Length)
			{
				digest(null, barr1, i1, i2, barr, 0);
			}
			else
			{
				System.Array.Copy(barr1, i1, barr, 0, i2);
			}
			for (int i = 0; i < barr.Length; i++)
			{
				// The inner pad is every key byte XOR 0x36.
				barr[i] ^= (byte) (sbyte) (0x36);
			}
			System.Object obj = digestInitState(null);
			digest(obj, barr, 0, barr.Length, null, 0);
			System.Object obj2 = digestInitState(null);
			for (int i = 0; i < barr.Length; i++)
			{
				// This is applied to the already inner-padded bytes: 0x36 ^ 0x6a = 0x5c, which
				// gives the outer pad without restoring the key first.
				barr[i] ^= (byte) (sbyte) (0x6a);
			}
			digest(obj2, barr, 0, barr.Length, null, 0);
			// Index 0 is the inner state and index 1 the outer state, the order hmac relies on.
			return new System.Object[]{obj, obj2};
		}
		
		/// <summary> This method encrypts a byte array.  Note that although this interface
		/// includes three int parameters, in reality you should never use an
		/// offset or an upper limit length that is not an integral multiple
		/// of the size of the block cipher, since that would involve
		/// a performance-stealing memcpy.  We'll check for this in the
		/// implementing classes.
		/// </summary>
		/// <param name="encryptContext">this object is the context object returned by
		/// either the encryptInitContext
		/// of this class, and it encapsulates all of the state
		/// for the encryption context, including the key.
		/// </param>
		/// <param name="iv">the IV to use in encrypting this data.
		/// </param>
		/// <param name="barr1">the byte[] we're going to encrypt
		/// </param>
		/// <param name="i1">the starting place of the data that we're about to encrypt
		/// </param>
		/// <param name="i2">the amount of data that we want to encrypt
		/// </param>
		/// <param name="barr2">the buffer that is to receive the output of the encryption.
		/// </param>
		/// <param name="i3">the offset in the output buffer at which to place the encrypted data.
		/// 
		/// </param>
		public virtual void  encrypt(System.Object encryptContext, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			if (i2 <= 0)
			{
				return ;
			}
			// barr1 is the chaining block. When it is null a zeroed block is used and nothing is
			// carried back to the caller.
			byte[] barr = barr1;
			if (barr == null)
			{
				barr = new byte[blockSize()];
			}
			// With less than one block, the chaining block is encrypted in place as a key stream
			// and the data is XORed with it. Each output byte replaces its stream byte, so barr1
			// ends up holding the feedback for the next call.
			if (i2 < blockSize())
			{
				encryptCBC(encryptContext, null, barr, 0, blockSize(), barr, 0);
				for (int i = 0; i < i2; i++)
				{
					barr3[i3++] = (byte) (sbyte) ((sbyte)barr[i] ^ (sbyte)barr2[i1++]);
					barr[i] = (byte) (sbyte) barr3[i3 - 1];
				}
				return ;
			}
			// Worked example with block size 8 and i2 = 20: i4 = 4 trailing bytes, and i5 = 16
			// bytes go through CBC.
			int i4 = i2 % blockSize();
			int i5 = i2 - i4;
			encryptCBC(encryptContext, barr, barr2, i1, i5, barr3, i3);
			if (i4 == 0)
			{
				return ;
			}
			// The tail is XORed into the chaining block, and the first i4 bytes of the last full
			// ciphertext block move to the tail. In the example, output bytes 8..11 go to 16..19.
			for (int i = 0; i < i4; i++)
			{
				barr[i] ^= (byte) (sbyte) barr2[i1 + i5 + i];
				barr3[i3 + i5 + i] = (byte) (sbyte) barr3[i3 + i5 + i - blockSize()];
			}
			// The mixed block is encrypted over the last full block (output 8..15 in the example),
			// so the output is exactly i2 bytes long.
			encryptCBC(encryptContext, null, barr, 0, blockSize(), barr3, i3 + i5 - blockSize());
			if (barr1 != null)
			{
				// The block now at i5 - blockSize becomes the chaining value for the caller's next
				// call.
				System.Array.Copy(barr3, i3 + i5 - blockSize(), barr1, 0, blockSize());
			}
		}
		
		/// <summary> This method decrypts a byte array CBC encrypted as above.
		/// Note that as was noted above, you should not use an offset or an
		/// upper limit that isn't an integral multiple for the size of the
		/// block cipher, or you'll incur a performance penalty by triggering
		/// a memcpy.  We don't check for this here;  we check in the
		/// implementing classes before calling the native methods.
		/// 
		/// N.B. - The decryption engine which uses cipher block chaining (CBC) is
		/// unable to decrypt the last block if the length of the data to be
		/// decrypted is less than the block size and there are additional encrypted
		/// bytes following.  Even if a IV is provided it will be wrong.
		/// Nothing can be done because the decryption happens before the
		/// limit/offset adjustment code executes.
		/// @param decrptContext this object is the context variable returned by
		/// 	either initDecryptContext, and it encapsulates information about
		///     the cipher context (such as the key).
		/// @param iv the IV to use in remembering our progress through the chain.
		/// @param barr1 the byte[] we're going to decrypt
		/// @param i1 the starting place of the data that we're about to encrypt
		/// @param i2 the amount of data that we want to encrypt
		/// @param barr2 the buffer that is to receive the output of the *decryption*
		/// @param i3 the offset into the output buffer to place the decrypted data.
		/// </summary>
		public virtual void  decrypt(System.Object decrptContext, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			if (i2 <= 0)
			{
				return ;
			}
			byte[] barr = barr1;
			if (barr == null)
			{
				barr = new byte[blockSize()];
			}
			if (i2 < blockSize())
			{
				// Feedback for short data uses the forward cipher on both sides, so encryptCBC is
				// used here too. Storing the ciphertext byte keeps barr1 in step with encrypt.
				encryptCBC(decrptContext, null, barr, 0, blockSize(), barr, 0);
				for (int i = 0; i < i2; i++)
				{
					barr3[i3++] = (byte) ((sbyte)barr[i] ^ (sbyte)barr2[i1]);
					barr[i] = barr2[i1];
					i1++;
				}
				return ;
			}
			int i4 = i2 % blockSize();
			if (i4 == 0)
			{
				decryptCBC(decrptContext, barr, barr2, i1, i2, barr3, i3);
				return ;
			}
			int i5 = i2 - i4;
			// Worked example with block size 8 and i2 = 20: i4 = 4, i5 = 16, i6 = 8, and only
			// bytes 0..7 take the plain CBC path.
			int i6 = i5 - blockSize();
			decryptCBC(decrptContext, barr, barr2, i1, i6, barr3, i3);
			byte[] barr4 = null;
			if (barr1 != null)
			{
				barr4 = new byte[blockSize()];
				// The block is saved before any output is written, so the next chaining value
				// survives even if barr3 is the same buffer as barr2.
				System.Array.Copy(barr2, i1 + i6, barr4, 0, blockSize());
			}
			// With a null chaining block, the last full ciphertext block is decrypted raw, giving
			// the value the moved tail was XORed with.
			decryptCBC(decrptContext, null, barr2, i1 + i6, blockSize(), barr3, i3 + i6);
			// This recovers the i4 tail bytes and puts the moved bytes back, rebuilding the
			// ciphertext block that encrypt overwrote.
			for (int i = 0; i < i4; i++)
			{
				barr3[i3 + i5 + i] = (byte) ((sbyte)barr3[i3 + i6 + i] ^ (sbyte)barr2[i1 + i5 + i]);
				barr3[i3 + i6 + i] = (byte) (sbyte) barr2[i1 + i5 + i];
			}
			// The rebuilt block is decrypted in place with barr as the chaining block to give the
			// plaintext at i6.
			decryptCBC(decrptContext, barr, barr3, i3 + i6, blockSize(), barr3, i3 + i6);
			if (barr4 != null)
			{
				System.Array.Copy(barr4, 0, barr1, 0, blockSize());
			}
		}
		
		/// <summary> Computes an HMAC of the data in barr2 with the key in barr1 and
		/// writes it into barr3.
		/// </summary>
		public void  hmac(byte[] barr1, int i1, int i2, byte[] barr2, int i3, int i4, byte[] barr3, int i5)
		{
			hmac(hmacPrepareKey(barr1, i1, i2), barr2, i3, i4, barr3, i5);
		}
		
		public void  encrypt(System.Object encryptContext, byte[] barr1, int i1, int i2, byte[] barr2, int i3)
		{
			encrypt(encryptContext, null, barr1, i1, i2, barr2, i3);
		}
		
		public void  decrypt(System.Object decrptContext, byte[] barr1, int i1, int i2, byte[] barr2, int i3)
		{
			decrypt(decrptContext, null, barr1, i1, i2, barr2, i3);
		}
		
		/// <summary> This method will compare two byte[].  It can be useful
		/// to do destructive comparisons during bignum(R) calculations.
		/// 
		/// </summary>
		/// <param name="barr1">byte[] #1
		/// </param>
		/// <param name="i1">  offset into byte[] #1
		/// </param>
		/// <param name="barr2">byte[] #2
		/// </param>
		/// <param name="i2">  offset into byte[] #2
		/// </param>
		/// <param name="i3">  number of bytes to compare.
		/// 
		/// </param>
		public virtual bool compareBuffers(byte[] barr1, int i1, byte[] barr2, int i2, int i3)
		{
			// A count of zero or less returns true. The loop stops at the first differing byte.
			for (int i = 0; i < i3; i++)
			{
				if ((sbyte) barr1[i1 + i] != (sbyte) barr2[i2 + i])
				{
					return false;
				}
			}
			return true;
		}
	}
}
