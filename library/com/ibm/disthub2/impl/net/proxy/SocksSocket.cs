/*
 * Opens a TCP socket to str2:i2 in the base constructor, then sends a SOCKS version 4 connect
 * request that carries str1's address, port i1 and the local user name. It reads an 8-byte reply
 * and accepts the connection only if the second byte is 90. On any failure it closes the socket
 * and throws an IOException whose reason names both endpoints and the cause. The two-argument
 * constructor always throws.
 */
using System;
using System.Runtime.CompilerServices;
namespace com.ibm.disthub2.impl.net.proxy
{
	using DebugObject = com.ibm.disthub2.impl.client.DebugObject;
	using ExceptionBuilder = com.ibm.disthub2.spi.ExceptionBuilder;
	using ClientExceptionConstants = com.ibm.disthub2.spi.ClientExceptionConstants;
	using ClientExceptionBuilder = com.ibm.disthub2.spi.ClientExceptionBuilder;
	using ExceptionConstants = com.ibm.disthub2.spi.ExceptionConstants;
	using StringBuffer = java.lang.StringBuffer;
	using String = java.lang.String;
	using Class = java.lang.Class;
	using ClassNotFoundException = java.lang.ClassNotFoundException;
	using IllegalAccessException = java.lang.IllegalAccessException;
	using InstantiationException = java.lang.InstantiationException;
	using System_Exception = java.lang.Exception;
	using RuntimeException = java.lang.RuntimeException;
	using Object = java.lang.Object;
	using WeakReference = java.lang.@ref.WeakReference;
	using Collections = java.util.Collections;
	using HashMap = java.util.HashMap;
	using Map = java.util.Map;
	using DatagramPacket = java.net.DatagramPacket;
	using DatagramSocket = java.net.DatagramSocket;
	using InetAddress = java.net.InetAddress;
	using InetSocketAddress = java.net.InetSocketAddress;
	using ServerSocket = java.net.ServerSocket;
	using Socket = java.net.Socket;
	using SocketAddress = java.net.SocketAddress;
	using SocketException = java.net.SocketException;
	using HttpUtil = com.ibm.disthub2.impl.net.util.HttpUtil;
	public class SocksSocket : Socket, ClientExceptionConstants, ExceptionConstants
	{
		private const string copyright = "Licensed Material - Property of IBM \n5648-C63 (c) Copyright IBM Corp. 2000, 2001 - All Rights Reserved. \nUS Government Users Restricted Rights - Use, duplication or disclosure \nrestricted by GSA ADP Schedule Contract with IBM Corp.";
		private const int ConnectFailure = 1985054116;
		private const int ServerFailure = -775133093;
		private static DebugObject debug;
		static SocksSocket()
		{
			debug = new DebugObject("SocksSocket");
		}

		public SocksSocket(System.String str1, int i1, System.String str2, int i2) : base(str2, i2)
		{
			// These first two should never fail
			string orgListStr = str2 + ':' + i2;
			string sockListStr = str1 + ':' + i1;
			try
			{
				byte[] addr = InetAddress.getByName(str1).getAddress();
				string sockUserName = java.lang.System.getProperty("user.name");
				// When the property is missing, the name is empty, so the request ends with just
				// the zero terminator.
				if (sockUserName == null)
					sockUserName = "";
				byte[] sockUserNameBytes = System.Text.Encoding.Default.GetBytes(sockUserName);

				// The layout is 4 header bytes, the address, the name, and a zero terminator. For
				// an IPv4 address and the user "bob", that comes to 5 + 4 + 3 = 12 bytes.
				byte[] connectCmd = new byte[5 + addr.Length + sockUserNameBytes.Length];

				connectCmd[0] = 4;
				connectCmd[1] = 1;
				// The port is written high byte first, so 1080 becomes 4 and 56.
				connectCmd[2] = (System.Byte) (i1 >> 8);
				connectCmd[3] = (System.Byte) (i1);
				int i = 4;
				System.Array.Copy(addr,0, connectCmd,i, addr.Length);
				i += addr.Length;
				System.Array.Copy(sockUserNameBytes,0, connectCmd,i, sockUserNameBytes.Length);
				connectCmd[i + sockUserNameBytes.Length] = 0;
				java.io.OutputStream output = getOutputStream();
				java.io.InputStream input = getInputStream();
				output.write(connectCmd);
				
				// Results should be a 8 byte sttructure.
				// We're going to use SOCKS V4 stuff rather than the V5
				// byte[0] = 0
				// byte[1] = 90 - request granted
				// byte[1] = 91 - request rejected
				// byte[1] = 92 - cannot connect to identd on this host from the SOCKS server
				// byte[1] = 93 - ident call and socks server do not agree on client ID's
				// bytes[2-3] = don't care
				// bytes[4-7] = don't care 
				
				byte[] connectResult = new byte[8];
				// A single read call must deliver all 8 bytes. A short read is treated as failure
				// even if the rest would arrive later.
				int read = input.read(connectResult);
				
				if (read != connectResult.Length)
				{
					// This failure carries null as its cause. The catch below wraps it again with
					// the exception itself as the cause.
					System.String s2 = ExceptionBuilder.buildReasonString(ConnectFailure, new System.Object[]{orgListStr, sockListStr, null});
					throw new System_Exception(s2);
				}
				else if (connectResult[1] != 90)
				{
					System.String s = ExceptionBuilder.buildReasonString(ServerFailure, null);
					throw new System_Exception(s);
				}
			}
			catch (System_Exception e)
			{
				System_Exception ee = e;
				// klose swallows errors from close, so the IOException below still carries the
				// original failure rather than a close error.
				klose();
				System.String s = ExceptionBuilder.buildReasonString(ConnectFailure, new System.Object[]{orgListStr, sockListStr, ee});
				throw new java.io.IOException(s);
			}

			// Done
            return;

		}

		private void  klose()
		{
			try
			{
				close();
			}
			catch (System_Exception)
			{
				return ;
			}
		}
		
		/// <summary>
		/// Always throws NoClassDefFoundError naming a server configuration class, so this overload
		/// never yields a usable socket.
		/// </summary>
		public SocksSocket(System.String str, int i) : base() 
		{
			throw new java.lang.NoClassDefFoundError("com.ibm.disthub2.impl.server.Config");
		}
	}
}
