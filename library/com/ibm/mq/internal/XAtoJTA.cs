namespace com.ibm.mq.@internal
{
	using System.Runtime.CompilerServices;

	/// <summary>
	/// The bridge between the queue manager's global units of work and the XA resources of
	/// database connections: one bridge per thread (kept in the thread's MQThreadLocalStorage),
	/// holding the XA resources registered on that thread and the return code of the last failure
	/// seen while driving them (0 for none), which MQQueueManager.begin reads after MQBEGIN.
	/// </summary>
	public class XAtoJTA : java.lang.Object
	{
		private java.util.Vector resources;

		private int rc;

		[MethodImpl(MethodImplOptions.NoInlining)]
		private XAtoJTA()
		{
			resources = new java.util.Vector();
			rc = 0;
		}

		/// <summary>
		/// The calling thread's bridge, made on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static XAtoJTA getThreadInstance()
		{
			MQThreadLocalStorage tls = MQCommonServices.getTls();
			XAtoJTA instance = tls.getXaToJta();
			if (instance == null)
			{
				instance = new XAtoJTA();
				tls.setXaToJta(instance);
			}
			return instance;
		}

		/// <summary>
		/// Opens an XA connection on the data source (as the user given, if any) and registers its
		/// XA resource with the calling thread's bridge, so units of work begun on this thread
		/// take it in.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static javax.sql.XAConnection createRegisteredConnection(javax.sql.XADataSource xads, string user, string password)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.internal.XAtoJTA", "createRegisteredConnection(XADataSource,String,String)", new object[] { xads, user, "********" });
			}
			javax.sql.XAConnection xaconn = (user == null) ? xads.getXAConnection() : xads.getXAConnection(user, password);
			getThreadInstance().register(xaconn.getXAResource());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.internal.XAtoJTA", "createRegisteredConnection(XADataSource,String,String)", xaconn);
			}
			return xaconn;
		}

		private void register(javax.transaction.xa.XAResource resource)
		{
			lock (resources)
			{
				if (!resources.contains(resource))
				{
					resources.addElement(resource);
				}
			}
		}

		public virtual void _resetRC()
		{
			rc = 0;
		}

		public virtual int _getRC()
		{
			return rc;
		}
	}
}
