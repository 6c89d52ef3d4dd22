/*
 * Routes every trace call in the client to one replaceable tracer. The static constructor picks
 * the error stream and line separator, installs a startup or null tracer, then tries to take the
 * real tracer from common services; if they are not ready, a listener repeats that step later.
 * Each public call tests isOn and then goes through begin, which applies the package filter tree
 * and a per-thread reentry flag. The call then forwards to the tracer at a fixed level, and end
 * runs in a finally block. First-failure reports skip isOn and the filter and only respect the
 * thread flag.
 */
using System;
using com.ibm.msg.client.commonservices.provider.trace;

namespace com.ibm.msg.client.commonservices.trace
{
	/// <summary>
	/// The static trace entry point that every class calls. Callers test isOn first, and each
	/// method tests it again, so with tracing off a call costs one flag test. With tracing on, a
	/// call is passed to the current tracer (the startup or null tracer until common services
	/// hand out the real one) unless its class is filtered out or the thread is already inside
	/// a trace call.
	/// </summary>
	public class Trace : java.lang.Object
	{
		/// <summary>Levels passed to the tracer; a call is written when its level is at most the trace level.</summary>
		private const int EXCEPTION_LEVEL = 3; // Value assigned here
		/// <summary>
		/// Entry, exit, finally and traceInfo calls go out at this level, so with a trace level of
		/// 5 they are dropped while exception-level calls are still written.
		/// </summary>
		private const int ENTRY_EXIT_LEVEL = 6; // Value assigned here
		/// <summary>
		/// Used by data and traceData, so these calls appear only when the trace level is 8 or
		/// higher.
		/// </summary>
		private const int DATA_LEVEL = 8; // Value assigned here

		/// <summary>
		/// Index given to the tracer by every overload that takes no exit or probe index of its
		/// own.
		/// </summary>
		private const int NO_INDEX = -1; // Value assigned here

		/// <summary>Told each time tracing is switched on or off, and once when registered.</summary>
		public interface TraceHandler
		{
			/// <summary>
			/// Receives the effective state, which stays true while startup tracing forces tracing
			/// on, even if the status asked for is off.
			/// </summary>
			void setOn(bool on);
		}

		/// <summary>
		/// Written by setOn and the static constructor and read without a lock by every trace call,
		/// so a change shows up in other threads on their next read.
		/// </summary>
		public static bool isOn;

		/// <summary>
		/// System.out when the error-stream property is "stdout" in any case; System.err for null
		/// or any other value.
		/// </summary>
		public static java.io.PrintStream errorStream;

		/// <summary>
		/// Falls back to "\n" when the privileged lookup returns null or a value that is not a
		/// string.
		/// </summary>
		public static string lineSeparator;

		/// <summary>
		/// Set once the startup listener is registered, so repeated failed initialize calls add
		/// only one listener.
		/// </summary>
		internal static bool listening;

		/// <summary>
		/// Holds the startup or null tracer until initialize succeeds; only initialize installs a
		/// tracer from common services.
		/// </summary>
		private static CSPTrace tracer;

		/// <summary>
		/// True when the startup property is "ON" or "true"; setOn clears it once the tracer is no
		/// longer a StartupTracer.
		/// </summary>
		private static bool startupTrace;

		/// <summary>The level last asked for, given also to a tracer that takes over later (-1: none).</summary>
		private static int requestedLevel = -1;

		/// <summary>
		/// Per-thread claim: set by begin and writeFfst and cleared by end, so a tracer that traces
		/// again on the same thread does not recurse.
		/// </summary>
		private static ThreadLocalFlag inTrace;

		/// <summary>
		/// The unnamed, included root, so a class that matches no named package is traced.
		/// </summary>
		private static PackageNode rootPackage;

		/// <summary>
		/// Guards the package tree for both setPackage and isTraced, so a lookup never sees a node
		/// half added or half destroyed.
		/// </summary>
		private static object filterLock = new object();

