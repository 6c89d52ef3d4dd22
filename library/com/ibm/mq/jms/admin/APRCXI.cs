/*
 * Copies one property, the receive exit init string, between a property map and an
 * MQConnectionFactory, in both directions. setObjectFromProperty reads the value stored under the
 * short key and applies it to the factory. setPropertyFromObject reads the value back from the
 * factory and stores it under the long key. Any object that is not an MQConnectionFactory raises a
 * JMSException with code JMSADM1016. When tracing is on, each method writes entry, exit and
 * exception records.
 */
using System;

namespace com.ibm.mq.jms.admin
{
	public class APRCXI : AP
	{
		/// <exception cref="com.ibm.mq.jms.admin.BAOException"></exception>
		/// <exception cref="javax.jms.JMSException"></exception>
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCXI", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}
			try
			{
				// The cast means a non-string value fails with InvalidCastException, which the
				// JMSException catch below does not trace. A null result skips every step, so an
				// absent property is not an error.
				string car = (string)getProperty(SHORTNAME, props);
				if (car != null)
				{
					// The type check runs only when a value is present, so a wrong object type
					// with no property returns without error.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setReceiveExitInit(car);
					}
					else
					{
						string sb = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string csb = "JMSADM1016";
						// The message text is built from the code plus the detail string, and the
						// same code is passed again as the exception's error code.
						string csb1 = ConfigEnvironment.getErrorMessage(csb, sb);
						javax.jms.JMSException jMSException = new javax.jms.JMSException(csb1, csb);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCXI", "setObjectFromProperty(Object,Hashtable)", jMSException, 2);
						}
						throw jMSException;
					}
				}
			}
			catch (javax.jms.JMSException jMSException1)
			{
				// Only JMSException is traced here before being rethrown unchanged; other
				// exceptions pass through and reach only the finally trace.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRCXI", "setObjectFromProperty(Object,Hashtable)", jMSException1);
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCXI", "setObjectFromProperty(Object,Hashtable)", jMSException1, 3);
				}
				throw jMSException1;
			}
			finally
			{
				// This record is written on both normal and exceptional exit, so the exit record
				// below appears only on success.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCXI", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCXI", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <exception cref="javax.jms.JMSException"></exception>
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCXI", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}
			try
			{
				string str;
				// Unlike the reverse direction, the type is checked before anything else, so a
				// wrong type fails even when it holds no value.
				if (obj is MQConnectionFactory)
				{
					str = ((MQConnectionFactory)obj).getReceiveExitInit();
				}
				else
				{
					string csb = "object is an unexpected type";
					string csb1 = "JMSADM1016";
					string str1 = ConfigEnvironment.getErrorMessage(csb1, csb);
					javax.jms.JMSException jMSException = new javax.jms.JMSException(str1, csb1);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APRCXI", "setPropertyFromObject(Hashtable,Object)", jMSException);
					}
					throw jMSException;
				}
				// A null value leaves the map unchanged rather than storing a null entry.
				if (str != null)
				{
					// This direction stores under LONGNAME, while setObjectFromProperty looks up
					// SHORTNAME.
					props.put(LONGNAME, str);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APRCXI", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCXI", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCXI", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCXI", "longName()", "RECEXITINIT");
			}
			// This is the same literal as LONGNAME.
			return "RECEXITINIT";
		}

		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APRCXI", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APRCXI", "shortName()", "RCXI");
			}
			// This is the same literal as SHORTNAME.
			return "RCXI";
		}

		public APRCXI()
		{
		}

		/// <summary>
		/// Runs once at class initialisation and records the identifier only if tracing is already
		/// on at that moment.
		/// </summary>
		static APRCXI()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APRCXI", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCXI.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRCXI.java";

		/// <summary>
		/// The new modifier hides the base member of the same name, so the unqualified LONGNAME and
		/// SHORTNAME in this class resolve to these values.
		/// </summary>
		public new const string LONGNAME = "RECEXITINIT";

		public new const string SHORTNAME = "RCXI";
	}
}
