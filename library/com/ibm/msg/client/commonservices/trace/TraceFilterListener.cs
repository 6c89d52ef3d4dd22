/*
 * Watches property-store updates and turns changes to the trace include and exclude properties
 * into package filters, applied through Trace.applyPackageFilter.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.commonservices.trace
{
	[Implements(new string[] { "com.ibm.msg.client.commonservices.propertystore.PropertyStore$PropertyListener" })]
	[Modifiers(Modifiers.Super)]
	[EnclosingMethod("com.ibm.msg.client.commonservices.trace.Trace", "initializeTraceFiltering", "()V")]
	[InnerClass(null, Modifiers.Static)]
	[SourceFile("Trace.java")]
	internal sealed class TraceFilterListener : java.lang.Object, com.ibm.msg.client.commonservices.propertystore.PropertyStore.PropertyListener
	{
		[LineNumberTable(2800)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TraceFilterListener()
		{
		}

		[LineNumberTable(new byte[]
		{
			170, 128, 104, 109, 108, 98, 109, 174
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onUpdate(string name, object value)
		{
			// Values that are not strings, including null, are ignored, so the current filters
			// stay as they are.
			if (value is string)
			{
				// Names are matched exactly and case-sensitively, so a name that differs only in
				// letter case falls through both branches and does nothing.
				if (java.lang.String.instancehelper_equals(name, "com.ibm.msg.client.commonservices.trace.include"))
				{
					// The flag passed to applyPackageFilter is true for the include filter and false for the
					// exclude filter; other property names are ignored.
					Trace.applyPackageFilter((string)value, true);
				}
				else if (java.lang.String.instancehelper_equals(name, "com.ibm.msg.client.commonservices.trace.exclude"))
				{
					Trace.applyPackageFilter((string)value, false);
				}
			}
		}
	}
}
