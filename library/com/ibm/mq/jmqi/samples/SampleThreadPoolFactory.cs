/*
 * Supplies thread pools to callers: each getThreadPool call builds a new SampleThreadPool, and
 * because those pools hold no state, every returned instance behaves alike.
 */
using System;
using com.ibm.mq.jmqi;

namespace com.ibm.mq.jmqi.samples
{
	public class SampleThreadPoolFactory : java.lang.Object,
	                                       JmqiThreadPoolFactory
	{
		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/samples/SampleThreadPoolFactory.java";

		public SampleThreadPoolFactory() : base()
		{
		}
		
		public virtual JmqiThreadPool getThreadPool()
		{
			return new SampleThreadPool();
		}
	}
}
