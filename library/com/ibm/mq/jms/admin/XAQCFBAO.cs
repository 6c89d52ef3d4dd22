/*
 * Adapts an XA queue connection factory for the admin layer. An instance holds the factory in the
 * inherited cf field. setFromObject fills it from an existing object, while setFromProperties
 * builds a fresh factory and hands its population to the inherited _setFromProperties. getType and
 * name report the fixed code 4 and the label "XAQCF", which set it apart from the XA topic
 * adapter. Each method wraps its work in entry and exit trace calls, and these run only while
 * Trace.isOn is set.
 */
using System;

using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;

using javax.jms;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Declares no instance fields of its own, so the factory it works on lives in the base class's
	/// cf.
	/// </summary>
	public class XAQCFBAO : QCFBAO
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/XAQCFBAO.java";

		/// <summary>
		/// Has no body and hides the base method of the same name, so calling it through this type
		/// does no initialization.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public new static void initializeClass()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public XAQCFBAO() : base()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.XAQCFBAO", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.XAQCFBAO", "<init>()");
			}
		}

		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromObject(object obj)
		{
			// The guard keeps the argument array from being built when tracing is off.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromObject(Object)", new object[]
				{
					obj
				});
			}
			// Only an MQXAQueueConnectionFactory is accepted. Null or any other type fails the is
			// test and raises BAOException with code 10, and cf keeps its previous value.
			if (obj is MQXAQueueConnectionFactory)
			{
				this.cf = (MQXAQueueConnectionFactory)obj;
			}
			else
			{
				BAOException ex = new BAOException(10, null, null);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromObject(Object)", ex);
				}
				throw ex;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromObject(Object)");
			}
		}

		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override void setFromProperties(java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromProperties(Hashtable)", new object[]
				{
					props
				});
			}
			bool flag = false;
			try
			{
				// cf is replaced before population, so if _setFromProperties throws, cf already
				// refers to the new, partly populated factory and the previous one is gone.
				this.cf = new MQXAQueueConnectionFactory();
				this._setFromProperties(props);
				// The flag is set only when population returns normally, so the finally block
				// traces only on the failure path. The success path is traced by the finallyBlock
				// call after the try.
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromProperties(Hashtable)");
					}
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromProperties(Hashtable)");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.XAQCFBAO", "setFromProperties(Hashtable)");
			}
		}

		/// <summary>
		/// Returns the fixed code 4 regardless of instance state; the topic adapter returns 5
		/// instead.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int getType()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data(this, "com.ibm.mq.jms.admin.XAQCFBAO", "getType()", "getter", java.lang.Integer.valueOf(4));
			}
			return 4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string name()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.XAQCFBAO", "name()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.XAQCFBAO", "name()", "XAQCF");
			}
			// Returns a fixed label, the same value that was just passed to the exit trace.
			return "XAQCF";
		}

		static XAQCFBAO()
		{
			// Referencing QCFBAO makes the base class run its static initialization before this
			// class logs its own sccsid.
			QCFBAO.initializeClass();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.XAQCFBAO", "static", "SCCS id", XAQCFBAO.sccsid);
			}
		}
	}
}
