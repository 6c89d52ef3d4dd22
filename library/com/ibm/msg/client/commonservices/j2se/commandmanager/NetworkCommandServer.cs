/*
 * Listens for network command requests on a configurable port, runs each request through the
 * command manager and sends the completed command back to its caller. start reads the port from
 * the property store and opens one server socket. While the running flag holds, it builds a fresh
 * server instance that shares that socket, initializes it in mode 0, enqueues it on the work queue
 * and keeps the returned token. Each enqueued instance's run receives one block of bytes, rebuilds
 * a Command from it and hands it to the command manager with itself as initiator, so
 * commandCompleted later flattens the result and sends it back through that instance. stop clears
 * the flag, ends every kept token and terminates the network link, and the static constructor
 * registers the port property before start can read it.
 */
using System;

using com.ibm.msg.client.commonservices.commandmanager;
using com.ibm.msg.client.commonservices.propertystore;
using com.ibm.msg.client.commonservices.provider.commandmanager;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.workqueue;
using IKVM.Attributes;

using Runtime = IKVM.Runtime;

namespace com.ibm.msg.client.commonservices.j2se.commandmanager
{
	[Implements(new System.String[]{ "com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator", "java.lang.Runnable" })]
	public class NetworkCommandServer:AbstractNetwork, CommandInitiator, java.lang.Runnable
	{
		
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/commandmanager/NetworkCommandServer.java";
		
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HideFromJava]
		public static void  EnsureInitialized()
		{
		}
		
		// Port used when the property is not set; registered as the default in the static
		// constructor.
		public const System.Int64 CMD_PORT_DEFAULT = 2014;

		// Property key that start reads to choose the listening port.
		public const System.String CMD_PORT = "jmscc.networkcommandserver.port";
		// Lower bound passed to PropertyStore.register; the static constructor sets it to 1.
		[Modifiers(Modifiers.Private | Modifiers.Static), Signature("Ljava/lang/Long;")]
		internal static java.lang.Long CmdPortMinValue;
		// Upper bound, set to 2147483647 (the largest int), so a port inside the registered range
		// keeps its value through the intValue() conversion in start.
		[Modifiers(Modifiers.Private | Modifiers.Static), Signature("Ljava/lang/Long;")]
		internal static java.lang.Long CmdPortMaxValue;
		
