/*
 * Maps a session value to a required Qop byte: 1, 2 and 3 give 6 and every other value gives 1;
 * the private constructor prevents instances.
 */
using com.ibm.disthub2.impl.client;
using java.io;
using java.lang;
using java.text;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.security {
	public class ServerQop : Qop {
		private static DebugObject debug;

		static ServerQop()
		{
			ServerQop.debug = new DebugObject("ServerQop");
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private ServerQop()
		{
		}

		public static byte getMultiRequiredQop(int session)
		{
			switch (session)
			{
			case 1:
			case 2:
			case 3:
				return 6;
			default:
				return 1;
			}
		}
	}
}
