/*
 * Presents another Enumeration under the JMS-facing API, changing only how message elements look
 * to the caller. hasMoreElements passes straight through to the delegate. nextElement wraps every
 * javax.jms.Message element with MQSession.MessageProxy.wrapMessage and passes any other element
 * through unchanged. The internal constructor leaves the delegate unset, so setDelegate must be
 * called before either enumeration method. Until then, commonQEnum is null and both methods fail.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.jms.@internal;
using ikvm.runtime;
using javax.jms;
using java.beans;
using java.io;
using java.lang;
using java.util;
using Object = java.lang.Object;

namespace com.ibm.mq.jms
{
	public class MQQueueEnumeration
		: Object
		, Enumeration
	{
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary>
		/// The delegate that supplies every element; it stays null until setDelegate assigns it.
		/// </summary>
		internal Enumeration commonQEnum;
		
		static MQQueueEnumeration()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.MQQueueEnumeration", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQQueueEnumeration.java");
		}

		public virtual bool hasMoreElements()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueEnumeration", "hasMoreElements()");
			// The bool goes through an int only so the same value can be boxed for the exit trace
			// and then returned.
			int num = commonQEnum.hasMoreElements() ? 1 : 0;
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueEnumeration", "hasMoreElements()", java.lang.Boolean.valueOf(num != 0));
			return num != 0;
		}
		
		public virtual object nextElement()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueEnumeration", "nextElement()");
			object obj = commonQEnum.nextElement();
			// A null element fails the is test and is returned as null without wrapping.
			if (obj is javax.jms.Message)
			{
				obj = MQSession.MessageProxy.wrapMessage((javax.jms.Message)obj);
			}
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueEnumeration", "nextElement()", obj);
			return obj;
		}

		
		/// <summary>
		/// Only code in this assembly can create an instance, and it must follow up with
		/// setDelegate.
		/// </summary>
		internal MQQueueEnumeration()
			: base()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.MQQueueEnumeration", "<init>()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.MQQueueEnumeration", "<init>()");
		}


		
		/// <summary>
		/// Replaces the delegate outright, so a later call switches to the new enumeration with no
		/// other state to reset.
		/// </summary>
		internal virtual void setDelegate(Enumeration enumeration)
		{
			if (Trace.isOn)
				Trace.data(this, "com.ibm.mq.jms.MQQueueEnumeration", "setDelegate(Enumeration)", "setter", enumeration);
			commonQEnum = enumeration;
		}
	}
}
