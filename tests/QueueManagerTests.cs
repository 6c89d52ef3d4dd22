/*
 * Each test starts an in-process queue manager server named QMTEST on a free loopback port. It
 * then drives the server through the library's remote MQI with connect, open, put, get, inquire,
 * set, close and disconnect calls, and checks each call's completion and reason codes. The helpers
 * Connect, Open and Get write into the caller's cc and rc holders, and each call overwrites them,
 * so every assertion must read them before the next call. One test puts a relay built on Pump
 * between client and server so it can hold back the server's answers and then break the
 * connection. Every test stops its listeners in a finally block, so a failed assertion still frees
 * the port.
 */
using System.Net;
using System.Net.Sockets;
using System.Text;
using com.ibm.mq.jmqi;
using com.ibm.mq.jmqi.handles;
using Xunit;

namespace Tests
{
	/// <summary>
	/// The stand-in queue manager (stubs/QueueManager) takes connect, open, put, get, close and disconnect from the
	/// library's own client transport (JmqiMQ for JmqiFactory.REMOTE) over 127.0.0.1.
	/// </summary>
	public class QueueManagerTests
	{
		/// <summary>
		/// These values are bit flags that the tests combine with |. For example, MQOO_OUTPUT |
		/// MQOO_INPUT_AS_Q_DEF = 17 opens a queue for both putting and getting.
		/// </summary>
		private const int MQOO_INPUT_AS_Q_DEF = 1;
		private const int MQOO_OUTPUT = 16;
		private const int MQGMO_WAIT = 1;
		private const int MQGMO_NO_SYNCPOINT = 4;

		/// <summary>
		/// Each test calls this once and passes the result to every helper. The factory is given
		/// the sample thread pool factory and the sample property handler.
		/// </summary>
		private static JmqiEnvironment Env()
		{
			return JmqiFactory.getInstance(new com.ibm.mq.jmqi.samples.SampleThreadPoolFactory(), new com.ibm.mq.jmqi.samples.SamplePropertyHandler());
		}

		private static MQCNO ClientOptions(JmqiEnvironment env, int port)
		{
			MQCNO cno = env.newMQCNO();
			com.ibm.mq.exits.MQCD cd = env.newMQCD();
			cd.setConnectionName("127.0.0.1(" + port + ")");
			cd.setChannelName("SYSTEM.DEF.SVRCONN");
			cno.setClientConn(cd);
			return cno;
		}

		/// <summary>
		/// Asserts reason 0 so that a failed connect stops the test here. Callers take the Hconn
		/// from the returned holder with getHconn.
		/// </summary>
		private static Phconn Connect(JmqiEnvironment env, JmqiMQ mq, int port, Pint cc, Pint rc)
		{
			Phconn phconn = env.newPhconn();
			mq.MQCONNX("QMTEST", ClientOptions(env, port), phconn, cc, rc);
			Assert.Equal(0, rc.x);
			return phconn;
		}

		/// <summary>
		/// Opens the named queue with the given option flags and asserts reason 0. Callers take the
		/// Hobj from the returned holder.
		/// </summary>
		private static Phobj Open(JmqiEnvironment env, JmqiMQ mq, Hconn hconn, string queue, int options, Pint cc, Pint rc)
		{
			MQOD od = env.newMQOD();
			od.setObjectName(queue);
			Phobj phobj = env.newPhobj();
			mq.MQOPEN(hconn, od, options, phobj, cc, rc);
			Assert.Equal(0, rc.x);
			return phobj;
		}