		private static TraceHandler traceHandler;

		/// <summary>
		/// The tracer and isOn are set before initialize runs, so trace calls made while common
		/// services start up still have a tracer to go to.
		/// </summary>
		static Trace()
		{
			object separator = java.security.AccessController.doPrivileged(new LineSeparatorAction());
			lineSeparator = (separator as string) ?? "\n";
			string stream = (string)java.security.AccessController.doPrivileged(new ErrorStreamPropertyAction());
			// For example "STDOUT" picks System.out, while "stderr" or a missing property picks
			// System.err.
			errorStream = (stream != null && java.lang.String.instancehelper_equalsIgnoreCase(stream, "stdout")) ? java.lang.System.@out : java.lang.System.err;
			inTrace = new ThreadLocalFlag();
			rootPackage = new PackageNode("", null);
			// The root starts included, so with no include or exclude settings every class is
			// traced.
			rootPackage.setIncluded(true);
			string startup = (string)java.security.AccessController.doPrivileged(new StartupPropertyAction());
			// Only "ON" or "true", in any case, turn startup tracing on; any other text such as
			// "yes" leaves it off.
			startupTrace = startup != null && (java.lang.String.instancehelper_equalsIgnoreCase(startup, "ON") || java.lang.String.instancehelper_equalsIgnoreCase(startup, "true"));
			if (startupTrace)
			{
				tracer = StartupTracer.getInstance();
				// Forces tracing on at once, before readStatus, so the startup tracer records from
				// the first call.
				isOn = true;
			}
			else
			{
				tracer = new NullTracer();
			}
			// If initialize throws, readStatus is skipped and isOn keeps the value set above: true
			// under startup tracing, false otherwise.
			try
			{
				initialize();
				readStatus();
			}
			catch (CSIException)
			{
				// Common services are not up yet: the startup listener finishes the set-up.
			}
		}

		private Trace()
		{
		}

		/// <summary>
		/// Takes the tracer from common services. Until they are initialized the startup or null
		/// tracer stays in place and a listener repeats the call once they are.
		/// </summary>
		[IKVM.Attributes.Throws("com.ibm.msg.client.commonservices.CSIException")]
		public static void initialize()
		{
			// The new tracer is initialized and given the requested level before it replaces the
			// old one, so no call reaches a tracer that is only partly set up.
			try
			{
				CSPTrace newTracer = CommonServices.getTrace();
				newTracer.initialize();
				// A requestedLevel of -1 means setTraceLevel was never called, so the new tracer
				// keeps the level it starts with.
				if (requestedLevel != -1)
				{
					newTracer.setTraceLevel(requestedLevel);
				}
				tracer = newTracer;
				// Filtering is set up only after the tracer has been swapped in, so if common
				// services fail, the filter properties are never read.
				initializeTraceFiltering();
			}
			catch (CSIException)
			{
				// The listener is added only on the first failure. The exception is rethrown in
				// every case, and the static constructor catches it.
				if (!listening)
				{
					listening = true;
					CommonServices.addCSIListener(new TraceStartupListener());
				}
				throw;
			}
		}

		/// <summary>
		/// Registers "OFF" as the default and reads the status. Only "ON" in any case turns tracing
		/// on, and any other value turns it off unless startup tracing still holds it on.
		/// </summary>
		private static void readStatus()
		{
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register("com.ibm.msg.client.commonservices.trace.status", "OFF");
			string text = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty("com.ibm.msg.client.commonservices.trace.status");
			setOn(null != text && java.lang.String.instancehelper_equalsIgnoreCase(text, "ON"));
		}

