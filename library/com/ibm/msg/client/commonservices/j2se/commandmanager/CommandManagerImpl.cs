/*
 * Routes command objects to handlers registered by command-type string, and runs a network command
 * server on a work-queue thread. Handlers live in one map shared by the synchronous runCommand and
 * by AsyncCommand. The initiator overload of runCommand queues an AsyncCommand, which later
 * reports the result through the initiator's commandCompleted. start queues a RunServer, which
 * creates the server and stores it in a volatile field that stop reads. When a work item can't be
 * queued, the caller gets no exception; the failure is recorded with a probe id.
 */
using System;
using System.Runtime.CompilerServices;

using IKVM.Attributes;

using Runtime = IKVM.Runtime;

namespace com.ibm.msg.client.commonservices.j2se.commandmanager
{
	
	[Implements(new string[] {"com.ibm.msg.client.commonservices.provider.commandmanager.CSPCommandManager"})]
	public class CommandManagerImpl : java.lang.Object, com.ibm.msg.client.commonservices.provider.commandmanager.CSPCommandManager
	{
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users " + "Restricted Rights - Use, duplication or disclosure restricted by GSA " + "ADP Schedule Contract with IBM Corp.";
		// Written to trace once by the static constructor, and only when tracing is on at class
		// load.
		internal const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices.j2se/src/com/ibm/msg/client/commonservices/j2se/commandmanager/CommandManagerImpl.java";
		
		// Maps a command-type string to the handler for it. A null key is allowed by HashMap, and
		// dispatch treats that entry as a catch-all that runs for every command.
		[Signature("Ljava/util/HashMap<Ljava/lang/String;Lcom/ibm/msg/client/commonservices/provider/commandmanager/CommandHandler;>;")]
		private java.util.HashMap handlers;
		
		// Written by RunServer on a work-queue thread and read by stop on the caller's thread, so
		// it is volatile. It stays null until RunServer has run.
		private volatile com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator server;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public CommandManagerImpl():base()
		{
			handlers = new java.util.HashMap();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  addCommandHandler(com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler handler, System.String commandType)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "addCommandHandler(CommandHandler,String)", new System.Object[]{handler, commandType});
			}
			
