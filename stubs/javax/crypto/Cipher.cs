// Stand-in for the Java class library (javax.crypto.Cipher): RSA and the DES/DESede/AES block ciphers of System.Security.Cryptography; input is gathered by update and
// processed by doFinal.
namespace javax.crypto
{
	using SSC = System.Security.Cryptography;

	public class Cipher : java.lang.Object
	{
		public const int ENCRYPT_MODE = 1, DECRYPT_MODE = 2, WRAP_MODE = 3, UNWRAP_MODE = 4;

		private readonly string transformation, algorithm, mode, padding;
		private readonly System.IO.MemoryStream pending = new();
		private int opmode;
		private java.security.Key key;
		private byte[] iv;

		private Cipher(string transformation)
		{
			this.transformation = transformation;
			var parts = transformation.Split('/');
			algorithm = parts[0].ToUpperInvariant();
			mode = parts.Length > 1 ? parts[1].ToUpperInvariant() : "ECB";
			padding = parts.Length > 2 ? parts[2].ToUpperInvariant() : algorithm == "RSA" ? "PKCS1PADDING" : "PKCS5PADDING";
		}

		public static Cipher getInstance(string transformation)
		{
			if (transformation == null) throw new java.security.NoSuchAlgorithmException("Null transformation");
			var c = new Cipher(transformation);
			bool ok = c.algorithm switch
			{
				"RSA" => c.padding is "PKCS1PADDING" or "OAEPPADDING" or "OAEPWITHSHA-1ANDMGF1PADDING" or "OAEPWITHSHA-256ANDMGF1PADDING",
				"DES" or "DESEDE" or "TRIPLEDES" or "AES" => c.mode is "ECB" or "CBC" && c.padding is "PKCS5PADDING" or "NOPADDING",
				_ => false
			};
			if (!ok) throw new java.security.NoSuchAlgorithmException("Cannot find any provider supporting " + transformation);
			return c;
		}

		/// <summary>
		/// The provider name is ignored, whereas Java throws NoSuchProviderException for a provider
		/// that is not installed.
		/// </summary>
		public static Cipher getInstance(string transformation, string provider) => getInstance(transformation);

		public int getBlockSize() => algorithm == "AES" ? 16 : algorithm == "RSA" ? 0 : 8;

		public void init(int opmode, java.security.Key key) => init(opmode, key, (java.security.spec.AlgorithmParameterSpec)null);

		public void init(int opmode, java.security.Key key, java.security.spec.AlgorithmParameterSpec @params)
		{
			if (opmode < ENCRYPT_MODE || opmode > UNWRAP_MODE) throw new java.security.InvalidParameterException("Invalid operation mode");
			if (key == null) throw new java.security.InvalidKeyException("No key given");
			this.opmode = opmode;
			this.key = key;
			iv = (@params as javax.crypto.spec.IvParameterSpec)?.getIV();
			if (algorithm != "RSA" && mode == "CBC" && iv == null)
			{
				if (opmode == DECRYPT_MODE || opmode == UNWRAP_MODE) throw new java.security.InvalidAlgorithmParameterException("Parameters missing");
				iv = SSC.RandomNumberGenerator.GetBytes(getBlockSize());
			}
			pending.SetLength(0);
		}

		public byte[] update(byte[] input) => update(input, 0, input.Length);

		public byte[] update(byte[] input, int offset, int len)
		{
			if (key == null) throw new java.lang.IllegalStateException("Cipher not initialized");
			pending.Write(input, offset, len);
			// This always returns an empty array because all input waits for doFinal, whereas Java
			// returns the blocks already processed.
			return new byte[0];
		}

		public byte[] doFinal()
		{
			if (key == null) throw new java.lang.IllegalStateException("Cipher not initialized");
			byte[] data = pending.ToArray();
			pending.SetLength(0);
			// WRAP_MODE and UNWRAP_MODE encrypt and decrypt here, whereas Java's doFinal throws
			// IllegalStateException in them.
			bool encrypt = opmode == ENCRYPT_MODE || opmode == WRAP_MODE;
			try
			{
				return algorithm == "RSA" ? Rsa(data, encrypt) : Block(data, encrypt);
			}
			catch (SSC.CryptographicException e)
			{
				throw new BadPaddingException(e.Message);
			}
		}

		private byte[] Rsa(byte[] data, bool encrypt)
		{
			var k = key as java.security.RsaKeyImpl ?? throw new java.security.InvalidKeyException("No installed provider supports this key: " + key.GetType().FullName);
			using var rsa = k.rsa();
			var pad = padding switch
			{
				"PKCS1PADDING" => SSC.RSAEncryptionPadding.Pkcs1,
				"OAEPWITHSHA-256ANDMGF1PADDING" => SSC.RSAEncryptionPadding.OaepSHA256,
				_ => SSC.RSAEncryptionPadding.OaepSHA1
			};
			return encrypt ? rsa.Encrypt(data, pad) : rsa.Decrypt(data, pad);
		}

		private byte[] Block(byte[] data, bool encrypt)
		{
			byte[] k = key.getEncoded();
			using SSC.SymmetricAlgorithm alg = algorithm switch
			{
				"DES" => SSC.DES.Create(),
				"AES" => SSC.Aes.Create(),
				_ => SSC.TripleDES.Create()
			};
			// A key of the wrong length fails here, so doFinal throws BadPaddingException, not
			// Java's InvalidKeyException at init.
			alg.Key = k;
			var pad = padding == "NOPADDING" ? SSC.PaddingMode.None : SSC.PaddingMode.PKCS7;
			if (pad == SSC.PaddingMode.None && data.Length % (alg.BlockSize / 8) != 0)
				throw new IllegalBlockSizeException("Input length not multiple of " + alg.BlockSize / 8 + " bytes");
			if (mode == "CBC")
				return encrypt ? alg.EncryptCbc(data, iv, pad) : alg.DecryptCbc(data, iv, pad);
			return encrypt ? alg.EncryptEcb(data, pad) : alg.DecryptEcb(data, pad);
		}
	}
}
