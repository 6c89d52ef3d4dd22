/*
 * Keeps a list of listeners for pool-services events and notifies them of three kinds of change: a
 * pool token added, a pool token removed, or the default connection manager changed. Adding the
 * first listener registers this object with MQEnvironment, and removing the last one deregisters
 * it. The internal fire methods each build one event and deliver it to a snapshot of the listener
 * list. The token count is read from MQEnvironment's shared token set rather than from anything
 * this object holds.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.mq
{
	public sealed class MQPoolServices : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPoolServices.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[Signature("Ljava/util/Vector<Lcom/ibm/mq/MQPoolServicesEventListener;>;")]
		private Vector listeners;

		/// <summary>
		/// The listener list starts empty, so a new instance is not registered with MQEnvironment
		/// until its first listener is added.
		/// </summary>
		public MQPoolServices()
			: base(MQSESSION.getJmqiEnv())
		{
			listeners = new Vector();
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServices", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "<init>()");
			}
		}

		public void addMQPoolServicesEventListener(MQPoolServicesEventListener eventListener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServices", "addMQPoolServicesEventListener(MQPoolServicesEventListener)", new object[1] { eventListener });
			}
			// A null listener is rejected before any registration happens, so the list never holds
			// null and the fire loops can call each element.
			if (eventListener == null)
			{
				NullPointerException ex = new NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQPoolServices", "addMQPoolServicesEventListener(MQPoolServicesEventListener)", ex);
				}
				throw ex;
			}
			// Emptiness is tested before the add, so registration happens only when the list goes
			// from zero listeners to one.
			if (listeners.isEmpty())
			{
				MQEnvironment.registerPoolServices(this);
			}
			listeners.addElement(eventListener);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "addMQPoolServicesEventListener(MQPoolServicesEventListener)");
			}
		}

		public void removeMQPoolServicesEventListener(MQPoolServicesEventListener eventListener)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServices", "removeMQPoolServicesEventListener(MQPoolServicesEventListener)", new object[1] { eventListener });
			}
			if (eventListener == null)
			{
				NullPointerException ex = new NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQPoolServices", "removeMQPoolServicesEventListener(MQPoolServicesEventListener)", ex);
				}
				throw ex;
			}
			// removeElement drops only the first matching occurrence and does nothing if the
			// listener is absent. The empty check below still runs, so removing any listener from
			// an already empty list calls deregisterPoolServices again.
			listeners.removeElement(eventListener);
			if (listeners.isEmpty())
			{
				MQEnvironment.deregisterPoolServices(this);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "removeMQPoolServicesEventListener(MQPoolServicesEventListener)");
			}
		}

		internal void fireDefaultConnectionManagerChanged()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServices", "fireDefaultConnectionManagerChanged()");
			}
			MQPoolServicesEvent mqPoolServicesEvent = new MQPoolServicesEvent(this, 2);
			// The listeners are iterated over a clone, so a listener that adds or removes
			// listeners inside its callback does not disturb this loop; such changes apply from
			// the next event. No exception is caught, so a throwing listener stops delivery to the
			// rest.
			Vector listenersCopy = (Vector)listeners.clone();
			Iterator iterator = listenersCopy.iterator();
			while (iterator.hasNext())
			{
				MQPoolServicesEventListener mqPoolServicesEventListener = (MQPoolServicesEventListener)iterator.next();
				mqPoolServicesEventListener.defaultConnectionManagerChanged(mqPoolServicesEvent);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "fireDefaultConnectionManagerChanged()");
			}
		}

		public int getTokenCount()
		{
			// The count comes from the static token set shared through MQEnvironment, so every
			// instance returns the same value.
			int num = MQEnvironment.poolTokenSet.size();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.MQPoolServices", "getTokenCount()", "getter", Integer.valueOf(num));
			}
			return num;
		}

		internal void fireTokenAdded(MQPoolToken token)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServices", "fireTokenAdded(MQPoolToken)", new object[1] { token });
			}
			// Same snapshot-and-notify pattern as fireDefaultConnectionManagerChanged, but the
			// event carries the token and a different kind code.
			MQPoolServicesEvent mqPoolServicesEvent = new MQPoolServicesEvent(this, 0, token);
			Vector listenersCopy = (Vector)listeners.clone();
			Iterator iterator = listenersCopy.iterator();
			while (iterator.hasNext())
			{
				MQPoolServicesEventListener mqPoolServicesEventListener = (MQPoolServicesEventListener)iterator.next();
				mqPoolServicesEventListener.tokenAdded(mqPoolServicesEvent);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "fireTokenAdded(MQPoolToken)");
			}
		}

		internal void fireTokenRemoved(MQPoolToken token)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServices", "fireTokenRemoved(MQPoolToken)", new object[1] { token });
			}
			MQPoolServicesEvent mqPoolServicesEvent = new MQPoolServicesEvent(this, 1, token);
			Vector listenersCopy = (Vector)listeners.clone();
			Iterator iterator = listenersCopy.iterator();
			while (iterator.hasNext())
			{
				MQPoolServicesEventListener mqPoolServicesEventListener = (MQPoolServicesEventListener)iterator.next();
				mqPoolServicesEventListener.tokenRemoved(mqPoolServicesEvent);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "fireTokenRemoved(MQPoolToken)");
			}
		}

		/// <summary>
		/// Runs once when the type is initialised, and traces the id only if tracing is already on
		/// at that moment.
		/// </summary>
		static MQPoolServices()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQPoolServices", "static", "SCCS id", sccsid);
			}
		}
	}
}
