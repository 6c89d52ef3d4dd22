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
	[Serializable]
	public class MQPoolServicesEvent : EventObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPoolServicesEvent.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		internal const long serialVersionUID = 1653589817060739739L;

		/// <summary>
		/// Event ids passed to listeners; fireTokenAdded uses 0, fireTokenRemoved uses 1 and
		/// fireDefaultConnectionManagerChanged uses 2.
		/// </summary>
		public const int TOKEN_ADDED = 0;

		public const int TOKEN_REMOVED = 1;

		public const int DEFAULT_POOL_CHANGED = 2;

		protected internal int id;

		/// <summary>
		/// The token is not serialized, so a deserialized event always returns null from getToken.
		/// </summary>
		[NonSerialized]
		protected internal MQPoolToken token;

		public MQPoolServicesEvent(object source, int eventID, MQPoolToken token)
			: base(source)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int,MQPoolToken)", new object[3]
				{
					source,
					Integer.valueOf(eventID),
					token
				});
			}
			id = eventID;
			this.token = token;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int,MQPoolToken)");
			}
		}

		/// <summary>
		/// Used for DEFAULT_POOL_CHANGED, which carries no token; getToken returns null for such
		/// events.
		/// </summary>
		public MQPoolServicesEvent(object source, int eventID)
			: base(source)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int)", new object[2]
				{
					source,
					Integer.valueOf(eventID)
				});
			}
			id = eventID;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "<init>(Object,int)");
			}
		}

		public virtual int getId()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "getId()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "getId()", Integer.valueOf(id));
			}
			return id;
		}

		public virtual MQPoolToken getToken()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolServicesEvent", "getToken()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServicesEvent", "getToken()", token);
			}
			return token;
		}

		[HideFromJava]
		protected MQPoolServicesEvent(SerializationInfo serializationInfo, StreamingContext streamingContext)
			: base(serializationInfo, streamingContext)
		{
		}

		static MQPoolServicesEvent()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQPoolServicesEvent", "static", "SCCS id", sccsid);
			}
		}
	}

	/// <summary>
	/// Relays pool events from the environment to application listeners; the instance is known to
	/// the environment only while it has at least one listener.
	/// </summary>
	public sealed class MQPoolServices : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPoolServices.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2010 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		[Signature("Ljava/util/Vector<Lcom/ibm/mq/MQPoolServicesEventListener;>;")]
		private Vector listeners;

		public MQPoolServices()
			: base(MQSESSION.getJmqiEnv())
		{
			// The list must exist before any listener is added, since the add path tests it for
			// emptiness.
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
			// Null listeners are rejected up front so the dispatch loops never have to check each
			// element before calling it.
			if (eventListener == null)
			{
				NullPointerException ex = new NullPointerException();
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.MQPoolServices", "addMQPoolServicesEventListener(MQPoolServicesEventListener)", ex);
				}
				throw ex;
			}
			// Registration with the environment happens only on the transition from zero to one
			// listener, so the environment holds this instance at most once however many listeners
			// are added.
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
			listeners.removeElement(eventListener);
			// Deregistration happens only once the last listener is gone; removing a listener that
			// was never added leaves the list unchanged, so an empty instance still deregisters.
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
			// A single event object is shared by every listener in this dispatch.
			MQPoolServicesEvent mqPoolServicesEvent = new MQPoolServicesEvent(this, 2);
			// The listener list is cloned before dispatch so a listener that adds or removes
			// listeners during the callback cannot disturb this loop; it still receives the event
			// this time, and changes take effect from the next fire.
			Vector listenersCopy = (Vector)listeners.clone();
			Iterator iterator = listenersCopy.iterator();
			while (iterator.hasNext())
			{
				MQPoolServicesEventListener mqPoolServicesEventListener = (MQPoolServicesEventListener)iterator.next();
				// An exception thrown by a listener stops the loop, so later listeners are not
				// notified of this event.
				mqPoolServicesEventListener.defaultConnectionManagerChanged(mqPoolServicesEvent);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolServices", "fireDefaultConnectionManagerChanged()");
			}
		}

		public int getTokenCount()
		{
			// The count comes from the environment's shared token set, not from this instance, so
			// every MQPoolServices reports the same value.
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
			// Event id 0 matches TOKEN_ADDED.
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
			// Event id 1 matches TOKEN_REMOVED.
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

		static MQPoolServices()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQPoolServices", "static", "SCCS id", sccsid);
			}
		}
	}

	/// <summary>
	/// Carries no state of its own; a token is identified by object reference in the environment's
	/// token set.
	/// </summary>
	public class MQPoolToken : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPoolToken.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public MQPoolToken()
			: base(MQSESSION.getJmqiEnv())
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolToken", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolToken", "<init>()");
			}
		}

		static MQPoolToken()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQPoolToken", "static", "SCCS id", sccsid);
			}
		}
	}

	/// <summary>
	/// A ByteArrayOutputStream whose internal buffer may be longer than the bytes written.
	/// </summary>
	internal sealed class MQOutputStream : ByteArrayOutputStream
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQOutputStream.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public MQOutputStream()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQOutputStream", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQOutputStream", "<init>()");
			}
		}

		public MQOutputStream(int size)
			: base(size)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQOutputStream", "<init>(int)", new object[1] { Integer.valueOf(size) });
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQOutputStream", "<init>(int)");
			}
		}

		public override byte[] toByteArray()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQOutputStream", "toByteArray()");
			}
			if (Trace.isOn)
			{
				Trace.data(this, "toByteArray()", "Buffer is padded so returning a copy without the padding", "");
			}
			// The base call returns a copy trimmed to the written count, so for example writing 3
			// bytes into a 32-byte buffer yields a 3-byte array, and later writes do not change
			// it.
			byte[] array = base.toByteArray();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQOutputStream", "toByteArray()", array);
			}
			return array;
		}

		static MQOutputStream()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQOutputStream", "static", "SCCS id", sccsid);
			}
		}
	}
}
