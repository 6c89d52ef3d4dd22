/*
 * Wraps an inner XATCFBAO so the admin code can treat this type as a BAO. Property listing,
 * validation and loading pass straight through to the helper, which gives this type the same
 * property set. The type code and name are fixed constants of this class. getObject returns a
 * separate field that starts null and is assigned only by setFromObject. The map given to
 * setFromProperties goes to the same helper that getProperties reads from afterwards.
 */
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	public class WSXATCFBAO : com.ibm.mq.jms.admin.BAO
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/WSXATCFBAO.java";

		/// <summary>
		/// Helper built once in the constructor and never reassigned; it owns all property handling
		/// for this adapter.
		/// </summary>
		private XATCFBAO xatcfb;

		/// <summary>
		/// Not shared with the helper; null until setFromObject is passed the topic wrapper type,
		/// and returned unchanged by getObject.
		/// </summary>
		private object wsxatcf;

		static WSXATCFBAO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.WSXATCFBAO", "static", "SCCS id", sccsid);
			}
		}

		public WSXATCFBAO()
		{
			xatcfb = new XATCFBAO();
			wsxatcf = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "<init>()");
			}
		}

		public override java.util.Map getProperties()
		{
			java.util.Map properties = xatcfb.getProperties();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "getProperties()", "getter", properties);
			}
			return properties;
		}

		public override int getType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "getType()", "getter", java.lang.Integer.valueOf(7));
			}
			// Fixed code 7, independent of the helper.
			return 7;
		}

		public override object getObject()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "getObject()", "getter", wsxatcf);
			}
			return wsxatcf;
		}

		public override void setFromObject(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "setFromObject(Object)", new object[] { obj });
			}
			// The type test is false for null and for every other class, so those inputs skip the
			// assignment and get BAOException code 10.
			if (obj is com.ibm.ejs.jms.mq.JMSWrapXATopicConnectionFactory)
			{
				wsxatcf = obj;
				throw new java.lang.NoClassDefFoundError("com.ibm.ejs.jms.mq.JMSWrapXATopicConnectionFactory");
			}
			BAOException exception = new BAOException(10, null, null);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "setFromObject(Object)", exception);
			}
			throw exception;
		}

		public override void setFromProperties(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "setFromProperties(Hashtable)", new object[] { props });
			}
			try
			{
				// The helper loads the map before its object is fetched, so a failure there
				// propagates first; the finally block traces whether or not an exception occurs.
				xatcfb.setFromProperties(props);
				MQXATopicConnectionFactory xatcf = (MQXATopicConnectionFactory)xatcfb.getObject();
				throw new java.lang.NoClassDefFoundError("com.ibm.ejs.jms.mq.JMSWrapXATopicConnectionFactory");
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "setFromProperties(Hashtable)");
				}
			}
		}

		public override java.util.List supportedProperties()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "supportedProperties()");
			}
			java.util.List properties = xatcfb.supportedProperties();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "supportedProperties()", properties);
			}
			return properties;
		}

		public override void semanticCheck(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "semanticCheck(Hashtable)", new object[] { props });
			}
			// No checks of its own: whatever XATCFBAO accepts or rejects applies here unchanged.
			xatcfb.semanticCheck(props);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "semanticCheck(Hashtable)");
			}
		}

		public override string name()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "name()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXATCFBAO", "name()", "WSTCF");
			}
			// Constant name for this adapter, not taken from the helper.
			return "WSTCF";
		}
	}
}
