/*
 * Converts the read-ahead-allowed setting between a property map and an MQDestination.
 * setObjectFromProperty takes the value found under RAALD, turns an Integer or a YES, NO or AS_*
 * string into an int, and applies it to the destination. setPropertyFromObject reads the int back
 * and stores its string form under READAHEADALLOWED. Both methods accept only an MQDestination as
 * the target, and on the forward path any JMSException raised inside the try block reaches the
 * caller as a BAOException carrying the raw value.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using JI = java.lang.Integer;
using Ju = java.util;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// <P>APRAALD - description of the ReadAheadAllowed destination configuration
	/// property.
	/// </summary>
	public class APRAALD : com.ibm.mq.jms.admin.AP
	{
		/// <summary>
		/// Hides the inherited notice with this class's own text through the new modifier.
		/// </summary>
		new internal const string copyright_notice = "Licensed Materials - Property of Northwind Systems 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright Northwind Systems 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with Northwind Systems.";
		/// <summary>
		/// Identification string, written to trace once from the static constructor.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APRAALD.java";

		/// <summary>
		/// Key that setPropertyFromObject writes under, while setObjectFromProperty looks the value
		/// up by SHORTNAME through AP.getProperty.
		/// </summary>
		public const String LONGNAME  = "READAHEADALLOWED";
		public const String SHORTNAME = "RAALD";
		   
		/// <summary>
		/// Matched after upper-casing, so "yes" and "Yes" both give 1, and NO gives 0.
		/// </summary>
		public const String ENABLED  = "YES";
		public const String DISABLED = "NO";
		/// <summary>
		/// All three AS_* strings give -1, but -1 is written back only as AS_DEST, so AS_Q_DEF or
		/// AS_TOPIC_DEF comes back from a round trip as AS_DEST.
		/// </summary>
		public const String AS_DEST  = "AS_DEST";
		public const String AS_Q_DEF = "AS_Q_DEF";
		public const String AS_TOPIC_DEF = "AS_TOPIC_DEF";

		static APRAALD()
		{
			if (Trace.isOn)
				Trace.data("com.ibm.mq.jms.admin.APRAALD", "static", "SCCS id", sccsid);
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override void setObjectFromProperty(Object obj, java.util.Map props)

		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRAALD", "setObjectFromProperty(Object,Hashtable)", new Object[] { obj, props });
				
			// A null result means the property is absent, and the destination is then left
			// unchanged.
			Object value = com.ibm.mq.jms.admin.AP.getProperty(SHORTNAME, props);
			if (value != null)
			{
				try
				{
					int raAllow ;
					// An Integer is passed through with no range check, so a value such as 5
					// reaches setReadAheadAllowed as it is.
					if (value is JI)
						raAllow = ((JI)value).intValue() ;            
					else
					{
						// Any value that is not an Integer is handled as a string and compared in
						// upper case, so "as_dest" becomes AS_DEST and gives -1.
						String s = ((string)value).ToUpper();
						if (s.Equals(ENABLED))
							 raAllow = 1 ;
						
						else if (s.Equals(DISABLED))
							 raAllow = 0 ;
						
						else if (s.Equals(AS_DEST))
							 raAllow = -1 ;
						
						else if (s.Equals(AS_Q_DEF))
							 raAllow = -1 ;
						
						else if (s.Equals(AS_TOPIC_DEF))
							 raAllow = -1 ;
						else
						{
							// Reports the upper-cased text, whereas the catch below reports the
							// value as it was supplied.
							com.ibm.mq.jms.admin.BAOException bao = new com.ibm.mq.jms.admin.BAOException(4,
								SHORTNAME,
								s);
							if (Trace.isOn)
								Trace.throwing(this, "com.ibm.mq.jms.admin.APRAALD", "setObjectFromProperty(Object,Hashtable)", bao, 1);
							throw bao;
						}
					}
					// The target type is checked only after parsing, so a bad string is reported
					// before a wrong target type.
					if (obj is MQDestination)
					{
						((MQDestination)obj).setReadAheadAllowed(raAllow);						
					}
					else
					{
						// This JMSException is caught just below and reaches the caller as a
						// BAOException.
						String message = "object supplied as an unexpected type " + obj.GetType();
						String errorCode = "JMSADM1016";
						String errorString = ConfigEnvironment.getErrorMessage( errorCode, message );
						javax.jms.JMSException jmse = new javax.jms.JMSException(errorString,errorCode);
						if (Trace.isOn) 
						  Trace.throwing(this, "com.ibm.mq.jms.admin.APRAALD", "setObjectFromProperty(Object,Hashtable)", jmse, 3); 
						throw jmse; 
					}
				}
				 
				catch (javax.jms.JMSException jmse)
				{
					if (Trace.isOn)
						Trace.catchBlock(this, "com.ibm.mq.jms.admin.APRAALD", "setObjectFromProperty(Object,Hashtable)", jmse);
					
					// Also wraps any JMSException from setReadAheadAllowed, so the caller sees a
					// BAOException naming RAALD and the original value.
					com.ibm.mq.jms.admin.BAOException bao = new com.ibm.mq.jms.admin.BAOException(4,
						SHORTNAME,
						value);
					if (Trace.isOn)
						Trace.throwing(this, "com.ibm.mq.jms.admin.APRAALD", "setObjectFromProperty(Object,Hashtable)", bao, 4);
					throw bao;
				}
			}
			
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRAALD", "setObjectFromProperty(Object,Hashtable)");
			return ;
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override void setPropertyFromObject(java.util.Map props, Object obj)
			  

		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRAALD", "setPropertyFromObject(Hashtable,Object)", new Object[] { props, obj });
				
			String v = null;
			int ra;
			// Unlike the forward path, a wrong target type here leaves the method as a plain
			// JMSException, not wrapped.
			if (obj is MQDestination)
			{
				ra = ((MQDestination)obj).getReadAheadAllowed();
			}
			else 
			{
				String message = "object is an unexpected type";
				String errorCode = "JMSADM1016";
				String errorString = ConfigEnvironment.getErrorMessage( errorCode, message );
				javax.jms.JMSException jmse = new javax.jms.JMSException(errorString,errorCode);
				if (Trace.isOn) 
				  Trace.throwing(this, "com.ibm.mq.jms.admin.APRAALD", "setPropertyFromObject(Hashtable,Object)", jmse); 
				throw jmse; 			  
			}
			
			 // Maps 1, 0 and -1 back to YES, NO and AS_DEST, so a destination holding 1 yields
			 // READAHEADALLOWED=YES.
			 if (ra == 1)
				 v = ENABLED;
			 
			 else if (ra == 0)
				 v =DISABLED;
			 
			 else if (ra == -1)
				 v = AS_DEST;
			
			// Any other int leaves v null, so nothing is put and an existing entry under LONGNAME
			// is kept.
			if (v != null)
				props.put(LONGNAME, v);
				
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRAALD", "setPropertyFromObject(Hashtable,Object)");
									
			return ;
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override String longName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRAALD", "longName()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRAALD", "longName()", LONGNAME);
			return LONGNAME;
		}

		/// <summary>
		/// <p>Implements the abstract method of <code>AP</code>.
		/// </summary>
		public override String shortName()
		{
			if (Trace.isOn)
				Trace.entry(this, "com.ibm.mq.jms.admin.APRAALD", "shortName()");
			if (Trace.isOn)
				Trace.exit(this, "com.ibm.mq.jms.admin.APRAALD", "shortName()", SHORTNAME);
			return SHORTNAME;
		}
	}
}
