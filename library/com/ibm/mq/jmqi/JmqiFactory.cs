/*
 * Returns one shared JmqiSystemEnvironment for each pair of thread-pool-factory class and
 * property-handler class. The key is the two runtime class names joined by a colon. A lookup
 * without the lock comes first; on a miss, a check and insert under the map's monitor follows. The
 * static constructor creates the map before any lookup can run.
 */
using System;
using ikvm.@internal;

namespace com.ibm.mq.jmqi
{
	
	using java.lang;
	using java.util;
	
	
	public class JmqiFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

        public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jmqi/src/com/ibm/mq/jmqi/JmqiFactory.java";
		
		public const int LOCAL_SERVER = 0;

		public const int LOCAL_CLIENT = 1;

		public const int REMOTE = 2;

		/// <summary>
		/// Maps each class-name key to its environment; inserts happen only while holding this
		/// map's monitor.
		/// </summary>
		private static java.util.HashMap mqiCache;

		public static com.ibm.mq.jmqi.JmqiEnvironment getInstance(com.ibm.mq.jmqi.JmqiThreadPoolFactory threadPoolFactory, com.ibm.mq.jmqi.JmqiPropertyHandler propertyHandler)
		{
			global::System.Text.StringBuilder key = new global::System.Text.StringBuilder();
			// Instances of classes A and B give the key "A:B", so two different instances of the
			// same two classes get the same environment.
			key = key.Append(java.lang.Object.instancehelper_getClass(threadPoolFactory).getName());
			key = key.Append(':');
			key = key.Append(java.lang.Object.instancehelper_getClass(propertyHandler).getName());
			
			global::System.String keyStr = key.ToString();
			
			com.ibm.mq.jmqi.system.JmqiSystemEnvironment mqi = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment) mqiCache.get(keyStr);
			if (mqi == null)
			{
				global::System.Threading.Monitor.Enter(mqiCache);
				try
				{
					// Double pattern
					mqi = (com.ibm.mq.jmqi.system.JmqiSystemEnvironment) mqiCache.get(keyStr);
					// Checking again under the lock means two threads that both missed above
					// create only one environment between them.
					if (mqi == null)
					{
						mqi = new com.ibm.mq.jmqi.system.JmqiSystemEnvironment(threadPoolFactory, propertyHandler);
						mqiCache.put(keyStr, mqi);
					}
				}
				finally
				{
					// Runs even if the constructor throws, and in that case nothing is put in the
					// cache.
					global::System.Threading.Monitor.Exit(mqiCache);
				}
			}
			
			return mqi;
		}

		[global::System.Obsolete]
		public static com.ibm.mq.jmqi.JmqiEnvironment getInstance(com.ibm.mq.jmqi.JmqiTraceHandlerAdapter trace, com.ibm.mq.jmqi.JmqiThreadPoolFactory threadPoolFactory, com.ibm.mq.jmqi.JmqiPropertyHandler propertyHandler)
		{
			// The trace argument is not used.
			return getInstance(threadPoolFactory, propertyHandler);
		}


	
	static JmqiFactory()
	{
		if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
		{com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jmqi.JmqiFactory", "static", "SCCS id", sccsid);
		}
		mqiCache = new java.util.HashMap();
	}}
}
