/*
 * Creates a publish/subscribe subscription on the topic's queue manager connection and lets the
 * caller ask for retained publications to be sent again. The constructor copies the connection
 * state from the topic's parent queue manager, records the descriptor's name, options and
 * alternate user id, and then calls subscribe. subscribe issues MQSUB using the topic's object
 * handle and this object's handle, and marks the object open only on success. The inquire, set and
 * attribute overrides make no queue manager call; they only trace and return null, -1 or nothing.
 */
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using System;
using System.Runtime.CompilerServices;
using System.Threading;
using Integer = java.lang.Integer;

namespace com.ibm.mq
{
	public class MQSubscription : MQManagedObject
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQSubscription.java";

		/// <summary>
		/// Topic this subscription was created from; its handle is passed to MQSUB, and its parent
		/// queue manager supplies the connection state.
		/// </summary>
		private MQTopic topic;

		static MQSubscription()
		{
			// Runs MQManagedObject.co() once, before the SCCS id is traced.
			MQManagedObject.co();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQSubscription", "static", "SCCS id", sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		protected internal virtual void subscribe(MQSD mqSubscriptionDescriptor)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "subscribe(MQSD)", new Object[1] { mqSubscriptionDescriptor });
			}
			Pint compCode = new Pint();
			Pint reason = new Pint();
			JmqiMQ jmqi = cm.getJmqi();
			jmqi.MQSUB(Hconn.getHconn(), mqSubscriptionDescriptor, topic.Hobj, Hobj, compCode, reason);
			// Success needs both values clean, so a warning completion with a nonzero reason is
			// also thrown as an exception.
			if (compCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
			{
				// Cleared before throwing, so a failed subscribe leaves the object marked not
				// open.
				resourceOpen = false;
				throw new MQException(compCode.x, reason.x, null, cm.getLastJmqiException());
			}
			resourceOpen = true;
			setOpen(true);
			// Replaces the name set in the constructor from the unresolved object string with the
			// string the queue manager resolved.
			setName(mqSubscriptionDescriptor.getResolvedObjectString().getVsString());
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "subscribe(MQSD)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		protected internal MQSubscription(MQTopic mqTopic, MQSD mqSubscriptionDescriptor)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "<init>(MQTopic,MQSD)", new Object[2]
				{
					mqTopic,
					mqSubscriptionDescriptor
				});
			}
			// The handle, connection flag and connection manager all come from the topic's parent
			// queue manager, so the subscription shares that queue manager's connection.
			topic = mqTopic;
			parentQmgr = topic.parentQmgr;
			Hconn = parentQmgr.Hconn;
			connected = parentQmgr.connected;
			cm = parentQmgr.cm;
			// A full fence: these field writes cannot be moved after the setup calls that follow.
			Thread.MemoryBarrier();
			setConnectionReference(parentQmgr);
			setName(mqSubscriptionDescriptor.getObjectString().getVsString());
			setOpenOptions(mqSubscriptionDescriptor.getOptions());
			setAlternateUserId(mqSubscriptionDescriptor.getAlternateUserId());
			// Must come last, because MQSUB reads the handle, connection manager and settings
			// copied above; if it throws, the constructor fails and no object is returned.
			subscribe(mqSubscriptionDescriptor);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "<init>(MQTopic,MQSD)");
			}
			// Keeps this object reachable by the garbage collector until the constructor has
			// finished.
			GC.KeepAlive(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public virtual int requestPublicationUpdate(int options)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "requestPublicationUpdate(int)", new Object[1] { Integer.valueOf(options) });
			}
			Pint compCode = new Pint();
			Pint reason = new Pint();
			JmqiMQ jmqi = cm.getJmqi();
			// The options are carried in a fresh MQSRO, and MQSUBRQ writes the number of
			// publications back into that same structure.
			MQSRO sro = env.newMQSRO();
			sro.setOptions(options);
			// Uses this subscription's own handle, which is set only once subscribe has succeeded.
			jmqi.MQSUBRQ(Hconn.getHconn(), Hobj.getHobj(), 1, sro, compCode, reason);
			if (compCode.x != MQException.MQCC_OK || reason.x != MQException.MQRC_NONE)
			{
				throw new MQException(compCode.x, reason.x, null, cm.getLastJmqiException());
			}
			// Read only after the call succeeded; it is the count returned to the caller.
			int numPublications = sro.getNumPublications();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "requestPublicationUpdate(int)", Integer.valueOf(numPublications));
			}
			return numPublications;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public override void inquire(int[] selectors, int[] intAttrs, byte[] charAttrs)
		{
			// Makes no queue manager call, so the arrays passed in come back unchanged.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "inquire(int [ ],int [ ],byte [ ])", new Object[3] { selectors, intAttrs, charAttrs });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "inquire(int [ ],int [ ],byte [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public override void set(int[] selectors, int[] intAttrs, byte[] charAttrs)
		{
			// Synchronized like the base method, but it only traces and applies no attributes.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "set(int [ ],int [ ],byte [ ])", new Object[3] { selectors, intAttrs, charAttrs });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "set(int [ ],int [ ],byte [ ])");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public override string getAttributeString(int aSelector, int length)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "getAttributeString(int,int)", new Object[2]
				{
					Integer.valueOf(aSelector),
					Integer.valueOf(length)
				});
			}
			// Always returns null, whatever the selector or length.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "getAttributeString(int,int)", null);
			}
			return null;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public override void setAttributeString(int aSelector, string aValue, int length)
		{
			// The value is traced but not stored anywhere.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQSubscription", "setAttributeString(int,String,int)", new Object[3]
				{
					Integer.valueOf(aSelector),
					aValue,
					Integer.valueOf(length)
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQSubscription", "setAttributeString(int,String,int)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.MQException" })]
		public override string getAlternateUserId()
		{
			// Returns null even when the constructor passed an alternate user id to
			// setAlternateUserId.
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQSubscription", "getAlternateUserId()", "getter", null);
			}
			return null;
		}

		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string getDescription()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQSubscription", "getDescription()", "getter", null);
			}
			return null;
		}

		[Throws(new string[] { "com.ibm.mq.MQException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getOpenOptions()
		{
			// Always reports -1, whatever options the constructor passed to setOpenOptions.
			int openOptions = -1;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQSubscription", "getOpenOptions()", "getter", Integer.valueOf(openOptions));
			}
			return openOptions;
		}
	}
}
