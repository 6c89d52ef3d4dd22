/*
 * Copies the numeric version of a destination or connection factory into a property map, and does
 * nothing in the other direction. setPropertyFromObject chooses the getter by the object's runtime
 * type, turns the int into text and stores it under VERSION. setObjectFromProperty reads no key
 * and changes nothing. longName and shortName report VERSION and VER, the names the other helpers
 * use to describe this attribute.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Exposes the object version for reading only. Values coming from a property map are ignored.
	/// </summary>
	public class APVER : AP
	{
		/// <summary>
		/// Runs once, before the type is first used. The base-class lo() call comes before the SCCS
		/// id is traced.
		/// </summary>
		static APVER()
		{
			lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APVER", "static", "SCCS id", sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public APVER() : base()
		{
		}

		[SignatureAttribute("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			// No property is read and obj is never type-checked. Any object, including null or an
			// unsupported type, returns here without an exception, even though the method declares
			// BAOException and JMSException.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APVER", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APVER", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APVER", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			int num;
			// Destinations are tested first, then connection factories. Both expose getVersion,
			// and any other type, including null, is rejected.
			if (obj is MQDestination)
			{
				num = ((MQDestination)obj).getVersion();
			}
			else
			{
				if (obj is MQConnectionFactory)
				{
					num = ((MQConnectionFactory)obj).getVersion();
				}
				else
				{
					// The runtime class is added to the reason so that the JMSADM1016 message
					// names the rejected type.
					string reason = "object is an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
					string text = "JMSADM1016";
					string text2 = ConfigEnvironment.getErrorMessage(text, reason);
					JMSException ex = new JMSException(text2, text);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APVER", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
			}
			// The version is stored as a decimal string, so version 7 becomes "7". Unlike the
			// other helpers, this key is always written, because an int is never null.
			string version = global::java.lang.String.valueOf(num);
			// Map.put replaces any earlier VERSION entry, so only the current object's version is
			// kept.
			props.put("VERSION", version);
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APVER", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APVER", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APVER", "longName()", "VERSION");
			}
			return "VERSION";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APVER", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APVER", "shortName()", "VER");
			}
			return "VER";
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APVER.java";

		/// <summary>
		/// longName and shortName return their own literals rather than these constants. A change
		/// to either name has to be made in both places.
		/// </summary>
		public new const string LONGNAME = "VERSION";

		public new const string SHORTNAME = "VER";
	}
}
