// Stands in for a queue manager: its queues, kept in memory, and the log line of every message put.
using System;
using System.Collections.Generic;
using System.Text;
using System.Threading;

namespace QueueManager
{
	public class Store
	{
		public readonly string Name;
		/// <summary>Queue manager identifier handed out in the initial data and on inquire.</summary>
		public readonly string Identifier;
		private readonly Dictionary<string, List<StoredMessage>> queues = new Dictionary<string, List<StoredMessage>>();
		private readonly Dictionary<string, Dictionary<int, int>> setAttrs = new Dictionary<string, Dictionary<int, int>>();
		private long nextSeq;
		private long nextMsgId;

		public Store(string name)
		{
			Name = name;
			Identifier = name + "_" + DateTime.UtcNow.ToString("yyyyMMddHHmmss");
		}

		/// <summary>A queue is defined by its first open or put; its name is kept as given, without trailing blanks.</summary>
		public void Define(string queue)
		{
			lock (queues)
			{
				if (!queues.ContainsKey(queue))
				{
					queues[queue] = new List<StoredMessage>();
					setAttrs[queue] = new Dictionary<int, int>();
				}
			}
		}

		public int Depth(string queue)
		{
			lock (queues)
			{
				return queues.TryGetValue(queue, out List<StoredMessage> q) ? q.Count : 0;
			}
		}

		/// <summary>A message id unique within this run: the queue manager's name, then a counter.</summary>
		public byte[] NewMsgId()
		{
			byte[] id = new byte[24];
			byte[] name = Encoding.ASCII.GetBytes(Name.Length > 12 ? Name.Substring(0, 12) : Name);
			Array.Copy(name, id, name.Length);
			long n = Interlocked.Increment(ref nextMsgId);
			for (int i = 0; i < 8; i++)
			{
				id[23 - i] = (byte) (n >> (8 * i));
			}
			return id;
		}

		public void Put(string queue, StoredMessage msg)
		{
			Define(queue);
			int depth;
			lock (queues)
			{
				msg.Seq = ++nextSeq;
				queues[queue].Add(msg);
				depth = queues[queue].Count;
				Monitor.PulseAll(queues);
			}
			Show("PUT", queue, msg, depth);
		}

		/// <summary>
		/// The first message after seq 'after' that 'match' accepts (seq 'exact' only, when it is not 0);
		/// removed from the queue when 'remove' is set; null when there is none.
		/// </summary>
		public StoredMessage Find(string queue, long after, long exact, Func<StoredMessage, bool> match, bool remove)
		{
			StoredMessage found = null;
			int depth;
			lock (queues)
			{
				if (!queues.TryGetValue(queue, out List<StoredMessage> q))
				{
					return null;
				}
				foreach (StoredMessage m in q)
				{
					if (m.Seq > after && (exact == 0 || m.Seq == exact) && (match == null || match(m)))
					{
						found = m;
						break;
					}
				}
				if (found == null || !remove)
				{
					return found;
				}
				q.Remove(found);
				depth = q.Count;
			}
			Show("GET", queue, found, depth);
			return found;
		}

		/// <summary>Waits until a message is put or the deadline (UTC) passes; false once it has passed.</summary>
		public bool Wait(DateTime deadline)
		{
			lock (queues)
			{
				TimeSpan left = deadline - DateTime.UtcNow;
				if (left <= TimeSpan.Zero)
				{
					return false;
				}
				Monitor.Wait(queues, left > TimeSpan.FromSeconds(1) ? TimeSpan.FromSeconds(1) : left);
				return true;
			}
		}

		/// <summary>An integer attribute set on a queue by MQSET; false when none was set.</summary>
		public bool GetSetAttr(string queue, int selector, out int value)
		{
			lock (queues)
			{
				value = 0;
				return setAttrs.TryGetValue(queue, out Dictionary<int, int> a) && a.TryGetValue(selector, out value);
			}
		}

		public void SetAttr(string queue, int selector, int value)
		{
			Define(queue);
			lock (queues)
			{
				setAttrs[queue][selector] = value;
			}
		}

		public static void Log(string line)
		{
			lock (typeof(Store))
			{
				Console.WriteLine(line);
				Console.Out.Flush();
			}
		}

		/// <summary>Shows a message: queue, the descriptor's fields, its properties and its body.</summary>
		private void Show(string verb, string queue, StoredMessage m, int depth)
		{
			com.ibm.mq.jmqi.MQMD md = m.Md;
			StringBuilder sb = new StringBuilder();
			sb.Append(verb).Append(" queue '").Append(queue).Append("' (depth now ").Append(depth).Append(")\n");
			sb.Append("  MsgId ").Append(Hex(md.getMsgId())).Append("  CorrelId ").Append(Hex(md.getCorrelId())).Append('\n');
			sb.Append("  Format '").Append(md.getFormat()).Append("' MsgType ").Append(md.getMsgType())
				.Append(" Persistence ").Append(md.getPersistence()).Append(" Priority ").Append(md.getPriority())
				.Append(" Expiry ").Append(md.getExpiry()).Append(" CCSID ").Append(md.getCodedCharSetId())
				.Append(" Encoding ").Append(md.getEncoding()).Append(" Report ").Append(md.getReport()).Append('\n');
			sb.Append("  ReplyToQ '").Append(md.getReplyToQ()).Append("' ReplyToQMgr '").Append(md.getReplyToQMgr())
				.Append("' UserIdentifier '").Append(md.getUserIdentifier()).Append("' PutApplName '").Append(md.getPutApplName())
				.Append("' PutDate ").Append(md.getPutDate()).Append(" PutTime ").Append(md.getPutTime()).Append('\n');
			string format = md.getFormat() == null ? "" : md.getFormat().Trim();
			sb.Append("  Properties: ").Append(m.Properties != null ? m.Properties : format == "MQHRF2" ? "in the body's MQHRF2 header (shown in the body below)" : "none").Append('\n');
			sb.Append("  Body (").Append(m.Data.Length).Append(" bytes): ").Append(Text(m.Data, md.getCodedCharSetId()));
			Log(sb.ToString());
		}

		public static string Hex(byte[] b)
		{
			if (b == null)
			{
				return "";
			}
			StringBuilder sb = new StringBuilder();
			foreach (byte x in b)
			{
				sb.Append(x.ToString("X2"));
			}
			return sb.ToString();
		}

		/// <summary>The body as text in its CCSID (1208 UTF-8, 1200 UTF-16, others read as Latin-1), control characters shown as '.'.</summary>
		private static string Text(byte[] data, int ccsid)
		{
			Encoding enc = ccsid == 1208 ? Encoding.UTF8 : ccsid == 1200 ? Encoding.BigEndianUnicode : Encoding.Latin1;
			StringBuilder sb = new StringBuilder();
			foreach (char c in enc.GetString(data))
			{
				sb.Append(char.IsControl(c) ? '.' : c);
			}
			return sb.ToString();
		}
	}
}
