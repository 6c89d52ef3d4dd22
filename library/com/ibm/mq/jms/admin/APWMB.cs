/*
 * Converts the message-body administration setting between its names and the numeric message body
 * style of an MQDestination, using JMS = 0, MQ = 1 and UNSPECIFIED = 2 in both directions.
 * setObjectFromProperty reads the value found under SHORTNAME, turns a name into its number (an
 * Integer is taken unchanged) and calls setMessageBodyStyle. setPropertyFromObject reads
 * getMessageBodyStyle and stores the matching name under LONGNAME. Only MQDestination is accepted
 * as a target; any other object, a connection factory included, is rejected with JMSADM1016.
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
	
	
	public class APWMB : com.ibm.mq.jms.admin.AP
	{
		
		public const string LONGNAME = "MSGBODY";
		
		public const string SHORTNAME = "MBODY";
		
		public const string JMS = "JMS";
		
		public const string MQ = "MQ";
		
		public const string UNSPECIFIED = "UNSPECIFIED";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-" +
			"L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Use" +
			"rs Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Sched" +
			"ule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/c" +
			"om/ibm/mq/jms/admin/APWMB.java";

		/// <summary>
		/// Calls AP.lo() first, then writes sccsid to the trace only when tracing is on.
		/// </summary>
		static APWMB()
		{
            com.ibm.mq.jms.admin.AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APWMB", "static", "SCCS id", sccsid);
			}
		}
		
		[LineNumberTable(36)]
		public APWMB() : 
                base()
		{
		}
		
		/// <summary>
		/// The body is empty, so a call has no effect apart from making sure the static constructor
		/// has run.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void pu()
		{
		}
		
		/// <summary>
		/// A null value under SHORTNAME leaves obj unchanged and returns without checking the type
		/// of obj.
		/// </summary>
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWMB", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}
			
			var key = com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
			int j;
			try
			{
				if (key != null)
				{
				    // An Integer is passed straight to setMessageBodyStyle with no range check
				    // here.
				    if (key is global::java.lang.Integer integer) {
				        j = integer.intValue();
				    }
				    else
				    {
				        // Matching ignores case: "mq" becomes "MQ" and gives 1, "Unspecified"
				        // gives 2; any other text raises reason 4 with the upper-cased text.
				        var obj2 = ((global::System.String)key).ToUpper();
				        if (obj2.Equals(JMS))
				        {
				            j = 0;
				        }
				        else if (obj2.Equals(MQ))
				        {
				            j = 1;
				        }
				        else if (obj2.Equals(UNSPECIFIED))
				        {
				            j = 2;
				        }
				        else
				        {
				            var bAOException = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, obj2);
				            if (Trace.isOn)
				            {
				                Trace.throwing(this, "com.ibm.mq.jms.admin.APWMB", "setObjectFromProperty(Object,Hashtable)", bAOException, 1);
				            }

				            throw bAOException;
				        }
				    }

					// Only a destination carries this setting; any other object, including a
					// connection factory, is reported as JMSADM1016 with its runtime class.
					if (obj is MQDestination)
					{
						((MQDestination)obj).setMessageBodyStyle(j);
					}
					else
					{
						var obj3 = "object supplied as an unexpected type " + obj.getClass();
						var jMSADM1016 = ConfigEnvironment.getErrorMessage("JMSADM1016", obj3);
						var jMSException = new global::javax.jms.JMSException(jMSADM1016, "JMSADM1016");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APWMB", "setObjectFromProperty(Object,Hashtable)", jMSException, 3);
						}
						throw jMSException;
					}
				}
			}
			catch (global::javax.jms.JMSException jMSException2)
			{
				// A JMSException from setMessageBodyStyle or from the unexpected-type branch is
				// replaced by a BAOException with reason 4 and the original key, before
				// upper-casing.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APWMB", "setObjectFromProperty(Object,Hashtable)", jMSException2);
				}
				var bAOException2 = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, key);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APWMB", "setObjectFromProperty(Object,Hashtable)", bAOException2, 4);
				}
				throw bAOException2;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWMB", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		/// <summary>
		/// Records the destination's message body style in props under LONGNAME, the key longName
		/// returns.
		/// </summary>
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWMB", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}

			int num;
			string obj2 = null;
			if (obj is MQDestination destination) {
			    num = destination.getMessageBodyStyle();
			    // Only 0, 1 and 2 have names; any other number leaves obj2 null, so props is left
			    // as it was.
			    switch (num) {
			        case 0:
			            obj2 = JMS;
			            break;
			        case 1:
			            obj2 = MQ;
			            break;
			        case 2:
			            obj2 = UNSPECIFIED;
			            break;
			    }
			}
			else
			{
			    // A non-destination fails with JMSADM1016 before props is touched, and the
			    // JMSException is thrown as is rather than converted.
			    var str = "object is an unexpected type";
			    var jMSADM1016 = ConfigEnvironment.getErrorMessage("JMSADM1016", str);
			    var jMSException = new global::javax.jms.JMSException(jMSADM1016, "JMSADM1016");
			    if (Trace.isOn)
			    {
			        Trace.throwing(this, "com.ibm.mq.jms.admin.APWMB", "setPropertyFromObject(Hashtable,Object)", jMSException);
			    }
			    throw jMSException;
			}
			if (obj2 != null)
			{
				props.put(LONGNAME, obj2);
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWMB", "setPropertyFromObject(Hashtable,Object)");
			}			
		}
		
		/// <summary>
		/// Returns the fixed key that setPropertyFromObject writes under.
		/// </summary>
		[LineNumberTable(new byte[] {160, 98, 103, 144, 103, 149})]
		public override global::System.String longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWMB", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWMB", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		
		/// <summary>
		/// Returns the fixed key that setObjectFromProperty looks the value up under.
		/// </summary>
		[LineNumberTable(new byte[] {160, 114, 103, 144, 103, 149})]
		public override global::System.String shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APWMB", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APWMB", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
	}
}
