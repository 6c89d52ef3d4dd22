/*
 * Copies the certificate-store setting between an admin property map and an MQConnectionFactory.
 * setObjectFromProperty reads the value by the short key "SCRL" and passes it unchanged to
 * setSSLCertStores. setPropertyFromObject reads it back as a string and stores it under the long
 * key "SSLCRL". Targets of any other type fail with a JMSException coded JMSADM1016.
 */
using System;
using ikvm.extensions;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APSCRL : AP
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCRL.java";

		/// <summary>
		/// These constants hide the base members of the same name and must match the literals
		/// returned by longName and shortName.
		/// </summary>
		public new const string LONGNAME = "SSLCRL";

		public new const string SHORTNAME = "SCRL";

		public APSCRL()
		{
		}

		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCRL", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A stored value that is not a string makes this cast throw InvalidCastException,
				// which the JMSException catch does not handle.
				string prop = (string)getProperty("SCRL", props);
				// When the key is absent, nothing is set and the target's type is never checked.
				if (prop != null)
				{
					if (obj is MQConnectionFactory mQConnectionFactory)
					{
						// Unlike the cipher-suite property, the text receives no conversion before
						// it is applied.
						mQConnectionFactory.setSSLCertStores(prop);
					}
					else
					{
						string arg = "object supplied as an unexpected type " + obj.getClass();
						string errorCode = "JMSADM1016";
						string localMessage = ConfigEnvironment.getErrorMessage(errorCode, arg);
						JMSException e = new JMSException(localMessage, errorCode);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSCRL", "setObjectFromProperty(Object,Hashtable)", e, 2);
						}
						throw e;
					}
				}
			}
			catch (JMSException je)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSCRL", "setObjectFromProperty(Object,Hashtable)", je);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSCRL", "setObjectFromProperty(Object,Hashtable)", je, 3);
				}
				throw je;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCRL", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only if no exception was thrown; the finally trace above runs in both cases.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCRL", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// This is the reverse mapping. It writes under LONGNAME, whereas setObjectFromProperty
		/// reads by SHORTNAME.
		/// </summary>
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCRL", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				string theValue;
				if (obj is MQConnectionFactory mQConnectionFactory)
				{
					// The store setting is read back as a string so it can be placed into the map.
					theValue = mQConnectionFactory.getSSLCertStoresAsString();
				}
				else
				{
					string arg = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string localMessage = ConfigEnvironment.getErrorMessage(errorCode, arg);
					JMSException e = new JMSException(localMessage, errorCode);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSCRL", "setPropertyFromObject(Hashtable,Object)", e);
					}
					throw e;
				}
				// When the getter returns null, the map is left untouched, including any earlier
				// SSLCRL entry.
				if (theValue != null)
				{
					props.put(LONGNAME, theValue);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCRL", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCRL", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the same value as LONGNAME, the key used when writing to the map.
		/// </summary>
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCRL", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCRL", "longName()", "SSLCRL");
			}
			return "SSLCRL";
		}

		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCRL", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCRL", "shortName()", "SCRL");
			}
			return "SCRL";
		}

		/// <summary>
		/// Executes once per type, before first use. It calls AP.lo() and then, if tracing is on,
		/// records the sccsid text.
		/// </summary>
		static APSCRL()
		{
			AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APSCRL", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCRL.java");
			}
		}
	}
}
