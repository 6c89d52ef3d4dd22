/*
 * Provides the client side of session security for a direct connection, with optional SSL setup,
 * authentication of a socket, and per-message quality-of-protection (QOP) framing. The constructor
 * prepares SSL credentials when the configured auth protocols need SSL. authorize then runs the
 * handshake, stores the resulting SecurityContext in sc, and creates qopCache if QOP is on.
 * incoming, outgoing, framePropagationMessage, getQop and qopUpdate all depend on that state, so
 * authorize must succeed before they are used. An AuthTimer thread can close the socket if
 * authentication outlasts the configured timeout; it coordinates with authorize through toAuth and
 * this object's monitor.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.wmq.v6.direct.@internal
{
	[Implements(new string[] { "com.ibm.disthub2.impl.client.Security", "com.ibm.disthub2.spi.ClientExceptionConstants", "com.ibm.disthub2.spi.ClientLogConstants" })]
	public class SxaSecurityImpl : global::java.lang.Object, global::com.ibm.disthub2.impl.client.Security, global::com.ibm.disthub2.spi.ClientExceptionConstants, global::com.ibm.disthub2.spi.ExceptionConstants, global::com.ibm.disthub2.spi.ClientLogConstants, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.v6/src/com/ibm/msg/client/wmq/v6/direct/internal/SxaSecurityImpl.java";

		// Per-class debug channel; each debug call below is gated by debugIt with a level bit, so
		// the message text is built only when that level is on.
		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;

		// SSL provider; stays null unless the constructor found that the auth protocols need SSL.
		protected internal ISSL issl;

		// Credentials made by issl in the constructor; RealSecUsername.getSSLCredentials hands out
		// this field, so it is null when SSL was not set up.
		protected internal global::System.Object isslCreds;

		// Set only by a successful authorize; every QOP framing and decryption path dereferences
		// it.
		protected internal global::com.ibm.disthub2.impl.security.SecurityContext sc;

		// Maps a string key from a message to a QOP byte; created only by authorize when QOP is
		// enabled, filled by qopUpdate, read by getQop.
		protected internal global::java.util.Hashtable qopCache;

		internal static global::java.lang.Byte qopMintegrity;

		internal static global::java.lang.Byte qopPrivacy;

		// Socket whose authentication is in progress, guarded by this object's monitor; non-null
		// tells AuthTimer the handshake has not finished yet.
		protected internal global::java.net.Socket toAuth;

		// Shared configuration; authorize may set its ENABLE_QOP_SECURITY flag, which changes how
		// all later framing methods behave.
		internal global::com.ibm.disthub2.impl.client.BaseConfig baseConfig;

		// Exposes the boxed 6 set in the static constructor; outgoing treats any QOP with both
		// bits of 6 set as needing a digest.
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static global::java.lang.Byte QOP_MINTEGRITY
		{
			[HideFromJava]
			get
			{
				return qopMintegrity;
			}
		}

		// Exposes the boxed 14 set in the static constructor; 14 is the value incoming and
		// outgoing treat as needing session encryption.
		[Modifiers(Modifiers.Protected | Modifiers.Static | Modifiers.Final)]
		protected internal static global::java.lang.Byte QOP_PRIVACY
		{
			[HideFromJava]
			get
			{
				return qopPrivacy;
			}
		}

		// Traces the source id once, then creates the debug channel and the two boxed QOP
		// constants before any instance exists.
		[LineNumberTable(new byte[] { 23, 103, 249, 82, 239, 71, 107 })]
		static SxaSecurityImpl()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "static", "SCCS id", sccsid);
			}
			debug = new global::com.ibm.disthub2.impl.client.DebugObject("SxaSecurityImpl");
			qopMintegrity = global::java.lang.Byte.valueOf(6);
			qopPrivacy = global::java.lang.Byte.valueOf(14);
		}

		// Prepares SSL only when AuthBase reports that the parsed auth protocols need it: a JSSE
		// provider, its enabled cipher suites, and credentials built from the configured socket
		// factory, peer name and cert stores. Otherwise issl and isslCreds stay null. An
		// ISSLException from any of these steps is wrapped in an AuthException, so the object is
		// never returned half set up.
		[LineNumberTable(new byte[]
		{
			61, 232, 47, 103, 231, 72, 231, 73, 103, 218,
			167, 250, 70, 139, 103, 204, 150, 103, 236, 70,
			159, 13, 103, 172, 255, 5, 78, 226, 52, 97,
			103, 177, 159, 8, 103, 178, 200, 103, 176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "com.ibm.disthub2.spi.AuthException" })]
		public SxaSecurityImpl(global::com.ibm.disthub2.impl.client.BaseConfig bc)
		{
			issl = null;
			isslCreds = null;
			toAuth = null;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "<init>(BaseConfig)", new object[] { bc });
			}
			baseConfig = bc;
			if (AuthBase.SSLrequired(AuthBase.parseAuthProtocols(baseConfig.AUTH_PROTOCOLS)))
			{
				try
				{
					issl = new JsseImpl();
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Instantiated JsseImpl", null);
					}
					issl.setEnabledCipherSuites(baseConfig.SSL_CIPHER_SUITES);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Set cipherSuites", null);
					}
					JsseCredsImpl credentials = new JsseCredsImpl(baseConfig.SSL_SOCKET_FACTORY, baseConfig.SSL_PEER_NAME, baseConfig.SSL_CERT_STORES);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Created JsseCredsImpl object", null);
					}
					isslCreds = issl.createCredentials(credentials);
				}
				catch (global::com.ibm.mq.jms.ISSLException ex)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "<init>(BaseConfig)", ex);
					}
					global::com.ibm.disthub2.spi.AuthException ex2 = new global::com.ibm.disthub2.spi.AuthException(1, new global::java.lang.RuntimeException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(841495238, new object[1]
					{
						new global::com.ibm.disthub2.impl.util.ExceptionWrapper(ex)
					})), null);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "<init>(BaseConfig)", ex2);
					}
					throw ex2;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "<init>(BaseConfig)");
			}
		}

		// Wraps a user name and password in a RealSecUsername bound to this instance, replacing a
		// null user or password with an empty string so the principal always holds non-null
		// strings. The password is masked in trace output when it is present.
		[LineNumberTable(new byte[] { 160, 68, 103, 223, 9, 125, 103, 177 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual global::com.ibm.disthub2.spi.Principal createPrincipal(string user, string passwd)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "createPrincipal(String,String)", new object[2]
				{
					user,
					(passwd != null) ? "********" : passwd
				});
			}
			global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.RealSecUsername realSecUsername = new global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.RealSecUsername(this, (user != null) ? user : "", (passwd != null) ? passwd : "");
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "createPrincipal(String,String)", realSecUsername);
			}
			return realSecUsername;
		}

		// Authenticates over the socket with the given principal, stores the shared secret in sc,
		// and returns the peer's release number. The principal must be an AuthPrincipal, or the
		// cast fails and the failure is reported as an IOException. Any exception is wrapped in an
		// IOException, with a separate reason code for crypto setup failures.
		[LineNumberTable(new byte[]
		{
			160, 94, 103, 190, 110, 249, 70, 102, 113, 177,
			114, 104, 103, 109, 127, 2, 130, 159, 1, 191,
			101, 191, 1, 111, 105, 103, 102, 255, 105, 69,
			120, 127, 3, 147, 255, 48, 95, 229, 35, 98,
			103, 179, 110, 159, 25, 124, 103, 179, 136, 98,
			103, 179, 110, 159, 25, 124, 103, 179, 168, 111,
			203, 110, 223, 0, 103, 183
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual int authorize(global::java.net.Socket socket, global::com.ibm.disthub2.spi.Principal creds)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "authorize(Socket,Principal)", new object[2] { socket, creds });
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "authorize", socket);
			}
			int remoteRelease;
			try
			{
				global::java.util.Properties properties = new global::java.util.Properties();
				// Advertises this client's release to the peer; the peer's own "release" entry in
				// the returned metadata becomes the return value.
				properties.put("release", "1.2");
				short[] array = AuthBase.parseAuthProtocols(baseConfig.AUTH_PROTOCOLS);
				// With a positive timeout, toAuth is published and a timer is started while this
				// monitor is held. The timer cannot begin its wait until the monitor is released,
				// so it never misses toAuth. With a timeout of zero or less, no timer runs and
				// authentication can block without limit.
				if (baseConfig.AUTH_TIMEOUT > 0)
				{
					global::System.Threading.Monitor.Enter(this);
					try
					{
						toAuth = socket;
						// Uses the configured scheduler when one exists, and a fresh thread
						// otherwise.
						if (baseConfig.THREADER != null)
						{
							baseConfig.THREADER.schedule(new global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.AuthTimer(this, baseConfig.AUTH_TIMEOUT));
						}
						else
						{
							new global::java.lang.Thread(new global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.AuthTimer(this, baseConfig.AUTH_TIMEOUT)).start();
						}
					}
					finally
					{
						global::System.Threading.Monitor.Exit(this);
					}
				}
				global::com.ibm.disthub2.spi.AuthResult authResult = new AuthClient(socket, (AuthPrincipal)creds, properties, array, issl).authenticate();
				// Clearing toAuth and waking the timer under the same monitor makes the timer find
				// null and leave the socket open. If this notify happens before the timer starts
				// waiting, the timer waits its full time, still finds null, and does nothing.
				if (baseConfig.AUTH_TIMEOUT > 0)
				{
					global::System.Threading.Monitor.Enter(this);
					try
					{
						toAuth = null;
						global::java.lang.Object.instancehelper_notifyAll(this);
					}
					finally
					{
						global::System.Threading.Monitor.Exit(this);
					}
				}
				// Boolean.valueOf returns true only for the text "true" in any case. A missing
				// "qop" entry defaults to "false", so QOP is only switched on here, never off, and
				// the flag is written into the shared config behind a memory barrier.
				remoteRelease = global::com.ibm.disthub2.impl.util.Release.getRemoteRelease(authResult.authMetaData.getProperty("release"));
				if (global::java.lang.Boolean.valueOf(authResult.authMetaData.getProperty("qop", "false")).booleanValue())
				{
					baseConfig.ENABLE_QOP_SECURITY = true;
					global::System.Threading.Thread.MemoryBarrier();
				}
				// The context records whether QOP was on at this point; the later framing methods
				// read the flag again from baseConfig.
				sc = new global::com.ibm.disthub2.impl.security.SecurityContext(creds, authResult.sharedSecret, baseConfig.ENABLE_QOP_SECURITY);
			}
			catch (global::com.ibm.disthub2.impl.security.CryptoInstantiationException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "authorize(Socket,Principal)", ex, 1);
				}
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "authorize", new global::java.lang.StringBuilder().append("Failed with exception: ").append(new global::com.ibm.disthub2.impl.util.ExceptionWrapper(ex))
						.toString());
				}
				global::java.io.IOException ex2 = new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-911376984, new object[1] { ex }));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "authorize(Socket,Principal)", ex2, 1);
				}
				throw ex2;
			}
			catch (global::java.lang.Exception ex3)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "authorize(Socket,Principal)", ex3, 2);
				}
				if (debug.debugIt(16))
				{
					debug.debug(-153415734321212L, "authorize", new global::java.lang.StringBuilder().append("Failed with exception: ").append(new global::com.ibm.disthub2.impl.util.ExceptionWrapper(ex3))
						.toString());
				}
				global::java.io.IOException ex2 = new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-873358984, new object[1] { ex3 }));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "authorize(Socket,Principal)", ex2, 2);
				}
				throw ex2;
			}
			// The cache exists only when QOP is on, so qopUpdate throws on a session without QOP.
			if (baseConfig.ENABLE_QOP_SECURITY)
			{
				qopCache = new global::java.util.Hashtable();
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "authorize", global::java.lang.Integer.valueOf(remoteRelease));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "authorize(Socket,Principal)", global::java.lang.Integer.valueOf(remoteRelease));
			}
			return remoteRelease;
		}

		// Checks and, where needed, decrypts an incoming framed message in place, and returns the
		// protection object used. When QOP is off the bytes are not touched and null is returned.
		// When QOP is on, integrity is checked first. Only a frame whose QOP byte is 14 is
		// decrypted with the server key and decrypt IV from sc, and only then is a non-null
		// MessageProtection returned.
		[LineNumberTable(new byte[]
		{
			160, 204, 103, 218, 110, 217, 98, 111, 122, 139,
			108, 125, 194, 110, 190, 110, 185, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual global::com.ibm.disthub2.impl.formats.MessageEncrypter incoming(byte[] msg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "incoming(byte [ ])", new object[1] { msg });
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "incoming", msg);
			}
			global::com.ibm.disthub2.impl.security.MessageProtection messageProtection = null;
			if (baseConfig.ENABLE_QOP_SECURITY)
			{
				global::com.ibm.disthub2.impl.security.Qop.checkIntegrity(msg, sc, false, baseConfig.ENABLE_QOP_SECURITY);
				sbyte b = (sbyte)global::com.ibm.disthub2.impl.formats.Framing.qop(msg);
				if (b == 14)
				{
					messageProtection = sc.getMP();
					global::com.ibm.disthub2.impl.security.Qop.sessionDecrypt(msg, messageProtection, sc.getServerKey(), sc.getDecryptIV());
				}
			}
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "incoming", global::com.ibm.disthub2.impl.util.Hex.toString(msg));
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "incoming", messageProtection);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "incoming(byte [ ])", messageProtection);
			}
			return messageProtection;
		}

		// Encodes a message into a new framed byte array under the requested QOP. The result is
		// laid out as overhead header bytes followed by the encoded body. For example, with
		// overhead 20 and an encoded length of 100, the array holds 120 bytes and the body sits at
		// indexes 20 to 119.
		[LineNumberTable(new byte[]
		{
			159, 50, 99, 103, 191, 4, 110, 191, 0, 115,
			113, 103, 177, 135, 116, 115, 105, 107, 110, 101,
			131, 100, 123, 133, 99, 102, 157, 159, 17, 191,
			9, 110, 191, 0, 110, 186, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual byte[] outgoing(global::com.ibm.disthub2.impl.formats.MessageHandle msg, byte qop)
		{
			// The byte is sign-extended through sbyte, so the values used here (1, 6, 14) compare
			// unchanged.
			int num = (sbyte)qop;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "outgoing(MessageHandle,byte)", new object[2]
				{
					msg,
					global::java.lang.Byte.valueOf((byte)num)
				});
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "outgoing", msg, global::java.lang.Byte.valueOf((byte)num));
			}
			// Without QOP, only the plain value 1 is allowed; any other value is refused before
			// any bytes are built.
			if (!baseConfig.ENABLE_QOP_SECURITY && num != 1)
			{
				global::java.io.IOException ex = new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1015179332, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "outgoing(MessageHandle,byte)", ex);
				}
				throw ex;
			}
			// Only QOP 14 passes a MessageProtection to the encoder, so only that case encodes the
			// body encrypted.
			global::com.ibm.disthub2.impl.security.MessageProtection mp = (num == 14) ? sc.getMP() : null;
			int overhead = global::com.ibm.disthub2.impl.formats.Framing.overhead((byte)num, sc.getMP(), false);
			int encodedLength = msg.getEncodedLength(mp);
			byte[] array = new byte[overhead + encodedLength];
			// toByteArray returns a count that matters only for QOP 14; other values reset it to
			// 0, and framing then receives -1 in its place.
			int num2 = msg.toByteArray(array, overhead, encodedLength, mp);
			if (num != 14)
			{
				num2 = 0;
			}
			// QOP 1 gets plain framing with no digest and no channel protection; every other value
			// goes through Qop framing and channelProtect, which uses the next send count from sc.
			if (num == 1)
			{
				global::com.ibm.disthub2.impl.formats.Framing.frameMessage(array, msg.getInterpreterId(), msg.getEncodingSchema().getId(), array.Length);
			}
			else
			{
				byte[] digest = null;
				// The digest is needed when both bits of 6 are set. 6 & 6 = 6 and 14 & 6 = 6, so
				// both values get a digest, while 1 & 6 = 0 gets none. With count n, the digest
				// covers the body after its first n bytes, so for QOP 6 (n = 0) it covers the
				// whole body.
				if ((num & 6) == 6)
				{
					digest = global::com.ibm.disthub2.impl.security.Qop.computeDigest(array, overhead + num2, encodedLength - num2, sc.getMP());
				}
				global::com.ibm.disthub2.impl.security.Qop.frameMessage(array, msg.getInterpreterId(), msg.getEncodingSchema().getId(), (byte)num, (num != 14) ? (-1) : num2, sc, digest, true, overhead + encodedLength);
				global::com.ibm.disthub2.impl.security.Qop.channelProtect(array, sc.getMP(), sc.getNextSendCount(), sc.getClientMAC());
			}
			if (debug.debugIt(16))
			{
				debug.debug(-153415734321212L, "outgoing", global::com.ibm.disthub2.impl.util.Hex.toString(array));
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "outgoing", array);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "outgoing(MessageHandle,byte)", array);
			}
			return array;
		}

		// Puts a propagation header in front of a copy of seq: QOP 14 framing through sc when QOP
		// is on, plain framing otherwise. For example, with a 50-byte seq and an overhead of 8,
		// the result is 58 bytes and seq is copied to indexes 8 to 57. The input array is never
		// changed.
		[LineNumberTable(new byte[]
		{
			161, 63, 103, 218, 110, 185, 117, 115, 106, 107,
			111, 111, 130, 168, 110, 153, 103, 177
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual byte[] framePropagationMessage(byte[] seq)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "framePropagationMessage(byte [ ])", new object[1] { seq });
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "framePropagationMessage", seq);
			}
			int num = (baseConfig.ENABLE_QOP_SECURITY ? 14 : 1);
			int overhead = global::com.ibm.disthub2.impl.formats.Framing.overhead((byte)num, sc.getMP(), true);
			byte[] array = new byte[seq.Length + overhead];
			global::java.lang.System.arraycopy(seq, 0, array, overhead, seq.Length);
			if (baseConfig.ENABLE_QOP_SECURITY)
			{
				global::com.ibm.disthub2.impl.security.Qop.framePropagationMessage(array, sc, true, array.Length);
			}
			else
			{
				global::com.ibm.disthub2.impl.formats.Framing.framePropagationMessage(array, array.Length);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "framePropagationMessage", array);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "framePropagationMessage(byte [ ])", array);
			}
			return array;
		}

		// Chooses the QOP for an outgoing message. The result is always 1 when QOP is off. When
		// QOP is on, the choice read from field 149 decides. Choice 10 takes the single-hop
		// control rule applied to choice field 162. Choice 1 looks up the string in field 4 in
		// qopCache. Any other choice takes the payload rule for that choice.
		[LineNumberTable(new byte[]
		{
			161, 103, 103, 186, 110, 185, 98, 114, 108, 101,
			114, 98, 100, 104, 130, 104, 114, 99, 104, 162,
			104, 227, 69, 110, 190, 103, 182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual byte getQop(global::com.ibm.disthub2.impl.formats.MessageHandle msg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "getQop(MessageHandle)", new object[1] { msg });
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getQop", msg);
			}
			sbyte b = 1;
			if (baseConfig.ENABLE_QOP_SECURITY)
			{
				global::com.ibm.disthub2.client.MessageBodyHandle bodyHandle = msg;
				int choice = bodyHandle.getChoice(149);
				switch (choice)
				{
				case 10:
					b = (sbyte)global::com.ibm.disthub2.impl.security.Qop.getSingleHopControlRequiredQop(bodyHandle.getChoice(162));
					break;
				case 1:
					{
						string @string = bodyHandle.getString(4);
						global::java.lang.Byte @byte = (global::java.lang.Byte)qopCache.get(@string);
						// A cache hit reuses the QOP stored by qopUpdate. On a miss, boolean field
						// 1 of the message is set and 14 is returned, so an unknown key gets the
						// encrypting value rather than a weaker one.
						if (@byte != null)
						{
							b = (sbyte)@byte.byteValue();
							break;
						}
						bodyHandle.setBoolean(1, true);
						b = 14;
						break;
					}
				default:
					b = (sbyte)global::com.ibm.disthub2.impl.security.Qop.getPayloadRequiredQop(choice);
					break;
				}
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "qopUpdate", global::java.lang.Byte.valueOf((byte)b));
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "getQop(MessageHandle)", global::java.lang.Byte.valueOf((byte)b));
			}
			return (byte)b;
		}

		// Records in qopCache the QOP byte from field 44 of the message under the string key from
		// field 45; a repeated key replaces the earlier value. The method fails with an
		// IOException if authorize did not create the cache, which happens when QOP is off.
		[LineNumberTable(new byte[]
		{
			161, 149, 103, 186, 110, 185, 104, 113, 103, 177,
			135, 159, 3, 110, 152, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "java.io.IOException" })]
		public virtual void qopUpdate(global::com.ibm.disthub2.impl.formats.MessageHandle msg)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "qopUpdate(MessageHandle)", new object[1] { msg });
			}
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "qopUpdate", msg);
			}
			if (qopCache == null)
			{
				global::java.io.IOException ex = new global::java.io.IOException(global::com.ibm.disthub2.spi.ExceptionBuilder.buildReasonString(-1015179332, null));
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "qopUpdate(MessageHandle)", ex);
				}
				throw ex;
			}
			global::com.ibm.disthub2.client.MessageBodyHandle bodyHandle = msg;
			// Hashtable.put throws NullPointerException for a null key, so a message without field
			// 45 set fails here.
			qopCache.put(bodyHandle.getString(45), global::java.lang.Byte.valueOf(bodyHandle.getByte(44)));
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "qopUpdate");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.SxaSecurityImpl", "qopUpdate(MessageHandle)");
			}
		}

		// Watchdog for authorize. It waits on the security object's monitor for up to the timeout,
		// then shuts down and closes toAuth if authentication has not cleared it. Object.wait
		// takes milliseconds, so the configured timeout is read as milliseconds.
		[InnerClass(null, Modifiers.Static)]
		[Implements(new string[] { "java.lang.Runnable" })]
		[SourceFile("SxaSecurityImpl.java")]
		[Modifiers(Modifiers.Synchronized)]
		internal sealed class AuthTimer : global::java.lang.Object, global::java.lang.Runnable
		{
			private global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl instance;

			private long time;

			[LineNumberTable(new byte[] { 162, 15, 104, 103, 191, 4, 103, 103, 103, 178 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AuthTimer(global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl securityImpl, long t)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "<init>(SxaSecurityImpl,long)", new object[2]
					{
						securityImpl,
						global::java.lang.Long.valueOf(t)
					});
				}
				instance = securityImpl;
				time = t;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "<init>(SxaSecurityImpl,long)");
				}
			}

			[LineNumberTable(new byte[]
			{
				162, 31, 103, 176, 109, 113, 173, 255, 0, 71,
				255, 26, 59, 98, 103, 255, 28, 69, 255, 1,
				71, 255, 24, 59, 98, 103, 223, 28, 159, 22,
				255, 49, 74, 226, 56, 98, 103, 179, 112, 191,
				4, 103, 144
			})]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public void run()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "run()");
				}
				try
				{
					SxaSecurityImpl sxaSecurityImpl = instance;
					global::System.Threading.Monitor.Enter(sxaSecurityImpl);
					try
					{
						// wait releases the monitor while it sleeps, which lets authorize take the
						// monitor, clear toAuth and notify; the monitor is held again when wait
						// returns.
						global::java.lang.Object.instancehelper_wait(instance, time);
						if (instance.toAuth != null)
						{
							// Input and output are shut down separately, and each failure is only
							// traced, so a failure in one does not stop the other or the close. A
							// close on the socket makes a read blocked on it fail, which ends a
							// stalled handshake.
							try
							{
								instance.toAuth.shutdownInput();
							}
							catch (global::System.Exception ex)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "run()", ex, 1);
								}
							}
							try
							{
								instance.toAuth.shutdownOutput();
							}
							catch (global::System.Exception ex2)
							{
								if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "run()", ex2, 2);
								}
							}
							instance.toAuth.close();
						}
					}
					finally
					{
						global::System.Threading.Monitor.Exit(sxaSecurityImpl);
					}
				}
				catch (global::System.Exception ex3)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "run()", ex3, 3);
					}
					if (global::com.ibm.disthub2.impl.client.Logger.logIt(1198397518584002L))
					{
						global::com.ibm.disthub2.impl.client.Logger.log(1198397518584002L, "SxaSecurityImpl", new object[1]
						{
							new global::com.ibm.disthub2.impl.util.ExceptionWrapper(ex3)
						});
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.AuthTimer", "run()");
				}
			}
		}

		// Principal that holds a login and password and reads its SSL credentials from the
		// enclosing security object at call time, so it returns null if SSL was not set up there.
		// Equality and hashing use only the login.
		[InnerClass(null, Modifiers.Public)]
		[Implements(new string[]
		{
			"com.ibm.disthub2.spi.Principal",
			"com.ibm.msg.client.wmq.v6.direct.internal.AuthPrincipal"
		})]
		[SourceFile("SxaSecurityImpl.java")]
		public class RealSecUsername : global::java.lang.Object, global::com.ibm.disthub2.spi.Principal, global::com.ibm.msg.client.wmq.v6.direct.@internal.AuthPrincipal
		{
			protected internal string m_login;

			protected internal string m_passwd;

			[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
			internal SxaSecurityImpl outer;

			[LineNumberTable(new byte[] { 161, 190, 111, 103, 191, 9, 103, 103, 103, 178 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RealSecUsername(global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl ssi, string login, string passwd)
			{
				// The link to the outer object is set before tracing, so getSSLCredentials can
				// always reach isslCreds.
				outer = ssi;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.v6.direct.internal.RealSecUsername", "<init>(String,String)", new object[2]
					{
						login,
						(passwd != null) ? "********" : passwd
					});
				}
				m_login = login;
				m_passwd = passwd;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.v6.direct.internal.RealSecUsername", "<init>(String,String)");
				}
			}

			// Returns the login only, which keeps the password out of any string form of the
			// principal.
			public override string toString()
			{
				return m_login;
			}

			// Hashes the login, or gives 0 for a null login, which matches equals comparing logins
			// only.
			[LineNumberTable(new byte[] { 161, 212, 98, 105, 172 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override int hashCode()
			{
				int result = 0;
				if (m_login != null)
				{
					result = global::java.lang.String.instancehelper_hashCode(m_login);
				}
				return result;
			}

			[LineNumberTable(new byte[] { 161, 222, 103, 187 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string getName()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.RealSecUsername", "getName()", "getter", m_login);
				}
				return m_login;
			}

			[LineNumberTable(new byte[] { 161, 231, 103, 191, 11 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual string getPassword()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.RealSecUsername", "getPassword()", "getter", (m_passwd != null) ? "********" : m_passwd);
				}
				return m_passwd;
			}

			[LineNumberTable(new byte[] { 161, 240, 103, 191, 1 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object getSSLCredentials()
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.wmq.v6.direct.internal.RealSecUsername", "getSSLCredentials()", "getter", outer.isslCreds);
				}
				return outer.isslCreds;
			}

			// Two principals are equal when their logins match, even if their passwords differ;
			// any object that is not a RealSecUsername is never equal.
			[LineNumberTable(new byte[] { 161, 252, 107, 162, 103 })]
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override bool equals(object o)
			{
				if (o == null || !(o is global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.RealSecUsername))
				{
					return false;
				}
				global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.RealSecUsername realSecUsername = (global::com.ibm.msg.client.wmq.v6.direct.@internal.SxaSecurityImpl.RealSecUsername)o;
				return global::java.lang.String.instancehelper_equals(m_login, realSecUsername.m_login);
			}
		}
	}
}
