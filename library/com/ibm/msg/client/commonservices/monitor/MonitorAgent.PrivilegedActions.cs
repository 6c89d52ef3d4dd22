/*
 * Two privileged actions used by MonitorAgent: one fetches the platform MBean server, the other
 * registers a bean with that server. Each catches an AccessControlException, traces it when
 * tracing is on, and returns null instead of throwing, so a refused permission never reaches the
 * caller. The register action reads the server from MonitorAgent.getMBeanServer at the moment it
 * runs, so it works against whatever server MonitorAgent holds then.
 */
using com.ibm.msg.client.commonservices.trace;
using javax.management;
using java.lang;
using java.lang.management;
using java.security;
using IKVM.Attributes;
using IKVM.Runtime;
namespace com.ibm.msg.client.commonservices.monitor
{
	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljavax/management/MBeanServer;>;")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.monitor.MonitorAgent", "initialize", "()V")]
	[SourceFile("MonitorAgent.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class GetPlatformMBeanServerAction : Object, PrivilegedAction
	{
		// Returns the platform MBean server, or null when the security manager refuses access to
		// it.
		[LineNumberTable(new byte[] { 59, 155, 97, 103, 209 })]
		public MBeanServer run()
		{
			MBeanServer server;
			try
			{
				server = ManagementFactory.getPlatformMBeanServer();
			}
			catch (AccessControlException e)
			{
				AccessControlException exception = ByteCodeHelper.MapException<AccessControlException>(e, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.commonservices.monitor.MonitorAgent.initializeInnerClass", "run()1", exception, 1);
				}
				// Null stands for "no server"; MonitorAgent then skips registration.
				server = null;
			}
			return server;
		}

		// Untyped PrivilegedAction.run, the one AccessController.doPrivileged calls; it forwards
		// to the typed run.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[LineNumberTable(107)]
		object PrivilegedAction.run()
		{
			return run();
		}

		[LineNumberTable(107)]
		internal GetPlatformMBeanServerAction()
			: base()
		{
		}
	}

	[InnerClass(null, Modifiers.Static)]
	[Implements(new string[] { "java.security.PrivilegedExceptionAction" })]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedExceptionAction<Ljavax/management/ObjectInstance;>;")]
	[EnclosingMethod("com.ibm.msg.client.commonservices.monitor.MonitorAgent", "registerMBean", "(Ljava.lang.Object;Ljava.lang.String;Ljava.lang.String;)V")]
	[SourceFile("MonitorAgent.java")]
	[Modifiers(Modifiers.Super)]
	internal sealed class RegisterMBeanAction : Object, PrivilegedExceptionAction
	{
		// Name looked up with isRegistered and then used for registration.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal ObjectName MBeanName;

		// Used only in trace output.
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal string MBeanLabel;

		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal object MBeanInstance;

		// Returns the new ObjectInstance, or null in two cases: the name is already registered, or
		// access is refused. Any other exception from registerMBean is not caught and passes to
		// the caller.
		[LineNumberTable(new byte[] { 160, 69, 114, 154, 132, 154, 191, 15, 97, 103, 209 })]
		[Throws(new string[] { "java.lang.Exception" })]
		public ObjectInstance run()
		{
			ObjectInstance instance;
			try
			{
				// Checking first means a repeated registration of the same name returns null
				// instead of raising InstanceAlreadyExistsException.
				if (MonitorAgent.getMBeanServer().isRegistered(MBeanName))
				{
					Trace.data("com.ibm.msg.client.commonservices.monitor.MonitorAgent.registerMBeanInnerClass", "run()2", "MBean already registered:", MBeanLabel);
					return null;
				}
				Trace.data("com.ibm.msg.client.commonservices.monitor.MonitorAgent.registerMBeanInnerClass", "run()2", "Registering MBean:", MBeanLabel);
				instance = MonitorAgent.getMBeanServer().registerMBean(MBeanInstance, MBeanName);
			}
			catch (AccessControlException e)
			{
				AccessControlException exception = ByteCodeHelper.MapException<AccessControlException>(e, ByteCodeHelper.MapFlags.NoRemapping);
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.msg.client.commonservices.monitor.MonitorAgent.registerMBeanInnerClass", "run()2", exception, 1);
				}
				return null;
			}
			return instance;
		}

		// Only stores the values; nothing is registered until run is called.
		[LineNumberTable(175)]
		[Throws(new string[]
		{
			"javax.management.InstanceAlreadyExistsException",
			"javax.management.MBeanRegistrationException",
			"javax.management.NotCompliantMBeanException"
		})]
		internal RegisterMBeanAction(ObjectName name, string label, object mbean)
			: base()
		{
			MBeanName = name;
			MBeanLabel = label;
			MBeanInstance = mbean;
		}

		// Untyped entry point for doPrivileged; forwards to the typed run.
		[Modifiers(Modifiers.Public | Modifiers.Bridge | Modifiers.Synthetic)]
		[Throws(new string[] { "java.lang.Exception" })]
		[LineNumberTable(175)]
		object PrivilegedExceptionAction.run()
		{
			return run();
		}
	}
}
