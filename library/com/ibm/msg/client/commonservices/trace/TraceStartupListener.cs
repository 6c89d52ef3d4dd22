/*
 * Finishes trace setup once common services report initialization. It completes Trace
 * initialization and stops listening for further notifications. It then turns off startup tracing
 * and sets tracing on or off from the status property. If a CSIException is thrown, the failure is
 * reported as an FFST when the checked services are ready, or otherwise as trace data.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.commonservices.trace
{
	[Implements(new string[] { "com.ibm.msg.client.commonservices.CSIListener" })]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("com.ibm.msg.client.commonservices.trace.Trace", "initialize", "()V")]
	[InnerClass(null, Modifiers.Static)]
	[SourceFile("Trace.java")]
	internal sealed class TraceStartupListener : java.lang.Object, CSIListener
	{
		[LineNumberTable(2398)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TraceStartupListener()
		{
		}

		[LineNumberTable(new byte[]
		{
			168, 238, 101, 102, 198, 230, 74, 111, 107, 113,
			102, 130, 248, 90, 229, 42, 225, 70, 175, 102,
			109, 255, 11, 73, 226, 58, 130, 103, 251, 70
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onCSIInitialize()
		{
			try
			{
				Trace.initialize();
				// The flag is cleared and this listener removed right after initialization, so
				// this setup runs as a one-off switch from startup tracing to normal tracing.
				Trace.listening = false;
				CommonServices.removeCSIListener(this);
				com.ibm.msg.client.commonservices.componentmanager.ComponentManager.setUseStartupTrace(false);
				// The status property is registered with "OFF" and then read back. Only text equal
				// to "ON" ignoring case, such as "on", turns tracing on. Null or any other text
				// turns it off.
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register("com.ibm.msg.client.commonservices.trace.status", "OFF");
				String text = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty("com.ibm.msg.client.commonservices.trace.status");
				if (null != text && java.lang.String.instancehelper_equalsIgnoreCase(text, "ON"))
				{
					Trace.setOn(true);
				}
				else
				{
					Trace.setOn(false);
				}
			}
			catch (CSIException initializeException)
			{
				try
				{
					// The FFST is raised only when both checks pass. If either check is false, the
					// initialization failure is dropped without any record.
					if (CommonServices.isInitialized() && CommonServices.isModuleInitialized(4))
					{
						java.util.HashMap hashMap = new java.util.HashMap();
						hashMap.put("Exception", initializeException);
						Trace.ffst(this, "onCSIInitialize", "Failed to initialize CSI from Trace listener", hashMap, ikvm.@internal.ClassLiteral<CSIException>.Value);
					}
				}
				catch (CSIException checkException)
				{
					// This branch runs when the readiness check itself throws. The failure is then
					// recorded as trace data, and only while tracing is on; otherwise nothing is
					// recorded.
					if (Trace.isOn)
					{
						Trace.data("com.ibm.msg.client.commonservices.trace.Trace", "onCSIInitialize()", "Failed to initialize CSI from Trace listener and check for PropertyStore initialisation ", java.lang.Throwable.instancehelper_getMessage(checkException));
					}
				}
			}
		}
	}
}
