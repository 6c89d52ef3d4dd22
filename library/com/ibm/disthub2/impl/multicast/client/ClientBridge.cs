/*
 * Keeps one shared multicast client bridge per protocol type and builds it on first request by
 * loading an implementation class by name. getInstance looks up a static table keyed by the
 * MULTICAST_PROTOCOL_TYPE property. If no bridge is stored for that type, it creates one,
 * initialises it with the caller's properties and stores it. Every hand-out bumps a per-bridge
 * usage count. shutdown undoes one hand-out, and at zero it drops the bridge from the table so the
 * next getInstance builds a fresh one. Subclasses supply initialisation, topic registration and
 * control-message handling.
 */
namespace com.ibm.disthub2.impl.multicast.client
{
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"com.ibm.disthub2.spi.LogConstants"})]
	public abstract class ClientBridge : global::java.lang.Object, global::com.ibm.disthub2.spi.LogConstants, global::com.ibm.disthub2.spi.BuildConstants
	{
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Private | global::IKVM.Attributes.Modifiers.Static | global::IKVM.Attributes.Modifiers.Final)]
		private static global::com.ibm.disthub2.impl.client.DebugObject debug;
		private const string className = "ClientBridge";
		private const string MULTICAST_PROTOCOL_TYPE = "MULTICAST_PROTOCOL_TYPE";
		private const string copyright = "Licensed Material - Property of Example Vendor. All Rights Reserved.";
		// Maps a protocol type string to its bridge and is shared by every caller. A missing
		// MULTICAST_PROTOCOL_TYPE property yields a null key, which java.util.Hashtable rejects
		// with a NullPointerException.
		private static global::java.util.Hashtable bridgeInstances;
		// Counts getInstance hand-outs not yet matched by shutdown; it starts at zero for a new
		// bridge.
		private int usageCount;
		[global::System.Runtime.CompilerServices.SpecialName]
		private static global::ikvm.@internal.CallerID callerID;
		[global::System.Runtime.CompilerServices.SpecialName]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal static void hd()
		{
		}
		
		// getInstance calls this exactly once on a newly created bridge, before storing it, so a
		// bridge whose init throws is never stored.
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"})]
		public abstract void init(global::java.util.Properties p);
		
		public abstract bool registerTopic(global::com.ibm.disthub2.impl.multicast.MulticastTopic mt, global::java.net.InetAddress ia, global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver mmr, bool b);
		
		public abstract bool deregisterTopic(global::com.ibm.disthub2.impl.multicast.client.MulticastMessageReceiver mmr, global::java.net.InetAddress ia, global::com.ibm.disthub2.impl.multicast.MulticastTopic mt);
		
		public abstract void onControlMessage(byte[] barr, global::com.ibm.disthub2.impl.multicast.ControlChannelListener ccl);
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 67, 110})]
		internal virtual void incrementUsageCount()
		{
			// getInstance calls this for both newly built and reused bridges.
			usageCount++;
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			116, 144, 136, 108, 137, 113, 162})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void  removeBridgeInstance(global::com.ibm.disthub2.impl.multicast.client.ClientBridge bridge)
		{
			// The table is keyed by protocol type, not by bridge, so this scans the entries for
			// one whose value is the same object by reference.
			global::java.util.Iterator i = bridgeInstances.entrySet().iterator();
			while (i.hasNext())
			{
				global::java.util.Map.Entry entry = (global::java.util.Map.Entry)i.next();
				if (entry.getValue() != bridge)
					continue;
				// It stops right after removing, so the iterator is not advanced over a table that
				// has just changed.
				bridgeInstances.remove(entry.getKey());
				break;
			}
		}
		
		[global::IKVM.Attributes.ThrowsAttribute(new string[] {
			"java.io.IOException"})]
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Synchronized | global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Static)]
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			159, 125, 140, 110, 185, 139, 107, 198, 140, 145, 166, 109, 114, 103, 223, 7, 
			226, 61, 98, 103, 242, 69, 110, 184, 134})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static global::com.ibm.disthub2.impl.multicast.client.ClientBridge getInstance(global::java.util.Properties p)
		{
			// Locking the class object serialises lookup and creation, so two callers asking for
			// the same protocol type get one shared bridge.
			lock (global::ikvm.@internal.ClassLiteral<global::com.ibm.disthub2.impl.multicast.client.ClientBridge>.Value)
			{
				if (global::com.ibm.disthub2.impl.multicast.client.ClientBridge.debug.debugIt(32))
				{
					global::com.ibm.disthub2.impl.multicast.client.ClientBridge.debug.debug(-165922073994779L, "ClientBridge.getInstance", p);
				}
				// The implementation class comes from a JVM system property, and a null or empty
				// value falls back to RMMClientBridge. The same class name is used for every
				// protocol type, which only selects the table slot.
				string bridgeClassName = global::java.lang.System.getProperty("DEFAULT_MULTICAST_BRIDGE");
				if (bridgeClassName == null || global::java.lang.String.instancehelper_length(bridgeClassName) == 0)
				{
					bridgeClassName = "com.ibm.disthub2.impl.multicast.client.RMMClientBridge";
				}
				string protocolType = p.getProperty("MULTICAST_PROTOCOL_TYPE");
				// Example: the first call for type "X" finds nothing and builds a bridge with
				// count 1, and a second call returns the same object with count 2.
				global::com.ibm.disthub2.impl.multicast.client.ClientBridge bridge = (global::com.ibm.disthub2.impl.multicast.client.ClientBridge)global::com.ibm.disthub2.impl.multicast.client.ClientBridge.bridgeInstances.get(protocolType);
				if (bridge == null)
				{
					try
					{
						// The named class must extend ClientBridge and have an accessible
						// no-argument constructor, or the load, instantiation or cast fails.
						global::java.lang.Class bridgeClass = global::java.lang.Class.forName(bridgeClassName, getCallerID());
						bridge = (global::com.ibm.disthub2.impl.multicast.client.ClientBridge)bridgeClass.newInstance(getCallerID());
						bridge.init(p);
						// The bridge is stored only after init succeeds.
						global::com.ibm.disthub2.impl.multicast.client.ClientBridge.bridgeInstances.put(protocolType, bridge);
					}
					catch (global::System.Exception ex)
					{
						// Java exceptions from loading, instantiating, casting or init are printed
						// and rethrown as IOException with the same message, while other
						// exceptions propagate unchanged.
						global::java.lang.Exception e = global::IKVM.Runtime.ByteCodeHelper.MapException<global::java.lang.Exception>(ex, global::IKVM.Runtime.ByteCodeHelper.MapFlags.None);
						if (e == null)
						{
							throw;
						}
						global::java.lang.Throwable.instancehelper_printStackTrace(e);
						string message = global::java.lang.Throwable.instancehelper_getMessage(e);
						throw new global::java.io.IOException(message);
					}
				}
				if (global::com.ibm.disthub2.impl.multicast.client.ClientBridge.debug.debugIt(64))
				{
					global::com.ibm.disthub2.impl.multicast.client.ClientBridge.debug.debug(-142394261359015L, "ClientBridge.getInstance");
				}
				bridge.incrementUsageCount();
				return bridge;
			}
		}
		
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			102, 238, 70, 136, 136})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void shutdown()
		{
			// Example: after two getInstance calls the count is 2. The first shutdown leaves 1 and
			// keeps the bridge, and the second reaches 0 and removes it, so a later getInstance
			// creates a new instance.
			usageCount--;
			if (usageCount == 0)
			{
				com.ibm.disthub2.impl.multicast.client.ClientBridge.removeBridgeInstance(this);
			}
		}
		
		internal virtual int getUsageCount()
		{
			return usageCount;
		}
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			11, 175})]
		static ClientBridge()
		{
			// The debug object and the empty table are created once, before any static method
			// runs.
			debug = new global::com.ibm.disthub2.impl.client.DebugObject(className);
			bridgeInstances = new global::java.util.Hashtable();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.LineNumberTableAttribute(57)]
		public ClientBridge()
		{
		}
		
		[global::System.Runtime.CompilerServices.SpecialName]
		private static global::ikvm.@internal.CallerID getCallerID()
		{
			// The CallerID is created on first use and then reused for both the class lookup and
			// the instantiation in getInstance.
			if (callerID == null)
			{
				callerID = new com.ibm.disthub2.impl.multicast.client.ClientBridge.CallerIDImpl();
			}
			return callerID;
		}
		
		private sealed class CallerIDImpl : global::ikvm.@internal.CallerID
		{
			internal CallerIDImpl()
			{
			}
			
		}
		
	}
}
