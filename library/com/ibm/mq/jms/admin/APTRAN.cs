using System;
using ikvm.extensions;

namespace com.ibm.mq.jms.admin
{
    using System;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::java.util;
	using global::javax.jms;
	
	
	/// <summary>	Implementation of ConfigProperty for TRANSPORT property
	/// 	
	/// </summary>
	/// <seealso cref="ConfigProperty">
	/// 	
	/// </seealso>
	/// <seealso cref="AP">
	/// 	
	/// </seealso>
	/// <seealso cref="APTRAN">
	/// 	
	/// </seealso>
	public class APTRAN:AP
	{
		// ----------------------------------------------------------------------------
		//                            Class variables
		// ----------------------------------------------------------------------------
		
		// NLS_CONVERT_ON
		/// <summary>
		/// Copyright block
		/// </summary>
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		/// <summary> sccsid</summary>
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTRAN.java";
		
		
		/// <summary>	Long name for TRANSPORT property
		/// 		
		/// </summary>
		public const System.String LONGNAME = "TRANSPORT";
		
		/// <summary>	Short name for TRANSPORT property
		/// 		
		/// </summary>
		public const System.String SHORTNAME = "TRAN";
		
		// NLS_CONVERT_OFF
		
		/// <summary>	Transport names
		/// 		
		/// </summary>
		public const System.String TP_BINDINGS = "BIND";
		
		public const System.String TP_CLIENT = "CLIENT";
		
		public const System.String TP_DIRECT = "DIRECT";
		
		public const System.String TP_DIRECTHTTP = "DIRECTHTTP";
		
		public const System.String TP_BINDINGS_CLIENT = "BINDINGS_THEN_CLIENT";
		
		
		// NLS_CONVERT_ON
		
		// ------------------ Constructors and finalizers ---------------------

		/// <summary>	Constructor
		/// 	
		/// </summary>
		public APTRAN()
		{
		}
		
		
		// ----------------------- Class methods ------------------------------
		
		/// <summary>	Convert an object to an integer
		/// 	
		/// </summary>
		/// <param name="value">Either Integer, or String that is a value of transport
		/// 	
		/// </param>
		/// <returns> the corresponding int value
		/// 	
		/// </returns>
		/// <seealso cref="AP.stringToVal">
		/// 	
		/// </seealso>
		/// <exception cref="BAOException">Method failed
		/// 	 
		/// </exception>
		public static int objToInt(System.Object value)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APTRAN", "objToInt(Object)", new System.Object[]{value});
			}
			
