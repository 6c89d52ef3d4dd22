/*
 * Connects a java.util.Map of properties with a MQQueueConnectionFactory held in the inherited
 * field cf, adding three entries of its own to what CFBAO handles in common. setFromProperties
 * puts a fresh factory into cf and fills it through _setFromProperties, while setFromObject adopts
 * an existing factory instead. getProperties then starts from the base class's common properties
 * and reads cf back through the same entries. The static PROPERTIES array is shared by every
 * instance and drives the loops in _setFromProperties, supportedProperties and getProperties, so
 * all three see the same entries in the same order.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms.admin
{
	public  class QCFBAO : CFBAO
	{
		// Runs the class initialiser; callers call it before using the class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void initializeClass()
		{
		}

		internal  const  string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// Read only by the static constructor, which writes it to trace when tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/QCFBAO.java";

		/// <summary>
		/// Shared by all instances and filled once by the static constructor with three entries;
		/// its array order fixes the order in which entries are applied, listed and read back.
		/// </summary>
		internal  static AP[] PROPERTIES;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public QCFBAO() : base()
		{
			// Only tracing happens here; cf stays as the base constructor leaves it, so
			// getProperties on a new object depends on that state until setFromProperties or
			// setFromObject runs.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "<init>()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "<init>()");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal override void _setFromProperties(global::java.util.Map a)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "_setFromProperties(Hashtable)", new object[]{a});
			}
			// Common settings are applied first, then each of the three PROPERTIES entries in
			// array order gets the same map and cf through setObjectFromProperty; nothing here
			// catches, so an exception from any call skips the remaining entries and reaches the
			// caller.
			base._commonSetFromProperties(a);
			for (int i = 0; i < PROPERTIES.Length; i++)
			{
				PROPERTIES[i].setObjectFromProperty(this.cf, a);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "_setFromProperties(Hashtable)");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromProperties(global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromProperties(Hashtable)", new object[]{props});
			}
			// flag records normal completion so that Trace.finallyBlock is logged once either way:
			// inside finally when an exception escapes, or after the try when it does not.
			bool flag = false;
			try
			{
				// A new factory replaces cf before filling, so settings from an earlier call or
				// from setFromObject are not carried over; if filling throws, cf keeps the partly
				// filled new factory.
				this.cf = new global::com.ibm.mq.jms.MQQueueConnectionFactory();
				this._setFromProperties(props);
				flag = true;
			}
			finally
			{
				if (!flag && global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromProperties(Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromProperties(Hashtable)");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromProperties(Hashtable)");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.List supportedProperties()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "supportedProperties()");
			}
			// The result starts from the base class's common names and gets the three short names
			// appended in PROPERTIES order.
			global::java.util.List list = base.commonSupportedProperties();
			AP[] array = QCFBAO.PROPERTIES;
			for (int i = 0; i < array.Length; i++)
			{
				AP aP = array[i];
				list.add(aP.shortName());
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "supportedProperties()", list);
			}
			return list;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override global::java.util.Map getProperties()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "getProperties()");
			}
			try
			{
				// A null cf, as before either setter has run, yields null rather than a map; the
				// exit trace passes 1 here and 2 on the normal return so the two exits can be told
				// apart.
				if (this.cf == null)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "getProperties()", null, 1);
					}
					return null;
				}
				// The cast assumes cf holds a MQQueueConnectionFactory, which both setters of this
				// class ensure.
				MQQueueConnectionFactory mqqueueConnectionFactory = (MQQueueConnectionFactory)this.cf;
				global::java.util.Map commonProperties = base.getCommonProperties();
				for (int i = 0; i < QCFBAO.PROPERTIES.Length; i++)
				{
					try
					{
						// A JMSException from one entry is traced and swallowed so the remaining
						// entries are still read, and the map is returned with whatever that entry
						// wrote before failing.
						QCFBAO.PROPERTIES[i].setPropertyFromObject(commonProperties, mqqueueConnectionFactory);
					}
					catch (global::javax.jms.JMSException ex)
					{
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.QCFBAO", "getProperties()", ex);
						}
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "getProperties()", commonProperties, 2);
				}
				return commonProperties;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.QCFBAO", "getProperties()");
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.QCFBAO", "getType()", "getter", global::java.lang.Integer.valueOf(0));
			}
			// Fixed at 0 for this class; QueueBAO returns 1 for the same call.
			return 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromObject(object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromObject(Object)", new object[]{obj});
			}
			// Only a MQQueueConnectionFactory or a subclass is accepted; anything else, including
			// null, throws BAOException with code 10 and leaves cf unchanged.
			if (obj is MQQueueConnectionFactory)
			{
				this.cf = (MQQueueConnectionFactory)obj;
			}
			else
			{
				BAOException ex = new BAOException(10, null, null);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "setFromObject(Object)");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string name()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.QCFBAO", "name()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.QCFBAO", "name()", "QCF");
			}
			return "QCF";
		}

		static QCFBAO()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.QCFBAO", "static", "SCCS id", sccsid);
			}
			// Runs once when the type is initialised; the three entries are placed in a fixed
			// order that every loop in this class follows.
			AP[] array = new AP[3];
			array[0] = new APTM();
			array[1] = new APMRET();
			array[2] = new APTQP();
			QCFBAO.PROPERTIES = array;
		}
	}
}
