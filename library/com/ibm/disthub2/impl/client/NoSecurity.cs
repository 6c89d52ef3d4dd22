using System;

using com.ibm.disthub2.impl.client;
using com.ibm.disthub2.impl.formats;
using com.ibm.disthub2.impl.util;
using com.ibm.disthub2.spi;
using java.io;
using java.net;

namespace com.ibm.disthub2.impl.client
{
	/// <summary>
	/// The NoSecurity class provides data passthrough with no security.<br>
	/// No integrity check, no private encryption.<br>
	/// </summary>
	public sealed class NoSecurity : System.Object, Security, LogConstants, BuildConstants, ExceptionConstants
	{
		/// <summary>
		/// Internal class used to timeout authorization </summary>
		internal sealed class AuthTimer : System.Object, java.lang.Runnable
		{
			private NoSecurity instance;
			private long time;
			 
			public AuthTimer(NoSecurity client, long time)
			{
				this.instance = client;
				this.time = time;
			}
			public  void run()
			{
				try
				{
					lock (instance) 
					{
						java.lang.Object.instancehelper_wait(instance, time);
						if (instance.toAuth != null)
						{
							try
							{
								instance.toAuth.shutdownInput();
							}
							catch (Exception)
							{
								//ignore
							}
							try
							{
								instance.toAuth.shutdownOutput();
							}
							catch (Exception)
							{
								//ignore
							}
							instance.toAuth.close();
						}
					}
				}
				catch (Exception e)
				{
					if (Logger.logIt(1198397518584002L)) 
					{
						Logger.log(1198397518584002L, "NoSecurity",new object[] { new ExceptionWrapper(e) });
					}
				}
			}
		}
		private static DebugObject debug;
		private static byte[] hello;
		private static byte[] reply;
		
		/// <summary>
		/// The socket encryption operates on.  We don't need it, but we HAVE to keep it to
		/// make the authorization timeout mechanism work </summary>
		protected internal Socket toAuth;
		
		/// <summary>
		/// The configuration describing how we function </summary>
		private BaseConfig baseConfig;
		
		/// <summary>
		/// Constructor creates an security instance which neither authenticates, does no private encryption and
		/// performs no integrity check.<br>
		/// </summary>
		/// <param name="conf"> The configuration creating this encryption </param>
		
		public NoSecurity(BaseConfig conf)
		{
			// Just save the configuration - everything else is superfluous
			this.toAuth = null;
			this.baseConfig = conf;
		}
		
		
		/// <summary>
		/// Method createPrincipal - Client calls to create an encryption principal<br>
		/// </summary>
		/// <param name="str1">	Principal login - null if ANONYMOUS is used<br> </param>
		/// <param name="str2">	Password if str1 is not null, else ignored<br> </param>
		/// <returns> 		A new Principal instance <br>
		/// Class and Member references - <br>
		/// NoSecUsername<br>
		/// </returns>
		public Principal createPrincipal(string str1, string str2)
		{
			return new NoSecUsername(this, (str1 != null)?str1:"", (str2 != null)?str2:"");
		}
		
		/// <summary>
		/// Called to authorize a connection<br>
		/// </summary>
		/// <param name="sock"> The socket to authorize<br> </param>
		/// <param name="pr">  Login Principal<br> </param>
		/// <returns> int - Release number of connection<br> </returns>
		/// <exception cref="IOException">	Thrown if a problem with input or output occurs or unexpected input received<br>
		/// Class and Member references - <br>
		/// NoSecUsername, Framing, Logger<br>
		/// </exception>
		
