using System;
using System.Runtime.CompilerServices;

using logger = com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jmqi.remote.exit
{
	using IKVM.Attributes;
	using System.Diagnostics;

	//------------------------------------------------------------------------
	//  This is the java only exit definition.
	//------------------------------------------------------------------------
	internal abstract class JavaExitDefinition : ExitDefinition
	{
		/// <summary>Called to make this class's static initializer run first.</summary>
		public static void TouchJavaStatics()
		{
		}


		//----------------------------------------------------------------------------
		//  Constants
		//----------------------------------------------------------------------------

		private const string CLASS_NAME = "com.ibm.mq.jmqi.remote.exit.JavaExitDefinition";

		/// <summary>
		/// The thread(security) or class (send, receive and message) instance state
		/// variables. 
		/// Please note that the reason for the original strange object types for
		/// different exit types was that we aimed to support more than one
		/// instance of a class's use as an exit in one QMGR. We may still support
		/// this in any rework of this code, but since we cannot guarantee this, it
		/// might be simpler to declare one object for each exit type and let one
		/// instance proliferate throughout the QMGR-lifetime. 
		/// </summary>
		protected internal object @object;

		/// <summary>The definition of an exit already loaded: the exit instance is the object.</summary>
		internal JavaExitDefinition(JmqiEnvironment env, RemoteExitChain chain, string exitName, string exitUserData, bool mqcdExit, int exitSpace, object exit) : base(env, chain, exitName, exitUserData, mqcdExit, exitSpace)
		{
			this.@object = exit;
		}

		//----------------------------------------------------------------------------
		//  Method:                     getObject
		//
		//  Function:                   Return the object of the java exit definition
		//----------------------------------------------------------------------------
		internal override object getObject()
		{
			// Returns the exit instance held for this definition, or null until a subclass sets
			// it.
			if (logger.Trace.isOn)
			{
				logger.Trace.data(this, CLASS_NAME, "getObject()", "getter", @object);
			}
			return @object;
		}

		// The contents of the object state variable depend on the exit type.
		// They are instances of the SendExit, ReceiveExit, MessageExit or SecurityExit interfaces.
		// The non-interfaces classes should override the initialise() method to
		// instantiate the appropriate exit class.

		//----------------------------------------------------------------------------
		//  Version identifier for the source used to build this class.
		//----------------------------------------------------------------------------
		static JavaExitDefinition()
		{
			if (logger.Trace.isOn)
			{
				logger.Trace.data(CLASS_NAME, "static", "SCCS id", sccsid);
			}
		}
	}
}