		/// <summary>
		/// Registers empty defaults for both lists and listens for later changes. It then applies
		/// the current values once, include before exclude, because setPackage destroys a package's
		/// children. For example, include "a.b" followed by exclude "a" leaves all of a, including
		/// a.b, excluded.
		/// </summary>
		private static void initializeTraceFiltering()
		{
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register("com.ibm.msg.client.commonservices.trace.include", "");
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.register("com.ibm.msg.client.commonservices.trace.exclude", "");
			TraceFilterListener listener = new TraceFilterListener();
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.addPropertyListener("com.ibm.msg.client.commonservices.trace.include", listener);
			com.ibm.msg.client.commonservices.propertystore.PropertyStore.addPropertyListener("com.ibm.msg.client.commonservices.trace.exclude", listener);
			listener.onUpdate("com.ibm.msg.client.commonservices.trace.include", com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty("com.ibm.msg.client.commonservices.trace.include"));
			listener.onUpdate("com.ibm.msg.client.commonservices.trace.exclude", com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty("com.ibm.msg.client.commonservices.trace.exclude"));
		}

		/// <summary>
		/// The effective state is on OR startupTrace, so a request to turn tracing off has no
		/// effect while the startup tracer is still in place.
		/// </summary>
		public static void setOn(bool on)
		{
			// Once the real tracer is in place the startup tracer no longer forces tracing on.
			if (startupTrace && !(tracer is StartupTracer))
			{
				// Cleared only once, the first time setOn runs after the real tracer is installed;
				// from then on setOn(false) really turns tracing off.
				startupTrace = false;
			}
			isOn = on || startupTrace;
			// Copied to a local so that the null test and the call use the same handler even if
			// another thread registers a new one in between.
			TraceHandler handler = traceHandler;
			if (handler != null)
			{
				handler.setOn(isOn);
			}
		}

		/// <summary>Replaces any handler registered before and tells the new one the current state at once.</summary>
		public static void registerTraceHandler(TraceHandler handler)
		{
			// Replaces any earlier handler, then tells the new one the current state at once, so
			// it need not wait for the next change.
			traceHandler = handler;
			handler.setOn(isOn);
		}

		public static void setTraceLevel(int level)
		{
			// Stored before it is passed on, so that initialize can give the same level to a
			// tracer that takes over later.
			requestedLevel = level;
			tracer.setTraceLevel(level);
		}

		public static int getTraceLevel()
		{
			// Asks the current tracer, so before initialize succeeds this is the level of the
			// startup or null tracer.
			return tracer.getTraceLevel();
		}

		/// <summary>Applies a comma-separated list of package names as included (true) or excluded (false).</summary>
		internal static void applyPackageFilter(string packages, bool include)
		{
			// For example " a.b, ,c " yields a.b and c. An empty string yields one empty token,
			// which is skipped, so it changes nothing.
			foreach (string token in packages.Split(','))
			{
				string name = token.Trim();
				if (name.Length == 0)
				{
					continue;
				}
				if (include)
				{
					includePackage(name);
				}
				else
				{
					excludePackage(name);
				}
			}
		}

		public static void includePackage(string packageName)
		{
			setPackage(packageName, true);
		}

		public static void excludePackage(string packageName)
		{
			setPackage(packageName, false);
		}

		/// <summary>
		/// Walks the dotted name one part at a time and creates each missing node. A new node
		/// copies its parent's inclusion, so the packages between the root and the named one keep
		/// the state they already had.
		/// </summary>
		private static void setPackage(string packageName, bool included)
		{
			lock (filterLock)
			{
				PackageNode node = rootPackage;
				foreach (string part in packageName.Split('.'))
				{
					// Example: excluding "com.x" on a bare tree creates "com", included like the
					// root, then "x", which ends up excluded below.
					PackageNode child = node.getChild(part);
					if (child == null)
					{
						child = new PackageNode(part, node);
						child.setIncluded(node.isIncluded());
						node.addChild(child);
					}
					node = child;
				}
				// Everything below the named package follows it.
				node.destroyChildren();
				// Set after the children are destroyed, so the whole subtree now follows this one
				// value.
				node.setIncluded(included);
			}
		}

