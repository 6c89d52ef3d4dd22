// Stands in for a queue manager: the calls of the local queue manager's library (its stand-in,
// stubs/com/ibm/mq/jmqi/local/internal/base/Native.cs), on a connection of their own, one per connection handle. Each call comes
// as a frame: "BND ", the frame's length, the verb's name, the number of arguments, then each argument as a length and bytes
// (null: length -1), numbers little-endian. The arguments are those LocalMQ passes the library: the structures (MQOD, MQMD, MQPMO,
// MQGMO, MQCNO) in this machine's byte order, pointer size and character set, read and written with the library's own classes;
// the verbs act through the same code as the client channel's flows, on the same queues. The answer is a frame of the same form,
// the arguments as the call leaves them: structures, handles, data and its length, completion code and reason (the last two).
using System;
using System.IO;
using System.Text;
using System.Threading;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.system;

namespace QueueManager
{
	public partial class Channel
	{
		/// <summary>The pointer size and byte order of the structures: this machine's, as the library reports them to LocalMQ.</summary>
		private static readonly int nativePtrSize = IntPtr.Size;
		private static readonly bool nativeSwap = BitConverter.IsLittleEndian;
		private static int nextHconn;

		/// <summary>Whether bytes start a frame of the library ("BND "); the client channel's segments start with "TSH".</summary>
		private static bool IsBindings(byte[] head)
		{
			return Encoding.ASCII.GetString(head, 0, 4) == "BND ";
		}

		private static int Int(byte[] arg)
		{
			return BitConverter.ToInt32(arg, 0);
		}

		/// <summary>Serves one call and answers it with the arguments as the call leaves them.</summary>
		private void ServeBindings(byte[] frame)
		{
			BinaryReader r = new BinaryReader(new MemoryStream(frame, 8, frame.Length - 8));
			string verb = r.ReadString();
			byte[][] args = new byte[r.ReadInt32()][];
			for (int i = 0; i < args.Length; i++)
			{
				int length = r.ReadInt32();
				args[i] = length < 0 ? null : r.ReadBytes(length);
			}
			int reason;
			try
			{
				reason = Call(verb, args);
			}
			catch (Exception e) when (!(e is IOException))
			{
				Log(verb + " failed: " + e.Message);
				reason = MQRC_UNEXPECTED_ERROR;
			}
			args[args.Length - 2] = BitConverter.GetBytes(reason == 0 ? MQCC_OK : MQCC_FAILED);
			args[args.Length - 1] = BitConverter.GetBytes(reason);
			MemoryStream reply = new MemoryStream();
			BinaryWriter w = new BinaryWriter(reply);
			w.Write(frame, 0, 8);
			w.Write(args.Length);
			foreach (byte[] arg in args)
			{
				w.Write(arg == null ? -1 : arg.Length);
				w.Write(arg ?? new byte[0]);
			}
			w.Seek(4, SeekOrigin.Begin);
			w.Write((int) reply.Length);
			Send(reply.GetBuffer(), (int) reply.Length);
		}

