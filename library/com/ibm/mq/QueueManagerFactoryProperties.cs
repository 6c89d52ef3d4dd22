using System;

using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq
{
	using JmqiObject = com.ibm.mq.jmqi.JmqiObject;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using Hashtable = java.util.Hashtable;

	/// <summary>
	/// Container class to contain information which is pertinent to the
	/// behavior of <seealso cref="MQQueueManager"/> instances.
	/// <p/>
	/// 
	/// Requirements of this class:
	/// <ol>
	/// <li/> No J2SE dependencies 
	/// <li/> Some J2EE dependencies on standard classes
	/// <li/> Salable to the JMS repackaged MQ client
	/// </ol>
	/// J2EE requirement: The variables in this class should be maintained as
	/// named JavaBean properties, through the appropriate accessor methods,
	/// in order to facilitate factory programmable connection sharing, such as the 
	/// JCA model.
	/// <p/>
	/// 
	/// </summary>
	/// <seealso cref= MQPooledConnectionProperties </seealso>
	public class QueueManagerFactoryProperties : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/QueueManagerFactoryProperties.java";

		private string name;
		private Hashtable properties;
		private object conMgr;

		/// <summary>
		/// The <seealso cref="MQQueueManager"/> object that created this object.
		/// This is a reference to a free stand MQQueueManager object that is used
		/// by cloned objects created via MQQueueManager.clone, in order to better
		/// serve JCA-MQ Resource Adapter connections that follow the JavaBeans model. </summary>
		private MQQueueManager mgr;

		static QueueManagerFactoryProperties()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.QueueManagerFactoryProperties", "static", "SCCS id", sccsid);
			}
		}

		/// <summary>
		/// Constructor for package level (JavaBean construction model) use.
		/// <p/>
		/// Users should not explicitly use this constructor.
		/// </summary>
		public QueueManagerFactoryProperties() : base(MQSESSION.getJmqiEnv())
		{
			// Every field starts null, and the getters return null until the matching setter is
			// called.
			name = null;
			properties = null;
			conMgr = null;
			mgr = null;

			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.QueueManagerFactoryProperties", "<init>()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.QueueManagerFactoryProperties", "<init>()");
			}
		}

		/// <summary>
		/// Sets the queue manager name associated with this object.
		/// </summary>
		public virtual void setName(string name)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "setName(String)", "setter", name);
			}
			this.name = name;
		}

		/// <summary>
		/// Set the internal use only <seealso cref="MQQueueManager"/> object. </summary>
		/// <param name="mgr"> The internal use only <seealso cref="MQQueueManager"/> object. </param>
		internal virtual void setMgr(MQQueueManager mgr)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "setMgr(MQQueueManager)", "setter", mgr);
			}
			this.mgr = mgr;
		}

		/// <summary>
		/// Sets the properties of this object.
		/// <p/>
		/// These properties affect the behavior of MQQueueManager instances.
		/// </summary>
		public virtual void setProperties(Hashtable properties)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "setProperties(Hashtable)", "setter", properties);
			}
			// The caller's table is stored by reference rather than copied, so later edits to it
			// change what getProperties returns.
			this.properties = properties;
		}

		/// <summary>
		/// Sets the MQ internal connection manager.
		/// </summary>
		public virtual void setConMgr(MQConnectionManager conMgr)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "setConMgr(MQConnectionManager)", "setter", conMgr);
			}
			// Both setConMgr overloads write the same untyped field, so whichever is called last
			// wins. getConMgr returns object because the value may be either kind.
			this.conMgr = conMgr;
		}

		/// <summary>
		/// Sets the J2EE based connection manager.
		/// </summary>
		public virtual void setConMgr(javax.resource.spi.ConnectionManager conMgr)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "setConMgr(javax.resource.spi.ConnectionManager)", "setter", conMgr);
			}
			this.conMgr = conMgr;
		}

		/// <summary>
		/// Consider the object to be valid.
		/// </summary>
		public virtual bool isValid()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "isValid()", "getter", java.lang.Boolean.valueOf(true));
			}
			// Always reports true. No field is checked, so an object with no name, properties or
			// manager still counts as valid.
			return true;
		}

		/// <summary>
		/// Gets the name of the queue manager.
		/// </summary>
		public virtual string getName()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "getName()", "getter", name);
			}
			return name;
		}

		/// <summary>
		/// Gets the internal use <seealso cref="MQQueueManager"/> object associated with this object. </summary>
		/// <returns> The queue manager object or null. </returns>
		internal virtual MQQueueManager getMgr()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "getMgr()", "getter", mgr);
			}
			return mgr;
		}

		/// <summary>
		/// Gets the connection manager which can be an internal private MQ one or an external one.
		/// <p/> For example the <seealso cref="MQConnectionManager"/>.
		/// </summary>
		/// <returns> The connection manager or null. </returns>
		public virtual object getConMgr()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "getConMgr()", "getter", conMgr);
			}
			return conMgr;
		}

		/// <summary>
		/// Gets the properties of this object.
		/// <p/>
		/// These properties affect the behavior of MQQueueManager instances.
		/// </summary>
		public virtual Hashtable getProperties()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.QueueManagerFactoryProperties", "getProperties()", "getter", properties);
			}
			return properties;
		}

		/// <summary>
		/// Generate a string representation of this object.
		/// </summary>
		public override string toString()
		{
			java.lang.StringBuffer buffer = new java.lang.StringBuffer();
			
			// The casts to object select the object overload of String.valueOf, which turns null
			// into the text "null" instead of throwing. For example, an unnamed instance prints
			// "qmName:     null".
			buffer.append("qmName:     " + java.lang.String.valueOf(name) + "\n");
			buffer.append("properties: " + java.lang.String.valueOf(properties) + "\n");
			// The mgr reference is not included in this output.
			buffer.append("conMgr    : " + java.lang.String.valueOf(conMgr));
			return buffer.toString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void setConMgr(object g)
		{
			// The untyped overload casts to MQConnectionManager. Passing a J2EE ConnectionManager
			// through this overload fails with an invalid cast, so callers with one must use its
			// typed overload.
			setConMgr((MQConnectionManager)g);
		}
	}
}
