/*
 * Wraps a connection consumer handed in through setDelegate and passes close and
 * getServerSessionPool on to it, tracing entry, exit and returned values while tracing is on. The
 * constructor is internal, so only code in this assembly can create instances. The delegate must
 * be set before either forwarding method runs, because both use it without a null check.
 * setDelegate keeps the consumer both in a private field and in the inherited delegate field.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.Serialization;

namespace com.ibm.mq.jms
{
	[Implements(new string[] {
		"javax.jms.ConnectionConsumer", 
		"com.ibm.msg.client.jms.JmsConnectionConsumer"})]
	[Serializable]
	public class MQConnectionConsumer : MQRoot, javax.jms.ConnectionConsumer, com.ibm.msg.client.jms.JmsConnectionConsumer
	{
		internal MQConnectionConsumer()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionConsumer", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionConsumer", "<init>()");
			}
		}

		// Overwrites both references together, so the private field that close and
		// getServerSessionPool read and the base-class delegate always refer to the same consumer.
		internal virtual void setDelegate(com.ibm.msg.client.jms.JmsConnectionConsumer conConsumer)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnectionConsumer", "setDelegate(JmsConnectionConsumer)", "setter", conConsumer);
			}
			delegateConConsumer = conConsumer;
			@delegate = conConsumer;
		}

		[Throws(new string[] {
			"javax.jms.JMSException"})]
		public virtual void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionConsumer", "close()");
			}
			// Any JMSException thrown here leaves the method before the exit trace is written.
			delegateConConsumer.close();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionConsumer", "close()");
			}
		}

		[Throws(new string[] {
			"javax.jms.JMSException"})]
		public virtual javax.jms.ServerSessionPool getServerSessionPool()
		{
			// The pool is fetched first and traced afterwards, so the trace record shows the exact
			// value that is returned.
			javax.jms.ServerSessionPool result = delegateConConsumer.getServerSessionPool();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnectionConsumer", "getServerSessionPool()", "getter", result);
			}
			return result;
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
		 "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted" +
		 " Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract" +
		 " with IBM Corp.";
		private const long serialVersionUID = 5666658157993758875L;
		// Set only by setDelegate, and null until that call is made.
		private com.ibm.msg.client.jms.JmsConnectionConsumer delegateConConsumer;

		static MQConnectionConsumer()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQConnectionConsumer", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionConsumer.java");
			}
		}

		// Lets .NET serialization rebuild the object, handing all restoring to the base
		// constructor and setting nothing itself.
		[HideFromJava]
		protected MQConnectionConsumer(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
