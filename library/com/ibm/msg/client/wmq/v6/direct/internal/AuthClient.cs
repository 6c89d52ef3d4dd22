using System;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	/// <summary>
	/// The client side of the sign-in exchange on a new connection: proposes the configured
	/// protocols, runs the SSL handshake first when the broker picks an SSL protocol, then sends
	/// the principal's name, password and properties and reads the broker's answer.
	/// </summary>
	public class AuthClient : AuthBase
	{
		private readonly java.net.Socket socket;

		private readonly AuthPrincipal principal;

		private readonly java.util.Properties properties;

		private readonly short[] protocols;

		private readonly ISSL issl;

		public AuthClient(java.net.Socket socket, AuthPrincipal principal, java.util.Properties properties, short[] protocols, ISSL issl)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthClient", "<init>(Socket,AuthPrincipal,Properties,short [ ],ISSL)", new object[] { socket, principal, properties, protocols, issl });
			}
			this.socket = socket;
			this.principal = principal;
			this.properties = properties;
			this.protocols = protocols;
			this.issl = issl;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthClient", "<init>(Socket,AuthPrincipal,Properties,short [ ],ISSL)");
			}
		}

		/// <summary>
		/// Runs the exchange; the result holds the broker's name for the principal, the broker's
		/// properties (for example its release) and, after SSL, the session's master secret.
		/// </summary>
		public virtual global::com.ibm.disthub2.spi.AuthResult authenticate()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthClient", "authenticate()");
			}
			global::com.ibm.disthub2.spi.AuthResult result = new global::com.ibm.disthub2.spi.AuthResult();
			java.io.DataInputStream inn = new java.io.DataInputStream(socket.getInputStream());
			java.io.DataOutputStream outt = new java.io.DataOutputStream(socket.getOutputStream());
			// Announce the protocols, in order of preference.
			outt.writeInt(PROTOCOL_ID);
			outt.writeShort(HELLO);
			outt.writeShort(protocols.Length);
			for (int i = 0; i < protocols.Length; i++)
			{
				outt.writeShort(protocols[i]);
			}
			outt.flush();
			if (inn.readInt() != PROTOCOL_ID)
			{
				throw new java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-402291761, null));
			}
			// The broker must pick one of the proposals.
			short chosen = inn.readShort();
			bool proposed = false;
			for (int i = 0; i < protocols.Length; i++)
			{
				if (protocols[i] == chosen)
				{
					proposed = true;
				}
			}
			if (!proposed)
			{
				throw new java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(698806460, null));
			}
			if (isSSL(chosen))
			{
				if (issl == null)
				{
					throw new java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(698806460, null));
				}
				// The rest of the exchange runs inside the SSL session.
				ISSLSession session = issl.createSession(socket, principal.getSSLCredentials(), false, false);
				result.sharedSecret = session.getMasterSecret();
				inn = new java.io.DataInputStream(session.getSocket().getInputStream());
				outt = new java.io.DataOutputStream(session.getSocket().getOutputStream());
			}
			outt.writeInt(PROTOCOL_ID);
			outt.writeShort(CHALLENGE_REPLY);
			outt.writeUTF(principal.getName() != null ? principal.getName() : "");
			outt.writeUTF(principal.getPassword() != null ? principal.getPassword() : "");
			outt.writeUTF(propertiesToString(properties));
			outt.flush();
			if (inn.readInt() != PROTOCOL_ID)
			{
				throw new java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-402291761, null));
			}
			short answer = inn.readShort();
			if (answer != RESULT_OK && answer != RESULT_OK_NO_DATA)
			{
				throw new java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(1472973823, null));
			}
			result.authPrincipal = principal;
			if (answer == RESULT_OK)
			{
				inn.readUTF();
				result.authMetaData = stringToProperties(inn.readUTF());
			}
			else
			{
				// No properties: the broker's release is unknown.
				result.authMetaData = new java.util.Properties();
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthClient", "authenticate()", result);
			}
			return result;
		}
	}
}
