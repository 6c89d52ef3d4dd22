/*
 * Gives the client one static entry point for command handling and forwards each call to a command
 * manager held in a static field. The static constructor calls initialize, which asks
 * CommonServices for a manager and starts it. On success the initialized flag keeps that manager
 * in place. On a CSIException a PICommandManager is installed instead, and a configuration
 * listener is registered once; each later configuration event calls initialize again until an
 * attempt succeeds. Apart from tracing, the add, remove, start, stop and runCommand methods keep
 * no state of their own and delegate to whatever manager the field holds at the moment of the
 * call.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.@internal;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.provider.commandmanager;
namespace com.ibm.msg.client.commonservices.commandmanager{
	/// <summary>
	/// All members used for work are static, so callers reach the command manager through the class
	/// name rather than an instance.
	/// </summary>
	public sealed class CommandManager : java.lang.Object{
		static CommandManager(){
			if( Trace.isOn ){
				// Records the sccsid constant in trace output once, when the type is first
				// initialized.
				Trace.data( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "static", "SCCS id", sccsid );
			}
			// Set before initialize runs so the fallback path sees listening as false and
			// registers the listener exactly once.
			functionalCommandManager = null;
			initialized = false;
			listening = false;
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "static()" );
			}
			// A CSIException is swallowed here so that a failed first attempt does not fail type
			// initialization. By this point initialize has already installed the fallback manager
			// and the listener, so the forwarding methods still have a target.
			try{
				initialize();
			}catch(CSIException x){
				if( Trace.isOn ){
					Trace.catchBlock( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "static()", x );
				}
			}
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "static()" );
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/commandmanager/CommandManager.java";
		internal static CSPCommandManager functionalCommandManager;
		internal static bool initialized;
		internal static bool listening;
		/// <summary>
		/// Retries initialize on every configuration change; once initialize has succeeded, further
		/// events return at once because initialized is true.
		/// </summary>
		private sealed class ConfigurationListener : CSIEventListener{
			/// <summary>
			/// Every exception is caught and traced, not just CSIException, so a failed retry does
			/// not propagate into the code that raised the configuration event.
			/// </summary>
			void CSIEventListener.configurationChanged(ConfigurationChangedEvent configurationChangedEvent){
				if( Trace.isOn ){
					Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.CommandManager$1", "configurationChanged(String)", new object[]{ configurationChangedEvent } );
				}
				try{
					CommandManager.initialize();
				}catch(System.Exception x){
					if( Trace.isOn ){
						Trace.catchBlock( this, "com.ibm.msg.client.commonservices.commandmanager.CommandManager$1", "configurationChanged(String)", x );
					}
				}
				if( Trace.isOn ){
					Trace.exit( this, "com.ibm.msg.client.commonservices.commandmanager.CommandManager$1", "configurationChanged(String)" );
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			117, 103, 239, 69, 103, 103, 176, 225, 
			69, 106, 106, 248, 123, 226, 7, 97, 
			103, 208, 167, 202, 230, 98, 134, 166, 
			103, 176, 135, 103, 176
		})]
		public static void initialize(){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "initialize()" );
			}
			// Once a real command service has started, later calls do nothing, including those
			// from the configuration listener.
			if( initialized ){
				// The 1 here and the 2 at the end of the method tell the already-initialized exit
				// apart from the successful-start exit in trace output.
				if( Trace.isOn ){
					Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "initialize()", 1 );
				}
			}else{
				// Example: the first call from the static constructor fails, so the fallback is
				// installed and the listener is added. A later configuration event calls
				// initialize again, getCommandManager and start now succeed, and initialized
				// becomes true. Any further event then takes the early branch above.
				try{
					functionalCommandManager = CommonServices.getCommandManager();
					// initialized is set only after start succeeds, so a service that is found but
					// fails to start is retried on the next configuration change.
					functionalCommandManager.start();
					initialized = true;
				}catch(CSIException x){
					if( Trace.isOn ){
						Trace.catchBlock( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "initialize()", x );
					}
					// Replaces whatever getCommandManager returned, on every failed attempt, so callers
					// never reach a service that failed to start and instead get JMSCS0002 from every call.
					functionalCommandManager = new PICommandManager();
					// The listening flag stops repeated failures from stacking listeners. The
					// first failure registers one listener, and every later failure only replaces
					// the manager and rethrows.
					if( !listening ){
						CSIEventListener commonServicesEventListener = new ConfigurationListener();
						CommonServices.addCSIListener( commonServicesEventListener );
						listening = true;
					}
					if( Trace.isOn ){
						Trace.throwing( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "initialize()", x );
					}
					// The exception is rethrown after the fallback is in place, so direct callers
					// of initialize see the failure while the class stays usable. The static
					// constructor and the listener both catch it.
					throw x;
				}
				if( Trace.isOn ){
					Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "initialize()", 2 );
				}
			}
		}
		/// <summary>
		/// Public constructor with an empty body; it touches none of the static fields.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(44)]
		public CommandManager(){
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			43, 103, 189, 108, 103, 177
		})]
		public static void addCommandHandler(CommandHandler handler, string commandType){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "addCommandHandler(CommandHandler,String)", new object[]{ handler, commandType } );
			}
			// Every forwarding method below uses whichever manager is installed at the moment of
			// the call, which may change after a later successful initialize.
			functionalCommandManager.addCommandHandler( handler, commandType );
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "addCommandHandler(CommandHandler,String)" );
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			56, 103, 185, 107, 103, 177
		})]
		public static void removeCommandHandler(CommandHandler handler){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "removeCommandHandler(CommandHandler)", new object[]{ handler } );
			}
			// Removal goes to the manager installed now. A handler added before a later successful
			// initialize swapped managers was registered with the earlier manager, not this one.
			functionalCommandManager.removeCommandHandler( handler );
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "removeCommandHandler(CommandHandler)" );
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			69, 103, 143, 106, 103, 145
		})]
		public static void start(){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "start()" );
			}
			// After a successful initialize, this manager has already been started once by
			// initialize; this call starts it again.
			functionalCommandManager.start();
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "start()" );
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			80, 103, 143, 106, 103, 145
		})]
		public static void stop(){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "stop()" );
			}
			// Stops the installed manager but leaves initialized true, so initialize will neither
			// replace nor restart it. Within this class, only start above calls start on it again.
			functionalCommandManager.stop();
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "stop()" );
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "java.lang.Exception" } )]
		[LineNumberTable(new byte[]{
			91, 103, 189, 108, 103, 177
		})]
		public static void runCommand(CommandInitiator initiator, Command command){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "runCommand(CommandInitiator,Command)", new object[]{ initiator, command } );
			}
			// Passes the initiator through unchanged alongside the command; unlike the
			// single-argument overload below, this one returns nothing.
			functionalCommandManager.runCommand( initiator, command );
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "runCommand(CommandInitiator,Command)" );
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "java.lang.Exception" } )]
		[LineNumberTable(new byte[]{
			104, 103, 185, 108, 103, 176
		})]
		public static Command runCommand(Command command){
			if( Trace.isOn ){
				Trace.entry( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "runCommand(Command)", new object[]{ command } );
			}
			// The Command returned by the manager is traced on exit and handed back to the caller
			// as is.
			Command result = functionalCommandManager.runCommand( command );
			if( Trace.isOn ){
				Trace.exit( "com.ibm.msg.client.commonservices.commandmanager.CommandManager", "runCommand(Command)", result);
			}
			return result;
		}
	}
}
