/*
 * Converts a destination object to and from a property map for admin use, driven by one static
 * table of property handlers built when the type is first initialised. getProperties walks the
 * table, asking each entry to copy a value from d into a fresh HashMap. _setFromProperties walks
 * the same table the other way, writing map values onto d. supportedProperties returns each
 * entry's short name. The table is shared by every instance, while d belongs to each instance and
 * must be assigned before either conversion does anything useful.
 */
namespace com.ibm.mq.jms.admin
{
	public abstract class DestBAO : BAO
	{
		/// <summary>
		/// Shared by all instances; its order fixes the order of the supportedProperties list and
		/// the order in which entries are applied in both conversions.
		/// </summary>
		internal static AP[] PROPERTIES;
		/// <summary>
		/// Starts null and is not assigned anywhere in this class; getProperties returns null while
		/// it stays null, and getObject returns it unchanged.
		/// </summary>
		internal MQDestination d = null;

		static DestBAO()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.DestBAO", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/DestBAO.java");
			// Nineteen entries, built once per type initialisation; adding a property here changes
			// the output of all three table-driven methods at once.
			DestBAO.PROPERTIES = new AP[] { new APVER(), new APEXP(), new APPRI(), new APPER(), new APCCS(), new APTC(), new APENC(), new APDESC(), new APFIQ(), new APRACP(), new APRAALD(), new APPAALD(), new APWMB(), new APWMRE(), new APWMWE(), new APWMMC(), new APRTOST(), new APRCCS(), new APRCNV() };
		}

		public override java.util.Map getProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.DestBAO", "getProperties()");
			try
			{
				java.util.HashMap hashMap = new java.util.HashMap();
				// Callers must tell this null result apart from a map that is empty because every
				// entry failed.
				if (this.d == null)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.DestBAO", "getProperties()", null, 1);
					return null;
				}
				foreach (AP ap in DestBAO.PROPERTIES)
				{
					try
					{
						// A JMSException from one entry is only traced and then skipped, so that
						// key is missing from the map while the remaining entries still run.
						ap.setPropertyFromObject(hashMap, this.d);
					}
					catch (javax.jms.JMSException jmsException)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.DestBAO", "getProperties()", jmsException);
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.DestBAO", "getProperties()", hashMap, 2);
				return hashMap;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.DestBAO", "getProperties()");
			}
		}

		public override object getObject()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.DestBAO", "getObject()", "getter", d);
			return d;
		}

		/// <summary>
		/// Only traces entry and exit; nothing in props is read, so any map, including null,
		/// passes.
		/// </summary>
		public override void semanticCheck(java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.DestBAO", "semanticCheck(Hashtable)", new object[] { props });
			if (!com.ibm.msg.client.commonservices.trace.Trace.isOn)
				return;
			com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.DestBAO", "semanticCheck(Hashtable)");
		}

		public override java.util.List supportedProperties()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.DestBAO", "supportedProperties()");
			java.util.ArrayList arrayList = new java.util.ArrayList();
			// A new list is built on each call, so a caller may change it without touching the
			// shared table.
			foreach (AP ap in DestBAO.PROPERTIES)
				((java.util.List) arrayList).add(ap.shortName());
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.DestBAO", "supportedProperties()", arrayList);
			return arrayList;
		}

		internal virtual void _setFromProperties(java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.DestBAO", "_setFromProperties(Hashtable)", new object[] { props });
			try
			{
				// Unlike getProperties there is no per-entry catch, so the first exception ends
				// the loop: earlier entries are already written to d, later ones are not, and the
				// finally block still traces.
				foreach (AP ap in DestBAO.PROPERTIES)
					ap.setObjectFromProperty(this.d, props);
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.DestBAO", "_setFromProperties(Hashtable)");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.DestBAO", "_setFromProperties(Hashtable)");
		}

		public DestBAO()
		{

		}
	}
}