			try
			{
				int i;
				
				// An Integer is returned without checking that it is a known transport code. Any
				// int passes through here, and only the factory setter, or valToString on the way
				// back, can reject it.
				if (value is java.lang.Integer)
				{
					// Value is Integer type
					java.lang.Integer ival = (java.lang.Integer) value;
					i = ival.intValue();
				}
				else if (value is System.String)
				{
					// Value is String type
					System.String sval = (System.String) value;
					i = stringToVal(sval);
				}
				else
				{
					// Anything other than Integer or String is refused, including a null passed in
					// directly. Note that setObjectFromProperty never calls this method with null.
					System.String s = "value supplied as an unexpected object type";
					System.String key = "JMSADM1016";
					System.String msg = ConfigEnvironment.getErrorMessage(key, s);
					JMSException ex = new JMSException(msg, key);
					
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APTRAN", "objToInt(Object)", ex);
					}
					throw ex;
				}
				
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTRAN", "objToInt(Object)", java.lang.Integer.valueOf(i));
				}
				return i;
			}
			finally
			{
				// The finally block traces after both the normal return and the throw path, so the
				// trace shows an exit or a throwing record followed by a finallyBlock record.
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APTRAN", "objToInt(Object)");
				}
			}
		}

		/// <summary>	Convert an integer to a string
		/// 	
		/// </summary>
		/// <param name="iVal">Should match TP_xxxx values above
		/// 	
		/// </param>
		/// <returns> the corresponding string value
		/// 	
		/// </returns>
		/// <seealso cref="TP_BINDINGS">
		/// 	
		/// </seealso>
		/// <seealso cref="TP_CLIENT">
		/// 	
		/// </seealso>
		/// <seealso cref="TP_DIRECT">
		/// 	
		/// </seealso>
		/// <seealso cref="TP_DIRECTHTTP">
		/// 	
		/// </seealso>
		/// <seealso cref="TP_BINDINGS_CLIENT">
		/// 	
		/// </seealso>
		public static System.String valToString(int iVal)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APTRAN", "valToString(int)", new System.Object[]{java.lang.Integer.valueOf(iVal)});
			}
			
			System.String s;
			
			// The codes are 0, 1, 2, 4 and 8, so 3, 5, 6 and 7 are rejected. Each branch must stay
			// paired with the code that stringToVal returns for the same name, or a stored value
			// will not round-trip.
			if (iVal == 0)
			{
				s = TP_BINDINGS;
			}
			else if (iVal == 1)
			{
				s = TP_CLIENT;
			}
			else if (iVal == 2)
			{
				s = TP_DIRECT;
			}
			else if (iVal == 4)
			{
				s = TP_DIRECTHTTP;
			}
			else if (iVal == 8)
			{
				// The stored name is "BINDINGS_THEN_CLIENT", but the bindings-only name is the
				// short "BIND". Both spellings must be kept exactly as written in existing stored
				// properties.
				s = TP_BINDINGS_CLIENT;
			}
			else
			{
				System.String s1 = "unexpected value: " + iVal;
				System.String key = "JMSADM1016";
				System.String msg = ConfigEnvironment.getErrorMessage(key, s1);
				JMSException ex = new JMSException(msg, key);
				
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APTRAN", "valToString(int)", ex);
				}
				throw ex;
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APTRAN", "valToString(int)", s);
			}
			return s;
		}

		/// <summary> Convert a String to an integer
		/// 
		/// </summary>
		/// <param name="s">Should match TP_xxxx values above
		/// 
		/// </param>
		/// <returns> the corresponding int value
		/// 
		/// </returns>
		/// <exception cref="BAOException">if the supplied value cannot be mapped to an integer
		/// 
		/// </exception>
		/// <seealso cref="TP_BINDINGS">
		/// 
		/// </seealso>
		/// <seealso cref="TP_CLIENT">
		/// 
		/// </seealso>
		/// <seealso cref="TP_DIRECT">
		/// 
		/// </seealso>
		/// <seealso cref="TP_DIRECTHTTP">
		/// 
		/// </seealso>
		/// <seealso cref="TP_BINDINGS_CLIENT">
		/// 
		/// </seealso>
		public static int stringToVal(System.String s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APTRAN", "stringToVal(String)", new System.Object[]{s});
			}
			
			// Matching ignores case because the input is upper-cased first, so "client" maps to 1.
			// The stored constants are already upper case. A null string fails here with a null
			// reference before any transport check is made.
			System.String s1 = s.ToUpper();
			int i;
			
			// The exact match on "DIRECT" cannot also take "DIRECTHTTP", so the order of these
			// tests does not matter.
			if (s1.Equals(TP_BINDINGS))
			{
				i = 0;
			}
			else if (s1.Equals(TP_CLIENT))
			{
				i = 1;
			}
			else if (s1.Equals(TP_DIRECT))
			{
				i = 2;
			}
			else if (s1.Equals(TP_DIRECTHTTP))
			{
				i = 4;
			}
			else if (s1.Equals(TP_BINDINGS_CLIENT))
			{
				i = 8;
			}
			else
			{
				// An unknown name raises BAOException rather than the JMSException used by the
				// other converters. Callers of objToInt see this type when the stored value is a
				// string.
				BAOException ex = new BAOException(4, SHORTNAME, s1);
				
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APTRAN", "stringToVal(String)", ex);
				}
				throw ex;
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APTRAN", "stringToVal(String)", java.lang.Integer.valueOf(i));
			}
			return i;
		}

		// ----------------------- Instance methods ---------------------------
		
		/// <summary> 	Translate each property relevant to any admin object of
		/// this type into properties relevant to a JMS object
		/// 	
		/// <p>Supplied object is either a QCF or TCF</p>
		/// 	
		/// <p>Adds property values held within the AP to the JMS object,
		/// using method calls</p>
		/// 
		/// </summary>
		/// <param name="obj">the JMS object that is to have TRANSPORT added
		/// 	
		/// </param>
		/// <param name="props">a Hashtable of property values (from AdminObject)
		/// that are to be added to the JMS object
		/// 	
		/// </param>
		/// <exception cref="BAOException">Failed to get required property value
		/// 	
		/// </exception>
		public override void  setObjectFromProperty(System.Object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			}
			
			try
			{
				// May not find the expected property for a given AO type
				System.Object obj1 = getProperty(SHORTNAME, props);
				
				// A missing TRANSPORT property is not an error. The factory keeps its current
				// transport type and nothing is traced as thrown.
				if (obj1 != null)
				{
					// Convert the object we have been supplied with to the
					// Object type that we are expecting, which may be an
					// Integer or String type
					
					int i = objToInt(obj1);
					
					if (obj is MQConnectionFactory)
					{
						// TRANSPORT is only relevant to a QCF and TCF, but I
						// haven't attempted to identify that the expected object
						// is either of these at this stage, as there's no nice
						// interface for us to determine that
						MQConnectionFactory mqcf = ((MQConnectionFactory) obj);
						try
						{
							mqcf.setTransportType(i);
						}
						catch (JMSException jmse)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", jmse, 1);
							}
							
							// A failure from the factory is reported as a BAOException that
							// carries the numeric code as text. The original JMSException is only
							// traced, not chained.
							BAOException baoex = new BAOException(4, SHORTNAME, java.lang.Integer.toString(i));
							
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", baoex, 1);
							}
							throw baoex;
						}
					}
					else
					{
						// Cast fail - object is an unexpected type
						System.String s = "object supplied as an unexpected type " + obj.getClass();
						System.String key = "JMSADM1016";
						System.String msg = ConfigEnvironment.getErrorMessage(key, s);
						JMSException ex = new JMSException(msg, key);
						
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (BAOException baoe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", baoe, 2);
				}
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", baoe, 3);
				}
				throw baoe;
			}
			catch (JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				}
				
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)", jmse, 4);
				}
				throw jmse;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTRAN", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		/// <summary>	Translate the JMS object property for TRANSPORT into
		/// this admin object property
		/// 	
		/// <p>Supplied object is either a QCF or TCF</p>
		/// 	
		/// <p>Adds this property value, to the supplied Hashtable</p>
		/// 
		/// </summary>
		/// <param name="props">a Hashtable that is to have the TRANSPORT property added
		/// 	
		/// </param>
		/// <param name="obj">the JMS object that is to have the TRANSPORT property extracted
		/// 	
		/// </param>
		/// <exception cref="JMSException">Method failed
		/// 	
		/// </exception>
		public override void  setPropertyFromObject(Map props, System.Object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTRAN", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			}
			
			try
			{
				int i;
				System.String s;
				
				// This class handles only MQConnectionFactory and its subtypes. Any other object
				// is rejected with JMSADM1016 before props is touched.
				if (obj is MQConnectionFactory)
				{
					// This read is not validated against the known codes here. An unknown code
					// fails in valToString, and in that case props is left unmodified.
					i = ((MQConnectionFactory) obj).getTransportType();
				}
				else
				{
					s = "object is an unexpected type";
					System.String key = "JMSADM1016";
					System.String msg = ConfigEnvironment.getErrorMessage(key, s);
					JMSException ex = new JMSException(msg, key);
					
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTRAN", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				s = valToString(i);
				// The property is written under the long name "TRANSPORT" and holds the text form,
				// for example code 1 is stored as "CLIENT".
				props.put(LONGNAME, s);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTRAN", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTRAN", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		/// <summary>	Returns the long name of the property.
		/// 	
		/// </summary>
		/// <returns> String A string containing the long name of this property.
		/// 	
		/// </returns>
		public override System.String longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTRAN", "longName()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTRAN", "longName()", LONGNAME);
			}
			
			return LONGNAME;
		}
		
		/// <summary>	Returns the short name of the property.  This is the
		/// name that will be used to identify the property.
		/// 	
		/// </summary>
		/// <returns> String A string containing the short name of this property.
		/// 	
		/// </returns>
		public override System.String shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTRAN", "shortName()");
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTRAN", "shortName()", SHORTNAME);
			}
			
			return SHORTNAME;
		}
		/// <summary>
		/// The static constructor traces the sccsid once, when the type is first used, and only if
		/// tracing is already on at that moment.
		/// </summary>
		static APTRAN()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APTRAN", "static", "SCCS id", sccsid);
			}
		}
	}
}