		[Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static java.lang.Long CMD_PORT_MIN
		{
            [HideFromJava]
            get
            {
                return CmdPortMinValue;
            }
			
		}
		
		[Modifiers(Modifiers.Static | Modifiers.Public | Modifiers.Final)]
		public static java.lang.Long CMD_PORT_MAX
		{
            [HideFromJava]
            get
            {
                return CmdPortMaxValue;
            }
			
		}
		
		// Loop condition for start; set true by the constructor and by start, and cleared by stop,
		// or by run when no command arrives.
		private bool                                 running;
		[Signature("Ljava/util/ArrayList<Lcom/ibm/msg/client/commonservices/workqueue/WorkQueueToken;>;")]
		private java.util.ArrayList                mySessions;
		// Read once in start and handed to every handler's initialize call.
		private int                                  port;
		
		[LineNumberTable(new byte[]{159, 184, 232, 104, 103})]
		public NetworkCommandServer():base()
		{
			running = true;
			mySessions = new java.util.ArrayList();
		}
		
		/// <summary> Accepts conections, sets up a Session to handle the conection and creates a
		/// thread for the session to run on.
		/// 
		/// </summary>
		[Throws(new System.String[]{ "java.lang.Exception" })]
		[LineNumberTable(new byte[]{50, 103, 176, 135, 117, 113, 104, 102, 108, 142, 137, 109, 130, 103, 178})]
		public virtual void  start()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "start()");
			}
			
			running = true;
			
			// The long property is narrowed with intValue; with nothing set, the default 2014
			// gives port 2014.
			port = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getLongPropertyObject(CMD_PORT).intValue();

            // A single listening socket; each handler built in the loop below is given this same
            // socket.
            serverSocket = new java.net.ServerSocket(port);
			
			while (running)
			{
				// A separate instance per session, so each session has its own flag, token list
				// and network state for run to work on.
				NetworkCommandServer h = new NetworkCommandServer();
				
				h.serverSocket = serverSocket;
				
				// Mode 0 with no host address, unlike the RemoteTrace client, which uses mode 1
				// with an address.
				h.initialize(0, port, null);
				
				// The handler runs as a Runnable on the work queue; the token is kept so stop can
				// end it.
				WorkQueueToken token = WorkQueueManager.enqueue(h, 0, true);
				
				mySessions.add(token);
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "start()");
			}
		}
		
		/// <summary> Wait to recieve bytes, unflatten them into a command, then run
		/// the command.
		/// </summary>
		[LineNumberTable(new byte[]{77, 103, 208, 103, 130, 99, 102, 135, 99, 103, 130, 254, 85, 226, 46, 97, 103, 241, 73, 109, 103, 210, 136, 103, 176})]
		public virtual void  run()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "run()");
			}
			
			try
			{
				// When this returns null no Command is built, and the else branch below clears the
				// running flag.
				byte[] bytes = receiveBytes();
				
				Command command = null;
				
				if (bytes != null)
				{
					command = new Command();
					
					command.unFlatten(bytes);
				}
				
				if (command != null)
				{
					// Passing this instance as initiator means that commandCompleted on this same
					// instance sends the result back.
					CommandManager.runCommand(this, command);
				}
				else
				{
					running = false;
				}
			}
			catch (java.lang.Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "run()", e);
				}
				
				// Runnable.run declares no checked exceptions, so the failure is rethrown
				// unchecked, carrying only the original message.
				java.lang.RuntimeException newex = new java.lang.RuntimeException(e.getMessage());
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "run()", newex);
				}
				throw newex;
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "run()");
			}
		}

		/// <summary> Set the running flag to false.</summary>
		[LineNumberTable(new byte[]{123, 103, 176, 103, 140, 104, 108, 102, 98, 102, 103, 178})]
		public virtual void  stop()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "stop()");
			}
			
			running = false;
			
			// Ends every token this instance enqueued; with an empty list only terminate runs.
			java.util.Iterator tokensI = mySessions.iterator();
			while (tokensI.hasNext())
			{
				WorkQueueToken token = (WorkQueueToken) tokensI.next();
				token.end();
			}
			terminate();
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "stop()");
			}
		}
		
		/// <summary> When the command has been executed, this method will be called. This 
		/// implementation will flatten the passed command and write it back to the
		/// network client.
		/// </summary>
		[LineNumberTable(new byte[]{160, 80, 103, 218, 108, 103, 210})]
		public virtual void  commandCompleted(Command command)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "commandCompleted(Command)", new System.Object[]{command});
			}
			
			// The result goes back as flattened bytes, the same form that run unflattens on the
			// way in.
			sendBytes(command.flatten());
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "commandCompleted(Command)");
			}
		}
		[LineNumberTable(new byte[]{159, 131, 69, 103, 249, 94, 236, 69, 240, 71, 103, 175, 154, 103, 177})]
		static NetworkCommandServer()
		{
			AbstractNetwork.DoNothing();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "static", "SCCS id", sccsid);
			}
			
			CmdPortMinValue = java.lang.Long.valueOf(1L);
			
			CmdPortMaxValue = java.lang.Long.valueOf(2147483647L);
			
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "static()");
			}
			
			// Registers the key with default 2014 and range 1 to 2147483647, so the property
			// exists before any start reads it.
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register(CMD_PORT, CMD_PORT_DEFAULT, CmdPortMinValue, CmdPortMaxValue);
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.j2se.commandmanager.NetworkCommandServer", "static()");
			}
		}
	}
}
