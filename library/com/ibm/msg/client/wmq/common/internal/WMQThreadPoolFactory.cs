/*
 * Hands out JmqiThreadPool instances backed by the shared work queue. Each getThreadPool call
 * builds a new WMQThreadPool from whatever env holds at that moment. setEnv therefore has to come
 * first for the pool to carry an environment, and pools made earlier keep the value they were
 * given.
 */
using System;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jmqi;

namespace com.ibm.msg.client.wmq.common.@internal
{
	[Implements(new string[] { "com.ibm.mq.jmqi.JmqiThreadPoolFactory" })]
	public class WMQThreadPoolFactory : java.lang.Object, JmqiThreadPoolFactory
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQThreadPoolFactory.java";

		// Stays null until setEnv is called, because the parameterless constructor leaves it
		// unset.
		internal JmqiEnvironment env;

		[LineNumberTable(33)]
		public WMQThreadPoolFactory()
		{
		}

		[LineNumberTable(new byte[] { 13, 103, 182, 103 })]
		public virtual void setEnv(JmqiEnvironment env)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPoolFactory", "setEnv(JmqiEnvironment)", "setter", env);
			}
			this.env = env;
		}

		[LineNumberTable(new byte[] { 24, 113, 103, 182 })]
		public virtual JmqiThreadPool getThreadPool()
		{
			// A fresh pool is made per call. Every pool forwards to the same static work queue, so
			// separate instances differ only in the environment they carry.
			global::com.ibm.msg.client.wmq.common.@internal.WMQThreadPool wmqThreadPool = new global::com.ibm.msg.client.wmq.common.@internal.WMQThreadPool(env);
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQThreadPoolFactory", "getThreadPool()", "getter", wmqThreadPool);
			}
			return wmqThreadPool;
		}

		[LineNumberTable(new byte[] { 159, 177, 103, 187 })]
		static WMQThreadPoolFactory()
		{
			// Traced once, at type initialisation.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.msg.client.wmq.common.internal.WMQThreadPoolFactory", "static", "SCCS id", sccsid);
			}
		}
	}
}
