/*
 * Implements MessageProtection with SHA digests only and no cipher. digestInitState creates or
 * resets a CL3 state, and digest then feeds data through it. random fills a buffer through
 * CL3.rng. Key generation, CBC encryption and decryption, and the block and key size queries all
 * throw CryptoLibraryException. initLibraryInstance rejects any non-empty parameter string, so
 * this variant takes no options.
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.crypto.export.cl3;
using com.ibm.disthub2.impl.security;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.crypto.export {
	public class CryptoLiteWrapper : MessageProtection, ClientExceptionConstants, ExceptionConstants {
		private static DebugObject debug;

		static CryptoLiteWrapper()
		{
			CryptoLiteWrapper.debug = new DebugObject("CryptoLiteWrapper");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoLiteWrapper()
		{
		}

		public virtual void init()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initLibraryInstance(string str)
		{
			// Any non-empty configuration string throws CryptoInstantiationException carrying that
			// string; an empty one leaves the instance as constructed.
			if (java.lang.String.instancehelper_length(str) > 0)
			{
				string text = ExceptionBuilder.buildReasonString(38733283, new object[]
				{
					str
				});
				throw new CryptoInstantiationException(text);
			}
		}

		public override int digestLength()
		{
			// Fixed at 20 bytes, the same length the nonexport variant reports for its SHA
			// setting.
			return 20;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object digestInitState(object obj)
		{
			// A null state goes on to shaInit unchecked; any other object must be a CL3 or the
			// assertion fires.
			if (obj != null)
			{
				Assert.condition(obj is CL3);
			}
			CL3 cL = (CL3)obj;
			// The state returned here is the one callers pass back into digest.
			cL = global::com.ibm.disthub2.impl.crypto.export.cl3.CL3.shaInit(cL);
			return cL;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void digest(object obj, byte[] barr1, int i1, int i2, byte[] barr2, int i3)
		{
			if (obj != null)
			{
				Assert.condition(obj is CL3);
			}
			// All arguments go on to CL3.sha in the same order they arrived.
			global::com.ibm.disthub2.impl.crypto.export.cl3.CL3.sha((CL3)obj, barr1, i1, i2, barr2, i3);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object generateKey(byte[] barr, int i1, int i2)
		{
			// Key generation is not offered here; the operation name goes into the reason text of
			// the exception.
			string text = ExceptionBuilder.buildReasonString(-490995398, new object[]
			{
				"key-generation"
			});
			throw new CryptoLibraryException(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encryptCBC(object obj, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			string text = ExceptionBuilder.buildReasonString(-490995398, new object[]
			{
				"encryption"
			});
			throw new CryptoLibraryException(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decryptCBC(object obj, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			string text = ExceptionBuilder.buildReasonString(-490995398, new object[]
			{
				"decryption"
			});
			throw new CryptoLibraryException(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int blockSize()
		{
			string text = ExceptionBuilder.buildReasonString(-490995398, new object[]
			{
				"block-size"
			});
			throw new CryptoLibraryException(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int keySize()
		{
			// Reports "encryption" as the missing operation, the same label encryptCBC uses.
			string text = ExceptionBuilder.buildReasonString(-490995398, new object[]
			{
				"encryption"
			});
			throw new CryptoLibraryException(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void random(byte[] barr, int i1, int i2)
		{
			// Passes null where a CL3 state would go.
			global::com.ibm.disthub2.impl.crypto.export.cl3.CL3.rng(null, barr, i1, i2);
		}
	}
}
