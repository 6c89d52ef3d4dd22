/*
 * Wraps one TCP connection in a length-prefixed byte protocol. initialize either accepts a
 * connection on serverSocket (server side) or connects to an address (client side), then runs a
 * handshake. In the handshake the client sends the VERSION byte, a four-byte length and the bytes
 * of the version string. The server replies with one byte, which is NEGOTIATION_PASS only if all
 * three match. After that, sendBytes and receiveBytes frame each message as an int length followed
 * by its payload, using the stream fields that initialize sets, so initialize must run first.
 */
using System;

namespace com.ibm.msg.client.commonservices.j2se.commandmanager
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	
	public class AbstractNetwork
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82" + "                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. " + "US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q "+"pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/commandmanager/AbstractNetwork.java";
		/// <summary>
		/// Writes the id to trace once, when the class is first used.
		/// </summary>
		static AbstractNetwork()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "static", "SCCS id", sccsid);
		}
		/// <summary>
		/// Handshake bytes: VERSION opens the client greeting, and the other two are the server's
		/// one-byte reply.
		/// </summary>
		public const byte VERSION = 0;
		
		public const byte NEGOTIATION_PASS = 1;
		
		public const byte NEGOTIATION_FAIL = 2;
		
		/// <summary>
		/// The two connectionType values initialize acts on; any other value leaves every stream
		/// field unset.
		/// </summary>
		public const int SERVER_CONNECTION = 0;
		
		public const int CLIENT_CONNECTION = 1;
		
		public const System.String version = "7.0.0.0";
		
		/// <summary>
		/// serverSocket must already be set before a server-mode initialize, since initialize only
		/// calls accept on it.
		/// </summary>
		protected internal java.net.Socket socket;
		
		protected internal java.net.ServerSocket serverSocket;
		
		/// <summary>
		/// dOut and dIn wrap the same socket streams as out and in; the data wrappers carry the int
		/// length prefixes, and the raw streams carry the payload bytes.
		/// </summary>
		protected internal java.io.DataOutputStream dOut;
		
		protected internal java.io.DataInputStream dIn;
		
		protected internal java.io.OutputStream @out;
		
		protected internal java.io.InputStream @in;
		
		/// <summary>Called from subclasses' static initializers so that this class is initialized first.</summary>
		internal static void DoNothing()
		{
		}

		public AbstractNetwork()
		{
		}
		
		public virtual void  initialize(int connectionType, int port, System.String ipAddress)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "initialize(int,int,String)", new object[] { java.lang.Integer.valueOf(connectionType), java.lang.Integer.valueOf(port), ipAddress });
			
			if (connectionType == SERVER_CONNECTION)
			{
				// Blocks until a client connects.
				socket = serverSocket.accept();
				
				dOut = new java.io.DataOutputStream(socket.getOutputStream());
				dIn = new java.io.DataInputStream(socket.getInputStream());
				@out = socket.getOutputStream();
				@in = socket.getInputStream();
				
				// read returns 0 to 255, or -1 at end of stream, so only the exact byte 0 equals
				// VERSION and end of stream fails the check.
				int tempByte = (sbyte) @in.read();
				
				if (tempByte == VERSION)
				{
					int bytesLen;
					
					// Reads four bytes as a big-endian int, matching the client's writeInt.
					bytesLen = dIn.readInt();
					
					int expectedLen = java.lang.String.instancehelper_getBytes(version).Length;
					
					// For the version constant this is 7 bytes, so any other announced length is
					// rejected before the string is read.
					if (bytesLen == expectedLen)
					{
						byte[] bytes = new byte[bytesLen];
						
						int len = 0;
						int count;
						// A single read may return fewer bytes than asked, so this loops until all
						// bytes arrive; if the stream ends early, the unfilled bytes stay zero and
						// the comparison fails.
						while (len < bytesLen && (count = @in.read(bytes, len, bytesLen - len)) != - 1)
						{
							len += count;
						}
						System.String rxVersion = java.lang.String.newhelper(bytes);
						
						if (version.Equals(rxVersion))
						{
							@out.write(NEGOTIATION_PASS);
						}
						else
						{
							@out.write(NEGOTIATION_FAIL);
						}
					}
					else
					{
						@out.write(NEGOTIATION_FAIL);
					}
				}
				else
				{
					@out.write(NEGOTIATION_FAIL);
				}
				// Flushes the reply, because the client blocks reading it.
				@out.flush();
			}
			else if (connectionType == CLIENT_CONNECTION)
			{
				socket = new java.net.Socket(ipAddress, port);
				dOut = new java.io.DataOutputStream(socket.getOutputStream());
				dIn = new java.io.DataInputStream(socket.getInputStream());
				@out = socket.getOutputStream();
				@in = socket.getInputStream();
				// Sends the greeting in the exact order the server reads it.
				@out.write(VERSION);
				byte[] bytes = java.lang.String.instancehelper_getBytes(version);
				dOut.writeInt(bytes.Length);
				@out.write(bytes);
				dOut.flush();
				// End of stream gives -1, which also fails the check.
				int tempByte = (sbyte) @in.read();
				if (tempByte != NEGOTIATION_PASS)
				{
					java.lang.Exception e = new java.lang.Exception("Initialization failed");
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "initialize(int,int,String)", e);
					throw e;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "initialize(int,int,String)");
		}
		
		public virtual void  terminate()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "terminate()");
			
			System.Exception exp = null;
			try
			{
				// Closes only one of the two: the socket if present, otherwise the server socket.
				// A close failure is traced and not rethrown.
				if (socket != null)
				{
					socket.close();
				}
				else if (serverSocket != null)
				{
					serverSocket.close();
				}
			}
			catch (System.Exception exp1)
			{
				exp = exp1;
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "terminate()", exp);
			}
			finally
			{
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "terminate()");
			}
		}
		
		protected internal virtual void  sendBytes(byte[] bytes)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "sendBytes(byte [ ])", new object[] { bytes });
			try
			{
				// Frames the payload as a four-byte length followed by the bytes; any write
				// failure is traced and swallowed, so the caller sees no error.
				dOut.writeInt(bytes.Length);
				@out.write(bytes);
				dOut.flush();
			}
			catch (System.Exception exp)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "sendBytes(byte [ ])", exp);
			}
			finally
			{
				if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "sendBytes(byte [ ])");
			}
		}

		protected internal virtual byte[] receiveBytes()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "receiveBytes()");

		    try
		    {
		        int size = dIn.readInt();
		        // A negative length cannot be a valid frame and is rejected.
		        if (size < 0)
		        {
		            throw new java.io.IOException("Invalid message length " + size);
		        }
		        // Reads in chunks of at most 8192 bytes, so a large announced size is not
		        // allocated up front; for example, size 20000 is read as 8192, 8192 and 3616.
		        var chunk = new byte[System.Math.Min(size, 8192)];
		        var buffer = new java.io.ByteArrayOutputStream(chunk.Length);
		        var len = 0;
		        int count;
		        while (len < size && (count = @in.read(chunk, 0, System.Math.Min(chunk.Length, size - len))) != - 1)
		        {
		            buffer.write(chunk, 0, count);
		            len += count;
		        }
		        // The stream ended before the announced size arrived.
		        if (len < size)
		        {
		            throw new java.io.EOFException();
		        }
		        var bytes = buffer.toByteArray();
		        if (Trace.isOn)
					Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "receiveBytes()", bytes, 1);
		        return bytes;
		    }
		    catch (System.Exception exp)
			{
				// Any failure, including a bad length or early end, is traced, and the method
				// returns null instead of throwing.
				if (Trace.isOn)
					Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "receiveBytes()", exp);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AbstractNetwork", "receiveBytes()", null, 2);
			return null;
		}
	}
}
