using IKVM.Attributes;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.componentmanager;
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.util;

namespace com.ibm.msg.client.services
{
	/// <summary>
	/// Provides information stored in version files about the software 
	/// components linked into this application.
	/// </summary>
	public class Version : Object
	{
		/// <summary>
		/// Runs once, before first use of the class, so the identifier reaches the trace only when
		/// tracing is already on at that moment.
		/// </summary>
		static Version()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.services.Version", "static", "SCCS id", sccsid);
			}
		}
		
		// ----------------------------------------------------------------------
		// Class constants
		// ----------------------------------------------------------------------
		
		/// <summary>Constant for common services component</summary>
		public const string COMPONENT_TYPE_COMMON_SERVICES = "CSI";
		
		/// <summary>Constant for provider component</summary>
		public const string COMPONENT_TYPE_PROVIDER = "MPI";
		
		/// <summary>Constant for command handler component</summary>
		public const string COMPONENT_TYPE_COMMAND_HANDLER = "CMDH";
		
		/// <summary>Constant for license component</summary>
		public const string COMPONENT_TYPE_LICENSE = "LICENSE";
		
		/// <summary>Constant string for the WMQProvider component</summary>
		public const string WMQ_PROVIDER = "com.ibm.msg.client.wmq";
		
		/// <summary>Constant string for the MQTTProvider component</summary>
		public const string MQTT_PROVIDER = "com.ibm.msg.client.mqtt";
		
		/// <summary>Constant string for the RTTProvider component</summary>
		public const string RTT_PROVIDER = "com.ibm.msg.client.rtt";
		
		/// <summary>Constant string for the WMQPubSubProvider component</summary>
		public const string WPM_PROVIDER = "com.ibm.msg.client.wpm";

		/// <summary>Constant string for the JavaMsgServiceClient component</summary>
		public const string JAVA_MSG_SERVICE_CLIENT = "com.ibm.msg.client.jms";
		
		/// <summary>Constant string for the JavaSEConfigClient component</summary>
		public const string JSE_COMMON_SERVICES = "com.ibm.msg.client.commonservices.j2me";

		/// <summary>Constant string for the WMQJMSClasses component</summary>
		public const string WMQ_JMS_CLASSES = "com.ibm.mq.jms";

		// Index positions for the later numeric version values
		
		/// <summary>The array index for the Version component of the component version value.</summary>
		public const int COMPONENT_VERSION_INDEX = 0;
		
		/// <summary>The array index for the Release component of the component version value.</summary>
		public const int COMPONENT_RELEASE_INDEX = 1;
		
		/// <summary>The array index for the Modification component of the component version value.</summary>
		public const int COMPONENT_MODIFICATION_INDEX = 2;
		
		/// <summary>The array index for the fix component of the component version value.</summary>
		public const int COMPONENT_FIX_INDEX = 3;
		
		// ----------------------------------------------------------------------
		// Class variables
		// ----------------------------------------------------------------------

		/// <summary>copyright notice</summary>
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>SCCS id</summary>
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms/src/com/ibm/msg/client/services/Version.java";
		
		// ------------------------------------------------------------------------
		// Constructors
		// ------------------------------------------------------------------------
		
		/// <summary>
		/// Private 0-arg constructor (prevents the compiler generating
		/// a default 0-arg constructor).
		/// </summary>
		private Version()
		{
			// The constructor is private and no code in this class calls it, so no instances are
			// made; every public member is static.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.services.Version", "<init>()");
			}
			
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.services.Version", "<init>()");
			}
		}
		
		// ------------------------------------------------------------------------
		// Methods
		// ------------------------------------------------------------------------
		
		/// <summary>Return all matching component on a given name and type.</summary>
		/// <param name="type">
		/// The required component type. Valid component type constants are defined
		/// in this class (com.ibm.msg.client.services.Version).
		/// </param>
		/// <param name="name">
		/// The unique name of the required component.
		/// </param>
		/// <returns>
		/// An array of type com.ibm.msg.client.services.Version.Component which
		/// contains all the matching components or null if no matching components
		/// are found.
		/// </returns>
		[LineNumberTable(new byte[] { 160, 220, 103, 189, 166, 102, 141, 251, 78, 226, 52, 98, 103, 241, 69, 103, 182, 162, 104, 103, 178 })]
		public static Version.Component[] getComponents(string type, string name)
		{
			// Entry and exit are traced with the same class and method strings, so the trace can
			// pair them. The numbers 1 and 2 on the exit calls tell apart the error return and the
			// normal return.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.services.Version", "getComponents(String,String)", new object[] { type, name });
			}
			// The component manager is fetched through its static accessor on every call, so the
			// result reflects whatever it holds at call time.
			ComponentManager componentManager = ComponentManager.getInstance();
			HashMap filter = new HashMap();
			filter.put("XMSC_PROVIDER_NAME", name);
			com.ibm.msg.client.commonservices.componentmanager.Component[] components = null;
			try
			{
				// The lookup is made by type alone, with a null map as the second argument.
				components = componentManager.getComponents(type, null);
			}
			catch (CSIException exception)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.services.Version", "getComponents(String,String)", exception);
				}
				// No FFST: not expecting errors of this sort (in the context of what we are
				// using the library for: we will always use it with a valid type)
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.services.Version", "getComponents(String,String)", null, 1);
				}
				// A lookup failure is not passed to the caller. It shows up only as a null result,
				// which callers cannot tell apart from a lookup that found nothing.
				return null;
			}
			// The manager's components are wrapped rather than returned, so callers see only the
			// Version.Component members. A null array from the manager stays null here.
			Version.Component[] comps = convertComponents(components);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.services.Version", "getComponents(String,String)", comps, 2);
			}
			return comps;
		}
		
		
		/// <summary>Return all components.</summary>
		/// <returns>
		/// An array of type com.ibm.msg.client.services.Version.Component which
		/// contains all the matching components.
		/// </returns>
		[LineNumberTable(new byte[]{
			160, 164, 102, 168, 103, 103, 149
		})]
		public static Version.Component[] getComponents()
		{
			// Unlike the typed overloads, this one has no catch for CSIException, so any exception
			// from this call reaches the caller.
			ComponentManager componentManager = ComponentManager.getInstance();
			com.ibm.msg.client.commonservices.componentmanager.Component[] components = componentManager.getComponents(null);
			Version.Component[] comps = convertComponents(components);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Only one data record is traced, with no entry or exit pair, because this method
				// has no failure path of its own to mark.
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.services.Version", "getComponents()", "getter", comps);
			}
			return comps;
		}
		
		
		/// <summary>
		/// Helper method to convert an array of Components to an
		/// array of Version.Components
		/// </summary>
		/// <returns>
		/// An array of type com.ibm.msg.client.services.Version.Component which
		/// contains all the matching components.
		/// </returns>
		[LineNumberTable(new byte[] { 161, 6, 103, 217, 98, 99, 104, 103, 102, 106, 228, 61, 230, 71, 103, 208 })]
		private static Version.Component[] convertComponents(com.ibm.msg.client.commonservices.componentmanager.Component[] comps)
		{
			// Converts element by element in the same order. A null input gives null, and an empty
			// input gives an empty array, never null.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.services.Version", "convertComponents(com.ibm.msg.client.commonservices.componentmanager.Component [ ])", new object[] { comps });
			}
			Version.Component[] newComps = null;
			if (comps != null)
			{
				// The output has exactly the input's length, so index i of the result always wraps
				// index i of the input.
				newComps = new Version.Component[comps.Length];
				for (int i = 0; i < comps.Length; i++)
				{
					// The delegate is attached through setDelegate right after construction. A
					// wrapper made any other way has no delegate, and each of its getters would
					// dereference null.
					Version.Component nextComp = new Version.Component();
					// Null entries in the input are passed through as null delegates, not skipped,
					// so the array lengths stay equal.
					Version.Component.setDelegate(nextComp, comps[i]);
					newComps[i] = nextComp;
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.services.Version", "convertComponents(com.ibm.msg.client.commonservices.componentmanager.Component [ ])", newComps);
			}
			return newComps;
		}

		
		/// <summary>Return all matching components on a given type.</summary>
		/// <param name="type">
		/// The required component type. Valid component type constants are defined
		/// in this class (com.ibm.msg.client.services.Version).
		/// </param>
		/// <returns>
		/// An array of type com.ibm.msg.client.services.Version.Component which
		/// contains all the matching components or null if no matching components
		/// are found.
		/// </returns>
		[LineNumberTable(new byte[] { 160, 182, 103, 185, 166, 251, 77, 226, 53, 97, 103, 208, 103, 182, 162, 104, 103, 146 })]
		public static Version.Component[] getComponents(string type)
		{
			// Same flow as the two-argument overload: trace entry, a typed lookup, then null on
			// CSIException or the wrapped array otherwise.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.services.Version", "getComponents(String)", new object[] { type });
			}
			ComponentManager componentManager = ComponentManager.getInstance();
			com.ibm.msg.client.commonservices.componentmanager.Component[] components = null;
			try
			{
				components = componentManager.getComponents(type, null);
			}
			catch (CSIException exception)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.msg.client.services.Version", "getComponents(String)", exception);
				}
				// No FFST: not expecting errors of this sort (in the context of what we are
				// using the library for: we will always use it with a valid type).
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.services.Version", "getComponents(String)", null, 1);
				}
				// A failed lookup returns null, the same value the documentation gives for no
				// match.
				return null;
			}
			Version.Component[] comps = convertComponents(components);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.services.Version", "getComponents(String)", comps, 2);
			}
			return comps;
		}
		
		/// <summary>
		/// A Component object encapsulates information about a component of
		/// the WebSphere MQ classes for JMS, as stored in the Version information file
		/// loaded when this class (com.ibm.msg.client.services.Version) is used.
		/// <p>
		/// A component can be uniquely identified by its name. Multiple version
		/// numbers exist within a component, and each version number is composed of
		/// four parts (which are called 'version', 'release', 'modification' and
		/// 'fix'). When a component has multiple version numbers, it may be possible
		/// to distinguish between them by their type.
		/// <p>
		/// </summary>
		[InnerClass(null, Modifiers.Public | Modifiers.Static)]
		public class Component : Object
		{
			// ----------------------------------------------------------------------
			// Instance variables
			// ----------------------------------------------------------------------
			
			private com.ibm.msg.client.commonservices.componentmanager.Component @delegate;
			
			// ----------------------------------------------------------------------
			// Methods
			// ----------------------------------------------------------------------
			
			/// <summary>
			/// Return the version string for this component.
			/// <p>
			/// The version string is a concatenation of four integers
			/// delimited by '.' characters, for  example '1.4.1.0', and
			/// this method is equivalent to concatenating the values
			/// returned by getVersion() with '.'s between.
			/// <p>
			/// </summary>
			/// <returns>Version String</returns>
			[LineNumberTable(new byte[]{
				89, 108, 103, 182
			})]
			public virtual string getVersionString()
			{
				// Every getter forwards to the wrapped component and returns its value as is, so a
				// returned array or map is the wrapped component's own object.
				string versionString = @delegate.getVersionString();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.services.Component", "getVersionString()", "getter", versionString);
				}
				return versionString;
			}
			
			/// <summary>Return the implementation information for this component.</summary>
			/// <returns>Implementation information</returns>
			[SignatureAttribute("()Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
			[LineNumberTable(new byte[]{
				104, 108, 103, 182
			})]
			public virtual Map getImplementationInfo()
			{
				Map info = @delegate.getImplementationInfo();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.services.Component", "getImplementationInfo()", "getter", info);
				}
				return info;
			}
			
			/// <summary>
			/// Return the name of this component.
			/// </summary>
			/// <returns>Name of component</returns>
			[LineNumberTable(new byte[]{
				61, 108, 103, 182
			})]
			public virtual string getTitle()
			{
				string title = @delegate.getTitle();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.services.Component", "getTitle()", "getter", title);
				}
				return title;
			}
			
			/// <summary>Return the implementation information for this component.</summary>
			/// <param name="quiet">Whether or not supress String concats</param>
			/// <returns>Implementation informations</returns>
			[SignatureAttribute("(Z)Ljava/util/Map<Ljava/lang/String;Ljava/lang/String;>;")]
			[LineNumberTable(new byte[] { 159, 100, 162, 103, 191, 0, 109, 103, 177 })]
			public virtual Map getImplementationInfo(bool quiet)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.services.Component", "getImplementationInfo(boolean)", new object[] { Boolean.valueOf(quiet) });
				}
				// The quiet flag is passed straight through; this wrapper does not interpret it.
				Map info = @delegate.getImplementationInfo(quiet);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.services.Component", "getImplementationInfo(boolean)", info);
				}
				return info;
			}
			
			/// <summary>
			/// Package level constructor.
			/// </summary>
			[LineNumberTable(new byte[] { 29, 104, 103, 176, 103, 146 })]
			protected internal Component()
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.services.Component", "<init>()");
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.services.Component", "<init>()");
				}
			}
			
			/// <summary>Return the name of this component.</summary>
			/// <returns>Name of component</returns>
			[LineNumberTable(new byte[] { 47, 108, 103, 182 })]
			public virtual string getName()
			{
				string name = @delegate.getName();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.services.Component", "getName()", "getter", name);
				}
				return name;
			}
			
			/// <summary>Get the 4-component version for this component.</summary>
			/// <returns>An array of integers containing the 4-component version.</returns>
			[LineNumberTable(new byte[] { 75, 108, 103, 182 })]
			public virtual int[] getVersion()
			{
				// The indices are given by the COMPONENT_*_INDEX constants: 0 for version, 1 for
				// release, 2 for modification and 3 for fix.
				int[] version = @delegate.getVersion();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.services.Component", "getVersion()", "getter", version);
				}
				return version;
			}
			
			/// <summary>
			/// Return the type of this component.
			/// </summary>
			/// <returns>Type of component</returns>
			[LineNumberTable(new byte[] { 160, 75, 108, 103, 182 })]
			public virtual string getType()
			{
				string type = @delegate.getType();
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.msg.client.services.Component", "getType()", "getter", type);
				}
				return type;
			}
			
			/// <summary>
			/// This static setter is the only code shown that assigns the delegate. It returns the
			/// delegate it was given.
			/// </summary>
			[LineNumberTable(74)]
			[ModifiersAttribute(Modifiers.Static | Modifiers.Synthetic)]
			internal static com.ibm.msg.client.commonservices.componentmanager.Component setDelegate(Version.Component peer, com.ibm.msg.client.commonservices.componentmanager.Component componentDelegate)
			{
				// Replaces any earlier delegate, so a second call re-points the wrapper.
				peer.@delegate = componentDelegate;
				return componentDelegate;
			}
		}
	}
}
