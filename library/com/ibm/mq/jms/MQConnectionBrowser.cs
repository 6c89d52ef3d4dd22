/*
 * Wraps a connection browser handed in through setDelegate and passes close and toString on to it,
 * writing entry, exit and data trace records only while tracing is on. The object starts out
 * empty, so setDelegate must run before close or toString, because both read the stored browser
 * without a null check. The same browser is kept in a field here and in the inherited delegate
 * field.
 */
using System;
using ikvm.@internal;
using IKVM.Attributes;
using System.Runtime.Serialization;

namespace com.ibm.mq.jms
{
	/// <summary>
	/// Lists the Java-side interfaces the class implements, so callers can use it as either browser
	/// type.
	/// </summary>
	[Implements(new string[] {
		"com.ibm.mq.jms.ConnectionBrowser", 
		"com.ibm.msg.client.jms.JmsConnectionBrowser"})]
	[Serializable]
	public class MQConnectionBrowser : MQRoot, ConnectionBrowser, com.ibm.msg.client.jms.JmsConnectionBrowser
	{
		public MQConnectionBrowser()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionBrowser", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionBrowser", "<init>()");
			}
		}

		// Sets both references from one argument, so a repeat call replaces both and they cannot
		// end up pointing at different browsers through this method.
		internal virtual void setDelegate(com.ibm.msg.client.jms.JmsConnectionBrowser connBrowser)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.MQConnectionBrowser", "setDelegate(JmsConnectionBrowser)", "setter", connBrowser);
			}
			commonConnBrowser = connBrowser;
			@delegate = connBrowser;
		}

		[Throws(new string[] {
			"javax.jms.JMSException"})]
		public virtual void close()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionBrowser", "close()");
			}
			// Closing is passed straight to the delegate, and any JMSException it throws leaves
			// the method before the exit trace is written.
			commonConnBrowser.close();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionBrowser", "close()");
			}
		}

		public override string toString()
		{
			return java.lang.Object.instancehelper_toString(commonConnBrowser);
		}

		private const long serialVersionUID = 5666658157993758879L;
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                " +
		 "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted" +
		 " Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract" +
		 " with IBM Corp.";
		internal com.ibm.msg.client.jms.JmsConnectionBrowser commonConnBrowser;

		// Writes one identification record when the class is first used, and only if tracing is
		// already on by then.
		static MQConnectionBrowser()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQConnectionBrowser", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionBrowser.java");
			}
		}

		[HideFromJava]
		protected MQConnectionBrowser(SerializationInfo info, StreamingContext context) : base(info, context) {}
	}
}
