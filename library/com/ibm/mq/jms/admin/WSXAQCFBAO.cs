/*
 * Adapts an inner XAQCFBAO to the BAO admin interface. Property listing, validation and loading
 * are forwarded to that helper, so this type accepts the same property set as the helper. getType
 * and name report this type's own fixed values. The object returned by getObject lives in a
 * separate field that starts null and is filled only by setFromObject. setFromProperties feeds its
 * map to the same helper that getProperties later reads from.
 */
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	public class WSXAQCFBAO : com.ibm.mq.jms.admin.BAO
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/WSXAQCFBAO.java";

		/// <summary>
		/// Inner helper, created in the constructor and never reassigned; every property-related
		/// call is forwarded to it.
		/// </summary>
		private XAQCFBAO xaqcfb;

		/// <summary>
		/// Kept apart from the helper's own object; stays null until setFromObject receives the
		/// wrapper type, and getObject returns it as is.
		/// </summary>
		private object wsxaqcf;

		static WSXAQCFBAO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.WSXAQCFBAO", "static", "SCCS id", sccsid);
			}
		}

		public WSXAQCFBAO()
		{
			xaqcfb = new XAQCFBAO();
			wsxaqcf = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "<init>()");
			}
		}

		public override java.util.Map getProperties()
		{
			java.util.Map properties = xaqcfb.getProperties();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "getProperties()", "getter", properties);
			}
			return properties;
		}

		public override int getType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "getType()", "getter", java.lang.Integer.valueOf(6));
			}
			// Fixed code 6, returned without consulting the helper.
			return 6;
		}

		public override object getObject()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "getObject()", "getter", wsxaqcf);
			}
			return wsxaqcf;
		}

		public override void setFromObject(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "setFromObject(Object)", new object[] { obj });
			}
			// Only the wrapper type is stored; any other object, including null, fails the type
			// test and reaches the BAOException with code 10 below.
			if (obj is com.ibm.ejs.jms.mq.JMSWrapXAQueueConnectionFactory)
			{
				wsxaqcf = obj;
				throw new java.lang.NoClassDefFoundError("com.ibm.ejs.jms.mq.JMSWrapXAQueueConnectionFactory");
			}
			BAOException exception = new BAOException(10, null, null);
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "setFromObject(Object)", exception);
			}
			throw exception;
		}

		public override void setFromProperties(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "setFromProperties(Hashtable)", new object[] { props });
			}
			try
			{
				// The helper parses the map first, so any exception it raises propagates before
				// its object is read; the finally block traces on both outcomes.
				xaqcfb.setFromProperties(props);
				MQXAQueueConnectionFactory xaqcf = (MQXAQueueConnectionFactory)xaqcfb.getObject();
				throw new java.lang.NoClassDefFoundError("com.ibm.ejs.jms.mq.JMSWrapXAQueueConnectionFactory");
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "setFromProperties(Hashtable)");
				}
			}
		}

		public override java.util.List supportedProperties()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "supportedProperties()");
			}
			java.util.List properties = xaqcfb.supportedProperties();
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "supportedProperties()", properties);
			}
			return properties;
		}

		public override void semanticCheck(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "semanticCheck(Hashtable)", new object[] { props });
			}
			// Validation is done entirely by the helper, so the rules for this type's properties
			// are the same as for XAQCFBAO.
			xaqcfb.semanticCheck(props);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "semanticCheck(Hashtable)");
			}
		}

		public override string name()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "name()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.WSXAQCFBAO", "name()", "WSQCF");
			}
			// Name reported for this adapter; it is a constant and is not taken from the helper.
			return "WSQCF";
		}
	}
}
