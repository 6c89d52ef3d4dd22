/*
 * Maps one admin property, the proxy host name, between a property map and a connection factory
 * object. setObjectFromProperty reads the value under the short key "PHOST" through AP.getProperty
 * and applies it to an MQConnectionFactory. setPropertyFromObject reads it back and stores it
 * under the long key "PROXYHOSTNAME". longName and shortName report those two keys. A non-factory
 * object makes either direction throw a JMSException with code JMSADM1016, and each method records
 * entry, exit and exceptions while Trace.isOn is set.
 */
using System;
using IKVM.Attributes;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;
namespace com.ibm.mq.jms.admin
{
	public class APPHOST : AP
	{
		[LineNumberTable(45)]
		public APPHOST()
		{

		}

		[LineNumberTable(new byte[] { 36, 103, 254, 70, 145, 134, 104, 140, 162, 127, 1, 102, 104, 105, 103, 179, 244, 82, 103, 176, 231, 60, 106, 144, 230, 48, 98, 103, 178, 103, 179, 200, 103, 176, 97, 103, 144 })]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPHOST", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}

			try
			{
				string @string = (string)AP.getProperty("PHOST", props);
				// When the map has no value, the object is left unchanged and its type is never
				// checked, so any object passes in that case.
				if (@string != null)
				{
					// Only MQConnectionFactory or a subclass takes the value; any other type ends
					// in the JMSException below, whose detail text names the object's class.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setProxyHostName(@string);
					}
					else
					{
						string s = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string t = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(t, s);
						JMSException @throw = new JMSException(errorMessage, t);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APPHOST", "setObjectFromProperty(Object,Hashtable)", @throw, 2);
						}
						throw @throw;
					}
				}
			}
			catch (JMSException ex)
			{
				// The JMSException thrown just above is caught here as well, so it is traced
				// twice: once with code 2 at its throw site and once with code 3 here before being
				// rethrown unchanged.
				JMSException throwable = ex;
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPHOST", "setObjectFromProperty(Object,Hashtable)", throwable);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPHOST", "setObjectFromProperty(Object,Hashtable)", throwable, 3);
				}
				throw throwable;
			}
			finally
			{
				// Runs on success and on failure, so the finally trace comes before the exit trace
				// or before the exception propagates.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPHOST", "setObjectFromProperty(Object,Hashtable)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPHOST", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[LineNumberTable(new byte[] { 98, 103, 254, 71, 104, 108, 162, 102, 102, 104, 105, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPHOST", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}

			try
			{
				string proxyHostName;
				// Unlike the reverse direction, the type check here always runs, so a non-factory
				// object fails even when it would yield no value.
				if (obj is MQConnectionFactory)
				{
					proxyHostName = ((MQConnectionFactory)obj).getProxyHostName();
				}
				else
				{
					string s = "object is an unexpected type";
					string t = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(t, s);
					JMSException @throw = new JMSException(errorMessage, t);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APPHOST", "setPropertyFromObject(Hashtable,Object)", @throw);
					}
					throw @throw;
				}
				// A null host name is left out of the map rather than stored as null, so a missing
				// "PROXYHOSTNAME" key means no proxy host was set.
				if (proxyHostName != null)
				{
					props.put("PROXYHOSTNAME", proxyHostName);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPHOST", "setPropertyFromObject(Hashtable,Object)");
				}
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPHOST", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[LineNumberTable(new byte[] { 160, 84, 103, 144, 103, 149 })]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPHOST", "longName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPHOST", "longName()", "PROXYHOSTNAME");
			}

			// Same value as LONGNAME, the key that setPropertyFromObject writes.
			return "PROXYHOSTNAME";
		}

		[LineNumberTable(new byte[] { 160, 98, 103, 144, 103, 149 })]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPHOST", "shortName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPHOST", "shortName()", "PHOST");
			}

			// Same value as SHORTNAME, the key that setObjectFromProperty reads.
			return "PHOST";
		}

		[LineNumberTable(new byte[] { 159, 130, 69, 103, 155 })]
		static APPHOST()
		{
			AP.lo();
			// Checked once, when the class is initialized, so the identifier is traced only if
			// tracing is already on at that point.
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APPHOST", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPHOST.java");
			}
		}


		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPHOST.java";

		public const string LONGNAME = "PROXYHOSTNAME";

		public const string SHORTNAME = "PHOST";
	}
}
