/*
 * Holds the fields of a message property descriptor as public ints and mirrors them to and from
 * one JMQI MQPD structure created in the constructor. getJMQIStructure pushes the current field
 * values into that structure and returns it. updateFromJMQIStructure pulls the structure's values
 * back into the fields. A change on either side stays invisible to the other until the matching
 * method is called.
 */
namespace com.ibm.mq
{
	using System.Runtime.CompilerServices;
	using IKVM.Attributes;
	
	public class MQPropertyDescriptor : com.ibm.mq.jmqi.JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPropertyDescriptor.java";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// Created once per descriptor and reused, so every getJMQIStructure call returns this same
		/// instance.
		/// </summary>
		private com.ibm.mq.jmqi.MQPD jmqiStructure;
		
		public int context;
		
		public int copyOptions;
		
		public int options;
		
		public int support;
		
		public int version;
		
		static MQPropertyDescriptor()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.MQPropertyDescriptor", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Sets the defaults version 1, support 1, copyOptions 22, options 0 and context 0. These
		/// live only in the fields until getJMQIStructure copies them across.
		/// </summary>
		public MQPropertyDescriptor()
			: base(MQSESSION.getJmqiEnv())
		{
			jmqiStructure = MQSESSION.getJmqiEnv().newMQPD();
			this.context = 0;
			this.copyOptions = 22;
			this.options = 0;
			this.support = 1;
			this.version = 1;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPropertyDescriptor", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPropertyDescriptor", "<init>()");
			}
		}
		
		protected internal virtual com.ibm.mq.jmqi.MQPD getJMQIStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPropertyDescriptor", "getJMQIStructure()");
			}
			// Writes version first, then options, context, copyOptions and support, overwriting
			// whatever the structure last held.
			jmqiStructure.setVersion(version);
			jmqiStructure.setOptions(options);
			jmqiStructure.setContext(context);
			jmqiStructure.setCopyOptions(copyOptions);
			jmqiStructure.setSupport(support);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPropertyDescriptor", "getJMQIStructure()", jmqiStructure);
			}
			return jmqiStructure;
		}
		
		protected internal virtual void updateFromJMQIStructure()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.MQPropertyDescriptor", "updateFromJMQIStructure()");
			}
			// Copies the same five values back, so after a call that changed the structure the
			// public fields show its results.
			this.version = jmqiStructure.getVersion();
			this.options = jmqiStructure.getOptions();
			this.context = jmqiStructure.getContext();
			this.copyOptions = jmqiStructure.getCopyOptions();
			this.support = jmqiStructure.getSupport();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.MQPropertyDescriptor", "updateFromJMQIStructure()");
			}
		}
	}
}
