/*
 * Maps one administration property, the SSL reset count, between a property map and an
 * MQConnectionFactory. setObjectFromProperty reads the value under the short key SRC, accepts an
 * Integer or a decimal string, and passes it to setSSLResetCount. setPropertyFromObject reads
 * getSSLResetCount and stores it as a string under the long key SSLRESETCOUNT. Both throw a
 * JMSException with id JMSADM1016 when the target is not an MQConnectionFactory, and longName and
 * shortName return the two keys.
 */
using System;
using ikvm.extensions;

namespace com.ibm.mq.jms.admin
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	
	public class APSRC:AP
	{
		internal const System.String copyright_notice
			 = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Key used when writing into the map; setObjectFromProperty looks values up by SHORTNAME
		/// instead.
		/// </summary>
		public const System.String LONGNAME = "SSLRESETCOUNT";
		public const System.String SHORTNAME = "SRC";
		
		public override void setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			}
			
			try
			{
				// A null value skips all conversion and leaves obj untouched, so the method just
				// returns.
				System.Object value_Renamed = getProperty(SHORTNAME, props);
				
				if (value_Renamed != null)
				{
					int intValue;
					// An Integer is used directly. Anything else is cast to String and parsed: "5"
					// gives 5, while "abc" raises BAOException(4, SRC, "abc") quoting the raw
					// value.
					if (value_Renamed is java.lang.Integer)
					{
						intValue = ((java.lang.Integer) value_Renamed).intValue();
					}
					else
					{
						try
						{
							intValue = java.lang.Integer.parseInt((System.String) value_Renamed);
						}
						catch (java.lang.NumberFormatException nfe)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", nfe, 1);
							}
							BAOException invalidRe = new BAOException(4, SHORTNAME, value_Renamed);
							
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", invalidRe, 1);
							}
							throw invalidRe;
						}
					}
					
					// Any exception from the setter, whatever its type, is replaced by
					// BAOException reason 4 quoting the parsed number, so callers see one error
					// kind for a rejected count.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory) obj).setSSLResetCount(intValue);
						}
						catch (System.Exception jbex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", jbex, 2);
							}
							BAOException badVal = new BAOException(4, SHORTNAME, java.lang.Integer.toString(intValue));
							
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", badVal, 3);
							}
							throw badVal;
						}
					}
					else
					{
						// The message text includes the runtime class of obj.
						System.String errorString = "object supplied as an unexpected type " + obj.getClass();
						System.String errorId = "JMSADM1016";
						System.String errorMessage = ConfigEnvironment.getErrorMessage(errorId, errorString);
						
						javax.jms.JMSException JMSexp = new javax.jms.JMSException(errorMessage, errorId);
						
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", JMSexp, 4);
						}
						throw JMSexp;
					}
				}
			}
			catch (BAOException baoEx)
			{
				// The outer handlers only trace and rethrow the same BAOException or JMSException.
				// Other exception types, such as a failed String cast, pass through without these
				// catch traces.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", baoEx, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", baoEx, 5);
				}
				throw baoEx;
			}
			catch (javax.jms.JMSException jmsEx)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", jmsEx, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)", jmsEx, 6);
				}
				throw jmsEx;
			}
			finally
			{
				// Runs on every exit from the try, whether normal or thrown.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSRC", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		public override void setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSRC", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			}
			
			// complete is set only after the map is written. The finally therefore traces only on
			// the failure path, and the trace after the block covers the success path, so each
			// call logs one finally event.
			bool complete = false;
			try
			{
				int intValue;
				
				if (obj is MQConnectionFactory)
				{
					intValue = ((MQConnectionFactory) obj).getSSLResetCount();
				}
				else
				{
					System.String errorString = "object is an unexpected type";
					System.String errorId = "JMSADM1016";
					System.String errorMessage = ConfigEnvironment.getErrorMessage(errorId, errorString);
					
					javax.jms.JMSException JMSexp = new javax.jms.JMSException(errorMessage, errorId);
					
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APSRC", "setPropertyFromObject(Hashtable,Object)", JMSexp);
					}
					throw JMSexp;
				}
				
				// The count is stored as its decimal string, so 10 becomes "10", a form
				// setObjectFromProperty can parse back.
				props.put(LONGNAME, java.lang.String.valueOf(intValue));
				complete = true;
			}
			finally
			{
				if (!complete)
				{
					if (Trace.isOn)
					{
						Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSRC", "setPropertyFromObject(Hashtable,Object)");
					}
				}
			}
			
			if (Trace.isOn)
			{
				Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APSRC", "setPropertyFromObject(Hashtable,Object)");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSRC", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		public override System.String longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSRC", "longName()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSRC", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		
		public override System.String shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APSRC", "shortName()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APSRC", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
		
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APSRC.java";
		/// <summary>
		/// Writes the sccsid string to the trace when the class is initialized and tracing is on.
		/// </summary>
		static APSRC()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APSRC", "static", "SCCS id", sccsid);
			}
		}
	}
}
