/*
 * Maps the client channel definition table location between a string-keyed property map and an
 * MQConnectionFactory, holding it as a java.net.URL on the object and as a string in the map.
 * setObjectFromProperty reads the value through getProperty with the short key, parses it into a
 * URL and passes it to the factory's setter. setPropertyFromObject converts the factory's URL back
 * to text and stores it under the long key. Malformed URLs and targets that are not an
 * MQConnectionFactory both become a JMSException with code JMSADM1016. Parsing happens before the
 * type check, so a bad URL is reported even when the target is also of the wrong type.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms.admin
{
	public class APCCDT : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCCDT.java";

		/// <summary>
		/// Key that setPropertyFromObject writes; longName returns the same literal.
		/// </summary>
		public const string LONGNAME = "CCDTURL";

		/// <summary>
		/// Key passed to getProperty when setObjectFromProperty reads; shortName returns the same
		/// literal.
		/// </summary>
		public const string SHORTNAME = "CCDT";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(47)]
		public APCCDT()
		{
		}

		/// <summary>
		/// Parses the map's value and applies it to the factory. An absent value leaves obj
		/// untouched and skips every check.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[IKVM.Attributes.Throws("com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			38, 103, 254, 70, 145, 99, 130, 246, 80, 239,
			99, 103, 176, 252, 11, 98, 103, 179, 103, 103, 107, 107,
			103, 179, 242, 100, 103, 176, 232, 28, 104, 140, 162, 127,
			2, 103, 107, 107, 103, 179, 244, 82, 103, 176, 231, 60,
			106, 144, 230, 48, 98, 103, 179, 103, 179, 200, 103, 176,
			97, 103, 144
		})]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// A non-string value makes this cast throw an invalid-cast exception, which passes
				// through without the JMSException trace.
				string text = (string)getProperty(SHORTNAME, props);
				if (text != null)
				{
					global::java.net.URL value;
					try
					{
						// Text with no protocol, such as "not-a-url", throws MalformedURLException
						// here. A value such as "file:/tmp/x.tab" parses and goes on to the type
						// check.
						value = new global::java.net.URL(text);
					}
					catch (global::java.net.MalformedURLException val3)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)", val3, 1);
						}
						// The parse error is not kept as a cause, so only the fixed insert text
						// reaches the caller.
						string inserts = "invalid URL supplied";
						string text2 = ConfigEnvironment.getErrorMessage("JMSADM1016", inserts);
						global::javax.jms.JMSException ex3 = new global::javax.jms.JMSException(text2, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)", ex3, 1);
						}
						// Thrown inside the outer try, so the outer JMSException catch traces it
						// again and rethrows it unchanged.
						throw ex3;
					}
					string text3;
					// Only an MQConnectionFactory accepts the URL; any other type is rejected
					// after the URL was already parsed.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setCCDTURL(value);
					}
					else
					{
						text3 = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						string inserts2 = ConfigEnvironment.getErrorMessage("JMSADM1016", text3);
						global::javax.jms.JMSException ex4 = new global::javax.jms.JMSException(inserts2, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
						}
						throw ex4;
					}
				}
			}
			catch (global::javax.jms.JMSException ex5)
			{
				// Every JMSException raised in the try, whether from a bad URL or a wrong type,
				// passes through here before leaving the method.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)", ex5, 2);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)", ex5, 4);
				}
				throw ex5;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Traced only when no exception escaped.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDT", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Copies the factory's URL into the map as text. A factory with no URL set adds nothing
		/// and leaves any existing entry under the long key unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[IKVM.Attributes.Throws("javax.jms.JMSException")]
		[IKVM.Attributes.LineNumberTable(new byte[]
		{
			121, 103, 254, 69, 130, 104, 108, 99, 135, 162,
			102, 102, 105, 106, 103, 178, 168, 131, 209, 103, 176, 227,
			60, 103, 144, 130, 103, 144
		})]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDT", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				// Starts as null so that a factory whose getter returns null skips the put below.
				string value = null;
				if (obj is MQConnectionFactory)
				{
					global::java.net.URL ccdtUrl = ((MQConnectionFactory)obj).getCCDTURL();
					if (ccdtUrl != null)
					{
						// URL.ToString gives the URL's text form, so "file:/tmp/x.tab" set earlier
						// is written back as that string.
						value = ccdtUrl.ToString();
					}
				}
				else
				{
					// The type check comes before any read, so a wrong-typed obj fails even though
					// it would contribute nothing.
					string text = "object is an unexpected type";
					string text2 = ConfigEnvironment.getErrorMessage("JMSADM1016", text);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(text2, "JMSADM1016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCCDT", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				if (value != null)
				{
					// Written under the long key, while reading uses the short key. A round trip
					// through one map therefore relies on getProperty accepting the long key.
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCCDT", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDT", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 108, 103, 144, 103, 149 })]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDT", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDT", "longName()", "CCDTURL");
			}
			return "CCDTURL";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[IKVM.Attributes.LineNumberTable(new byte[] { 160, 122, 103, 144, 103, 149 })]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCCDT", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCCDT", "shortName()", "CCDT");
			}
			return "CCDT";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public static void me()
		{
		}

		/// <summary>
		/// Runs once before first use of the class, calling AP.lo and then tracing the identifier
		/// string when tracing is enabled.
		/// </summary>
		[IKVM.Attributes.LineNumberTable(new byte[] { 159, 130, 133, 103, 155 })]
		static APCCDT()
		{
			AP.lo();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APCCDT", "static", "SCCS id", sccsid);
			}
		}
	}
}
