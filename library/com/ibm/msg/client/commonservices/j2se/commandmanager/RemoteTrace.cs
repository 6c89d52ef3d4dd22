/*
 * Command-line client that asks a remote command server to switch trace on or off and prints the
 * outcome. main builds a "trc" command with the requested state under "trc_st", initializes a
 * RemoteTrace in mode 1 toward the given address and port, sends the command with sendCommand and
 * then waits in receiveResponse for the reply. sendCommand and receiveResponse mirror the server's
 * exchange: a command leaves as flattened bytes, and the reply is unflattened from the bytes
 * received. The reply's state picks the message: 4 prints the whole response as a failure, 3
 * compares "trc_rslt" with the requested value, and any other state is reported as invalid.
 */
using System;

using com.ibm.msg.client.commonservices.commandmanager;
using com.ibm.msg.client.commonservices.trace;

using IKVM.Attributes;

using Runtime = IKVM.Runtime;

namespace com.ibm.msg.client.commonservices.j2se.commandmanager
{
	
	public class RemoteTrace:AbstractNetwork
	{
		
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/commandmanager/RemoteTrace.java";
		
		[Modifiers(Modifiers.Static | Modifiers.Final | Modifiers.Synthetic), System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining), HideFromJava]
		public static void  EnsureInitialized()
		{
		}
		[LineNumberTable(42)]
		public RemoteTrace():base()
		{
		}
		
		/// <summary> Method to send a command to a remote NetworkCommandServer.
		/// 
		/// </summary>
		/// <param name="command">- Command to execute on remote server
		/// </param>
		[LineNumberTable(new byte[]{78, 103, 186, 103, 103, 103, 146})]
		public virtual void  sendCommand(Command command)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "sendCommand(Command)", new System.Object[]{command});
			}
			
			// These flattened bytes are the form the server's run unflattens into a Command.
			byte[] data = command.flatten();
			
			sendBytes(data);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "sendCommand(Command)");
			}
		}
		
		/// <summary> Wait for a response from our remote call, and unflatten it into
		/// a command
		/// 
		/// </summary>
		/// <exception cref="Exception">- if there was a problem talking to server
		/// </exception>
		[Throws(new System.String[]{ "java.lang.Exception" })]
		[LineNumberTable(new byte[]{99, 103, 144, 103, 102, 135, 103, 145})]
		public virtual Command receiveResponse()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "receiveResponse()");
			}
			
			// The reply is rebuilt the same way the server rebuilds requests: a new Command filled
			// by unFlatten.
			byte[] data = receiveBytes();
			
			Command command = new Command();
			
			command.unFlatten(data);
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "receiveResponse()", command);
			}
			return command;
		}
		
		/// <summary> Utility method to allow users to turn on/off trace.
		/// 
		/// </summary>
		/// <param name="args">String[] which must contain 3 parameters in the form
		/// of ipAddress, port, on|off
		/// </param>
		[LineNumberTable(new byte[]{14, 103, 217, 111, 127, 5, 111, 165, 100, 105, 132, 111, 127, 5, 107, 114, 103, 106, 111, 104, 111, 105, 106, 127, 6, 101, 109, 120, 106, 127, 6, 130, 159, 22, 130, 175, 255, 1, 72, 226, 59, 98, 103, 145, 191, 11, 103, 143})]
		public static void  main(System.String[] args)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "main(String [ ])", new System.Object[]{args});
			}
			
			try
			{
				// The command is sent only when all three arguments are non-null; with fewer than
				// three arguments the indexing throws, and the catch below prints the failure.
				if (args[0] == null || args[1] == null || args[2] == null)
				{
					if (!(java.lang.String.instancehelper_equalsIgnoreCase(args[2], "on") || java.lang.String.instancehelper_equalsIgnoreCase(args[2], "off")))
					{
						System.Console.Out.WriteLine("Usage: RemoteTrace [ipAddress] [port] [on|off]");
					}
				}
				else
				{
					System.String ipAddress = args[0];
					
					// A non-numeric port makes parseInt throw, which ends in the failure message
					// printed by the catch below.
					int port = java.lang.Integer.parseInt(args[1]);
					
					System.String onOff = args[2];
					
					System.Console.Out.WriteLine("Client started");
					
					System.Console.Out.WriteLine("Sending command to turn trace " + onOff);
					
					Command command = Command.createCommand("trc");
					
					// The requested value is passed as given; for example, an argument of "off" is
					// stored under "trc_st" as "off".
					command.parameters.put("trc_st", onOff);
					
					RemoteTrace client = new RemoteTrace();
					
					// Mode 1 with a target address, the client counterpart to the server's mode 0
					// with no host.
					client.initialize(1, port, ipAddress);
					
					System.Console.Out.WriteLine("Command created");
					
					client.sendCommand(command);
					
					System.Console.Out.WriteLine("Recieve response");
					
					Command response = client.receiveResponse();
					
					// State 4 prints the whole response to standard error; state 3 goes on to
					// check the reported result.
					if (response.getState() == 4)
					{
						System.Console.Error.WriteLine("Command failed: " + response);
					}
					else if (response.getState() == 3)
					{
						System.String result = (System.String) response.results.get("trc_rslt");
						// The comparison ignores case, so a request for "on" answered with "ON"
						// counts as a match.
						if (java.lang.String.instancehelper_equalsIgnoreCase(result, onOff))
						{
							System.Console.Out.WriteLine("Trace was set to " + result);
						}
						else
						{
							System.Console.Error.WriteLine("Trace was set to " + result + " instead of " + onOff);
						}
					}
					else
					{
						System.Console.Error.WriteLine("Invalid state of command returned");
					}
					
					// Closes the client once the reply has been reported, whichever of the three
					// branches ran.
					client.terminate();
				}
			}
			catch (System.Exception e)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "main(String [ ])", e);
				}
				// All failures, including bad arguments and network errors, end up as this one
				// line on standard output, after which main returns normally.
				System.Console.Out.WriteLine("RemoteTrace failed: " + e.Message);
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "main(String [ ])");
			}
		}
		[LineNumberTable(new byte[]{159, 131, 101, 103, 187})]
		static RemoteTrace()
		{
			// Runs before the sccsid trace record, as in the static constructor of
			// NetworkCommandServer.
			AbstractNetwork.DoNothing();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.commonservices.j2se.commandmanager.RemoteTrace", "static", "SCCS id", sccsid);
			}
		}
	}
}
