/*
 * Reads the file-location system property inside a privileged action. It returns the property
 * string, or null when the property is unset or a security manager refuses the read.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	[InnerClass(null, Modifiers.Static)]
	[EnclosingMethod("com.ibm.mq.jmqi.monitoring.FlightRecorder", null, null)]
	[Implements(new string[] { "java.security.PrivilegedAction" })]
	[SourceFile("FlightRecorder.java")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/Object;Ljava/security/PrivilegedAction<Ljava/lang/String;>;")]
	internal sealed class FileLocationAction : java.lang.Object, java.security.PrivilegedAction
	{
		[LineNumberTable(new byte[]
		{
			36, 153, 129
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string run()
		{
			// A refused read is mapped to the same null as an unset property, so callers cannot
			// tell the two cases apart and must handle null.
			try
			{
				return java.lang.System.getProperty("com.ibm.mq.jmqi.monitoring.FlightRecorder.fileLocation");
			}
			catch (java.security.AccessControlException)
			{
				return null;
			}
		}

		[LineNumberTable(84)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal FileLocationAction()
			: base()
		{
		}

		// Bridge for the raw PrivilegedAction interface; it returns the typed run's String
		// unchanged.
		[Modifiers(Modifiers.Public | Modifiers.Synthetic | Modifiers.Bridge)]
		[LineNumberTable(84)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		object java.security.PrivilegedAction.run()
		{
			return this.run();
		}
	}
}
