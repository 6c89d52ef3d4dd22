/*
 * Lets CSSystem.dynamicLoadClass load a class inside AccessController.doPrivileged. The
 * constructor stores the name, caller class and flags. doPrivileged then calls the interface run,
 * which forwards to the typed run. That run calls CSSystem.loadClass between trace entry and exit
 * records. The two-element array goes back to dynamicLoadClass, which throws element 1 if it is
 * set and otherwise casts element 0 to a Class.
 */
using System;

namespace com.ibm.msg.client.commonservices.cssystem
{
	/// <summary>
	/// Privileged action that loads a class by name for a caller; it only carries its three inputs
	/// to CSSystem.loadClass and returns what that yields.
	/// </summary>
	[global::IKVM.Attributes.ImplementsAttribute(new string[] {
		"java.security.PrivilegedAction"})]
	[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Super)]
	[global::IKVM.Attributes.SignatureAttribute("Ljava/lang/Object;Ljava/security/PrivilegedAction<[Ljava/lang/Object;>;")]
	[global::IKVM.Attributes.InnerClassAttribute(null, global::IKVM.Attributes.Modifiers.Static)]
	[global::IKVM.Attributes.EnclosingMethodAttribute("com.ibm.msg.client.commonservices.cssystem.CSSystem", "dynamicLoadClass", "(Ljava.lang.String;Ljava.lang.Class;ZI)Ljava.lang.Class;")]
	[global::IKVM.Attributes.SourceFileAttribute("CSSystem.java")]
	internal sealed class DynamicClassLoadAction : global::java.lang.Object, global::java.security.PrivilegedAction
	{
		// Returns {class, null} or {null, ClassNotFoundException}; the failure travels inside the
		// array because PrivilegedAction.run declares no checked exceptions.
		[global::IKVM.Attributes.LineNumberTableAttribute(new byte[] {
			160, 85, 103, 144, 120, 103, 177})]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object[] run()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.cssystem.CSSystem", "run()");
			}
			// Trace.isOn is read again after the call rather than cached, so tracing switched on
			// or off during loadClass affects only the exit record.
			object[] result = CSSystem.loadClass(ClassName, CallerClass, Flags);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.cssystem.null", "run()", result);
			}
			return result;
		}

		// Flags is 1 when dynamicLoadClass was asked to initialize the class and 0 otherwise; for
		// example, initialize true gives 1.
		[global::IKVM.Attributes.LineNumberTableAttribute(198)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal DynamicClassLoadAction(string className, global::java.lang.Class callerClass, int flags)
		{
			ClassName = className;
			CallerClass = callerClass;
			Flags = flags;
		}

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Public | global::IKVM.Attributes.Modifiers.Bridge | global::IKVM.Attributes.Modifiers.Synthetic)]
		[global::IKVM.Attributes.LineNumberTableAttribute(198)]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		object global::java.security.PrivilegedAction.run()
		{
			// doPrivileged calls this object-returning interface method, which forwards to the
			// typed run so that dynamicLoadClass can cast the result back to object[].
			return run();
		}

		// Set by the constructor and passed unchanged by run to CSSystem.loadClass.
		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal string ClassName;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal global::java.lang.Class CallerClass;

		[global::IKVM.Attributes.ModifiersAttribute(global::IKVM.Attributes.Modifiers.Final | global::IKVM.Attributes.Modifiers.Synthetic)]
		internal int Flags;
	}
}
