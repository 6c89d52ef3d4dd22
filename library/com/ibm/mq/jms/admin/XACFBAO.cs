/*
 * Handles the XA variant of the connection-factory admin object by reusing CFBAO's property
 * handling and changing only which factory the inherited cf field holds. setFromProperties puts a
 * fresh MQXAConnectionFactory into cf before calling the inherited _setFromProperties.
 * setFromObject instead adopts an existing MQXAConnectionFactory. getType and name return this
 * variant's fixed values.
 */
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
	public class XACFBAO : com.ibm.mq.jms.admin.CFBAO
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/XACFBAO.java";

		static XACFBAO()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.XACFBAO", "static", "SCCS id", sccsid);
			}
		}

		public XACFBAO()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XACFBAO", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XACFBAO", "<init>()");
			}
		}

		public override void setFromProperties(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XACFBAO", "setFromProperties(Hashtable)", new object[] { props });
			}
			try
			{
				// Assigned before _setFromProperties runs, so each call starts from a new XA
				// factory rather than one left over from an earlier call or from setFromObject.
				cf = new MQXAConnectionFactory();
				_setFromProperties(props);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.XACFBAO", "setFromProperties(Hashtable)");
				}
			}
			// Reached only when no exception was thrown; the finally block above traces failures
			// as well.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XACFBAO", "setFromProperties(Hashtable)");
			}
		}

		public override int getType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.XACFBAO", "getType()", "getter", java.lang.Integer.valueOf(9));
			}
			// Fixed code 9 for this variant.
			return 9;
		}

		public override void setFromObject(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XACFBAO", "setFromObject(Object)", new object[] { obj });
			}
			// Any other type, or null, leaves cf unchanged and raises BAOException with code 10.
			if (obj is MQXAConnectionFactory)
			{
				cf = (MQXAConnectionFactory)obj;
			}
			else
			{
				BAOException exception = new BAOException(10, null, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.XACFBAO", "setFromObject(Object)", exception);
				}
				throw exception;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XACFBAO", "setFromObject(Object)");
			}
		}

		public override string name()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XACFBAO", "name()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XACFBAO", "name()", "XACF");
			}
			return "XACF";
		}
	}
}
