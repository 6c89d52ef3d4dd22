/*
 * Gives each thread its own CircularBuffer the first time it reads this ThreadLocal, and registers
 * that buffer in the owning FlightRecorder's thread-to-buffer map keyed by the thread. The
 * recorder can then reach the buffers of all registered threads. Because threads initialise
 * concurrently, each registration is made while holding the map's own lock.
 */
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jmqi.monitoring
{
	[InnerClass(null, 0)]
	[EnclosingMethod("com.ibm.mq.jmqi.monitoring.FlightRecorder", null, null)]
	[SourceFile("FlightRecorder.java")]
	[Modifiers(Modifiers.Super)]
	[Signature("Ljava/lang/ThreadLocal<Lcom/ibm/mq/jmqi/monitoring/CircularBuffer<Lcom/ibm/mq/jmqi/monitoring/Event;>;>;")]
	internal sealed class CircularBufferThreadLocal : java.lang.ThreadLocal
	{
		/// <summary>
		/// Recorder whose thread buffer map receives each newly created buffer; the constructor
		/// sets it once.
		/// </summary>
		[Modifiers(Modifiers.Final | Modifiers.Synthetic)]
		internal FlightRecorder Recorder;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void InitializeClass()
		{
		}

		/// <summary>
		/// Runs on the thread that first reads this ThreadLocal, so currentThread is the thread
		/// that will own the returned buffer.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			86, 107, 119
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override object initialValue()
		{
			CircularBuffer circularBuffer = new CircularBuffer(FlightRecorder.accessBufferSize());
			// Locks the same map object it then writes to, so puts from threads initialising at
			// the same moment do not overlap.
			lock (FlightRecorder.accessThreadBuffers(Recorder))
			{
				FlightRecorder.accessThreadBuffers(Recorder).put(java.lang.Thread.currentThread(), circularBuffer);
			}
			return circularBuffer;
		}

		[LineNumberTable(135)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal CircularBufferThreadLocal(FlightRecorder recorder)
			: base()
		{
			Recorder = recorder;
		}
	}
}
