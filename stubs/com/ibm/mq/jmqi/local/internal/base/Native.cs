// Stand-in for the local queue manager's native library (com.ibm.mq.jmqi.local.internal.base.Native, the library mqjbnd that
// LocalMQ.loadLib loads; java.lang.Runtime.loadLibrary takes it as this class): members as the converted code calls them.
// init_conversion and getMetaData answer for the library itself (this process's pointer size, command level 750). The verbs of a
// put, a get, a browse and the queue manager's own open and inquire (MQCONN/MQCONNX, MQDISC, MQOPEN, spiOpen, MQCLOSE, MQPUT, MQPUT1,
// MQGET, MQINQ, MQSET, MQCMIT, MQBACK, MQSTAT) go to the queue-manager stand-in (stubs/QueueManager) on 127.0.0.1, at the port the
// environment variable MQ_BINDINGS_PORT names (1414 by default): one connection per connection handle, opened by MQCONN/MQCONNX
// and closed by MQDISC. A call goes as a frame: "BND ", the frame's length, the verb's name, the number of arguments, then each
// argument as a length and bytes (null: length -1): byte arrays (the structures LocalMQ wrote, the data) as they are, numbers and
// the values of the Pint and handle objects as 4 bytes; numbers little-endian. The answer is a frame of the same form with the
// arguments as the call left them, written back into the caller's byte arrays, Pints and handles as the native library sets them.
// With no queue manager listening, MQCONN/MQCONNX fail at once with completion code 2, reason 2059 (queue manager not available);
// a connection that breaks fails the call with 2009 (connection broken).
// The other members fail as a missing native library does, with java.lang.UnsatisfiedLinkError, which the local transport's callers
// catch and turn into their failure codes (for jmqiDisc, LocalMQ.disconnect then calls MQDISC).
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace com.ibm.mq.jmqi.local.@internal.@base
{
	public static class Native
	{
		/// <summary>The command level of the library, as the queue-manager stand-in reports its own.</summary>
		private const int CMD_LEVEL = 750;
		private const int MQRC_CONNECTION_BROKEN = 2009;
		private const int MQRC_Q_MGR_NOT_AVAILABLE = 2059;

		/// <summary>The connections to the queue manager, by connection handle.</summary>
		private static readonly Dictionary<int, TcpClient> connections = new Dictionary<int, TcpClient>();

		private static java.lang.UnsatisfiedLinkError unavailable(string call)
		{
			return new java.lang.UnsatisfiedLinkError("No local queue manager library is available for " + call);
		}

		/// <summary>The port of the queue manager: MQ_BINDINGS_PORT, else 1414.</summary>
		private static int port()
		{
			string setting = System.Environment.GetEnvironmentVariable("MQ_BINDINGS_PORT");
			return string.IsNullOrEmpty(setting) ? 1414 : int.Parse(setting);
		}

		/// <summary>The int an argument carries: a number, a flag, a Pint's x or a handle's value.</summary>
		private static int valueOf(object arg)
		{
			switch (arg)
			{
			case int i:
				return i;
			case bool b:
				return b ? 1 : 0;
			default:
				System.Reflection.FieldInfo x = arg.GetType().GetField("x");
				return (int)(x != null ? x.GetValue(arg) : arg.GetType().GetMethod("getValue", System.Type.EmptyTypes).Invoke(arg, null));
			}
		}

		/// <summary>Sets a Pint's x or a handle's value; numbers and flags, passed by value, stay as they are.</summary>
		private static void setValue(object arg, int value)
		{
			if (arg == null || arg is int || arg is bool)
			{
				return;
			}
			System.Reflection.FieldInfo x = arg.GetType().GetField("x");
			if (x != null)
			{
				x.SetValue(arg, value);
			}
			else
			{
				arg.GetType().GetMethod("setValue", new[] { typeof(int) }).Invoke(arg, new object[] { value });
			}
		}

		/// <summary>Completion code 2 and the reason, into the last two arguments (the caller's Pints).</summary>
		private static void fail(object[] args, int reason)
		{
			setValue(args[args.Length - 2], 2);
			setValue(args[args.Length - 1], reason);
		}

		/// <summary>Sends the call on the connection and writes the arguments of the answer back into the caller's.</summary>
		private static void call(TcpClient connection, string verb, object[] args)
		{
			lock (connection)
			{
				MemoryStream frame = new MemoryStream();
				BinaryWriter w = new BinaryWriter(frame);
				w.Write("BND ".ToCharArray());
				w.Write(0);
				w.Write(verb);
				w.Write(args.Length);
				foreach (object arg in args)
				{
					byte[] bytes = arg == null ? null : arg as byte[] ?? System.BitConverter.GetBytes(valueOf(arg));
					w.Write(bytes == null ? -1 : bytes.Length);
					w.Write(bytes ?? new byte[0]);
				}
				w.Seek(4, SeekOrigin.Begin);
				w.Write((int)frame.Length);
				NetworkStream stream = connection.GetStream();
				stream.Write(frame.GetBuffer(), 0, (int)frame.Length);
				BinaryReader r = new BinaryReader(stream);
				r.ReadBytes(8);
				int count = r.ReadInt32();
				for (int i = 0; i < count; i++)
				{
					int length = r.ReadInt32();
					byte[] bytes = length < 0 ? null : r.ReadBytes(length);
					if (bytes != null && args[i] is byte[] target)
					{
						System.Array.Copy(bytes, target, System.Math.Min(bytes.Length, target.Length));
					}
					else if (bytes != null)
					{
						setValue(args[i], System.BitConverter.ToInt32(bytes, 0));
					}
				}
			}
		}

		/// <summary>A call on the connection of the handle in args[1]; a broken connection fails it with 2009.</summary>
		private static void forward(string verb, object[] args)
		{
			TcpClient connection;
			lock (connections)
			{
				connection = connections[valueOf(args[1])];
			}
			try
			{
				call(connection, verb, args);
			}
			catch (IOException)
			{
				fail(args, MQRC_CONNECTION_BROKEN);
			}
		}

		/// <summary>
		/// Opens a connection and connects on it; the handle the queue manager gives (into phconn) names the
		/// connection from then on. A connect that fails closes it.
		/// </summary>
		private static void connect(string verb, object[] args, object phconn)
		{
			TcpClient connection = new TcpClient();
			try
			{
				connection.Connect(IPAddress.Loopback, port());
				call(connection, verb, args);
			}
			catch (System.Exception e) when (e is SocketException || e is IOException)
			{
				fail(args, MQRC_Q_MGR_NOT_AVAILABLE);
			}
			if (valueOf(args[args.Length - 2]) == 2)
			{
				connection.Close();
				return;
			}
			lock (connections)
			{
				connections[valueOf(phconn)] = connection;
			}
		}

		public static void MQBACK(params object[] args)
		{
			forward("MQBACK", args);
		}

		public static void MQBEGIN(params object[] args)
		{
			throw unavailable("MQBEGIN");
		}

		public static void MQBUFMH(params object[] args)
		{
			throw unavailable("MQBUFMH");
		}

		public static void MQCB(params object[] args)
		{
			throw unavailable("MQCB");
		}

		public static void MQCLOSE(params object[] args)
		{
			forward("MQCLOSE", args);
		}

		public static void MQCMIT(params object[] args)
		{
			forward("MQCMIT", args);
		}

		public static void MQCONN(params object[] args)
		{
			connect("MQCONN", args, args[3]);
		}

		public static void MQCONNX(params object[] args)
		{
			connect("MQCONNX", args, args[4]);
		}

		public static void MQCRTMH(params object[] args)
		{
			throw unavailable("MQCRTMH");
		}

		public static void MQCTL(params object[] args)
		{
			throw unavailable("MQCTL");
		}

		/// <summary>Disconnects, then closes the handle's connection.</summary>
		public static void MQDISC(params object[] args)
		{
			int hconn = valueOf(args[1]);
			forward("MQDISC", args);
			lock (connections)
			{
				connections[hconn].Close();
				connections.Remove(hconn);
			}
		}

		public static void MQDLTMH(params object[] args)
		{
			throw unavailable("MQDLTMH");
		}

		public static void MQDLTMP(params object[] args)
		{
			throw unavailable("MQDLTMP");
		}

		public static void MQGET(params object[] args)
		{
			forward("MQGET", args);
		}

		public static void MQINQ(params object[] args)
		{
			forward("MQINQ", args);
		}

		public static void MQINQMP(params object[] args)
		{
			throw unavailable("MQINQMP");
		}

		public static void MQMHBUF(params object[] args)
		{
			throw unavailable("MQMHBUF");
		}

		public static void MQOPEN(params object[] args)
		{
			forward("MQOPEN", args);
		}

		public static void MQPUT(params object[] args)
		{
			forward("MQPUT", args);
		}

		public static void MQPUT1(params object[] args)
		{
			forward("MQPUT1", args);
		}

		public static void MQSET(params object[] args)
		{
			forward("MQSET", args);
		}

		public static void MQSETMP(params object[] args)
		{
			throw unavailable("MQSETMP");
		}

		public static void MQSTAT(params object[] args)
		{
			forward("MQSTAT", args);
		}

		public static void MQSUB(params object[] args)
		{
			throw unavailable("MQSUB");
		}

		public static void MQSUBRQ(params object[] args)
		{
			throw unavailable("MQSUBRQ");
		}

		public static string adapter_detect(params object[] args)
		{
			throw unavailable("adapter_detect");
		}

		public static void authenticate(params object[] args)
		{
			throw unavailable("authenticate");
		}

		/// <summary>The library's own level into the caller's JmqiMetaData block (its command level at offset 12), completion OK.</summary>
		public static void getMetaData(params object[] args)
		{
			System.BitConverter.GetBytes(CMD_LEVEL).CopyTo((byte[])args[1], 12);
			setValue(args[2], 0);
			setValue(args[3], 0);
		}

		/// <summary>Fills the caller's Pints: the pointer size of this process, its command level, no structure sizes to check, no support flags.</summary>
		public static bool init_conversion(params object[] args)
		{
			object[] values = (object[])args[2];
			setValue(values[0], System.IntPtr.Size);
			setValue(values[1], CMD_LEVEL);
			setValue(values[2], 0);
			setValue(values[3], 0);
			return true;
		}

		public static void jmqiDisc(params object[] args)
		{
			throw unavailable("jmqiDisc");
		}

		public static void jmqiPut(params object[] args)
		{
			throw unavailable("jmqiPut");
		}

		public static void jmqiPut1(params object[] args)
		{
			throw unavailable("jmqiPut1");
		}

		public static void lpiSPIInquireNamedSubscribers(params object[] args)
		{
			throw unavailable("lpiSPIInquireNamedSubscribers");
		}

		public static void lpiSPISubscriptionRequest(params object[] args)
		{
			throw unavailable("lpiSPISubscriptionRequest");
		}

		public static void lpiSpiSubscribe(params object[] args)
		{
			throw unavailable("lpiSpiSubscribe");
		}

		public static void lpiSpiUnsubscribe(params object[] args)
		{
			throw unavailable("lpiSpiUnsubscribe");
		}

		public static void spiActivateMessage(params object[] args)
		{
			throw unavailable("spiActivateMessage");
		}

		public static void spiConnect(params object[] args)
		{
			throw unavailable("spiConnect");
		}

		public static void spiDefine(params object[] args)
		{
			throw unavailable("spiDefine");
		}

		public static void spiDelete(params object[] args)
		{
			throw unavailable("spiDelete");
		}

		public static void spiGet(params object[] args)
		{
			throw unavailable("spiGet");
		}

		public static void spiInquire(params object[] args)
		{
			throw unavailable("spiInquire");
		}

		public static void spiNotify(params object[] args)
		{
			throw unavailable("spiNotify");
		}

		public static void spiOpen(params object[] args)
		{
			forward("spiOpen", args);
		}

		public static void spiPut(params object[] args)
		{
			throw unavailable("spiPut");
		}

		public static void spiSyncPoint(params object[] args)
		{
			throw unavailable("spiSyncPoint");
		}

		public static void vpiConvertData(params object[] args)
		{
			throw unavailable("vpiConvertData");
		}

		public static int zstXAClose(params object[] args)
		{
			throw unavailable("zstXAClose");
		}

		public static int zstXACommit(params object[] args)
		{
			throw unavailable("zstXACommit");
		}

		public static int zstXAComplete(params object[] args)
		{
			throw unavailable("zstXAComplete");
		}

		public static int zstXAEnd(params object[] args)
		{
			throw unavailable("zstXAEnd");
		}

		public static int zstXAForget(params object[] args)
		{
			throw unavailable("zstXAForget");
		}

		public static int zstXAOpen(params object[] args)
		{
			throw unavailable("zstXAOpen");
		}

		public static int zstXAOpen_tm(params object[] args)
		{
			throw unavailable("zstXAOpen_tm");
		}

		public static int zstXAPrepare(params object[] args)
		{
			throw unavailable("zstXAPrepare");
		}

		public static int zstXARecover(params object[] args)
		{
			throw unavailable("zstXARecover");
		}

		public static int zstXARollback(params object[] args)
		{
			throw unavailable("zstXARollback");
		}

		public static int zstXAStart(params object[] args)
		{
			throw unavailable("zstXAStart");
		}
	}
}
