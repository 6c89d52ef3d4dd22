using System.Runtime.CompilerServices;
using com.ibm.mq.commonservices.@internal.trace;

namespace com.ibm.mq.commonservices.@internal.utils
{
	/// <summary>
	/// The process-wide state of these services: the platform they run on (currentPlatform: 1 Windows, 2
	/// Linux, 3 AIX, 4 Solaris, 5 HP-UX, 0 any other) and the trace name tables of each component.
	/// </summary>
	public sealed class CommonServices : java.lang.Object
	{
		/// <summary>
		/// The component id under which these services trace; Names holds its method names.
		/// </summary>
		private const int COMPONENT_ID = 64; // Value assigned here

		public static int currentPlatform = platform();

		private CommonServices()
		{
		}

		private static int platform()
		{
			string text = java.lang.String.instancehelper_toLowerCase(java.lang.System.getProperty("os.name", ""));
			if (java.lang.String.instancehelper_startsWith(text, "windows"))
			{
				return 1;
			}
			if (java.lang.String.instancehelper_startsWith(text, "linux"))
			{
				return 2;
			}
			if (java.lang.String.instancehelper_startsWith(text, "aix"))
			{
				return 3;
			}
			if (java.lang.String.instancehelper_startsWith(text, "sunos") || java.lang.String.instancehelper_startsWith(text, "solaris"))
			{
				return 4;
			}
			if (java.lang.String.instancehelper_startsWith(text, "hp-ux"))
			{
				return 5;
			}
			return 0;
		}

		/// <summary>
		/// Readies these services for the process. The trace is ready once Trace.getDefault has
		/// made it, and no native library is loaded here, so nothing more is left to do.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void processInitialize(Trace t, bool server)
		{
			t.entry(COMPONENT_ID, "CommonServices.processInitialize");
			t.exit(COMPONENT_ID, "CommonServices.processInitialize");
		}

		/// <summary>
		/// The method names of a component indexed by method id, or null if it has no list.
		/// </summary>
		public static string[] getListOfNames(int componentID)
		{
			return componentID == COMPONENT_ID ? Names.getNames() : null;
		}

		/// <summary>
		/// The method ids of a component keyed by name, or null if it has none.
		/// </summary>
		public static java.util.HashMap getHashMapOfNames(int componentID)
		{
			return componentID == COMPONENT_ID ? Names.getMethodNames() : null;
		}
	}
}
