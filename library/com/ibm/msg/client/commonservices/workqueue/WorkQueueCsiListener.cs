/*
 * Defers work-queue setup until common services report that they are initialized. When notified,
 * it initializes WorkQueueManager, clears the manager's listening flag and removes itself as a
 * listener so it is not called again.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using ikvm.@internal;

namespace com.ibm.msg.client.commonservices.workqueue
{
	[Implements(new string[]
	{
		"com.ibm.msg.client.commonservices.CSIListener"
	})]
	[SourceFile("WorkQueueManager.java")]
	[InnerClass(null, Modifiers.Static)]
	[EnclosingMethod("com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "initialize", "()V")]
	[Modifiers(Modifiers.Super)]
	internal sealed class WorkQueueCsiListener : java.lang.Object, CSIListener
	{
		[LineNumberTable(503)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal WorkQueueCsiListener()
		{
		}

		[LineNumberTable(new byte[] {161, 134, 103, 208, 101, 102, 248, 77, 226, 53, 97, 103, 209, 102, 109, 214, 103, 176})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void onCSIInitialize()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.commonservices.workqueue.WorkQueueManager", "onCSIInitialize()");
			}
			try
			{
				WorkQueueManager.initialize();
				WorkQueueManager.listening = false;
				CommonServices.removeCSIListener(this);
			}
			catch (CSIException ex2)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.commonservices.workqueue.null", "onCSIInitialize()", ex2);
				}
				java.util.HashMap h = new java.util.HashMap();
				h.put("Exception", ex2);
				Trace.ffst(this, "onCSIInitialize", "Failed to initialize CSI from WorkQueueManager listener", h, ClassLiteral<CSIException>.Value);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.commonservices.workqueue.null", "onCSIInitialize()");
			}
		}
	}
}
