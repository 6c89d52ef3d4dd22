/*
 * Implements MessageProtection with a choice of MD5 or SHA digest and a CBC cipher through
 * CL3.des, both chosen by a parameter string. The constructor selects hash k and ed v, and
 * initLibraryInstance can then override them from comma-separated name=value pairs mapped through
 * paramMap. Every other method switches on hashFn or edFn. generateKey builds a three-slot key
 * array; encryptCBC and decryptCBC build their key schedules on first use and cache them in that
 * array, so the same key object must reach both. Any selector outside the known values reaches
 * Assert.condition(false).
 */
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.crypto.nonexport.cl3;
using com.ibm.disthub2.impl.security;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using java.io;
using java.lang;
using java.text;
using java.util;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.crypto.nonexport {
	public class CryptoLiteWrapper : MessageProtection, ClientExceptionConstants, ExceptionConstants {
		private static DebugObject debug;

		/// <summary>
		/// Hash selector for the MD5 path, mapped from parameter value "k".
		/// </summary>
		internal const int HASH_k = 1;

		/// <summary>
		/// Hash selector for the SHA path, mapped from parameter value "m".
		/// </summary>
		internal const int HASH_m = 2;

		/// <summary>
		/// Cipher selector for the CL3.des path, mapped from "v"; it is the only value the cipher
		/// methods accept.
		/// </summary>
		internal const int ED_v = 1;

		/// <summary>
		/// The hash and ed names both look up this single table, so "hash=v" yields 1, the MD5
		/// selector, and "ed=m" yields 2, which no cipher method accepts.
		/// </summary>
		internal static Hashtable paramMap;

		/// <summary>
		/// Current hash selector; HASH_k unless the parameter string sets hash.
		/// </summary>
		internal int hashFn;

		/// <summary>
		/// Current cipher selector; ED_v unless the parameter string sets ed.
		/// </summary>
		internal int edFn;

		static CryptoLiteWrapper()
		{
			CryptoLiteWrapper.debug = new DebugObject("CryptoLiteWrapper");
			CryptoLiteWrapper.paramMap = new Hashtable();
			CryptoLiteWrapper.paramMap.put("k", new Integer(CryptoLiteWrapper.HASH_k));
			CryptoLiteWrapper.paramMap.put("m", new Integer(CryptoLiteWrapper.HASH_m));
			CryptoLiteWrapper.paramMap.put("v", new Integer(CryptoLiteWrapper.ED_v));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private int lookupValue(string s)
		{
			// An unknown value raises RuntimeException; the catch in initLibraryInstance turns it
			// into a CryptoInstantiationException.
			if (CryptoLiteWrapper.paramMap.containsKey(s))
			{
				return ((Integer)CryptoLiteWrapper.paramMap.get(s)).intValue();
			}
			string text = ExceptionBuilder.buildReasonString(-1963139869, new object[]
			{
				s
			});
			throw new RuntimeException(text);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public CryptoLiteWrapper()
		{
			this.hashFn = CryptoLiteWrapper.HASH_k;
			this.edFn = CryptoLiteWrapper.ED_v;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void initLibraryInstance(string str)
		{
			// Consumes one name=value pair per pass. For example, "hash=m,ed=v" first takes name
			// "hash" and value "m", leaving "ed=v". The second pass finds no comma, takes "v" and
			// empties str, which ends the loop.
			while (String.instancehelper_length(str) > 0)
			{
				int num = String.instancehelper_indexOf(str, "=");
				// A remaining fragment without '=' throws with the whole remaining text.
				if (num < 0)
				{
					string text = ExceptionBuilder.buildReasonString(1189518630, new object[]
					{
						str
					});
					throw new CryptoInstantiationException(text);
				}
				string text2 = String.instancehelper_substring(str, 0, num);
				str = String.instancehelper_substring(str, num + 1);
				num = String.instancehelper_indexOf(str, ",");
				string text3;
				// The last pair has no trailing comma, so its value runs to the end of the string.
				if (num < 0)
				{
					text3 = str;
					str = "";
				}
				else
				{
					text3 = String.instancehelper_substring(str, 0, num);
					str = String.instancehelper_substring(str, num + 1);
				}
				// Every failure inside, including the unknown-name throw below, is rethrown as a
				// CryptoInstantiationException built from the text after the current pair rather
				// than from the failing name or value. Pairs applied before the failure stay
				// applied.
				try
				{
					if (String.instancehelper_equals(text2, "hash"))
					{
						this.hashFn = this.lookupValue(text3);
					}
					else if (String.instancehelper_equals(text2, "ed"))
					{
						this.edFn = this.lookupValue(text3);
					}
					else
					{
						string text4 = ExceptionBuilder.buildReasonString(-1963139869, new object[]
						{
							text2
						});
						throw new CryptoInstantiationException(text4);
					}
				}
				catch (Exception)
				{
					string text5 = ExceptionBuilder.buildReasonString(1189518630, new object[]
					{
						str
					});
					throw new CryptoInstantiationException(text5);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int digestLength()
		{
			// Gives 16 bytes for the MD5 selector and 20 for SHA; any other selector asserts and
			// returns 0.
			int num = this.hashFn;
			if (num != CryptoLiteWrapper.HASH_k)
			{
				if (num == CryptoLiteWrapper.HASH_m)
				{
					return 20;
				}
			}
			else
			{
				return 16;
			}
			Assert.condition(false);
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object digestInitState(object obj)
		{
			// A null state goes on unchecked; any other object must be a CL3.
			if (obj != null)
			{
				Assert.condition(obj is CL3);
			}
			CL3 cL = (CL3)obj;
			int num = this.hashFn;
			// The returned state belongs to whichever algorithm hashFn names now, so hashFn must
			// not change before digest uses it, since digest dispatches on the same field.
			if (num != CryptoLiteWrapper.HASH_k)
			{
				if (num != CryptoLiteWrapper.HASH_m)
				{
					Assert.condition(false);
					cL = null;
				}
				else
				{
					cL = global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.shaInit(cL);
				}
			}
			else
			{
				cL = global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.md5Init(cL);
			}
			return cL;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void digest(object obj, byte[] barr1, int i1, int i2, byte[] barr2, int i3)
		{
			if (obj != null)
			{
				Assert.condition(obj is CL3);
			}
			int num = this.hashFn;
			if (num != CryptoLiteWrapper.HASH_k)
			{
				if (num != CryptoLiteWrapper.HASH_m)
				{
					Assert.condition(false);
				}
				else
				{
					global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.sha((CL3)obj, barr1, i1, i2, barr2, i3);
				}
			}
			else
			{
				global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.md5((CL3)obj, barr1, i1, i2, barr2, i3);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object generateKey(byte[] barr, int i1, int i2)
		{
			// More than 8 input bytes gives a 24-byte key, otherwise 8. With i2=16, 16 bytes are
			// copied into 24 and the last 8 stay zero; i2=30 is clipped to 24; i2=5 leaves 3 zero
			// bytes in an 8-byte key.
			if (this.edFn == CryptoLiteWrapper.ED_v)
			{
				int num = (i2 > 8) ? 24 : 8;
				byte[] array = new byte[num];
				if (i2 > num)
				{
					i2 = num;
				}
				java.lang.System.arraycopy(barr, i1, array, 0, i2);
				// Slot 0 holds the key bytes; slots 1 and 2 start null and later cache the
				// encryption and decryption schedules.
				return new object[]
				{
					array,
					null,
					null
				};
			}
			Assert.condition(false);
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void encryptCBC(object obj, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			if (this.edFn == CryptoLiteWrapper.ED_v)
			{
				// obj must be the array returned by generateKey.
				object[] array = (object[])obj;
				CL3 cL = (CL3)array[1];
				// Builds the encryption schedule once and stores it back into the shared key
				// array, so later calls reuse it.
				if (cL == null)
				{
					byte[] array2 = (byte[])array[0];
					cL = global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.desKey(array2, 0, array2.Length);
					array[1] = cL;
				}
				// The argument order differs from this method's own: barr1 is passed with offset
				// 0, barr2 with i1, then barr3 with i3, and the length i2 comes last.
				global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.des(cL, global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.ENCRYPT, barr1, 0, barr2, i1, barr3, i3, i2);
				return;
			}
			Assert.condition(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void decryptCBC(object obj, byte[] barr1, byte[] barr2, int i1, int i2, byte[] barr3, int i3)
		{
			if (this.edFn == CryptoLiteWrapper.ED_v)
			{
				object[] array = (object[])obj;
				// Decryption uses its own slot, 2, so its schedule is cached apart from the
				// encryption schedule.
				CL3 cL = (CL3)array[2];
				if (cL == null)
				{
					byte[] array2 = (byte[])array[0];
					cL = global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.desKey(array2, 0, array2.Length);
					array[2] = cL;
				}
				global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.des(cL, global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.DECRYPT, barr1, 0, barr2, i1, barr3, i3, i2);
				return;
			}
			Assert.condition(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int blockSize()
		{
			if (this.edFn != CryptoLiteWrapper.ED_v)
			{
				Assert.condition(false);
				return 0;
			}
			// Gives an 8-byte block for the CL3.des path.
			return 8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int keySize()
		{
			if (this.edFn != CryptoLiteWrapper.ED_v)
			{
				Assert.condition(false);
				return 0;
			}
			// Reports 8 even though generateKey yields a 24-byte key from longer input.
			return 8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void random(byte[] barr, int i1, int i2)
		{
			// Passes null where a CL3 state would go.
			global::com.ibm.disthub2.impl.crypto.nonexport.cl3.CL3.rng(null, barr, i1, i2);
		}
	}
}
