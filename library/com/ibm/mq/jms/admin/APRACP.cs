/*
 * Converts the read-ahead close policy between a property map and an MQDestination.
 * setObjectFromProperty takes the value found under RACP, maps DELIVER_ALL to 2 and
 * DELIVER_CURRENT to 1 or uses an Integer directly, and passes the result to
 * setReadAheadClosePolicy. setPropertyFromObject does the reverse and stores the string under
 * READAHEADCLOSEPOLICY. On the forward path every JMSException raised in the try block, including
 * the one for a target that is not an MQDestination, is replaced by a BAOException naming RACP and
 * the raw value.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using JI = java.lang.Integer;
using JS = java.lang.String;
using JSB = java.lang.StringBuilder;
using JU = java.util;


namespace com.ibm.mq.jms.admin
{

	/// <summary>
	/// <P>APRACP - description of the ReadAheadClosePolicy destination configuration
	/// property.
	/// </summary>
	public class APRACP : com.ibm.mq.jms.admin.AP
	{
		new internal const string copyright_notice = "Licensed Materials - Property of Northwind Systems 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Northwind Systems 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Northwind Systems.";
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRACP.java";

		/// <summary>
		/// Written by setPropertyFromObject, while lookups in setObjectFromProperty use SHORTNAME.
		/// </summary>
		public const String LONGNAME  = "READAHEADCLOSEPOLICY";
		public const String SHORTNAME = "RACP";

		/// <summary>
		/// The only two strings accepted, compared after upper-casing, so "deliver_all" gives 2.
		/// </summary>
		public const String DELIVER_ALL = "DELIVER_ALL";
		public const String DELIVER_CURRENT = "DELIVER_CURRENT";

		static APRACP()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.admin.APRACP", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override void setObjectFromProperty(Object obj, java.util.Map props)
			 

		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRACP", "setObjectFromProperty(Object,Hashtable)", new Object[] { obj, props });
				
			// When this is null the property is absent and the destination keeps its current
			// policy.
			Object value = com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
			if (value != null)
			{
				try
				{
					int raCP ;
					// An Integer goes to setReadAheadClosePolicy without checking, so 0 or 7 is
					// passed on unchanged.
					if (value is JI)
						raCP = ((JI)value).intValue() ;            
					else
					{
						// Any other value is handled as a string, and the upper-cased copy is what
						// gets matched and what is reported on failure.
						String s = ((string)value).ToUpper();
						if (s.Equals(DELIVER_ALL))
							 raCP = 2 ;
						else if (s.Equals(DELIVER_CURRENT))
							 raCP = 1 ;
						else
						{
							// Raised from inside the try, and names RACP with the upper-cased
							// text.
							com.ibm.mq.jms.admin.BAOException bao = new com.ibm.mq.jms.admin.BAOException(4,
								SHORTNAME,
								s);
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jms.admin.APRACP", "setObjectFromProperty(Object,Hashtable)", bao, 1);
							throw bao;
						}
					}
					// Checked after the value is parsed, so an unknown string is reported first
					// even when the target type is also wrong.
					if (obj is MQDestination)
					{
						((MQDestination)obj).setReadAheadClosePolicy(raCP);						
					}
					else
					{
						// Thrown only to be caught below and turned into a BAOException.
						String message = "object supplied as an unexpected type " + obj.GetType();
						String errorCode = "JMSADM1016";
						String errorString = ConfigEnvironment.getErrorMessage( errorCode, message );
						javax.jms.JMSException jmse = new javax.jms.JMSException(errorString,errorCode);
						if (Trace.isOn) 
						  Trace.throwing(this, "com.ibm.mq.jms.admin.APRACP", "setObjectFromProperty(Object,Hashtable)", jmse, 3); 
						throw jmse; 
					}
				}
				 
				catch (javax.jms.JMSException jmse)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRACP", "setObjectFromProperty(Object,Hashtable)", jmse);
					
					// Wraps this and any JMSException from setReadAheadClosePolicy, reporting the
					// value as originally supplied rather than upper-cased.
					com.ibm.mq.jms.admin.BAOException bao = new com.ibm.mq.jms.admin.BAOException(4,
						SHORTNAME,
						value);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APRACP", "setObjectFromProperty(Object,Hashtable)", bao, 4);
					throw bao;
				}
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRACP", "setObjectFromProperty(Object,Hashtable)");
			return ;
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override void setPropertyFromObject(java.util.Map props, Object obj)

		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRACP", "setPropertyFromObject(Hashtable,Object)", new Object[] { props, obj });
			
			String v = null;
			int raCP;
			// A wrong target type is thrown here as a plain JMSException with no wrapping.
			if (obj is MQDestination)
			{
				raCP = ((MQDestination)obj).getReadAheadClosePolicy();
			}
			else 
			{
				String message = "object is an unexpected type";
				String errorCode = "JMSADM1016";
				String errorString = ConfigEnvironment.getErrorMessage( errorCode, message );
				javax.jms.JMSException jmse = new javax.jms.JMSException(errorString,errorCode);
				if (Trace.isOn) 
				  Trace.throwing(this, "com.ibm.mq.jms.admin.APRACP", "setPropertyFromObject(Hashtable,Object)", jmse); 
				throw jmse; 		  
			}
			
			 // Only 2 and 1 have names, so a destination holding 2 yields
			 // READAHEADCLOSEPOLICY=DELIVER_ALL.
			 if (raCP == 2)
				 v = DELIVER_ALL;
			 else if (raCP == 1)
				 v =DELIVER_CURRENT;
			
			// For any other int v stays null, and the map is left unchanged.
			if (v != null)
				props.put(LONGNAME, v);
				
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRACP", "setPropertyFromObject(Hashtable,Object)");
									
			return ;
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override String longName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRACP", "longName()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRACP", "longName()", LONGNAME);
			return LONGNAME;
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override String shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRACP", "shortName()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRACP", "shortName()", SHORTNAME);
			return SHORTNAME;
		}
	}
}
