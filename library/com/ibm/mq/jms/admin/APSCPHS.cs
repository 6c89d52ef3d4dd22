/*
 * Copies the cipher-suite setting between an admin property map and an MQConnectionFactory.
 * setObjectFromProperty reads the value by the short key, converts it with
 * JmqiUtils.toCipherSuite, and applies it to the factory. setPropertyFromObject reads the
 * factory's value back and stores it under the long key. Targets of any other type fail with a
 * JMSException using code JMSADM1016.
 */
using System;
using ikvm.extensions;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APSCPHS : AP
	{
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCPHS.java";

		/// <summary>
		/// The new modifier hides the base constants of the same name; longName and shortName
		/// return these same literals, so a change to one must be made in both places.
		/// </summary>
		public new const string LONGNAME = "SSLCIPHERSUITE";

		public new const string SHORTNAME = "SCPHS";

		public APSCPHS()
		{
		}

		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCPHS", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A non-string value makes this cast throw InvalidCastException, which the
				// JMSException catch below does not intercept.
				string prop = (string)getProperty("SCPHS", props);
				// A missing property leaves the factory unchanged and skips the type check, so a
				// wrong target type raises no error in that case.
				if (prop != null)
				{
					// The conversion is tried first with false and then with true. If neither call
					// returns a value, the text the caller supplied is used unchanged (see
					// theValue below).
					string sslCipherSuiteRequiredFormat = global::com.ibm.mq.jmqi.JmqiUtils.toCipherSuite(prop, false);
					if (sslCipherSuiteRequiredFormat == null)
					{
						sslCipherSuiteRequiredFormat = global::com.ibm.mq.jmqi.JmqiUtils.toCipherSuite(prop, true);
					}
					// For example, if both conversions return null for "ABC", then "ABC" itself
					// reaches setSSLCipherSuite.
					string theValue = ((sslCipherSuiteRequiredFormat == null) ? prop : sslCipherSuiteRequiredFormat);
					if (obj is MQConnectionFactory mQConnectionFactory)
					{
						mQConnectionFactory.setSSLCipherSuite(theValue);
					}
					else
					{
						// The message includes the runtime class so the log shows which type was
						// passed.
						string arg = "object supplied as an unexpected type " + obj.getClass();
						string errorCode = "JMSADM1016";
						string localMessage = ConfigEnvironment.getErrorMessage(errorCode, arg);
						JMSException e = new JMSException(localMessage, errorCode);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSCPHS", "setObjectFromProperty(Object,Hashtable)", e, 2);
						}
						throw e;
					}
				}
			}
			catch (JMSException je)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSCPHS", "setObjectFromProperty(Object,Hashtable)", je);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSCPHS", "setObjectFromProperty(Object,Hashtable)", je, 3);
				}
				throw je;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCPHS", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// The exit trace runs only on normal completion; when an exception is thrown, only the
			// finally trace is recorded.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCPHS", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// This is the reverse of setObjectFromProperty. The value is stored under LONGNAME, while
		/// the read side looks it up by "SCPHS".
		/// </summary>
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCPHS", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			// There is no catch here, so the JMSException for a wrong type propagates without a
			// catchBlock trace.
			try
			{
				string theValue;
				if (obj is MQConnectionFactory mQConnectionFactory)
				{
					theValue = mQConnectionFactory.getSSLCipherSuite();
				}
				else
				{
					string arg = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string localMessage = ConfigEnvironment.getErrorMessage(errorCode, arg);
					JMSException e = new JMSException(localMessage, errorCode);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSCPHS", "setPropertyFromObject(Hashtable,Object)", e);
					}
					throw e;
				}
				// A null suite adds nothing, and any entry already under LONGNAME in the map stays
				// as it was.
				if (theValue != null)
				{
					props.put(LONGNAME, theValue);
				}
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSCPHS", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCPHS", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the same text as LONGNAME, which is the key setPropertyFromObject writes.
		/// </summary>
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCPHS", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCPHS", "longName()", "SSLCIPHERSUITE");
			}
			return "SSLCIPHERSUITE";
		}

		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSCPHS", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSCPHS", "shortName()", "SCPHS");
			}
			return "SCPHS";
		}

		/// <summary>
		/// Runs once, before the type is first used. It calls AP.lo() before recording the sccsid
		/// string in trace.
		/// </summary>
		static APSCPHS()
		{
			AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APSCPHS", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSCPHS.java");
			}
		}
	}
}
