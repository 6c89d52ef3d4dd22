/*
 * Hands each job passed to enqueue to its own newly created thread and starts it at once; the pool
 * keeps no state between calls.
 */
using System;
using com.ibm.mq.jmqi;
using java.lang;

namespace com.ibm.mq.jmqi.samples
{
	public class SampleThreadPool : java.lang.Object, JmqiThreadPool
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/SampleThreadPool.java";

		public SampleThreadPool() : base()
		{
		}
			
		public virtual void enqueue(java.lang.Runnable job)
		{
			Thread thread = new Thread(job);
			thread.start();
		}
	}
}
