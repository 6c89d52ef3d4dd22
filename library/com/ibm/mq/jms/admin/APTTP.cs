/*
 * Copies the temporary topic prefix between a property map and a connection factory object, in
 * both directions. setObjectFromProperty reads the value stored under the short name "TTP" and
 * applies it to the factory. setPropertyFromObject reads the prefix back and stores it under the
 * long name "TEMPTOPICPREFIX". If the target is not an MQConnectionFactory, both directions fail
 * with a JMSException built from message id JMSADM1016. longName and shortName return the two keys
 * this class uses.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APTTP : AP
	{
		static APTTP()
		{
			// Runs once when the type is first used; the identifier string is traced only when
			// tracing is on.
			lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APTTP", "static", "SCCS id", sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public APTTP() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[SignatureAttribute("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTTP", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			// The value is read by the short name and cast to string before the try block, so it
			// is also available to the BAOException built in the catch block.
			String value = (string)getProperty("TTP", props);
			// Any JMSException raised in this block, including the wrong-type one thrown just
			// below, is caught and replaced by a BAOException.
			try
			{
				if (obj is MQConnectionFactory)
				{
					((MQConnectionFactory)obj).setTempTopicPrefix(value);
				}
				else
				{
					// The message names the runtime class of the supplied object to show what was
					// passed instead of a factory.
					string reason = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
					string messageId = "JMSADM1016";
					string text = ConfigEnvironment.getErrorMessage(messageId, reason);
					JMSException ex2 = new JMSException(text, messageId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTTP", "setObjectFromProperty(Object,Hashtable)", ex2, 2);
					}
					throw ex2;
				}
			}
			catch (JMSException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTTP", "setObjectFromProperty(Object,Hashtable)", ex4);
				}
				// Only the property short name and its value go into the replacement exception;
				// the caught JMSException is not passed on.
				BAOException ex5 = new BAOException(4, "TTP", value);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTTP", "setObjectFromProperty(Object,Hashtable)", ex5, 3);
				}
				throw ex5;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTTP", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTTP", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			string text;
			// Unlike the reverse direction, a wrong object type here escapes as a plain
			// JMSException with no wrapping.
			if (obj is MQConnectionFactory)
			{
				text = ((MQConnectionFactory)obj).getTempTopicPrefix();
			}
			else
			{
				string reason = "object is an unexpected type";
				string text2 = "JMSADM1016";
				string text3 = ConfigEnvironment.getErrorMessage(text2, reason);
				JMSException ex = new JMSException(text3, text2);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTTP", "setPropertyFromObject(Hashtable,Object)", ex);
				}
				throw ex;
			}
			// A null prefix adds no entry, so the map gains no key for an unset prefix.
			if (text != null)
			{
				// Written under the long name, while setObjectFromProperty reads by the short
				// name.
				props.put("TEMPTOPICPREFIX", text);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTTP", "setPropertyFromObject(Hashtable,Object)");
				return;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTTP", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTTP", "longName()", "TEMPTOPICPREFIX");
			}
			return "TEMPTOPICPREFIX";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTTP", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTTP", "shortName()", "TTP");
			}
			return "TTP";
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTTP.java";

		public new const string LONGNAME = "TEMPTOPICPREFIX";

		public new const string SHORTNAME = "TTP";
	}
}
