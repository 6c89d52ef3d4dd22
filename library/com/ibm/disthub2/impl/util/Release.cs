/*
 * Turns a remote release string of the form major or major.minor into one int, with major in the
 * upper 16 bits and minor in the lower bits. Entry and result are traced only at the debug levels
 * the debug object enables.
 */
using IKVM.Attributes;
using IKVM.Runtime;
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.util
{
	[Implements(new string[]
	{
		"com.ibm.disthub2.spi.LogConstants"
	})]
	public class Release : java.lang.Object, com.ibm.disthub2.spi.LogConstants, com.ibm.disthub2.spi.BuildConstants
	{
		[Modifiers(Modifiers.Private | Modifiers.Final | Modifiers.Static)]
		private static com.ibm.disthub2.impl.client.DebugObject debug;
		[LineNumberTable(41), MethodImpl(MethodImplOptions.NoInlining)]
		public Release()
		{
		}
		[LineNumberTable(new byte[]
		{
			8,
			110,
			152,
			230,
			69,
			105,
			100,
			103,
			132,
			110,
			175,
			188,
			2,
			97,
			166,
			110,
			158
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public static int getRemoteRelease(string str)
		{
			if (Release.debug.debugIt(32))
			{
				Release.debug.debug(-165922073994779L, "getRemoteRelease");
			}
			int release;
			try
			{
				// Split at the first '.'; without one the whole string is the major number and
				// minor is 0.
				int dot = java.lang.String.instancehelper_indexOf(str, 46);
				int major;
				int minor;
				if (dot == -1)
				{
					major = java.lang.Integer.parseInt(str);
					minor = 0;
				}
				else
				{
					major = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(str, 0, dot));
					minor = java.lang.Integer.parseInt(java.lang.String.instancehelper_substring(str, dot + 1));
				}
				// Example: "2.1" gives 2 << 16 | 1 = 131073 and "3" gives 196608; a minor above
				// 65535 spills into the major bits.
				release = (major << 16 | minor);
			}
			catch (System.Exception ex)
			{
				if (ByteCodeHelper.MapException<java.lang.Exception>(ex, ByteCodeHelper.MapFlags.Unused) == null)
				{
					throw;
				}
				// Any Java exception, such as the NumberFormatException from a non-numeric part,
				// yields 65536, the value "1" or "1.0" would give; other exceptions propagate.
				return 65536;
			}
			if (Release.debug.debugIt(64))
			{
				Release.debug.debug(-142394261359015L, "getRemoteRelease", new java.lang.Integer(release));
			}
			return release;
		}
		[LineNumberTable(45)]
		static Release()
		{
			Release.debug = new com.ibm.disthub2.impl.client.DebugObject("Release");
		}
	}
}
