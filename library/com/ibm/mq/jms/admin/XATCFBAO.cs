/*
 * Follows the same adapter pattern as XAQCFBAO but for MQXATopicConnectionFactory, built on
 * TCFBAO. setFromObject accepts only that factory type and stores it in the inherited cf.
 * setFromProperties creates a fresh factory and fills it through the inherited _setFromProperties.
 * getType returns 5 and name returns "XATCF", and trace calls run only while Trace.isOn is set.
 */
using com.ibm.msg.client.commonservices.trace;
using java.lang;
using java.util;

using System;

using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class XATCFBAO : TCFBAO
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/XATCFBAO.java";

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public new static void initializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XATCFBAO() : base()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.XATCFBAO", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.XATCFBAO", "<init>()");
			}
		}

		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromObject(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromObject(Object)", new object[]
				{
					obj
				});
			}
			// Null or any other type fails this test and raises BAOException with code 10, and cf
			// keeps its previous value.
			if (obj is MQXATopicConnectionFactory)
			{
				this.cf = (MQXATopicConnectionFactory)obj;
			}
			else
			{
				BAOException ex = new BAOException(10, null, null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromObject(Object)");
			}
		}

		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromProperties(java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromProperties(Hashtable)", new object[]
				{
					props
				});
			}
			bool flag = false;
			try
			{
				// cf is replaced before population, so a failure in _setFromProperties leaves the
				// new, partly filled factory in place.
				this.cf = new MQXATopicConnectionFactory();
				this._setFromProperties(props);
				// The finally block traces only while this flag is still false; the success path
				// traces finallyBlock afterwards.
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromProperties(Hashtable)");
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.finallyBlock(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromProperties(Hashtable)");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XATCFBAO", "setFromProperties(Hashtable)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.mq.jms.admin.XATCFBAO", "getType()", "getter", Integer.valueOf(5));
			}
			// Returns a constant code that differs from the queue adapter's 4.
			return 5;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string name()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.XATCFBAO", "name()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.XATCFBAO", "name()", "XATCF");
			}
			// Returns a fixed label that matches the value reported by the exit trace.
			return "XATCF";
		}

		static XATCFBAO()
		{
			// Touching TCFBAO runs the base class's static setup before this class writes its own
			// trace data.
			TCFBAO.initializeClass();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.XATCFBAO", "static", "SCCS id", XATCFBAO.sccsid);
			}
		}
	}
}
