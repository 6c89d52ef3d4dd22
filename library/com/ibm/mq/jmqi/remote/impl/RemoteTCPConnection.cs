/*
 * Turns a channel's connection settings into one connected socket, then moves raw bytes over it.
 * The constructor only copies the specification into inherited fields. protocolConnect walks the
 * connection-name entries and hands each one to connnectUsingLocalAddress, which resolves the
 * host, opens the socket and, on success, fills socket, inputStream, outputStream, remoteHost and
 * remotePort. send and receive work only through those streams, and protocolDisconnect closes the
 * socket. Each failure leaves this class as a JmqiException with completion code MQCC_FAILED and
 * an AMQ9213 insert naming the TCP call that failed.
 */
using System;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.impl
{
	/// <summary>
	/// The TCP socket under the client transport: it connects to the first reachable entry of the
	/// channel's connection name ("host(port)", entries separated by commas, port 1414 when none
	/// is given), optionally from a local address, and sends and receives the flows' bytes.
	/// </summary>
	public class RemoteTCPConnection : RemoteConnection
	{
		/// <summary>
		/// Used for a remote entry that names no port. The local address is parsed with 0 instead,
		/// which lets the system pick the local port.
		/// </summary>
		private const int DEFAULT_PORT = 1414;

		/// <summary>
		/// Set before each connect attempt and cleared when that attempt fails or on disconnect.
		/// After the entry loop in protocolConnect, a null here means no entry got through.
		/// </summary>
		private java.net.Socket socket;
		/// <summary>
		/// Both streams are filled only after a successful connect. send and receive copy them into
		/// locals and throw, instead of writing or reading, while they are still null.
		/// </summary>
		private java.io.InputStream inputStream;
		private java.io.OutputStream outputStream;
		/// <summary>
		/// Recorded only when a connect succeeds. Until then getRemoteHostDescr yields just "(0)",
		/// because C# concatenates a null string as empty.
		/// </summary>
		private string remoteHost;
		private int remotePort;
		/// <summary>
		/// Kept only for writeTraceInfo; nothing in this class sends heartbeats with it.
		/// </summary>
		private int heartbeatInterval;

		/// <summary>
		/// Nothing is opened here. The connection name and local address are read from the channel
		/// definition (clientConn) later, when protocolConnect runs.
		/// </summary>
		internal RemoteTCPConnection(JmqiEnvironment env, RemoteConnectionSpecification spec, com.ibm.mq.jmqi.remote.api.RemoteFAP fap, string qmName, int connectOptions, int jmqiFlags)
			: base(env)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "<init>(JmqiEnvironment,RemoteConnectionSpecification,RemoteFAP,String,int,int)", new object[] { env, spec, fap, qmName, java.lang.Integer.valueOf(connectOptions), java.lang.Integer.valueOf(jmqiFlags) });
			}
			this.remoteConnectionSpec = spec;
			this.fap = fap;
			this.qMgrName = qmName;
			this.connectionOptions = connectOptions;
			this.jmqiFlags = jmqiFlags;
			this.clientConn = spec.getMqcd();
			this.sslConfig = spec.getMqsco();
			this.commsBufferPool = fap.getCommsBufferPool();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "<init>(JmqiEnvironment,RemoteConnectionSpecification,RemoteFAP,String,int,int)");
			}
		}

		/// <summary>The socket of a connection, for the privileged connect action.</summary>
		internal static java.net.Socket accessSocket(RemoteTCPConnection connection)
		{
			return connection.socket;
		}

		internal override void protocolConnect()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolConnect()");
			}
			string connectionName = clientConn.getConnectionName();
			if (connectionName == null || java.lang.String.instancehelper_trim(connectionName).Length == 0)
			{
				connectionName = "localhost";
			}
			string localAddress = clientConn.getLocalAddress();
			JmqiException lastFailure = null;
			// Entries are tried left to right, and the first that connects ends the loop. For
			// "hostA(1415), ,hostB" it tries hostA on 1415, skips the blank entry, then tries
			// hostB on 1414 if hostA failed.
			foreach (string entry in java.lang.String.instancehelper_split(connectionName, ","))
			{
				string trimmed = java.lang.String.instancehelper_trim(entry);
				if (trimmed.Length == 0)
				{
					continue;
				}
				ConnectionName name = new ConnectionName(trimmed, DEFAULT_PORT);
				try
				{
					java.net.InetSocketAddress local = null;
					// The local address is parsed again for every entry, with port 0 when it names
					// none.
					if (localAddress != null && java.lang.String.instancehelper_trim(localAddress).Length > 0)
					{
						ConnectionName localName = new ConnectionName(java.lang.String.instancehelper_trim(localAddress), 0);
						local = new java.net.InetSocketAddress(localName.getMachine(), localName.getPort());
					}
					connnectUsingLocalAddress(local, name.getMachine(), java.lang.Integer.toString(name.getPort()));
					// Clearing the failure here stops an earlier entry's exception from being
					// thrown after a later entry has succeeded.
					lastFailure = null;
					break;
				}
				catch (JmqiException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolConnect()", e);
					}
					// Only the latest failure is kept; earlier ones survive only in trace.
					lastFailure = e;
				}
			}
			// A null socket with no recorded failure happens when every entry was blank after
			// trimming, for example ",,". The exception then names the whole connection name.
			if (socket == null || lastFailure != null)
			{
				JmqiException ex = lastFailure ?? new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "connect", connectionName, null }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2538, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolConnect()", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolConnect()");
			}
		}

		/// <summary>
		/// Resolves the host first, through the privileged action when a local address is given. It
		/// then binds and connects, and turns each failure into a JmqiException whose inserts carry
		/// the host and port.
		/// </summary>
		private void connnectUsingLocalAddress(java.net.InetSocketAddress localAddress, string hostName, string port)
		{
			java.net.InetAddress address;
			if (localAddress != null)
			{
				address = (java.net.InetAddress) java.security.AccessController.doPrivileged(new LocalAddressResolveAction(this, localAddress, hostName));
			}
			else
			{
				address = resolveHostname(hostName);
			}
			// The port string was made by Integer.toString from ConnectionName, so parsing it
			// gives back the same number.
			int portNumber = java.lang.Integer.parseInt(port);
			// A host that does not resolve fails before any socket is created, with
			// "gethostbyname" named as the failing call.
			if (address == null)
			{
				throw new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "gethostbyname", hostName, null }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2538, null);
			}
			java.net.Socket newSocket = new java.net.Socket();
			// Assigned before connecting, so accessSocket already returns this socket while the
			// privileged action runs.
			socket = newSocket;
			try
			{
				if (localAddress != null)
				{
					newSocket.bind(localAddress);
				}
				// The action returns an IOException instead of throwing it. Rethrowing it here
				// sends it through the same cleanup as a bind failure.
				java.io.IOException failure = (java.io.IOException) java.security.AccessController.doPrivileged(new ConnectSocketAction(this, env.getConfiguration(), new java.net.InetSocketAddress(address, portNumber)));
				if (failure != null)
				{
					throw failure;
				}
				// No-delay sends small flows at once; keepalive lets the system notice a dead peer
				// on an idle socket.
				newSocket.setTcpNoDelay(true);
				newSocket.setKeepAlive(true);
				inputStream = newSocket.getInputStream();
				outputStream = newSocket.getOutputStream();
				remoteHost = hostName;
				remotePort = portNumber;
			}
			catch (java.io.IOException e)
			{
				// The half-built socket is dropped and closed, and a failing close is ignored. The
				// original IOException becomes the cause of the new JmqiException.
				socket = null;
				try
				{
					newSocket.close();
				}
				catch (java.io.IOException)
				{
				}
				throw new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "connect", hostName + "(" + port + ")", e.getMessage() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2538, e);
			}
		}

		private java.net.InetAddress resolveHostname(string hostName)
		{
			// Any result that is not an InetAddress, null included, comes back as null, and the
			// caller reports that as a failed lookup.
			object result = java.security.AccessController.doPrivileged(new ResolveHostnameAction(this, hostName));
			return result as java.net.InetAddress;
		}

		internal override void protocolDisconnect()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolDisconnect()");
			}
			// The field is cleared before closing, so a second call finds null and does nothing. A
			// failing close is only traced.
			java.net.Socket s = socket;
			socket = null;
			if (s != null)
			{
				try
				{
					s.close();
				}
				catch (java.io.IOException e)
				{
					if (Trace.isOn)
					{
						Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolDisconnect()", e);
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolDisconnect()");
			}
		}

		protected internal override void send(byte[] buffer, int offset, int length, int segmentType, int tshType)
		{
			java.io.OutputStream os = outputStream;
			if (os == null)
			{
				throw new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "send", getRemoteHostDescr(), null }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, null);
			}
			try
			{
				// The whole range is written and flushed before returning. An IOException surfaces
				// as a JmqiException carrying the host description and the cause's message.
				os.write(buffer, offset, length);
				os.flush();
			}
			catch (java.io.IOException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "send(byte [ ],int,int,int,int)", e);
				}
				throw new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "send", getRemoteHostDescr(), e.getMessage() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, e);
			}
		}

		/// <summary>Reads what is available (at least one byte); -1 once the other end has closed.</summary>
		public override int receive(byte[] buffer, int offset, int length)
		{
			java.io.InputStream input = inputStream;
			if (input == null)
			{
				throw new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "recv", getRemoteHostDescr(), null }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, null);
			}
			try
			{
				// Returns read's count unchanged, and that count may be smaller than length.
				return input.read(buffer, offset, length);
			}
			catch (java.io.IOException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "receive(byte [ ],int,int)", e);
				}
				throw new JmqiException(env, JmqiException.AMQ9213, new string[] { "TCP", "recv", getRemoteHostDescr(), e.getMessage() }, com.ibm.mq.constants.CMQC.MQCC_FAILED, 2009, e);
			}
		}

		public override bool isSecure()
		{
			return false;
		}

		public override string getRemoteCertIssuerDN()
		{
			return null;
		}

		protected internal override bool protocolSupportsAsyncMode()
		{
			return true;
		}

		protected internal override void protocolSetHeartbeatInterval(int interval)
		{
			heartbeatInterval = interval;
		}

		/// <summary>The receive thread blocks on the socket; heartbeats come from the other end.</summary>
		protected internal override void protocolSetupAsyncMode()
		{
			try
			{
				if (socket != null)
				{
					// A timeout of 0 makes reads block without limit. A failure to set it is
					// traced and otherwise ignored.
					socket.setSoTimeout(0);
				}
			}
			catch (java.io.IOException e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jmqi.remote.impl.RemoteTCPConnection", "protocolSetupAsyncMode()", e);
				}
			}
		}

		/// <summary>A plain TCP link has no session key to renew.</summary>
		protected internal override void protocolSecureKeyReset()
		{
		}

		internal override string getRemoteHostDescr()
		{
			return remoteHost + "(" + remotePort + ")";
		}

		internal override string getTrpType()
		{
			return "TCP";
		}

		public override void writeTraceInfo(java.lang.StringBuffer sb)
		{
			// Appends host(port) and the last interval passed to protocolSetHeartbeatInterval.
			sb.append(",host=").append(getRemoteHostDescr()).append(",hbint(set)=").append(heartbeatInterval);
		}
	}
}