		/// <summary>True when tracing is on and the class lies in an included package.</summary>
		public static bool isClassTraced(object parentClass, string className)
		{
			// className wins when given; parentClass supplies the name only when className is
			// null.
			return isOn && isTraced(className ?? nameOf(parentClass));
		}

		/// <summary>
		/// The deepest node that exists along the dotted name decides. With com included and com.x
		/// excluded, "com.x.Foo" is not traced, while "com.y.Bar" stops at com and is traced. A
		/// null name is always traced.
		/// </summary>
		private static bool isTraced(string className)
		{
			if (className == null)
			{
				return true;
			}
			lock (filterLock)
			{
				PackageNode node = rootPackage;
				bool included = node.isIncluded();
				// The last part of the name is matched too, so a single class can be filtered by
				// its full name.
				foreach (string part in className.Split('.'))
				{
					node = node.getChild(part);
					if (node == null)
					{
						break;
					}
					included = node.isIncluded();
				}
				return included;
			}
		}

		/// <summary>
		/// A string is taken as the class name itself; any other object gives the full .NET name of
		/// its runtime type.
		/// </summary>
		private static string nameOf(object parentClass)
		{
			if (parentClass == null)
			{
				return null;
			}
			return (parentClass as string) ?? parentClass.GetType().FullName;
		}

		/// <summary>
		/// Claims the thread for one trace call; false when tracing is off, the class is filtered
		/// out, or the thread is already tracing (a traced toString that traces again).
		/// </summary>
		private static bool begin(object parentClass, string className)
		{
			// isOn is tested again because it may have changed since the caller's test. The cheap
			// tests come first, then the filter lookup under the lock, then the thread flag.
			if (!isOn)
			{
				return false;
			}
			if (!isTraced(className ?? nameOf(parentClass)))
			{
				return false;
			}
			// A thread already inside a trace call drops this call instead of recursing into the
			// tracer.
			if (((java.lang.Boolean)inTrace.get()).booleanValue())
			{
				return false;
			}
			// The flag is set only after every check passes, so each true result is matched by
			// exactly one end call.
			inTrace.set(java.lang.Boolean.TRUE);
			return true;
		}

		/// <summary>
		/// Clears the flag unconditionally, so it must only follow a begin that returned true; the
		/// do methods and writeFfst keep to that.
		/// </summary>
		private static void end()
		{
			inTrace.set(java.lang.Boolean.FALSE);
		}

		/// <summary>
		/// The finally block releases the thread flag even when the tracer throws; without it, that
		/// thread would never trace again.
		/// </summary>
		private static void doEntry(object parentClass, string className, string methodSignature, object[] parameters)
		{
			if (!begin(parentClass, className))
			{
				return;
			}
			try
			{
				tracer.methodEntry(ENTRY_EXIT_LEVEL, parentClass, className, methodSignature, parameters);
			}
			finally
			{
				end();
			}
		}

		private static void doExit(object parentClass, string className, string methodSignature, object returnValue, int exitIndex)
		{
			if (!begin(parentClass, className))
			{
				return;
			}
			try
			{
				tracer.methodExit(ENTRY_EXIT_LEVEL, parentClass, className, methodSignature, returnValue, exitIndex);
			}
			finally
			{
				end();
			}
		}

		/// <summary>
		/// The level comes from the public caller: 8 for data and traceData, 6 for traceInfo, 3 for
		/// traceWarning.
		/// </summary>
		private static void doData(int level, object parentClass, string className, string methodSignature, string description, object data)
		{
			if (!begin(parentClass, className))
			{
				return;
			}
			try
			{
				tracer.traceData(level, parentClass, className, methodSignature, description, data);
			}
			finally
			{
				end();
			}
		}

		private static void doCatch(object parentClass, string className, string methodSignature, Exception thrown, int index)
		{
			if (!begin(parentClass, className))
			{
				return;
			}
			try
			{
				// Catch and throwing calls go out at the exception level, so a trace level of 3
				// still writes them while dropping entries, exits and data.
				tracer.catchBlock(EXCEPTION_LEVEL, parentClass, className, methodSignature, thrown, index);
			}
			finally
			{
				end();
			}
		}