		public int authorize(Socket sock, Principal pr)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "authorize", sock);
			}
			
			if (baseConfig.AUTH_PROTOCOLS.IndexOf("P", StringComparison.Ordinal) < 0)
			{
				throw new IOException(ExceptionBuilder.buildReasonString(999632461, null));
			}
			if (!(pr is NoSecUsername))
			{
				throw new IOException(ExceptionBuilder.buildReasonString(-23657438, new object[]{"NoSecUsername", java.lang.Object.instancehelper_getClass(pr).toString()}));
			}
			
			NoSecUsername login = (NoSecUsername) pr;
			
			if (baseConfig.AUTH_TIMEOUT > 0)
			{
				lock (this) 
				{
					this.toAuth = sock;
					if (baseConfig.THREADER != null)
						baseConfig.THREADER.schedule(new AuthTimer(this, baseConfig.AUTH_TIMEOUT));
					else
						DoPrivileged.createAndStartThread(new AuthTimer(this, baseConfig.AUTH_TIMEOUT), true);
				}
			}
			
			DataInputStream inn = new DataInputStream(sock.getInputStream());
			DataOutputStream outt = new DataOutputStream(sock.getOutputStream());
			
			// Announce protocol ID
			outt.write(hello);
			
			// Protocol ID frame
			if (inn.readInt() != 122605)
			{
				throw new IOException(ExceptionBuilder.buildReasonString(-402291761, null));
			}
			
			// Make sure proposal =  'c' or 'C' for none
			int chr = inn.readShort();
			if ((chr != 99) && (chr != 67))
			{
				throw new IOException(ExceptionBuilder.buildReasonString(698806460, null));
			}
			
			// Send B,C frames - indicate approval
			outt.write(reply);
			
			// Write id/pass
			
			outt.writeUTF(login.m_login);
			outt.writeUTF(login.m_passwd);
			
			// Write release id
			
			outt.writeUTF("[release=1.2]");
			
			// Auth result
			
			// Protocol ID frame
			if (inn.readInt() != 122605)
			{
				throw new IOException(ExceptionBuilder.buildReasonString(-402291761, null));
			}
			
			chr = inn.readShort();
			if ((chr != 111) && (chr != 79))
			{
				throw new IOException(ExceptionBuilder.buildReasonString(1472973823, null));
			}
			
			if (baseConfig.AUTH_TIMEOUT > 0)
			{
				lock (this) 
				{
					this.toAuth = null;
					System.Threading.Monitor.PulseAll(this);
				}
			}
			
			int ret = 65536;
			if (chr == 111)
			{
				// read name
				inn.readUTF();
				
				String release = inn.readUTF();
				
				int t = release.IndexOf("[release=", StringComparison.Ordinal);
				if (t < 0)
				{
					return 65536; // unsupported protocol!  Tell user to upgrade
				}
				t += "[release=".Length;
				int t2 = release.IndexOf('.', t);
				int major = Int32.Parse(release.Substring(t, (t2) - (t)));
				t = t2 + 1;
				t2 = release.IndexOf(']', t);
				int minor = Int32.Parse(release.Substring(t, (t2) - (t)));
				
				ret = (major << 16) | (minor);
			}
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "authorize", new java.lang.Integer(ret));
			}
			return ret;
		}
		
		/// <summary>
		/// The server calls to verify the integrity of an incoming message<br>
		/// </summary>
		/// <param name="data"> 	The incoming message data whose integrity is to be verified<br> </param>
		/// <returns> 				Always null - no encryption is used<br>
		/// </returns>
		/// <exception cref="IOException">	Thrown when the integrity check fails<br>
		/// Class and Member references - <br>
		/// Logger<br>
		/// </exception>
		
		public MessageEncrypter incoming(byte[] data)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "incoming", data);
			}
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "incoming", null);
			}
			return null;
		}
		
		/// <summary>
		/// Called by t he client<br>
		/// Create a signed buffer containing a message<br>
		/// </summary>
		/// <param name="hand"> 	The MessageHandle to be sent<br> </param>
		/// <param name="qop"> 	Quality of Protection used.<br> </param>
		/// <returns> 			The signed message<br>
		/// Class and Member references - <br>
		/// Framing, Logger<br>
		/// </returns>
		/// <exception cref="IOException">	Thrown when an incorrect parameter is passed in<br>
		/// Class and Member references - <br>
		/// Framing, Logger<br>
		/// </exception>
		
		public byte[] outgoing(MessageHandle hand, byte qop)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "outgoing", hand, new java.lang.Byte(qop));
			}
			
			if (qop != 1)
			{
				throw new IOException(ExceptionBuilder.buildReasonString(999632461, null));
			}
			
			int overhead = Framing.overhead(qop, null, false);
			byte[] ret = Framing.preFrame(hand, overhead, null);
			Framing.frameMessage(ret, hand.getInterpreterId(), hand.getEncodingSchema().getId(), ret.Length);
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "outgoing", ret);
			}
			return ret;
		}
		
		/// <summary>
		/// Called by the server<br>
		/// Assumes that the MessageHandle cache has ALREADY been prepended to the propagation<br>
		/// </summary>
		/// <param name="data">	The message to be propagated<br> </param>
		/// <returns> 		The message to be propagated after framing<br>
		/// Class and Member references - <br>
		/// Framing, Logger<br>
		/// </returns>
		/// <exception cref="IOException">	Thrown when an incorrect parameter is passed in<br>
		/// Class and Member references - <br>
		/// Framing, Logger<br>
		/// </exception>
		
		public byte[] framePropagationMessage(byte[] data)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "framePropagationMessage", data);
			}
			
			int overhead = Framing.overhead(1, null, true);
			byte[] ret = new byte[data.Length + overhead];
			
			Array.Copy(data, 0, ret, overhead, data.Length);
			Framing.framePropagationMessage(ret, ret.Length);
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "framePropagationMessage", ret);
			}
			return ret;
		}
		
		/// <summary>
		/// Returns the quality of protection needed for a given message<br>
		/// </summary>
		/// <param name="hand"> MessageHandle containing security key for encryption (ignored)<br> </param>
		/// <returns> 	byte - The quality of protection for the message<br> </returns>
		
		public byte getQop(MessageHandle hand)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "getQop", hand);
			}
			
			int ret = 1;
			
			if (debug.debugIt(64))
			{
				debug.debug(-142394261359015L, "getQop", new java.lang.Byte((byte) ret));
			}
			return (byte) ret;
		}
		
		/// <summary>
		/// Called if QualityOfProtection or MemberConnectStatus structures have been updated<br>
		/// </summary>
		/// <param name="data"> 	A handle to the message instance if GentleEncryption is being used,<br>
		/// 	else the message bytes of the update as follows - <br>
		/// <ul><li>	byte	QOP_COMPATIBLE or QOP_LIMITED or QOP_INCOMPATIBLE <br>
		/// <li>	byte[]	The member incompatibilities, as published by the compatibility service<br></li></ul>
		/// <br>Because message instances of type GentleEncryption have qop=none, they are immune to incompatible updates
		/// </param>
		/// <exception cref="IOException">	Thrown when an incorrect parameter is passed in<br>
		/// Class and Member references - <br>
		/// Framing, Logger<br>
		/// </exception>
		
		public void qopUpdate(MessageHandle data)
		{
			if (debug.debugIt(32))
			{
				debug.debug(-165922073994779L, "qopUpdate", data);
			}
			throw new IOException(ExceptionBuilder.buildReasonString(999632461, null));
		}
		
		/// <summary>
		/// An implementaion of the Principal interface for this encryption - takes a username
		/// and a password<br>
		/// </summary>
		/// <seealso cref="com.ibm.disthub2.spi.Principal">
		/// References hereafter have class : member format and resolve within context </seealso>
		public class NoSecUsername : java.lang.Object, Principal
		{
			/// <summary> 
			///Constructor takes a username and a password<br>
			/// </summary>
			/// <param name="str1"> Username<br> </param>
			/// <param name="str2"> Password<br> 				</param>
			public NoSecUsername(NoSecurity enclosingInstance, String str1, String str2)
			{
				this.InitBlock(enclosingInstance);
				this.m_login = str1;
				this.m_passwd = str2;
			}
			
			///The instance of the enclosing NoSecurity class instance
			private void  InitBlock(NoSecurity enclosingInstance)
			{
				this.enclosingInstance = enclosingInstance;
			}

			public override String toString()
			{
				return m_login;
			}
			
			public override int hashCode()
			{
				return java.lang.String.instancehelper_hashCode(m_login);
			}

			/// <summary> 
			///Returns the login as the principal name because we have no separate concept
			///of authentication name since authentication does not occur
			///<br> 
			///</summary>
			///<returns>The name of principle<br><b> SIDE EFFECTS -</b> none 
			///</returns>
			
			public virtual String getName()
			{
				return m_login;
			}
			
			/// <summary> 
			///equals method<br> 
			///</summary>
			///<param name="obj"> A Principal<br> </param> 
			///<returns>The result of comparing this login to <i>obj</i>
			///<br><b> SIDE EFFECTS -</b> none 
			///</returns>
			
			public  override bool equals(Object obj)
			{
				try
				{
                    NoSecUsername login = (NoSecUsername)obj;
					return m_login.Equals(login.m_login);
				}
				catch (InvalidCastException)
				{
					return false;
				}
				catch (NullReferenceException)
				{
					return false;
				}
			}


			// The login name
			protected internal String m_login;
			
			// The password
			protected internal String m_passwd;
			private NoSecurity enclosingInstance;
			
			
		}
		static NoSecurity()
		{
			debug = new DebugObject("NoSecurity");
            hello = new byte[] { 0x00, 0x01, 0xDE, 0xED, 0x58, 0x48, 0x00, 0x02, 0x00, 0x63, 0x00, 0x43 };
            reply = new byte[] { 0x00, 0x01, 0xDE, 0xED, 0x00, 0x55 };
		}
	}
}