			// A second handler for the same type replaces the first, because put overwrites the
			// mapping. A null commandType registers a handler that matches every command.
			handlers.put(commandType, handler);
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "addCommandHandler(CommandHandler,String)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  removeCommandHandler(com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler handler)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "removeCommandHandler(CommandHandler)", new System.Object[]{handler});
			}
			
			// Removing through the values view's iterator deletes the whole key-to-handler
			// mapping. Every type bound to this handler is cleared, not only the first one found.
			java.util.Collection handlerValues = handlers.values();
			java.util.Iterator it = handlerValues.iterator();
			
			while (it.hasNext())
			{
				// handler is the receiver of Equals, so a null handler throws here rather than
				// matching entries.
				if (handler.Equals(it.next()))
				{
					it.remove();
				}
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "removeCommandHandler(CommandHandler)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  start()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "start()");
			}
			
			// Run the server in its own thread
			
			CommandManagerImpl.RunServer runServer = new CommandManagerImpl.RunServer(this);
			
			try
			{
				// The server is built inside RunServer.run, not here. start returns before the
				// server exists, and stop called in that gap finds server still null.
				com.ibm.msg.client.commonservices.workqueue.WorkQueueManager.enqueue(runServer);
			}
			catch (CSIException e)
			{
				CSIException ex = Runtime.ByteCodeHelper.MapException<CSIException>(e, Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "start()", ex);
				}
				
				java.util.HashMap breakpointData = new java.util.HashMap();
				breakpointData.put("Exception", ex);
				// The enqueue failure is recorded under probe XS004001 and not rethrown. start
				// returns normally, and no server is ever created.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "start()", "XS004001", breakpointData, null);
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "start()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  stop()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "stop()");
			}
			
			// Stop net Listener
			com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator currentServer = server;
			// The field is copied to a local first, so the null check and the call use the same
			// instance even if RunServer assigns the field in between.
			if (currentServer != null)
			{
				currentServer.stop();
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "stop()");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual com.ibm.msg.client.commonservices.commandmanager.Command runCommand(com.ibm.msg.client.commonservices.commandmanager.Command command)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "runCommand(Command)", new System.Object[]{command});
			}
			
			try
			{
				// Each key is tested against the command's "cmd" parameter. If several keys match,
				// several handlers run, one after another. Each handler receives the Command
				// returned by the previous one.
				java.util.Set commandTypes = handlers.keySet();
				java.util.Iterator it = commandTypes.iterator();
				
				// The state is set before any handler runs. It is set even when no key matches, in
				// which case the command comes back otherwise unchanged.
				command.setState(2);
				System.String commandString = (System.String) command.parameters.get("cmd");
				
				while (it.hasNext())
				{
					object commandType = it.next();
					
					// Example: handlers {"status": A, null: B} with cmd "status". Both A and B
					// run, in HashMap iteration order, and the output of the first feeds the
					// second. With cmd "other", only B runs. A null commandString matches only the
					// null key.
					if (commandType == null || java.lang.Object.instancehelper_equals(commandType, commandString))
					{
						com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler handler = (com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler) handlers.get(commandType);
						command = handler.handleCommand(command);
					}
				}
			}
			catch (System.Exception e)
			{
				// A throwable that doesn't map to java.lang.Exception gives null and is rethrown
				// unchanged. Any other exception becomes a failure on the command.
				java.lang.Exception ex = Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, Runtime.ByteCodeHelper.MapFlags.None);
				
				if (ex == null)
				{
					throw;
				}
				
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "runCommand(Command)", ex);
				}
				// command may already be a handler's returned object by this point, so the failure
				// is recorded on the latest command in the chain.
				command.setFailed(ex);
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "runCommand(Command)", command);
			}
			
			return command;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void  runCommand(com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator initiator, com.ibm.msg.client.commonservices.commandmanager.Command command)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "runCommand(CommandInitiator,Command)", new System.Object[]{initiator, command});
			}
			
			// The command is handled later on a work-queue thread. Its result reaches the caller
			// only through initiator.commandCompleted.
			CommandManagerImpl.AsyncCommand asyncCommand = new CommandManagerImpl.AsyncCommand(this, initiator, command);
			
			try
			{
				com.ibm.msg.client.commonservices.workqueue.WorkQueueManager.enqueue(asyncCommand);
			}
			catch (CSIException e)
			{
				CSIException ex = Runtime.ByteCodeHelper.MapException<CSIException>(e, Runtime.ByteCodeHelper.MapFlags.NoRemapping);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "runCommand(CommandInitiator,Command)", ex);
				}
				
				java.util.HashMap breakpointData = new java.util.HashMap();
				breakpointData.put("Exception", ex);
				// If queuing fails, it is recorded under probe XS004002 and this method returns
				// normally. The initiator is never told that the command completed.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "runCommand(CommandInitiator, Command)", "XS004002", breakpointData, null);
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.CommandManagerImpl", "runCommand(CommandInitiator,Command)");
			}
		}
		
		static CommandManagerImpl()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(typeof(CommandManagerImpl).FullName, "static", "SCCS id", sccsid);
			}
		}
		
		// The static accessors below let the nested Runnable classes reach the owner's private
		// fields through an explicit owner reference.
		internal static java.util.HashMap  GetHandlers(CommandManagerImpl owner)
		{
			return owner.handlers;
		}
		
		// Returns the value it stored, so the caller can assign and use the server in one
		// expression.
		internal static com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator  SetServer(CommandManagerImpl owner, com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator newServer)
		{
			owner.server = newServer;
			return newServer;
		}
		
		internal static com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator  GetServer(CommandManagerImpl owner)
		{
			return owner.server;
		}

		// Runnable queued by the initiator overload of runCommand. It repeats the synchronous
		// dispatch on a work-queue thread and then hands the result back to the initiator.
		public class AsyncCommand : java.lang.Object, java.lang.Runnable
		{
			/// <summary>
			/// The manager whose handler map this command is dispatched against. It is set once in
			/// the constructor.
			/// </summary>
			[Modifiers(Modifiers.Final)]
			internal CommandManagerImpl OwnerManager;
			
			private com.ibm.msg.client.commonservices.commandmanager.Command command;
			private com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator initiator;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AsyncCommand(CommandManagerImpl cmi, com.ibm.msg.client.commonservices.provider.commandmanager.CommandInitiator initiator, com.ibm.msg.client.commonservices.commandmanager.Command command):base()
			{
				OwnerManager = cmi;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AsyncCommand", "<init>(CommandInitiator,Command)", new System.Object[]{initiator, command});
				}
				
				this.command = command;
				this.initiator = initiator;
				
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AsyncCommand", "<init>(CommandInitiator,Command)");
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void  run()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AsyncCommand", "run()");
				}
				
				// The key set is a live view of the owner's map, taken when run starts rather than
				// when the command was queued. Handlers added or removed in between are therefore
				// seen.
				java.util.Set commandTypes = CommandManagerImpl.GetHandlers(OwnerManager).keySet();
				java.util.Iterator it = commandTypes.iterator();
				
				try
				{
					command.setState(2);
					System.String commandString = (System.String) command.parameters.get("cmd");
					
					while (it.hasNext())
					{
						object commandType = it.next();
						
						// Uses the same matching rule as the synchronous runCommand. A null key
						// matches every command, and any other key must equal the "cmd" parameter.
						if (commandType == null || java.lang.Object.instancehelper_equals(commandType, commandString))
						{
							com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler handler = (com.ibm.msg.client.commonservices.provider.commandmanager.CommandHandler) CommandManagerImpl.GetHandlers(OwnerManager).get(commandType);
							command = handler.handleCommand(command);
						}
					}
				}
				catch (System.Exception e)
				{
					// As in runCommand, a throwable that maps to null is rethrown. In that case
					// commandCompleted below is skipped.
					java.lang.Exception ex = Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, Runtime.ByteCodeHelper.MapFlags.None);
					
					if (ex == null)
					{
						throw;
					}
					
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AsyncCommand", "run()", ex);
					}
					command.setFailed(ex);
				}
				
				// Runs after both normal dispatch and a caught exception. The initiator receives
				// either the last handler's result or a command marked failed.
				initiator.commandCompleted(command);
				
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.AsyncCommand", "run()");
				}
			}
		}
		
		// Runnable queued by start. It creates the network command server and starts it on a
		// work-queue thread.
		public class RunServer : java.lang.Object, java.lang.Runnable
		{
			[Modifiers(Modifiers.Final)]
			internal CommandManagerImpl OwnerManager;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RunServer(CommandManagerImpl cmi)
			{
				OwnerManager = cmi;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual void  run()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RunServer", "run()");
				}
				
				try
				{
					// The server is stored before start is called, so stop can reach it while
					// start is running. If start throws, the field still holds this instance.
					CommandManagerImpl.SetServer(OwnerManager, new NetworkCommandServer());
					CommandManagerImpl.GetServer(OwnerManager).start();
				}
				catch (System.Exception e)
				{
					// A non-null mapped exception is only traced, not rethrown. A server that
					// fails to start leaves no sign to the caller of start.
					java.lang.Exception ex = Runtime.ByteCodeHelper.MapException<java.lang.Exception>(e, Runtime.ByteCodeHelper.MapFlags.None);
					
					if (ex == null)
					{
						throw;
					}
					
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RunServer", "run()", ex);
					}
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.data(this, "Un-Expected Exception", ex);
					}
				}
				
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.j2se.commandmanager.RunServer", "run()");
				}
			}
		}
	}
}