		/// <summary>
		/// One verb, its arguments at the places LocalMQ passes them (0 trace, 1 connection handle or queue manager name,
		/// 2 and 3 queue manager name and RXPB, then the verb's own); returns the reason it failed, or 0.
		/// </summary>
		private int Call(string verb, byte[][] args)
		{
			JmqiTls tls = Tls();
			int reason;
			switch (verb)
			{
			case "MQCONN":
			case "MQCONNX":
				// (trace, qmName, rxpb, [MQCNO,] hconn, ...): the new connection handle.
				cp = env.getNativeCharSet();
				if (!Accepts(DC().readMQField(args[1], 0, 48, cp, tls), "in bindings mode"))
				{
					return MQRC_Q_MGR_NAME_ERROR;
				}
				args[args.Length - 3] = BitConverter.GetBytes(Interlocked.Increment(ref nextHconn));
				return 0;
			case "MQDISC":
				// (trace, hconn, ...): the handle becomes unusable (-1).
				Disconnect(0);
				args[1] = BitConverter.GetBytes(-1);
				return 0;
			case "MQOPEN":
			case "spiOpen":
			{
				// (..., MQOD, options or SpiOpenOptions, hobj, ...)
				MQOD od = env.newMQOD();
				ReadOD(od, args[4], 0, nativePtrSize, nativeSwap, tls);
				int options = Int(args[5]);
				if (verb == "spiOpen")
				{
					SpiOpenOptions spiOpenOptions = ((JmqiSystemEnvironment) env).newSpiOpenOptions();
					spiOpenOptions.readFromBuffer(args[5], 0, nativePtrSize, nativeSwap, cp, tls);
					options = spiOpenOptions.getOptions();
				}
				int hobj = OpenObject(od, options, 0, out reason);
				if (reason == 0)
				{
					od.writeToBuffer(args[4], 0, nativePtrSize, nativeSwap, cp, tls);
					args[6] = BitConverter.GetBytes(hobj);
				}
				return reason;
			}
			case "MQCLOSE":
				// (..., hobj, options, ...): the handle becomes unusable (-1).
				if (!CloseHandle(Int(args[4]), Int(args[5])))
				{
					return MQRC_HOBJ_ERROR;
				}
				args[4] = BitConverter.GetBytes(-1);
				return 0;
			case "MQPUT":
			case "MQPUT1":
			{
				// (..., hobj or MQOD, MQMD, MQPMO, data length, data, ...)
				MQOD od = verb == "MQPUT1" ? env.newMQOD() : null;
				if (od != null)
				{
					ReadOD(od, args[4], 0, nativePtrSize, nativeSwap, tls);
				}
				MQMD md = env.newMQMD();
				md.readFromBuffer(args[5], 0, nativePtrSize, nativeSwap, cp, tls);
				MQPMO pmo = env.newMQPMO();
				pmo.readFromBuffer(args[6], 0, nativePtrSize, nativeSwap, cp, tls);
				byte[] data = (args[8] ?? new byte[0]).AsSpan(0, Int(args[7])).ToArray();
				reason = PutMessage(od, od == null ? Int(args[4]) : 0, md, data, null);
				if (reason == 0)
				{
					od?.writeToBuffer(args[4], 0, nativePtrSize, nativeSwap, cp, tls);
					md.writeToBuffer(args[5], 0, nativePtrSize, nativeSwap, cp, tls);
					pmo.writeToBuffer(args[6], 0, nativePtrSize, nativeSwap, cp, tls);
				}
				return reason;
			}
			case "MQGET":
			{
				// (..., hobj, MQMD, MQGMO, buffer length, buffer, data length, ...): the message's MQMD in the caller's
				// version, and as much of the data as the buffer takes.
				OpenObject o = Handle(Int(args[4]));
				if (o == null || o.Type != MQOT_Q)
				{
					return MQRC_HOBJ_ERROR;
				}
				MQMD md = env.newMQMD();
				md.readFromBuffer(args[5], 0, nativePtrSize, nativeSwap, cp, tls);
				MQGMO gmo = env.newMQGMO();
				gmo.readFromBuffer(args[6], 0, nativePtrSize, nativeSwap, cp, tls);
				StoredMessage m = GetMessage(o, md, gmo);
				if (m == null)
				{
					return MQRC_NO_MSG_AVAILABLE;
				}
				int version = md.getVersion();
				byte[] stored = new byte[m.Md.getRequiredBufferSize(nativePtrSize, cp)];
				m.Md.writeToBuffer(stored, 0, nativePtrSize, nativeSwap, cp, tls);
				md.readFromBuffer(stored, 0, nativePtrSize, nativeSwap, cp, tls);
				md.setVersion(version);
				md.writeToBuffer(args[5], 0, nativePtrSize, nativeSwap, cp, tls);
				gmo.writeToBuffer(args[6], 0, nativePtrSize, nativeSwap, cp, tls);
				Array.Copy(m.Data, args[8], Math.Min(m.Data.Length, Int(args[7])));
				args[9] = BitConverter.GetBytes(m.Data.Length);
				return 0;
			}
			case "MQINQ":
			case "MQSET":
			{
				// (..., hobj, selector count, selectors, integer count, integers, character length, characters, ...)
				OpenObject o = Handle(Int(args[4]));
				if (o == null || (verb == "MQSET" && o.Type != MQOT_Q))
				{
					return MQRC_HOBJ_ERROR;
				}
				if (verb == "MQSET")
				{
					SetAttributes(o, args[6], 0, Int(args[5]), args[8], 0, Int(args[7]), nativeSwap);
					return 0;
				}
				return InquireAttributes(o, args[6], 0, Int(args[5]), args[8], 0, Int(args[7]), 0, Int(args[9]), nativeSwap, args[10]);
			}
			case "MQCMIT":
			case "MQBACK":
				Syncpoint(verb);
				return 0;
			case "MQSTAT":
				// (..., type, MQSTS, ...): the MQSTS goes back as it came.
				Status(Int(args[4]));
				return 0;
			default:
				Log(verb + " not served, reason " + MQRC_FUNCTION_NOT_SUPPORTED);
				return MQRC_FUNCTION_NOT_SUPPORTED;
			}
		}
	}
}
