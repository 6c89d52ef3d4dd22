/*
 * Maps the pub-ack interval between an admin property table and a connection factory.
 * setObjectFromProperty reads the value, which may be an Integer or a decimal string, and pushes
 * it into the factory. setPropertyFromObject reads the factory's interval back and stores it as a
 * string. Lookups use the short name but writes use the long name. A bad number or a value the
 * factory's setter rejects raises BAOException code 4, and an object of the wrong type raises a
 * JMSException keyed JMSADM1016.
 */
using System;
using com.ibm.mq.jms;
using com.ibm.msg.client.commonservices.trace;

namespace com.ibm.mq.jms.admin
{
    public class APPAI : AP
    {
        internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72," + " 5655-R36, 5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Re" + "stricted Rights - Use, duplication or disclosure restricted by GSA ADP " + "Schedule Contract with IBM Corp.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ib" + "m.mq.jms.admin/src/com/ibm/mq/jms/admin/APPAI.java";
		public const System.String LONGNAME = "PUBACKINT";
		public const System.String SHORTNAME = "PAI";
		private const System.String CLASSNAME = "com.ibm.mq.jms.admin.APPAI";
		public APPAI()
		{
		}

		public override void setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			const System.String method = "setObjectFromProperty(Object,Hashtable)";
			if (Trace.isOn)
				Trace.entry(this, CLASSNAME, method, new System.Object[] { obj, props });
			try
			{
				// A missing entry leaves the factory untouched and the method returns normally.
				System.Object value = AP.getProperty(SHORTNAME, props);
				if (value != null)
				{
					int interval;
					if (value is java.lang.Integer)
					{
						interval = ((java.lang.Integer) value).intValue();
					}
					else
					{
						// Any value that is not an Integer is cast to a string and parsed, so "10"
						// yields 10, while "abc" becomes BAOException code 4 carrying the raw
						// value.
						try
						{
							interval = java.lang.Integer.parseInt((System.String) value);
						}
						catch (java.lang.NumberFormatException nfe)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, CLASSNAME, method, nfe, 1);
							BAOException bao = new BAOException(4, SHORTNAME, value);
							if (Trace.isOn)
								Trace.throwing(this, CLASSNAME, method, bao, 1);
							throw bao;
						}
					}

					if (obj is MQConnectionFactory)
					{
						// Any exception from the setter is replaced by BAOException code 4
						// carrying the interval as text, so a rejected 10 reports "10"; the
						// original exception is only passed to trace.
						try
						{
							((MQConnectionFactory) obj).setPubAckInterval(interval);
						}
						catch (java.lang.Exception ex)
						{
							if (Trace.isOn)
								Trace.catchBlock(this, CLASSNAME, method, ex, 2);
							BAOException bao = new BAOException(4, SHORTNAME, java.lang.Integer.toString(interval));
							if (Trace.isOn)
								Trace.throwing(this, CLASSNAME, method, bao, 3);
							throw bao;
						}
					}
					else
					{
						// The detail names the runtime class of the supplied object.
						System.String detail = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						System.String key = "JMSADM1016";
						System.String msg = ConfigEnvironment.getErrorMessage(key, detail);
						javax.jms.JMSException jmse = new javax.jms.JMSException(msg, key);
						if (Trace.isOn)
							Trace.throwing(this, CLASSNAME, method, jmse, 4);
						throw jmse;
					}
				}
			}
			catch (BAOException bao)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, CLASSNAME, method, bao, 3);
				if (Trace.isOn)
					Trace.throwing(this, CLASSNAME, method, bao, 5);
				// This rethrow keeps the same exception and its stack after tracing; the exit
				// trace below runs only on a normal return.
				throw;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (Trace.isOn)
					Trace.catchBlock(this, CLASSNAME, method, jmse, 4);
				if (Trace.isOn)
					Trace.throwing(this, CLASSNAME, method, jmse, 6);
				throw;
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, CLASSNAME, method);
			}
			if (Trace.isOn)
				Trace.exit(this, CLASSNAME, method);
		}

		public override void setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			const System.String method = "setPropertyFromObject(Hashtable,Object)";
			if (Trace.isOn)
				Trace.entry(this, CLASSNAME, method, new System.Object[] { props, obj });
			try
			{
				System.String value;
				if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
				{
					// Both accepted types are read through the MQConnectionFactory getter.
					int interval = ((MQConnectionFactory) obj).getPubAckInterval();
					value = java.lang.String.valueOf(interval);
				}
				else
				{
					System.String detail = "object is an unexpected type";
					System.String key = "JMSADM1016";
					System.String msg = ConfigEnvironment.getErrorMessage(key, detail);
					javax.jms.JMSException jmse = new javax.jms.JMSException(msg, key);
					if (Trace.isOn)
						Trace.throwing(this, CLASSNAME, method, jmse);
					throw jmse;
				}
				// The value is stored under the long name, so an interval of 5 is written as
				// "PUBACKINT" mapped to "5"; the JMSException path never reaches this put.
				props.put(LONGNAME, value);
			}
			finally
			{
				if (Trace.isOn)
					Trace.finallyBlock(this, CLASSNAME, method);
			}
			if (Trace.isOn)
				Trace.exit(this, CLASSNAME, method);
		}

		public override System.String longName()
		{
			if (Trace.isOn)
				Trace.entry(this, CLASSNAME, "longName()");
			if (Trace.isOn)
				Trace.exit(this, CLASSNAME, "longName()", LONGNAME);
			return LONGNAME;
		}

		public override System.String shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, CLASSNAME, "shortName()");
			if (Trace.isOn)
				Trace.exit(this, CLASSNAME, "shortName()", SHORTNAME);
			return SHORTNAME;
		}
		
		/// <summary>
		/// Traces the sccsid once, when the type is first initialized, if trace is on at that
		/// moment.
		/// </summary>
		static APPAI()
		{
			{
				if (Trace.isOn)
					Trace.data("com.ibm.mq.jms.admin.APPAI", "static", "SCCS id", sccsid);
			}
		}
    }
}
