/*
 * Byte-order and text helpers for the flow structures. The integer methods work directly on the
 * caller's array with no bounds checks, so pos plus the field width must lie inside it. swap true
 * puts the low byte first; false puts the high byte first. The text methods all forward to one
 * JmqiDC, which getDC creates on first use and then shares among all callers.
 */
using System;

namespace com.ibm.mq.jmqi.remote.rfp
{
	/// <summary>
	/// The field readers and writers that the flow structures call statically: integers in either
	/// byte order, and character fields through the data conversion of an environment of its own
	/// (JmqiDC), padded and converted in the codepage given.
	/// </summary>
	public static class Int32Codec
	{
		/// <summary>
		/// Created on the first text call and never replaced afterwards.
		/// </summary>
		private static com.ibm.mq.jmqi.@internal.JmqiDC dc;
		private static readonly object dcLock = new object();

		private static com.ibm.mq.jmqi.@internal.JmqiDC getDC()
		{
			// The lock means concurrent first calls build only one environment.
			lock (dcLock)
			{
				if (dc == null)
				{
					dc = new com.ibm.mq.jmqi.system.JmqiSystemEnvironment(null, null).getDC();
				}
				return dc;
			}
		}

		/// <summary>
		/// For the bytes 01 02 03 04, swap false gives 0x01020304 and swap true gives 0x04030201.
		/// The result is negative when the byte that lands on top is 0x80 or more.
		/// </summary>
		public static int readI32(byte[] buffer, int pos, bool swap)
		{
			return swap
				? (buffer[pos] & 0xff) | ((buffer[pos + 1] & 0xff) << 8) | ((buffer[pos + 2] & 0xff) << 16) | ((buffer[pos + 3] & 0xff) << 24)
				: ((buffer[pos] & 0xff) << 24) | ((buffer[pos + 1] & 0xff) << 16) | ((buffer[pos + 2] & 0xff) << 8) | (buffer[pos + 3] & 0xff);
		}

		/// <summary>
		/// The exact inverse of readI32 for the same swap value. Each cast keeps only the low 8
		/// bits of its shifted value.
		/// </summary>
		public static void writeI32(int data, byte[] buffer, int pos, bool swap)
		{
			if (swap)
			{
				buffer[pos] = (byte) data;
				buffer[pos + 1] = (byte) (data >> 8);
				buffer[pos + 2] = (byte) (data >> 16);
				buffer[pos + 3] = (byte) (data >> 24);
			}
			else
			{
				buffer[pos] = (byte) (data >> 24);
				buffer[pos + 1] = (byte) (data >> 16);
				buffer[pos + 2] = (byte) (data >> 8);
				buffer[pos + 3] = (byte) data;
			}
		}

		/// <summary>
		/// The result always lies between 0 and 65535.
		/// </summary>
		public static int readU16(byte[] buffer, int pos, bool swap)
		{
			return swap ? (buffer[pos] & 0xff) | ((buffer[pos + 1] & 0xff) << 8) : ((buffer[pos] & 0xff) << 8) | (buffer[pos + 1] & 0xff);
		}

		/// <summary>
		/// Only the low 16 bits are stored, so 0x12345 is written as 0x2345.
		/// </summary>
		public static void writeU16(int data, byte[] buffer, int pos, bool swap)
		{
			if (swap)
			{
				buffer[pos] = (byte) data;
				buffer[pos + 1] = (byte) (data >> 8);
			}
			else
			{
				buffer[pos] = (byte) (data >> 8);
				buffer[pos + 1] = (byte) data;
			}
		}

		public static void clear(byte[] buffer, int pos, int size)
		{
			Array.Clear(buffer, pos, size);
		}

		/// <summary>
		/// All field methods share the one converter, so codepage and padding rules come from
		/// JmqiDC, not from this class.
		/// </summary>
		public static string readField(byte[] src, int srcPos, int fsize, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			return getDC().readField(src, srcPos, fsize, cp, tls);
		}

		public static string readMQField(byte[] src, int srcPos, int fsize, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			return getDC().readMQField(src, srcPos, fsize, cp, tls);
		}

		public static void writeField(string src, byte[] targ, int targPos, int fsize, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			getDC().writeField(src, targ, targPos, fsize, cp, tls);
		}

		public static void writeField(string src, byte[] targ, int targPos, int fsize, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls, bool srcIsPasswd)
		{
			getDC().writeField(src, targ, targPos, fsize, cp, tls, srcIsPasswd);
		}

		public static void writeMQField(string src, byte[] targ, int targOffset, int fsize, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			getDC().writeMQField(src, targ, targOffset, fsize, cp, tls);
		}

		public static void writeMQField(string src, bool obscure, byte[] targ, int targOffset, int fsize, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			getDC().writeMQField(src, obscure, targ, targOffset, fsize, cp, tls);
		}

		public static int writeNullTerminatedField(string src, byte[] targ, int targPos, com.ibm.mq.jmqi.system.JmqiCodepage cp, com.ibm.mq.jmqi.system.JmqiTls tls)
		{
			return getDC().writeNullTerminatedField(src, targ, targPos, cp, tls);
		}
	}
}
