/*
 * Rebuilds an MQQueue destination from a JNDI Reference, serving as the object factory a naming
 * service calls when a stored queue entry is looked up. getObjectInstance accepts only a Reference
 * whose class name is exactly "com.ibm.mq.jms.MQQueue". It creates a blank MQQueue and has
 * populateQueue copy the stored properties in through setFromReference. Anything else, including a
 * Reference for a connection factory, returns null, so the naming service can try a different
 * factory.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms.@internal;
using com.ibm.msg.client.jms.admin;
using ikvm.runtime;
using javax.jms;
using javax.naming;
using javax.naming.spi;
using java.beans;
using java.io;
using java.lang;
using java.util;
using Object = java.lang.Object;

namespace com.ibm.mq.jms
{
	public class MQQueueFactory
		: Object
		, ObjectFactory
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		static MQQueueFactory()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQQueueFactory", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueFactory.java");
		}

		/// <summary>
		/// Only obj decides the result; the other three arguments are passed to the trace and
		/// otherwise ignored.
		/// </summary>
		public virtual object getObjectInstance(object obj, Name name, Context nameCtx, Hashtable environment)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", new object[]{obj, name, nameCtx, environment});
			if (obj is Reference)
			{
				Reference reference = (Reference) obj;
				// A subclass name or differently cased name does not match, so such a Reference
				// yields null.
				if (reference.getClassName().Equals("com.ibm.mq.jms.MQQueue"))
				{
					MQQueue mQueue = new MQQueue();
					// The queue is populated before being returned, so the lookup gets a
					// configured destination.
					populateQueue(mQueue, reference);
					if (Trace.isOn)
						Trace.exit(this, "com.ibm.mq.jms.MQQueueFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", mQueue, 1);
					return mQueue;
				}
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueFactory", "getObjectInstance(Object,Name,Context,Hashtable<? , ?>)", null, 2);
			// Exit trace codes 1 and 2 tell the built-object path from this declined path.
			return null;
		}
		
		/// <summary>
		/// Overridable hook; the default leaves all property handling to MQQueue.setFromReference.
		/// </summary>
		protected internal virtual void populateQueue(MQQueue queue, Reference @ref)
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueFactory", "populateQueue(MQQueue,Reference)", new object[]{queue, @ref});
			queue.setFromReference(@ref);
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueFactory", "populateQueue(MQQueue,Reference)");
		}

		
		public MQQueueFactory()
			: base()
		{

		}
	}
}