		[Fact]
		public void PutAndGetRoundTripOverTheClientTransport()
		{
			// Port 0 lets the operating system choose a free port. The chosen port is read back
			// from LocalEndpoint, so tests running at the same time do not collide.
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			try
			{
				JmqiEnvironment env = Env();
				// REMOTE selects the client transport, which carries every call over TCP to the
				// listener started above.
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				Phconn phconn = Connect(env, mq, port, cc, rc);
				Hconn hconn = phconn.getHconn();

				Phobj phobj = Open(env, mq, hconn, "TEST.QUEUE", MQOO_OUTPUT | MQOO_INPUT_AS_Q_DEF, cc, rc);
				Hobj hobj = phobj.getHobj();

				byte[] body = Encoding.UTF8.GetBytes("hello from the client transport");
				MQMD md = env.newMQMD();
				// The format field is eight characters padded with blanks. The get side trims the
				// padding before comparing.
				md.setFormat("MQSTR   ");
				mq.MQPUT(hconn, hobj, md, env.newMQPMO(), body.Length, java.nio.ByteBuffer.wrap(body), cc, rc);
				Assert.Equal(0, rc.x);

				MQMD gmd = env.newMQMD();
				MQGMO gmo = env.newMQGMO();
				// With these options the get waits up to 5000 ms for a message, and it removes the
				// message at once rather than under a unit of work.
				gmo.setOptions(MQGMO_WAIT | MQGMO_NO_SYNCPOINT);
				gmo.setWaitInterval(5000);
				byte[] got = new byte[1024];
				Pint dataLength = env.newPint(0);
				// dataLength receives the message's length, which is used to cut the text out of
				// the 1024-byte buffer.
				mq.MQGET(hconn, hobj, gmd, gmo, got.Length, java.nio.ByteBuffer.wrap(got), dataLength, cc, rc);
				Assert.Equal(0, rc.x);
				Assert.Equal("hello from the client transport", Encoding.UTF8.GetString(got, 0, dataLength.x));
				Assert.Equal("MQSTR", gmd.getFormat().Trim());

				mq.MQCLOSE(hconn, phobj, 0, cc, rc);
				Assert.Equal(0, rc.x);
				mq.MQDISC(phconn, cc, rc);
				Assert.Equal(0, rc.x);
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void Put1InquireSetBrowseAndWaitOverTheClientTransport()
		{
			const int MQOO_BROWSE = 8;
			const int MQOO_INQUIRE = 32;
			const int MQOO_SET = 64;
			const int MQGMO_BROWSE_FIRST = 16;
			const int MQGMO_BROWSE_NEXT = 32;
			const int MQIA_INHIBIT_PUT = 10;
			const int MQIA_CURRENT_Q_DEPTH = 3;
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			try
			{
				JmqiEnvironment env = Env();
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				Phconn phconn = Connect(env, mq, port, cc, rc);
				Hconn hconn = phconn.getHconn();

				// Asks the server for its details over the open connection. The name comes back
				// padded with blanks, hence the Trim.
				com.ibm.mq.jmqi.@internal.QueueManagerInfo info = com.ibm.mq.jmqi.@internal.JmqiTools.getQueueManagerInfo(env, mq, hconn);
				Assert.Equal("QMTEST", info.getName().Trim());

				// MQPUT1 opens the queue, puts one message and closes the queue in one call, with
				// no object handle. The two messages put here are why the depth read later is 2.
				foreach (string text in new[] { "first", "second" })
				{
					MQOD pod = env.newMQOD();
					pod.setObjectName("PUT1.QUEUE");
					byte[] data = Encoding.UTF8.GetBytes(text);
					MQMD pmd = env.newMQMD();
					pmd.setFormat("MQSTR   ");
					mq.MQPUT1(hconn, pod, pmd, env.newMQPMO(), data.Length, java.nio.ByteBuffer.wrap(data), cc, rc);
					Assert.Equal(0, rc.x);
				}

				// The combined options come to 1|8|32|64|16 = 121, so this single handle can get,
				// browse, inquire, set and put.
				Phobj phobj = Open(env, mq, hconn, "PUT1.QUEUE", MQOO_INPUT_AS_Q_DEF | MQOO_BROWSE | MQOO_INQUIRE | MQOO_SET | MQOO_OUTPUT, cc, rc);
				Hobj hobj = phobj.getHobj();

				int[] depth = new int[1];
				// Inquires one integer attribute and no character attributes, which is why the
				// count is 0 and the buffer null.
				mq.MQINQ(hconn, hobj, 1, new[] { MQIA_CURRENT_Q_DEPTH }, 1, depth, 0, null, cc, rc);
				Assert.Equal(0, rc.x);
				Assert.Equal(2, depth[0]);
				// Sets the put-inhibit attribute to 1, reads it back, then sets it to 0 again.
				mq.MQSET(hconn, hobj, 1, new[] { MQIA_INHIBIT_PUT }, 1, new[] { 1 }, 0, null, cc, rc);
				Assert.Equal(0, rc.x);
				int[] inhibit = new int[1];
				mq.MQINQ(hconn, hobj, 1, new[] { MQIA_INHIBIT_PUT }, 1, inhibit, 0, null, cc, rc);
				Assert.Equal(0, rc.x);
				Assert.Equal(1, inhibit[0]);
				mq.MQSET(hconn, hobj, 1, new[] { MQIA_INHIBIT_PUT }, 1, new[] { 0 }, 0, null, cc, rc);
				Assert.Equal(0, rc.x);

				// Browsing leaves both messages on the queue, so the two destructive gets that
				// follow still return "first" and then "second". The fifth get finds the queue
				// empty, and Get returns null with cc 2 and rc 2033.
				Assert.Equal("first", Get(env, mq, hconn, hobj, MQGMO_BROWSE_FIRST, 0, cc, rc));
				Assert.Equal("second", Get(env, mq, hconn, hobj, MQGMO_BROWSE_NEXT, 0, cc, rc));
				Assert.Equal("first", Get(env, mq, hconn, hobj, MQGMO_NO_SYNCPOINT, 0, cc, rc));
				Assert.Equal("second", Get(env, mq, hconn, hobj, MQGMO_NO_SYNCPOINT, 0, cc, rc));
				Assert.Null(Get(env, mq, hconn, hobj, MQGMO_NO_SYNCPOINT, 0, cc, rc));
				Assert.Equal(2, cc.x);
				Assert.Equal(2033, rc.x);

				// The get waits 500 ms. The check accepts anything from 400 ms upward to allow for
				// timer slack.
				System.Diagnostics.Stopwatch clock = System.Diagnostics.Stopwatch.StartNew();
				Assert.Null(Get(env, mq, hconn, hobj, MQGMO_WAIT | MQGMO_NO_SYNCPOINT, 500, cc, rc));
				Assert.Equal(2033, rc.x);
				Assert.True(clock.ElapsedMilliseconds >= 400, "waited " + clock.ElapsedMilliseconds + " ms");

				mq.MQCLOSE(hconn, phobj, 0, cc, rc);
				Assert.Equal(0, rc.x);
				mq.MQDISC(phconn, cc, rc);
				Assert.Equal(0, rc.x);
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void AGetWaitsForAPutFromAnotherConversation()
		{
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			try
			{
				JmqiEnvironment env = Env();
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				Phconn phconn = Connect(env, mq, port, cc, rc);
				// Opens a second connection to the same server. A task uses it to put a message
				// 300 ms later, while the main thread blocks in a get with a 3000 ms wait on the
				// first connection. The task uses its own cc2 and rc2 because the blocked get is
				// using cc and rc.
				Phconn phconn2 = Connect(env, mq, port, cc, rc);
				Phobj phobj = Open(env, mq, phconn.getHconn(), "W.QUEUE", MQOO_INPUT_AS_Q_DEF, cc, rc);
				System.Threading.Tasks.Task later = System.Threading.Tasks.Task.Run(() =>
				{
					System.Threading.Thread.Sleep(300);
					Pint cc2 = env.newPint(0);
					Pint rc2 = env.newPint(0);
					MQOD pod = env.newMQOD();
					pod.setObjectName("W.QUEUE");
					byte[] data = Encoding.UTF8.GetBytes("later");
					mq.MQPUT1(phconn2.getHconn(), pod, env.newMQMD(), env.newMQPMO(), data.Length, java.nio.ByteBuffer.wrap(data), cc2, rc2);
					Assert.Equal(0, rc2.x);
				});
				string waited = Get(env, mq, phconn.getHconn(), phobj.getHobj(), MQGMO_WAIT | MQGMO_NO_SYNCPOINT, 3000, cc, rc);
				// Task.Wait rethrows a failed assertion from the task, so a failed put fails the
				// test here.
				Assert.True(later.Wait(3000), "the put from the second conversation did not end");
				Assert.Equal("later", waited);
				mq.MQCLOSE(phconn.getHconn(), phobj, 0, cc, rc);
				Assert.Equal(0, rc.x);
				mq.MQDISC(phconn2, cc, rc);
				Assert.Equal(0, rc.x);
				mq.MQDISC(phconn, cc, rc);
				Assert.Equal(0, rc.x);
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void APutFromABufferWithRoomBeforeItsDataArrivesWhole()
		{
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			try
			{
				JmqiEnvironment env = Env();
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				Phconn phconn = Connect(env, mq, port, cc, rc);
				Phobj phobj = Open(env, mq, phconn.getHconn(), "B.QUEUE", MQOO_OUTPUT | MQOO_INPUT_AS_Q_DEF, cc, rc);
				// The data start 64 bytes into the array, so there is room for a header in front of them.
				byte[] data = Encoding.UTF8.GetBytes("from a buffer with room before its data");
				// The data are copied to offset 64. ByteBuffer.wrap(array, 64, length) then yields
				// a buffer whose position starts at 64 and whose limit ends at 64 + length.
				byte[] array = new byte[64 + data.Length];
				System.Array.Copy(data, 0, array, 64, data.Length);
				// jmqiPut is reached by casting the MQI to JmqiSP and takes an array of buffers.
				// It runs on a task so that a hang fails after 5000 ms instead of blocking the
				// test.
				System.Threading.Tasks.Task put = System.Threading.Tasks.Task.Run(() =>
					((com.ibm.mq.jmqi.system.JmqiSP) mq).jmqiPut(phconn.getHconn(), phobj.getHobj(), env.newMQMD(), env.newMQPMO(),
						new java.nio.ByteBuffer[] { java.nio.ByteBuffer.wrap(array, 64, data.Length) }, cc, rc));
				Assert.True(put.Wait(5000), "the put did not end");
				Assert.Equal(0, rc.x);
				Assert.Equal("from a buffer with room before its data", Get(env, mq, phconn.getHconn(), phobj.getHobj(), MQGMO_WAIT | MQGMO_NO_SYNCPOINT, 3000, cc, rc));
				mq.MQCLOSE(phconn.getHconn(), phobj, 0, cc, rc);
				Assert.Equal(0, rc.x);
				mq.MQDISC(phconn, cc, rc);
				Assert.Equal(0, rc.x);
			}
			finally
			{
				listener.Stop();
			}
		}

		[Fact]
		public void ASegmentGotFromTheProxyQueueReportsItsSegmentAndGroupStatus()
		{
			const int MQMF_SEGMENT = 2;
			const int MQMF_LAST_SEGMENT = 4;
			const int MQGMO_ACCEPT_TRUNCATED_MSG = 64;
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			try
			{
				JmqiEnvironment env = Env();
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				Phconn phconn = Connect(env, mq, port, cc, rc);
				Phobj phobj = Open(env, mq, phconn.getHconn(), "SEG.QUEUE", MQOO_OUTPUT | MQOO_INPUT_AS_Q_DEF, cc, rc);
				MQMD md = env.newMQMD();
				// The message descriptor is set to version 2, which carries the message flags.
				// Here the flags are set to 2|4 = 6, marking the message as the last segment.
				md.setVersion(2);
				md.setMsgFlags(MQMF_SEGMENT | MQMF_LAST_SEGMENT);
				byte[] data = Encoding.UTF8.GetBytes("last segment");
				mq.MQPUT(phconn.getHconn(), phobj.getHobj(), md, env.newMQPMO(), data.Length, java.nio.ByteBuffer.wrap(data), cc, rc);
				Assert.Equal(0, rc.x);
				MQGMO gmo = env.newMQGMO();
				gmo.setVersion(2);
				// A buffer too short for the message: it comes through the proxy queue, truncated.
				gmo.setOptions(MQGMO_NO_SYNCPOINT | MQGMO_ACCEPT_TRUNCATED_MSG);
				// The 4-byte buffer is shorter than the 12-byte "last segment" message. With
				// ACCEPT_TRUNCATED_MSG set, the get returns 2079, and the version 2 get options
				// report the status characters checked below.
				byte[] got = new byte[4];
				mq.MQGET(phconn.getHconn(), phobj.getHobj(), env.newMQMD(), gmo, got.Length, java.nio.ByteBuffer.wrap(got), env.newPint(0), cc, rc);
				Assert.Equal(2079, rc.x);
				Assert.Equal('L', gmo.getSegmentStatus());
				Assert.Equal(' ', gmo.getGroupStatus());
				Assert.Equal(' ', gmo.getSegmentation());
				mq.MQDISC(phconn, cc, rc);
				Assert.Equal(0, rc.x);
			}
			finally
			{
				listener.Stop();
			}
		}

		// A connection that breaks while a get (finding no message) waits for the answer to its
		// request for messages ends the get with 2009; the broken-connection event it raised is one that a reconnection clears.
		[Fact]
		public void AConnectionThatBreaksEndsAGetWaitingForItsExchange()
		{
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			// A relay between client and queue manager that can hold back the answers, then break.
			TcpListener relay = new TcpListener(IPAddress.Loopback, 0);
			relay.Start();
			// The server-to-client pump reads this flag through its lambda. Once the flag is true,
			// answers are still read from the server but dropped.
			bool hold = false;
			TcpClient toClient = null;
			// Accepts one client and connects it to the real server. Bytes from the client are
			// always forwarded, and only the server's answers can be held back.
			System.Threading.Tasks.Task.Run(() =>
			{
				toClient = relay.AcceptTcpClient();
				TcpClient toServer = new TcpClient("127.0.0.1", port);
				System.Threading.Tasks.Task.Run(() => Pump(toClient.GetStream(), toServer.GetStream(), () => false));
				Pump(toServer.GetStream(), toClient.GetStream(), () => hold);
			});
			try
			{
				JmqiEnvironment env = Env();
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				Phconn phconn = Connect(env, mq, ((IPEndPoint) relay.LocalEndpoint).Port, cc, rc);
				Phobj phobj = Open(env, mq, phconn.getHconn(), "BROKEN.QUEUE", MQOO_INPUT_AS_Q_DEF, cc, rc);
				// The get that follows has no wait, so its request reaches the server but its
				// answer is dropped. After 500 ms, closing the client side of the relay breaks the
				// connection.
				hold = true;
				System.Threading.Tasks.Task<string> get = System.Threading.Tasks.Task.Run(() => Get(env, mq, phconn.getHconn(), phobj.getHobj(), MQGMO_NO_SYNCPOINT, 0, cc, rc));
				System.Threading.Thread.Sleep(500);
				toClient.Close();
				Assert.True(get.Wait(10000), "the get did not end");
				Assert.Equal(2009, rc.x);

				// Casts to RemoteHconn to read the events it has recorded; resetReconnectionEvents
				// clears them back to 0.
				com.ibm.mq.jmqi.remote.api.RemoteHconn hconn = (com.ibm.mq.jmqi.remote.api.RemoteHconn) phconn.getHconn();
				Assert.NotEqual(0, hconn.getEventsHad());
				hconn.resetReconnectionEvents();
				Assert.Equal(0, hconn.getEventsHad());
			}
			finally
			{
				// Stops the relay first, then the server, even when an assertion above failed.
				relay.Stop();
				listener.Stop();
			}
		}

		/// <summary>
		/// Copies bytes until Read returns 0 or throws, then closes the destination, which passes a
		/// break on to the other side. For example, closing the client's socket makes the
		/// client-to-server Read fail, and toServer is then closed. Exceptions are swallowed so the
		/// pump task ends quietly.
		/// </summary>
		private static void Pump(System.IO.Stream from, System.IO.Stream to, System.Func<bool> drop)
		{
			byte[] b = new byte[65536];
			try
			{
				// drop is checked for each chunk read, and a dropped chunk is never sent later.
				for (int n; (n = from.Read(b, 0, b.Length)) > 0;)
				{
					if (!drop())
					{
						to.Write(b, 0, n);
					}
				}
			}
			catch (System.Exception)
			{
			}
			to.Close();
		}

		/// <summary>
		/// Gets one message into a 256-byte buffer using a fresh message descriptor, with the wait
		/// interval in milliseconds. It returns the text when rc is 0 and null otherwise, leaving
		/// cc and rc for the caller to check.
		/// </summary>
		private static string Get(JmqiEnvironment env, JmqiMQ mq, Hconn hconn, Hobj hobj, int options, int wait, Pint cc, Pint rc)
		{
			MQGMO gmo = env.newMQGMO();
			gmo.setOptions(options);
			gmo.setWaitInterval(wait);
			byte[] got = new byte[256];
			Pint dataLength = env.newPint(0);
			mq.MQGET(hconn, hobj, env.newMQMD(), gmo, got.Length, java.nio.ByteBuffer.wrap(got), dataLength, cc, rc);
			return rc.x == 0 ? Encoding.UTF8.GetString(got, 0, dataLength.x) : null;
		}

		[Fact]
		public void AnotherQueueManagerNameIsRefusedWith2058()
		{
			TcpListener listener = QueueManager.Server.Start("QMTEST", 0);
			int port = ((IPEndPoint) listener.LocalEndpoint).Port;
			try
			{
				JmqiEnvironment env = Env();
				JmqiMQ mq = env.getMQI(JmqiFactory.REMOTE, 0);
				Pint cc = env.newPint(0);
				Pint rc = env.newPint(0);
				// The server was started as QMTEST, so asking for OTHERQM fails with cc 2 and rc
				// 2058. There is no connection to disconnect afterwards.
				mq.MQCONNX("OTHERQM", ClientOptions(env, port), env.newPhconn(), cc, rc);
				Assert.Equal(2, cc.x);
				Assert.Equal(2058, rc.x);
			}
			finally
			{
				listener.Stop();
			}
		}
	}
}
