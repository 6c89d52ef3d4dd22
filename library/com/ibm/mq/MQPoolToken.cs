/*
 * A pool token with no state or behaviour of its own beyond tracing. Its base binds it to the JMQI
 * environment. Instances serve as the token that MQPoolServicesEvent carries.
 */
using System;
using System.Runtime.Serialization;
using com.ibm.mq.jmqi;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;

namespace com.ibm.mq
{
	public class MQPoolToken : JmqiObject
	{
		internal const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq/src/com/ibm/mq/MQPoolToken.java";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// The environment comes from MQSESSION.getJmqiEnv at construction time.
		/// </summary>
		public MQPoolToken()
			: base(MQSESSION.getJmqiEnv())
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.MQPoolToken", "<init>()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.MQPoolToken", "<init>()");
			}
		}

		/// <summary>
		/// Runs once for the type and logs the identifier string only when tracing is on.
		/// </summary>
		static MQPoolToken()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.MQPoolToken", "static", "SCCS id", sccsid);
			}
		}
	}
}
