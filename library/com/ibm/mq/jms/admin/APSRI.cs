/*
 * Copies one setting between a property map and an MQConnectionFactory, in both directions.
 * setObjectFromProperty takes the value AP.getProperty returns for "SRI", turns an Integer or a
 * decimal string into an int, and passes it to setStatusRefreshInterval. setPropertyFromObject
 * reads getStatusRefreshInterval back and stores it as a string under LONGNAME. A bad value is
 * reported as BAOException with reason 4, and a target of any other type as JMSException with code
 * JMSADM1016. Each method wraps its work in entry, exit and throw trace calls that run only while
 * Trace.isOn is set.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.log;
using com.ibm.msg.client.commonservices.Log;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jms;
using com.ibm.mq.jms.admin;
using IKVM.Attributes;
using IKVM.Runtime;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Handles the single property whose names are SHORTNAME and LONGNAME, with the conversion
	/// logic in the two overrides below.
	/// </summary>
	public class APSRI : AP
	{
		/// <summary>
		/// Its body is empty, but a call still makes the runtime run the static constructor first,
		/// so AP.lo() and the static trace record happen before the caller goes on.
		/// </summary>
		[SpecialName]
		public static void pc()
		{
		}

		[LineNumberTable(45)]
		
		public APSRI()
		{
		}

		[LineNumberTable(new byte[]
		{
			36, 103, 254, 70, 172, 99, 104, 108, 162, 251,
			77, 249, 126, 103, 176, 255, 8, 159, 179, 98,
			103, 179, 110, 103, 179, 252, 127, 103, 176, 239,
			2, 136, 255, 2, 78, 250, 106, 103, 176, 255,
			10, 6, 98, 103, 211, 120, 103, 179, 252, 107,
			103, 176, 239, 22, 127, 2, 103, 107, 107, 103,
			179, 252, 94, 103, 176, 236, 60, 106, 144, 233,
			36, 98, 103, 179, 103, 179, 232, 80, 103, 176,
			229, 47, 98, 103, 179, 103, 179, 200, 103, 176,
			97, 103, 144
		})]
		[ThrowsAttribute(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}

			try
			{
				// A null result is not an error: nothing is set and the method returns after its
				// exit trace.
				object property = AP.getProperty("SRI", props);
				if (property != null)
				{
					int num;
					// Two forms are handled. An Integer is used directly, and anything else is
					// cast to string and parsed.
					if (property is java.lang.Integer)
					{
						num = ((java.lang.Integer)property).intValue();
					}
					else
					{
						try
						{
							// Accepts only a plain decimal int. For example, "30" gives 30, while
							// "abc", "" or a value beyond the int range throws
							// NumberFormatException, which becomes the BAOException below carrying
							// the original value.
							num = java.lang.Integer.parseInt((string)property);
						}
						catch (java.lang.NumberFormatException origException)
						{
							java.lang.NumberFormatException numberFormatException = ByteCodeHelper.MapException<java.lang.NumberFormatException>(origException, ByteCodeHelper.MapFlags.NoRemapping);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", numberFormatException, 1);
							}
							BAOException ex = new BAOException(4, "SRI", property);
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							throw ex;
						}
					}
					// The type test also accepts subclasses of MQConnectionFactory. Any other
					// target goes to the JMSException branch.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setStatusRefreshInterval(num);
						}
						catch (global::System.Exception ex4)
						{
							// Turns the caught .NET exception into its Java form. If it has no
							// java.lang.Exception mapping, the result is null and the original
							// exception propagates unchanged.
							java.lang.Exception ex5 = ByteCodeHelper.MapException<java.lang.Exception>(ex4, ByteCodeHelper.MapFlags.None);
							if (ex5 == null)
							{
								throw;
							}
							java.lang.Exception ex6 = ex5;
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex6, 2);
							}
							BAOException.qc();
							// A value the setter refuses is reported with the parsed number turned
							// back into text, so -5 shows as "-5". The setter's own exception is
							// only traced and is not attached.
							BAOException ex3 = new BAOException(4, "SRI", java.lang.Integer.toString(num));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex3, 3);
							}
							throw ex3;
						}
					}
					else
					{
						// The message names the runtime class of obj. Because obj is not an
						// MQConnectionFactory in this branch, the message always shows the
						// rejected type.
						string s = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string text = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(text, s);
						javax.jms.JMSException ex3 = new javax.jms.JMSException(errorMessage, text);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex3, 4);
						}
						throw ex3;
					}
				}
			}
			catch (BAOException e5)
			{
				// BAOExceptions thrown by the inner handlers arrive here and are rethrown as the
				// same object after tracing. The separate probe numbers let a trace tell this path
				// apart from the inner throws.
				BAOException ex7 = ByteCodeHelper.MapException<BAOException>(e5, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex7, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex7, 5);
				}
				throw ex7;
			}
			catch (javax.jms.JMSException e6)
			{
				// The JMSException thrown for an unexpected target type passes through here the
				// same way and is rethrown unchanged.
				javax.jms.JMSException ex8 = ByteCodeHelper.MapException<javax.jms.JMSException>(e6, ByteCodeHelper.MapFlags.NoRemapping);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex8, 4);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)", ex8, 6);
				}
				throw ex8;
			}
			finally
			{
				// Runs on both normal and exceptional exit. The exit trace after the block is
				// reached only when nothing was thrown.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSRI", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[ThrowsAttribute(new string[]
		{
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[LineNumberTable(new byte[]
		{
			160, 85, 103, 254, 71, 104, 108, 103, 162, 102,
			102, 105, 106, 103, 178, 200, 209, 103, 176, 227,
			60, 103, 144, 162, 103, 144
		})]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSRI", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			try
			{
				int num;
				string value;
				if (obj is MQConnectionFactory)
				{
					// Written as a decimal string, so 60000 becomes "60000". This is the same form
					// that parseInt in setObjectFromProperty accepts back.
					num = ((MQConnectionFactory)obj).getStatusRefreshInterval();
					value = java.lang.String.valueOf(num);
				}
				else
				{
					// Unlike the message in setObjectFromProperty, this one does not include the
					// class of obj.
					string s = "object is an unexpected type";
					string text = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text, s);
					javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APSRI", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// Stores under the long name, while setObjectFromProperty asks AP.getProperty for
				// "SRI". An existing entry under LONGNAME is replaced.
				props.put(APSRI.LONGNAME, value);
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSRI", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSRI", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[LineNumberTable(new byte[]
		{
			160, 134, 103, 144, 103, 149
		})]
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSRI", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSRI", "longName()", "STATREFRESHINT");
			}
			// Returns the same text as the LONGNAME constant.
			return "STATREFRESHINT";
		}

		[LineNumberTable(new byte[]
		{
			160, 148, 103, 144, 103, 149
		})]
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APSRI", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APSRI", "shortName()", "SRI");
			}
			// Returns the same text as the SHORTNAME constant.
			return "SRI";
		}

		[LineNumberTable(new byte[]
		{
			159, 130, 69, 103, 155
		})]
		static APSRI()
		{
			// Runs once per type, before first use of APSRI, and calls AP.lo() before the optional
			// static trace record.
			AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APSRI", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSRI.java");
			}
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSRI.java";

		/// <summary>
		/// Key used by setPropertyFromObject when writing into the map.
		/// </summary>
		public const string LONGNAME = "STATREFRESHINT";

		/// <summary>
		/// Key passed to AP.getProperty when reading the value in setObjectFromProperty.
		/// </summary>
		public const string SHORTNAME = "SRI";
	}
}
