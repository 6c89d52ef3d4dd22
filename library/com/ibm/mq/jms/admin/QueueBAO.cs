/*
 * Connects a java.util.Map of properties with a MQQueue held in the inherited field d, adding two
 * entries of its own to what DestBAO handles. setFromProperties replaces d with a fresh MQQueue
 * and fills it through _setFromProperties, which lets the base class apply its settings before the
 * static PROPERTIES entries run; setFromObject adopts an existing MQQueue instead. getProperties
 * and supportedProperties likewise start from the base class's result and then go through this
 * class's entries in array order. PROPERTIES is shared by all instances and filled once in the
 * static constructor.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms.admin
{
	public  class QueueBAO : DestBAO
	{
		internal  const  string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/QueueBAO.java";

		/// <summary>
		/// Two entries, shared by all instances and set once by the static constructor; array order
		/// fixes the order of applying, listing and reading back.
		/// </summary>
		internal  static AP[] PROPERTIES;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QueueBAO() : base()
		{
			// Only tracing happens here; d stays as the base constructor leaves it until a setter
			// runs.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QueueBAO", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "<init>()");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void _setFromProperties(global::java.util.Map a)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QueueBAO", "_setFromProperties(Hashtable)", new object[]{a});
			}
			// flag marks normal completion so Trace.finallyBlock is logged once, inside finally if
			// an exception escapes or after the try otherwise.
			bool flag = false;
			try
			{
				// The base class applies its settings first; the cast below then assumes d holds a
				// MQQueue, as setFromProperties and setFromObject arrange, and an exception from
				// any entry stops the loop and propagates.
				base._setFromProperties(a);
				MQQueue mqqueue = (MQQueue)this.d;
				AP[] array = QueueBAO.PROPERTIES;
				for (int i = 0; i < array.Length; i++)
				{
					AP aP = array[i];
					aP.setObjectFromProperty(mqqueue, a);
				}
				flag = true;
			}
			finally
			{
				if (!flag && global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.QueueBAO", "_setFromProperties(Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.QueueBAO", "_setFromProperties(Hashtable)");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "_setFromProperties(Hashtable)");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromProperties(global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// Traced as a single data record rather than entry and exit, and without the
				// try/finally that QCFBAO uses for the same method.
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.QueueBAO", "setFromProperties(Hashtable)", "setter", props);
			}
			// A new MQQueue replaces d so nothing from earlier settings survives; if filling
			// throws, d keeps the partly filled queue.
			this.d = new MQQueue();
			this._setFromProperties(props);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.List supportedProperties()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QueueBAO", "supportedProperties()");
			}
			// Two short names are appended after the base class's list, first the APQU entry's and
			// then the APQMGR entry's.
			global::java.util.List list = base.supportedProperties();
			AP[] array = QueueBAO.PROPERTIES;
			for (int i = 0; i < array.Length; i++)
			{
				AP aP = array[i];
				list.add(aP.shortName());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "supportedProperties()", list);
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Map getProperties()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QueueBAO", "getProperties()");
			}
			try
			{
				// A null d yields null instead of a map; the exit trace code is 1 here and 2 on
				// the normal return.
				if (this.d == null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "getProperties()", null, 1);
					}
					return null;
				}
				// The map begins as the base class's properties, and each entry is then handed
				// that map and the queue through setPropertyFromObject.
				global::java.util.Map properties = base.getProperties();
				MQQueue mqqueue = (MQQueue)this.d;
				AP[] array = QueueBAO.PROPERTIES;
				for (int j = 0; j < array.Length; j++)
				{
					AP aP = array[j];
					try
					{
						// A JMSException from one entry is only traced, so later entries still run
						// and the map is returned with whatever that entry wrote before failing.
						aP.setPropertyFromObject(properties, mqqueue);
					}
					catch (global::javax.jms.JMSException ex)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.QueueBAO", "getProperties()", ex);
						}
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "getProperties()", properties, 2);
				}
				return properties;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.QueueBAO", "getProperties()");
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.QueueBAO", "getType()", "getter", global::java.lang.Integer.valueOf(1));
			}
			// Fixed at 1; QCFBAO returns 0 for the same call.
			return 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromObject(object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QueueBAO", "setFromObject(Object)", new object[]{obj});
			}
			// Only a MQQueue or a subclass is accepted; null or any other type throws BAOException
			// with code 10 and leaves d unchanged.
			if (obj is MQQueue)
			{
				this.d = (MQQueue)obj;
			}
			else
			{
				BAOException ex = new BAOException(10, null, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.QueueBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "setFromObject(Object)");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string name()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QueueBAO", "name()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QueueBAO", "name()", "Q");
			}
			return "Q";
		}

		static QueueBAO()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.QueueBAO", "static", "SCCS id", sccsid);
			}
			// Runs once when the type is initialised and fixes the entry order used by every loop
			// in this class.
			AP[] array = new AP[2];
			array[0] = new APQU();
			array[1] = new APQMGR();
			QueueBAO.PROPERTIES = array;
		}
	}
}
