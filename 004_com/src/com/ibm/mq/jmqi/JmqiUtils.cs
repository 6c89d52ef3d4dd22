using System;
using com.ibm.mq.jmqi.handles;

namespace com.ibm.mq.jmqi
{
	/// <summary>
	/// Helpers for applications of the interface: hex dumps and hex strings of byte data, the
	/// separator trace lines use, and names read from a byte buffer in the connection's codepage.
	/// </summary>
	public sealed class JmqiUtils : java.lang.Object
	{
		/// <summary>Starts a new indented line in trace output.</summary>
		public static readonly string vi = "\n    ";

		private JmqiUtils()
		{
		}

		/// <summary>Appends a hex and character dump of length bytes from offset of the array (or, when it is null, of the byte buffer).</summary>
		public static void hexDump(byte[] array, java.nio.ByteBuffer byteBuffer, int offset, int length, java.lang.StringBuffer @out)
		{
			com.ibm.mq.jmqi.@internal.JmqiTools.hexDump(array, byteBuffer, offset, length, @out);
		}

		public static string arrayToHexString(byte[] array)
		{
			return com.ibm.mq.jmqi.@internal.JmqiTools.arrayToHexString(array);
		}

		/// <summary>A queue manager or queue name held in bytes in the connection's codepage, trailing blanks and nulls removed.</summary>
		public static string qmgrBytesToString(JmqiEnvironment env, Hconn hconn, byte[] bytes, int offset, int length)
		{
			com.ibm.mq.jmqi.system.JmqiCodepage cp = hconn.getCodePage();
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment sysenv = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment) env;
			return sysenv.getDC().readMQField(bytes, offset, length, cp, sysenv.getJmqiTls(null));
		}
	}
}
