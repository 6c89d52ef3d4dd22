/*
 * Turns Log on or off after common services report that they are initialized, taking the choice
 * from a property. onCSIInitialize runs Log.initialize, stops Log listening and removes this
 * listener so the callback does not repeat. It then registers and reads the status property and
 * switches Log on only for the value ON in any letter case. A CSIException from any of these steps
 * is caught, reported through Trace.ffst with the exception in a map, and not rethrown.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.msg.client.commonservices.Log
{
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("com.ibm.msg.client.commonservices.Log.Log", "initialize", "()V")]
	[SourceFile("Log.java")]
	[Implements(new string[] { "com.ibm.msg.client.commonservices.CSIListener" })]
	[InnerClass(null, Modifiers.Static)]
	internal sealed class LogStatusListener : java.lang.Object, CSIListener
	{
		// Holds no state; the instance itself is the handle later passed to removeCSIListener.
		[LineNumberTable(711)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal LogStatusListener()
		{
		}

		[LineNumberTable(new byte[]
		{
			162,
			86,
			103,
			208,
			101,
			103,
			230,
			70,
			111,
			107,
			113,
			102,
			130,
			248,
			77,
			226,
			55,
			97,
			103,
			209,
			102,
			109,
			146,
			103,
			176
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onCSIInitialize()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.commonservices.Log.Log", "onCSIInitialize()");
			}
			try
			{
				Log.initialize();
				Log.SetListening(false);
				// Removal comes after Log.initialize, so if that call throws, this listener stays
				// registered.
				CommonServices.removeCSIListener(this);
				com.ibm.msg.client.commonservices.propertystore.PropertyStore.register("com.ibm.msg.client.commonservices.Log.status", "OFF");
				string stringProperty = com.ibm.msg.client.commonservices.propertystore.PropertyStore.getStringProperty("com.ibm.msg.client.commonservices.Log.status");
				// For example, on or On switch Log on, while a null value or any other text such
				// as TRUE switches it off.
				if (null != stringProperty && java.lang.String.instancehelper_equalsIgnoreCase(stringProperty, "ON"))
				{
					Log.setOn(true);
				}
				else
				{
					Log.setOn(false);
				}
			}
			catch (global::com.ibm.msg.client.commonservices.CSIException ex)
			{
				global::com.ibm.msg.client.commonservices.CSIException e = ByteCodeHelper.MapException<global::com.ibm.msg.client.commonservices.CSIException>(ex, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.commonservices.Log.null", "onCSIInitialize()", e);
				}
				// The failure ends here: setOn is not reached when an earlier step throws, and the
				// exit trace below still runs.
				java.util.HashMap hashMap = new java.util.HashMap();
				hashMap.put("Exception", e);
				global::com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "onCSIInitialize", "Failed to initialize CSI from Log listener", hashMap, null);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.commonservices.Log.null", "onCSIInitialize()");
			}
		}
	}
}
