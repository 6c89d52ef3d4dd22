/*
 * Produces random bytes and HMAC digests by delegating to one MessageProtection object that all
 * MinCrypto instances share through a static field. The constructor starts lazy setup. Under the
 * class lock, init loads the library named in the base configuration. If that load throws a Java
 * exception, init falls back to "cryptolite-export" with empty options. A
 * CryptoInstantiationException that escapes is turned into java.lang.Error. random and hmac read
 * s_mp without checking it, so a MinCrypto must be constructed first.
 */
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.spi;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.@internal;
using java.lang;

namespace com.ibm.disthub2.impl.security
{
	[global::IKVM.Attributes.Implements(new string[]
	{
		"com.ibm.disthub2.spi.ClientLogConstants",
		"com.ibm.disthub2.spi.ClientExceptionConstants"
	})]
	public class MinCrypto : object, ClientLogConstants, LogConstants, BuildConstants, ClientExceptionConstants, ExceptionConstants
	{
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static DebugObject debug;

		// Shared library handle. It is null until init succeeds.
		private static MessageProtection s_mp;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void ho()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			33,
			103,
			109
		})]
		public virtual byte[] random(int i)
		{
			// A negative i fails at this allocation. Zero returns an empty array.
			byte[] array = new byte[i];
			s_mp.random(array, 0, i);
			return array;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Synchronized)]
		[LineNumberTable(new byte[]
		{
			159,
			130,
			76,
			231,
			70,
			102,
			255,
			11,
			72,
			252,
			58,
			162,
			112,
			117,
			255,
			9,
			76,
			226,
			56,
			226,
			69,
			112,
			117,
			159,
			1
		})]
		private static void init()
		{
			global::java.lang.Class classLock = ClassLiteral<MinCrypto>.Value;
			object monitor = classLock;
			Monitor.Enter(monitor);
			try
			{
				try
				{
					// Checked again inside the lock because the constructor's check is unlocked. A
					// second thread waiting here finds s_mp set and leaves it alone.
					if (object.ReferenceEquals(MinCrypto.s_mp, null))
					{
						try
						{
							BaseConfig baseConfig = BaseConfig.getBaseConfig();
							MinCrypto.s_mp = MessageProtection.instantiateLibrary(baseConfig.QOP_KEYSETUP_LIBRARY, baseConfig.QOP_KEYSETUP_OPTIONS);
						}
						catch (System.Exception x)
						{
							global::java.lang.Exception e = ByteCodeHelper.MapException<global::java.lang.Exception>(x, ByteCodeHelper.MapFlags.None);
							// Non-Java exceptions are rethrown unchanged and skip the fallback.
							if (e == null)
							{
								throw;
							}
							if (Logger.logIt(1217109667145409L))
							{
								Logger.log(1217109667145409L, "MinCrypto", e);
							}
							// The fallback load sits outside the inner try, so its own failure
							// reaches the outer catch.
							MinCrypto.s_mp = MessageProtection.instantiateLibrary("cryptolite-export", "");
						}
					}
				}
				catch (CryptoInstantiationException x2)
				{
					CryptoInstantiationException e2 = ByteCodeHelper.MapException<CryptoInstantiationException>(x2, ByteCodeHelper.MapFlags.NoRemapping);
					if (Logger.logIt(1193193450557935L))
					{
						Logger.log(1193193450557935L, "MinCrypto", e2);
					}
					string text = ExceptionBuilder.buildReasonString(-2088559848, new object[]
					{
						e2
					});
					// Escalates to Error so constructing MinCrypto cannot leave s_mp null without
					// failing.
					throw new java.lang.Error(text);
				}
			}
			finally
			{
				Monitor.Exit(monitor);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			27,
			134,
			110
		})]
		public MinCrypto()
		{
			if (object.ReferenceEquals(MinCrypto.s_mp, null))
			{
				MinCrypto.init();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			39,
			112,
			116
		})]
		public virtual byte[] hmac(byte[] barr1, byte[] barr2)
		{
			// The output is sized to the library's digest length. Both inputs are hashed whole
			// from offset 0, so a null array throws.
			byte[] array = new byte[MinCrypto.s_mp.digestLength()];
			MinCrypto.s_mp.hmac(barr1, 0, barr1.Length, barr2, 0, barr2.Length, array, 0);
			return array;
		}

		[LineNumberTable(new byte[]
		{
			159,
			182,
			143
		})]
		static MinCrypto()
		{
			MinCrypto.debug = new DebugObject("MinCrypto");
			MinCrypto.s_mp = null;
		}
	}
}
