/*
 * Implements the CSPCommandManager contract with members that each refuse the request. Every
 * method, whether it would add or remove a handler, start, stop or run a command, does the same
 * four steps: it records its arguments on trace entry, builds a CSIException from the localized
 * message JMSCS0002, traces that exception as thrown and then throws it. No state is kept and no
 * call order matters, because no call here can complete normally. A caller gets the exception on
 * the first call it makes.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.commonservices.provider.commandmanager;
using com.ibm.msg.client.commonservices.nls;
namespace com.ibm.msg.client.commonservices.commandmanager{
	[ImplementsAttribute( new[]{ "com.ibm.msg.client.commonservices.provider.commandmanager.CSPCommandManager" } )]
	public class PICommandManager : java.lang.Object, CSPCommandManager{
		// Records the source identifier once, when the class is first used, and only while tracing
		// is on.
		static PICommandManager(){
			if( Trace.isOn ){
				Trace.data( "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "static", "SCCS id", sccsid );
			}
		}
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.commonservices/src/com/ibm/msg/client/commonservices/commandmanager/PICommandManager.java";
		// Has no state to set up, so construction always succeeds even though every later call on
		// the instance throws.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(36)]
		public PICommandManager(){
		}
		// Does not register the handler or read commandType. The arguments only go to trace, so
		// any input, null included, gets the same CSIException.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			14, 103, 222, 107, 103, 103, 177
		})]
		public virtual void addCommandHandler(CommandHandler handler, string commandType){
			// Checking Trace.isOn first avoids building the argument array when tracing is off.
			if( Trace.isOn ){
				Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "addCommandHandler(CommandHandler,String)", new object[]{ handler, commandType } );
			}
			// The message is looked up on every call, so its text follows whatever NLSServices
			// resolves at that moment.
			string messageText = NLSServices.getMessage( "JMSCS0002" );
			CSIException e = new CSIException( messageText );
			if( Trace.isOn ){
				// Trace.throwing runs before the throw so the trace shows the exception leaving
				// this method, not only where a caller catches it.
				Trace.throwing( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "addCommandHandler(CommandHandler,String)", e );
			}
			throw e;
		}
		// Rejects removal in the same way, whether or not the handler was ever passed to
		// addCommandHandler.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			35, 103, 186, 107, 103, 103, 177
		})]
		public virtual void removeCommandHandler(CommandHandler handler){
			if( Trace.isOn ){
				Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "removeCommandHandler(CommandHandler)", new object[]{ handler } );
			}
			string messageText = NLSServices.getMessage( "JMSCS0002" );
			CSIException e = new CSIException( messageText );
			if( Trace.isOn ){
				Trace.throwing( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "removeCommandHandler(CommandHandler)", e );
			}
			throw e;
		}
		// Start and stop both throw, so there is no started state to track, and calling stop
		// without start gives the same error.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			55, 103, 176, 107, 103, 103, 177
		})]
		public virtual void start(){
			if( Trace.isOn ){
				Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "start()" );
			}
			string messageText = NLSServices.getMessage( "JMSCS0002" );
			CSIException e = new CSIException( messageText );
			if( Trace.isOn ){
				Trace.throwing( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "start()", e );
			}
			throw e;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "com.ibm.msg.client.commonservices.CSIException" } )]
		[LineNumberTable(new byte[]{
			75, 103, 176, 107, 103, 103, 177
		})]
		public virtual void stop(){
			if( Trace.isOn ){
				Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "stop()" );
			}
			string messageText = NLSServices.getMessage( "JMSCS0002" );
			CSIException e = new CSIException( messageText );
			if( Trace.isOn ){
				Trace.throwing( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "stop()", e );
			}
			throw e;
		}
		// Declared to throw java.lang.Exception, but the only exception raised here is the
		// CSIException built below.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "java.lang.Exception" } )]
		[LineNumberTable(new byte[]{
			96, 103, 190, 107, 103, 103, 177
		})]
		public virtual void runCommand(CommandInitiator initiator, Command command){
			if( Trace.isOn ){
				Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "runCommand(CommandInitiator,Command)", new object[]{ initiator, command } );
			}
			string messageText = NLSServices.getMessage( "JMSCS0002" );
			CSIException e = new CSIException( messageText );
			if( Trace.isOn ){
				Trace.throwing( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "runCommand(CommandInitiator,Command)", e );
			}
			throw e;
		}
		// Never returns a Command, so a caller expecting a reply always gets the CSIException
		// instead.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute( new[]{ "java.lang.Exception" } )]
		[LineNumberTable(new byte[]{
			116, 103, 186, 107, 103, 103, 177
		})]
		public virtual Command runCommand(Command command){
			if( Trace.isOn ){
				Trace.entry( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "runCommand(Command)", new object[]{ command } );
			}
			string messageText = NLSServices.getMessage( "JMSCS0002" );
			CSIException e = new CSIException( messageText );
			if( Trace.isOn ){
				Trace.throwing( this, "com.ibm.msg.client.commonservices.commandmanager.PICommandManager", "runCommand(Command)", e );
			}
			throw e;
		}
	}
}