		private static void doThrowing(object parentClass, string className, string methodSignature, Exception thrown, int index)
		{
			if (!begin(parentClass, className))
			{
				return;
			}
			try
			{
				tracer.throwing(EXCEPTION_LEVEL, parentClass, className, methodSignature, thrown, index);
			}
			finally
			{
				end();
			}
		}

		private static void doFinally(object parentClass, string className, string methodSignature, int index)
		{
			if (!begin(parentClass, className))
			{
				return;
			}
			try
			{
				// A finally block is traced at the entry and exit level, not the exception level.
				tracer.finallyBlock(ENTRY_EXIT_LEVEL, parentClass, className, methodSignature, index);
			}
			finally
			{
				end();
			}
		}

		// entry

		public static void entry(string className, string methodSignature)
		{
			// The outer test keeps the tracing-off case to one field read before any helper is
			// called.
			if (isOn)
			{
				doEntry(null, className, methodSignature, null);
			}
		}

		public static void entry(string className, string methodSignature, string parameter)
		{
			if (isOn)
			{
				// A single string is wrapped in a one-element array, so the tracer receives the
				// same shape as the params form.
				doEntry(null, className, methodSignature, new object[] { parameter });
			}
		}

		public static void entry(string className, string methodSignature, params object[] parameters)
		{
			if (isOn)
			{
				doEntry(null, className, methodSignature, parameters);
			}
		}

		public static void entry(object parentClass, string className, string methodSignature)
		{
			if (isOn)
			{
				doEntry(parentClass, className, methodSignature, null);
			}
		}

		public static void entry(object parentClass, string className, string methodSignature, params object[] parameters)
		{
			if (isOn)
			{
				doEntry(parentClass, className, methodSignature, parameters);
			}
		}

		// The converted code also passes the class and method names typed as object ((object)"..."); these forms take them so.
		public static void entry(object className, string methodSignature, params object[] parameters) => entry((string)className, methodSignature, parameters);

		/// <summary>
		/// These forwarding forms cast their object arguments to string: null passes through, and
		/// any other non-string throws InvalidCastException.
		/// </summary>
		public static void entry(object parentClass, object className, object methodSignature, params object[] parameters) => entry(parentClass, (string)className, (string)methodSignature, parameters);

		public static void exit(object className, string methodSignature) => exit((string)className, methodSignature);

		public static void exit(object parentClass, object className, object methodSignature) => exit(parentClass, (string)className, (string)methodSignature);

		public static void exit(object parentClass, object className, object methodSignature, object returnValue) => exit(parentClass, (string)className, (string)methodSignature, returnValue);

		public static void throwing(object parentClass, object className, object methodSignature, Exception thrown) => throwing(parentClass, (string)className, (string)methodSignature, thrown);

		public static void throwing(object parentClass, object className, object methodSignature, Exception thrown, int index) => throwing(parentClass, (string)className, (string)methodSignature, thrown, index);

		public static void data(object parentClass, string className, string methodSignature, object description, object value) => data(parentClass, className, methodSignature, (string)description, value);

		// exit

		public static void exit(string className, string methodSignature)
		{
			if (isOn)
			{
				// With no exit index given, NO_INDEX is passed.
				doExit(null, className, methodSignature, null, NO_INDEX);
			}
		}

		public static void exit(string className, string methodSignature, int exitIndex)
		{
			if (isOn)
			{
				doExit(null, className, methodSignature, null, exitIndex);
			}
		}

		public static void exit(string className, string methodSignature, object returnValue)
		{
			if (isOn)
			{
				doExit(null, className, methodSignature, returnValue, NO_INDEX);
			}
		}

