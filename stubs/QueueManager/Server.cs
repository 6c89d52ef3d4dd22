// Stands in for a queue manager: listens on 127.0.0.1 and serves the client channel of the
// project's remote transport (com.ibm.mq.jmqi.remote) and the connections of the local bindings'
// library (Bindings.cs), one Channel per accepted socket.
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace QueueManager
{
	public static class Server
	{
		/// <summary>QueueManager NAME [PORT]: serves queue manager NAME on 127.0.0.1:PORT (1414 by default) until stopped.</summary>
		public static int Main(string[] args)
		{
			if (args.Length < 1 || args.Length > 2)
			{
				Console.Error.WriteLine("usage: QueueManager NAME [PORT]");
				return 2;
			}
			int port = args.Length == 2 ? int.Parse(args[1]) : 1414;
			TcpListener listener = Start(args[0], port);
			Console.WriteLine("queue manager " + args[0] + " listening on 127.0.0.1:" + ((IPEndPoint)listener.LocalEndpoint).Port);
			Thread.Sleep(Timeout.Infinite);
			return 0;
		}

		/// <summary>Starts serving queue manager name on 127.0.0.1:port (0 picks a free port) on background threads; the caller stops it with listener.Stop().</summary>
		public static TcpListener Start(string name, int port)
		{
			Store store = new Store(name);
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
					Channel channel = new Channel(store, client);
					Thread t = new Thread(channel.Run);
					t.IsBackground = true;
					t.Start();
				}
			});
			acceptor.IsBackground = true;
			acceptor.Start();
			return listener;
		}
	}
}
