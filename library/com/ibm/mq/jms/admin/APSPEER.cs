/*
 * Copies one setting, the SSL peer name, between a string-keyed property map and a connection
 * factory object, in either direction. setObjectFromProperty reads the value stored under the
 * short key and applies it to an MQConnectionFactory. setPropertyFromObject reads the factory's
 * peer name and stores it under the long key. Both throw a JMSException with code JMSADM1016 when
 * the object is of another type, and every method writes entry, exit and finally trace records
 * when Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using java.util;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	using Trace = global::com.ibm.msg.client.commonservices.trace.Trace;

	/// <summary>
	/// Binds the property names SPEER and SSLPEERNAME to the SSL peer name of an
	/// MQConnectionFactory.
	/// </summary>
	public class APSPEER : AP
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void pa()
		{
		}

		[LineNumberTable(new byte[] { 159, 130, 69, 103, 155 })]
		static APSPEER()
		{
			AP.lo();
			// Records the sccsid once, when the class is first loaded, if tracing is on.
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APSPEER", "static", "SCCS id", APSPEER.sccsid);
			}
		}

		[LineNumberTable(45)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APSPEER()
		{
		}

		[LineNumberTable(new byte[] { 36, 103, 254, 70, 113, 134, 104, 140, 162, 127, 1, 102, 104, 105, 103, 179, 244, 82, 103, 176, 231, 60, 106, 144, 230, 48, 98, 103, 178, 103, 179, 200, 103, 176, 97, 103, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSPEER", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// The direct string cast means that a non-string value under this key raises a
				// cast exception, which the JMSException handler below does not catch.
				string text = (string)AP.getProperty("SPEER", props);
				// With no value, the method returns without checking obj's type. A null or absent
				// SPEER entry is therefore accepted for any object.
				if (text != null)
				{
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setSSLPeerName(text);
					}
					else
					{
						// The detail names the runtime class of obj so the error shows what was
						// passed in.
						string detail = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string errorCode = "JMSADM1016";
						string msg = ConfigEnvironment.getErrorMessage(errorCode, detail);
						JMSException ex = new JMSException(msg, errorCode);
						if (Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSPEER", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (JMSException ex)
			{
				// The catch only traces the exception and rethrows it unchanged. It is there so
				// both thrown paths get a catch record.
				if (Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSPEER", "setObjectFromProperty(Object,Hashtable)", ex);
				}
				if (Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSPEER", "setObjectFromProperty(Object,Hashtable)", ex, 3);
				}
				throw ex;
			}
			finally
			{
				if (Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSPEER", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSPEER", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[LineNumberTable(new byte[] { 97, 103, 254, 71, 104, 140, 162, 102, 102, 104, 105, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new[] { "javax.jms.JMSException" })]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSPEER", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				string text;
				// Unlike the reverse method, the type check comes first here, so a wrong object
				// type fails even when there would be nothing to write.
				if (obj is MQConnectionFactory)
				{
					text = ((MQConnectionFactory)obj).getSSLPeerName();
				}
				else
				{
					string detail = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string msg = ConfigEnvironment.getErrorMessage(errorCode, detail);
					JMSException ex = new JMSException(msg, errorCode);
					if (Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSPEER", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A null peer name leaves the map unchanged, so any earlier SSLPEERNAME entry in
				// props is kept.
				if (text != null)
				{
					// The value is written under the long name, while setObjectFromProperty reads
					// the short name. For example, SPEER = "CN=x" applied to a factory and read
					// back gives SSLPEERNAME = "CN=x".
					props.put("SSLPEERNAME", text);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSPEER", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSPEER", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[LineNumberTable(new byte[] { 160, 84, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSPEER", "longName()");
			}
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSPEER", "longName()", "SSLPEERNAME");
			}
			// The returned string matches the LONGNAME constant, which is also the key used by
			// setPropertyFromObject.
			return "SSLPEERNAME";
		}

		[LineNumberTable(new byte[] { 160, 98, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSPEER", "shortName()");
			}
			if (Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSPEER", "shortName()", "SPEER");
			}
			// The returned string matches SHORTNAME, the key that setObjectFromProperty looks up.
			return "SPEER";
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSPEER.java";

		/// <summary>
		/// The key under which setPropertyFromObject stores the peer name.
		/// </summary>
		public const string LONGNAME = "SSLPEERNAME";

		public const string SHORTNAME = "SPEER";
	}
}
