// Stands in for the semaphore daemon that com.ibm.disthub2.impl.util.SemaphoreClient talks to: listens on
// 127.0.0.1 and keeps named integer semaphores. Each connection sends one line and gets one line back, as
// SemaphoreClient.doCmdLine sends and reads it; "!!" in the reply marks an error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SemaphoreDaemon
{
	public static class Daemon
	{
		/// <summary>SemaphoreDaemon [PORT]: serves on 127.0.0.1:PORT (1369 by default) until stopped.</summary>
		public static int Main(string[] args)
		{
			if (args.Length > 1)
			{
				Console.Error.WriteLine("usage: SemaphoreDaemon [PORT]");
				return 2;
			}
			int port = args.Length == 1 ? int.Parse(args[0]) : 1369;
			TcpListener listener = Start(port);
			Console.WriteLine("semaphore daemon listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>Starts serving on 127.0.0.1:port (0 picks a free port) on background threads; the caller stops it with listener.Stop().</summary>
		public static TcpListener Start(int port)
		{
			// Semaphore values by name, an unset name counting as 0; locked while read or set, every set waking the waiting lines.
			Dictionary<string, int> values = new Dictionary<string, int>();
			TcpListener listener = new TcpListener(IPAddress.Loopback, port);
			listener.Start();
			Thread acceptor = new Thread(() =>
			{
				while (true)
				{
					TcpClient client;
					try
					{
						client = listener.AcceptTcpClient();
					}
					catch (Exception)
					{
						return;
					}
					Thread t = new Thread(() => Serve(values, client));
					t.IsBackground = true;
					t.Start();
				}
			});
			acceptor.IsBackground = true;
			acceptor.Start();
			return listener;
		}

		// One line in, one line back, then the connection closes.
		static void Serve(Dictionary<string, int> values, TcpClient client)
		{
			using (client)
			{
				try
				{
					NetworkStream stream = client.GetStream();
					StreamReader reader = new StreamReader(stream);
					StreamWriter writer = new StreamWriter(stream) { NewLine = "\n", AutoFlush = true };
					string line = reader.ReadLine();
					if (line != null)
						writer.WriteLine(Answer(values, line));
				}
				catch (IOException)
				{
				}
			}
		}

		/// <summary>
		/// Items are separated by ';' or blanks: name=value sets a semaphore; name>value, name<value and a bare
		/// name (unset or 0) are conditions. A line with an item that can't be read changes nothing and gets
		/// "!! ..." back. Otherwise the sets take effect, the reply waits until every condition holds at once,
		/// and it gives the value of each name of the line, e.g. "x=1 y=2".
		/// </summary>
		static string Answer(Dictionary<string, int> values, string line)
		{
			List<(string Name, char Op, int Value)> items = new List<(string, char, int)>();
			foreach (string item in line.Split(new[] { ';', ' ', '\t', '\r' }, StringSplitOptions.RemoveEmptyEntries))
			{
				int at = item.IndexOfAny(new[] { '=', '>', '<' });
				string name = at < 0 ? item : item.Substring(0, at);
				int value = 0;
				if (!IsName(name) || (at >= 0 && !int.TryParse(item.Substring(at + 1), NumberStyles.AllowLeadingSign, CultureInfo.InvariantCulture, out value)))
					return "!! bad item \"" + item + "\" (name=value, name>value, name<value or name)";
				items.Add((name, at < 0 ? '0' : item[at], value));
			}
			lock (values)
			{
				foreach (var (name, op, value) in items)
					if (op == '=')
						values[name] = value;
				Monitor.PulseAll(values);
				while (!items.TrueForAll(item => Holds(values, item)))
					Monitor.Wait(values);
				List<string> names = new List<string>();
				foreach (var (name, op, value) in items)
					if (!names.Contains(name))
						names.Add(name);
				return string.Join(" ", names.ConvertAll(n => n + "=" + Value(values, n)));
			}
		}

		static bool Holds(Dictionary<string, int> values, (string Name, char Op, int Value) item)
		{
			int v = Value(values, item.Name);
			switch (item.Op)
			{
				case '>': return v > item.Value;
				case '<': return v < item.Value;
				case '0': return v == 0;
				default: return true;
			}
		}

		static int Value(Dictionary<string, int> values, string name)
		{
			return values.TryGetValue(name, out int v) ? v : 0;
		}

		static bool IsName(string name)
		{
			if (name.Length == 0)
				return false;
			foreach (char c in name)
				if (!char.IsLetterOrDigit(c) && c != '_' && c != '.')
					return false;
			return true;
		}
	}
}