		/// <summary>
		/// Same path as the object overload; this one only makes a string return value pick an
		/// overload without ambiguity.
		/// </summary>
		public static void exit(string className, string methodSignature, string returnValue)
		{
			if (isOn)
			{
				doExit(null, className, methodSignature, returnValue, NO_INDEX);
			}
		}

		public static void exit(string className, string methodSignature, object returnValue, int exitIndex)
		{
			if (isOn)
			{
				doExit(null, className, methodSignature, returnValue, exitIndex);
			}
		}

		public static void exit(string className, string methodSignature, string returnValue, int exitIndex)
		{
			if (isOn)
			{
				doExit(null, className, methodSignature, returnValue, exitIndex);
			}
		}

		public static void exit(object parentClass, string className, string methodSignature)
		{
			if (isOn)
			{
				doExit(parentClass, className, methodSignature, null, NO_INDEX);
			}
		}

		public static void exit(object parentClass, string className, string methodSignature, int exitIndex)
		{
			if (isOn)
			{
				doExit(parentClass, className, methodSignature, null, exitIndex);
			}
		}

		public static void exit(object parentClass, string className, string methodSignature, object returnValue)
		{
			if (isOn)
			{
				doExit(parentClass, className, methodSignature, returnValue, NO_INDEX);
			}
		}

		public static void exit(object parentClass, string className, string methodSignature, object returnValue, int exitIndex)
		{
			if (isOn)
			{
				doExit(parentClass, className, methodSignature, returnValue, exitIndex);
			}
		}

		// data

		public static void data(object parentClass, string methodSignature, object data)
		{
			if (isOn)
			{
				// Only parentClass is given, so begin filters by the name derived from it.
				doData(DATA_LEVEL, parentClass, null, methodSignature, null, data);
			}
		}

		public static void data(string className, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(DATA_LEVEL, null, className, methodSignature, description, data);
			}
		}

