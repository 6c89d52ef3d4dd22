/*
 * Converts the wildcard-format administration setting between its text form and the numeric
 * wildcard format held by an MQConnectionFactory or MQDestination. setObjectFromProperty reads the
 * value found under SHORTNAME, maps CHAR_ONLY to 1 and TOPIC_ONLY to 0 (an Integer is taken
 * unchanged) and passes the number to the target's setter. setPropertyFromObject goes the other
 * way, turning the target's number back into a name stored under LONGNAME. A bad value or an
 * unsupported target on the way in is reported as a BAOException carrying the value the caller
 * gave.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.extensions;
using Trace = com.ibm.msg.client.commonservices.trace.Trace;

#pragma warning disable 1591

namespace com.ibm.mq.jms.admin
{
	
	
	public class APWCFMT : com.ibm.mq.jms.admin.AP
	{
		
		public const string LONGNAME = "WILDCARDFORMAT";
		
		public const string SHORTNAME = "WCFMT";
		
		public const string WILDCARD_CHAR_ONLY = "CHAR_ONLY";
		
		public const string WILDCARD_TOPIC_ONLY = "TOPIC_ONLY";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-" +
			"L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Use" +
			"rs Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Sched" +
			"ule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/c" +
			"om/ibm/mq/jms/admin/APWCFMT.java";

		/// <summary>
		/// Calls AP.lo() first, then writes sccsid to the trace only when tracing is on.
		/// </summary>
		static APWCFMT()
		{
            com.ibm.mq.jms.admin.AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APWCFMT", "static", "SCCS id", sccsid);
			}
		}
		
		[LineNumberTable(48)]
		public APWCFMT() : 
                base()
		{
		}
		
		/// <summary>
		/// The body is empty, so a call has no effect apart from making sure the static constructor
		/// has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void pt()
		{
		}
		
		/// <summary>
		/// A null value under SHORTNAME leaves obj unchanged and returns normally; nothing is
		/// validated in that case, not even the type of obj.
		/// </summary>
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWCFMT", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}

			// The raw value stays in i so that the catch block can report exactly what the caller
			// supplied, before any upper-casing.
			var i = com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
			int j;
            System.String key;
			try
			{
				if (i != null)
				{
					// An Integer skips the name lookup and is passed to the setter as is, with no
					// range check here.
					if (i is global::java.lang.Integer)
					{
						j = ((global::java.lang.Integer)i).intValue();
					}
					else
					{
						// Names are matched without regard to case: "char_only" becomes
						// "CHAR_ONLY" and gives 1, "Topic_Only" gives 0, and any other text is
						// rejected with reason 4 and the upper-cased text.
						key = ((global::System.String)i).ToUpper();
						if (key.Equals(WILDCARD_CHAR_ONLY))
						{
							j = 1;
						}
						else if (key.Equals(WILDCARD_TOPIC_ONLY))
						{
							j = 0;
						}
						else
						{
							var bAOException = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, key);
                            if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APWCFMT", "setObjectFromProperty(Object,Hashtable)", bAOException, 1);
							}
							throw bAOException;
						}
					}
					// Both supported targets receive the same number; any other type is reported
					// as JMSADM1016 with its runtime class in the message.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setWildcardFormat(j);
					}
					else if (obj is MQDestination)
					{
						((MQDestination)obj).setWildcardFormat(j);
					}
					else
					{
						key = "object supplied as an unexpected type " + obj.getClass();
						var jMSADM1016 = ConfigEnvironment.getErrorMessage("JMSADM1016", key);
						var jMSException = new global::javax.jms.JMSException(jMSADM1016, "JMSADM1016");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APWCFMT", "setObjectFromProperty(Object,Hashtable)", jMSException, 3);
						}
						throw jMSException;
					}
				}
			}
			catch (global::javax.jms.JMSException jMSException2)
			{
				// A JMSException from either setter or from the unexpected-type branch is replaced
				// by a BAOException with reason 4 and the original value i, so the failure is tied
				// to this property.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APWCFMT", "setObjectFromProperty(Object,Hashtable)", jMSException2);
				}
				var bAOException2 = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, i);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APWCFMT", "setObjectFromProperty(Object,Hashtable)", bAOException2, 4);
				}
				throw bAOException2;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWCFMT", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		/// <summary>
		/// Reads the current wildcard format from obj and records its name under LONGNAME, the key
		/// longName returns.
		/// </summary>
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWCFMT", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}
			global::System.String obj2 = null;
		    int legacyWildcardFormat;
            if (obj is MQConnectionFactory)
			{
                legacyWildcardFormat = ((MQConnectionFactory)obj).getWildcardFormat();
			}
			else
			{
			    // Anything that is neither a factory nor a destination fails with JMSADM1016
			    // before props is touched; here the JMSException is thrown as is, not converted.
			    if (!(obj is MQDestination))
			    {
			        var str = "object is an unexpected type";
			        var jMSADM1016 = ConfigEnvironment.getErrorMessage("JMSADM1016", str);
			        var jMSException = new global::javax.jms.JMSException(jMSADM1016, "JMSADM1016");
			        if (Trace.isOn) {
			            Trace.throwing(this, "com.ibm.mq.jms.admin.APWCFMT", "setPropertyFromObject(Hashtable,Object)",
                             jMSException);
			        }

			        throw jMSException;
			    }

			    legacyWildcardFormat = ((MQDestination)obj).getWildcardFormat();
			}
			// Only 1 and 0 have names; any other number leaves obj2 null, so nothing is written
			// and an existing entry in props stays as it was.
			if (legacyWildcardFormat == 1)
			{
			    obj2 = WILDCARD_CHAR_ONLY;
			}
			else if (legacyWildcardFormat == 0)
			{
			    obj2 = WILDCARD_TOPIC_ONLY;
			}
			if (obj2 != null)
			{
				props.put(LONGNAME, obj2);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWCFMT", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		/// <summary>
		/// Returns the fixed key that setPropertyFromObject writes under.
		/// </summary>
		[LineNumberTable(new byte[] {160, 109, 103, 144, 103, 149})]
		public override global::System.String longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWCFMT", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWCFMT", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		
		/// <summary>
		/// Returns the fixed key that setObjectFromProperty looks the value up under.
		/// </summary>
		[LineNumberTable(new byte[] {160, 123, 103, 144, 103, 149})]
		public override global::System.String shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWCFMT", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWCFMT", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
	}
}
