/*
 * Connects to a logging server over TCP and announces itself by sending two lines, a client name
 * and the local host name, through printStream. Its thread then only reads the socket until it
 * closes or fails, and afterwards ends the whole process.
 */
using System;
namespace com.ibm.disthub2.impl.util
{
	public class LoggerClient : java.lang.Thread
	{
		public LoggerClient(string str, bool b)
		{
			global::java.net.URL url = new global::java.net.URL("http" + global::java.lang.String.instancehelper_substring(str, global::java.lang.String.instancehelper_indexOf(str, ':')));
			socket = new global::java.net.Socket(url.getHost(), url.getPort());
			printStream = new global::java.io.PrintStream(socket.getOutputStream());
			clientName = global::java.lang.String.instancehelper_trim(global::java.lang.String.instancehelper_replace(url.getFile(), '/', ' '));
			printStream.println(clientName);
			printStream.println(socket.getLocalAddress().getHostName());
			if (b)
			{
				start();
			}
		}

		public LoggerClient(string str)
			: this(str, true)
		{
		}

		public override void run()
		{
			try
			{
				global::java.io.InputStream inputStream = socket.getInputStream();
				while (inputStream.read() != -1)
				{
				}
			}
			catch (global::System.Exception)
			{
			}
			global::java.lang.System.exit(-1);
		}

		public global::java.net.Socket socket;

		public global::java.io.PrintStream printStream;

		internal string clientName;

		private bool spin;
	}
}