		public static void data(object parentClass, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(DATA_LEVEL, parentClass, null, methodSignature, description, data);
			}
		}

		public static void data(object parentClass, string className, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(DATA_LEVEL, parentClass, className, methodSignature, description, data);
			}
		}

		// traceData

		public static void traceData(object parentClass, string description, object data)
		{
			if (isOn)
			{
				// Passes no method signature, only the object, the description and the data.
				doData(DATA_LEVEL, parentClass, null, null, description, data);
			}
		}

		public static void traceData(string className, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(DATA_LEVEL, null, className, methodSignature, description, data);
			}
		}

		public static void traceData(object parentClass, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(DATA_LEVEL, parentClass, null, methodSignature, description, data);
			}
		}

		public static void traceData(object parentClass, string className, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(DATA_LEVEL, parentClass, className, methodSignature, description, data);
			}
		}

		// traceInfo and traceWarning

		public static void traceInfo(object parentClass, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				// traceInfo goes out at the entry and exit level, so it appears at lower trace
				// levels than data calls.
				doData(ENTRY_EXIT_LEVEL, parentClass, null, methodSignature, description, data);
			}
		}

		public static void traceInfo(object parentClass, string className, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				doData(ENTRY_EXIT_LEVEL, parentClass, className, methodSignature, description, data);
			}
		}

		public static void traceWarning(object parentClass, string methodSignature, string description, object data)
		{
			if (isOn)
			{
				// Warnings use the exception level, the lowest of the three, so they are written
				// whenever exceptions are.
				doData(EXCEPTION_LEVEL, parentClass, null, methodSignature, description, data);
			}
		}

		// catchBlock, throwing and finallyBlock

		public static void catchBlock(string className, string methodSignature, Exception thrown)
		{
			if (isOn)
			{
				doCatch(null, className, methodSignature, thrown, NO_INDEX);
			}
		}

		public static void catchBlock(string className, string methodSignature, Exception thrown, int index)
		{
			if (isOn)
			{
				doCatch(null, className, methodSignature, thrown, index);
			}
		}

		public static void catchBlock(object parentClass, string className, string methodSignature, Exception thrown)
		{
			if (isOn)
			{
				doCatch(parentClass, className, methodSignature, thrown, NO_INDEX);
			}
		}

		public static void catchBlock(object parentClass, string className, string methodSignature, Exception thrown, int index)
		{
			if (isOn)
			{
				doCatch(parentClass, className, methodSignature, thrown, index);
			}
		}

		public static void throwing(string className, string methodSignature, Exception thrown)
		{
			if (isOn)
			{
				doThrowing(null, className, methodSignature, thrown, NO_INDEX);
			}
		}

		public static void throwing(string className, string methodSignature, Exception thrown, int index)
		{
			if (isOn)
			{
				doThrowing(null, className, methodSignature, thrown, index);
			}
		}

		public static void throwing(object parentClass, string className, string methodSignature, Exception thrown)
		{
			if (isOn)
			{
				doThrowing(parentClass, className, methodSignature, thrown, NO_INDEX);
			}
		}

		public static void throwing(object parentClass, string className, string methodSignature, Exception thrown, int index)
		{
			if (isOn)
			{
				doThrowing(parentClass, className, methodSignature, thrown, index);
			}
		}

		public static void finallyBlock(string className, string methodSignature)
		{
			if (isOn)
			{
				doFinally(null, className, methodSignature, NO_INDEX);
			}
		}

		public static void finallyBlock(object parentClass, string className, string methodSignature)
		{
			if (isOn)
			{
				doFinally(parentClass, className, methodSignature, NO_INDEX);
			}
		}

		public static void finallyBlock(object parentClass, string className, string methodSignature, int index)
		{
			if (isOn)
			{
				doFinally(parentClass, className, methodSignature, index);
			}
		}

		// First failure reports: written whether tracing is on or not.

		/// <summary>
		/// Writes a first-failure report for the probe through the current tracer. The data map
		/// holds the report's named values; the exception class, when given, names the kind of
		/// failure in the report header.
		/// </summary>
		public static void ffst(object parentClass, string methodSignature, string probeId, java.util.Map data, java.lang.Class exceptionClass)
		{
			// A null map stays null, a HashMap is passed as is, and any other Map is copied into a
			// new HashMap. The exception class's name becomes the header.
			writeFfst(parentClass, methodSignature, probeId, (data == null) ? null : (data as java.util.HashMap ?? new java.util.HashMap(data)), (exceptionClass == null) ? null : exceptionClass.getName());
		}

		/// <summary>Reports a failed assertion as a first-failure report; the inserts go in as numbered values.</summary>
		public static string ffstAssertion(object parentClass, string methodSignature, string probeId, object[] inserts)
		{
			// The inserts become numbered values, so {a, b} gives Insert1 = a and Insert2 = b. A
			// null array gives an empty map.
			java.util.HashMap data = new java.util.HashMap();
			if (inserts != null)
			{
				for (int i = 0; i < inserts.Length; i++)
				{
					data.put("Insert" + (i + 1), inserts[i]);
				}
			}
			// Returns whatever the tracer's FormatFfst produces for the report.
			return writeFfst(parentClass, methodSignature, probeId, data, "Assertion failed");
		}

		private static string writeFfst(object parentClass, string methodSignature, string probeId, java.util.HashMap data, string header)
		{
			// Ignores isOn and the filter. The thread flag is claimed only when it is free, so a
			// report raised inside a trace call is still written and leaves that outer call's
			// claim in place.
			bool claimed = !((java.lang.Boolean)inTrace.get()).booleanValue();
			if (claimed)
			{
				inTrace.set(java.lang.Boolean.TRUE);
			}
			try
			{
				return tracer.FormatFfst(parentClass, methodSignature, probeId, data, header);
			}
			finally
			{
				// Releases the flag only if this call claimed it, so an outer trace call on the
				// same thread keeps its claim.
				if (claimed)
				{
					end();
				}
			}
		}
	}
}
