/*
 * Sets the owning worker's quit flag when run, so that worker thread's run loop ends after this
 * job; close hands it to syncExec so it runs on the worker like any other job.
 */
using com.ibm.mq.jmqi.system;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using System.Runtime.CompilerServices;


#pragma warning disable 108, 162


namespace com.ibm.mq.jmqi
{
	
	[SourceFile("JmqiWorkerThread.java")]
	[EnclosingMethod("com.ibm.mq.jmqi.JmqiWorkerThread", "close", "()V")]
	[Modifiers(Modifiers.Super)]
	internal sealed class CloseJob : JmqiRunnable
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void EnsureLoaded()
		{
		}

		[Modifiers(Modifiers.Synthetic | Modifiers.Final)]
		internal JmqiWorkerThread workerThread;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CloseJob(JmqiWorkerThread t, com.ibm.mq.jmqi.JmqiEnvironment env)
			: base(env)
		{


			workerThread = t;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void run()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jmqi.JmqiWorkerThread", "run()");

			// The flag is set inside the job, so the worker still marks the job done and notifies
			// the caller before its loop reads quit and stops.
			com.ibm.mq.jmqi.JmqiWorkerThread.SetQuit(workerThread, true);

			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jmqi.null", "run()");
		}

		[IKVM.Attributes.HideFromJava]
		static CloseJob()
		{
			JmqiRunnable.TriggerStaticInit();
		}
		
	}

}
