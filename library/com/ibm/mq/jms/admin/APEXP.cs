/*
 * Converts a destination's expiry setting between its numeric form and the text kept in a property
 * map, where -2 is written as "APP", 0 as "UNLIM" and any other number as decimal text.
 * setObjectFromProperty looks up the value by the short name, accepts either a Long or a string
 * (matched without regard to case), and passes the resulting number to setExpiry on an
 * MQDestination. setPropertyFromObject goes the other way: it reads getExpiry, formats the result
 * with valToString and stores it under the long name. If the text cannot be parsed or setExpiry
 * rejects the value, a BAOException with code 4 is raised. If the target is not an MQDestination,
 * a JMSException keyed "JMSADM1016" is raised.
 */
using System;

using com.ibm.msg.client.commonservices.trace;

using java.@lang;
using java.util;

namespace com.ibm.mq.jms.admin
{
	public class APEXP:AP
	{
		/// <summary>
		/// The body is empty, so calling it has no effect.
		/// </summary>
		public static void  nc()
		{
		}
		
		/// <summary> Expiry Admin Attribute
		/// </summary>
		public const System.String LONGNAME = "EXPIRY";
		public const System.String SHORTNAME = "EXP";
		internal const System.String copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		private const System.String sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APEXP.java";
		/// <summary>
		/// Text that stands for the expiry value -2 in every conversion in this class.
		/// </summary>
		public const System.String EXP_APP = "APP";
		/// <summary>
		/// Text that stands for the expiry value 0 in every conversion in this class.
		/// </summary>
		public const System.String EXP_UNLIMITED = "UNLIM";
		
		public APEXP():base()
		{
		}
		
		/// <summary> Returns a string containing the given expiry in a form suitable
		/// for display in a user interface
		/// </summary>
        public static System.String valToString(long exp)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APEXP", "valToString(long)", new System.Object[]{java.lang.Long.valueOf(exp)});
			}
			
			System.String result;
			// Only the two special values are turned into words, so -2 gives "APP", 0 gives
			// "UNLIM", 3000 gives "3000" and -1 gives "-1".
			if (exp == - 2)
			{
				result = EXP_APP;
			}
			else if (exp == 0)
			{
				result = EXP_UNLIMITED;
			}
			else
			{
				result = java.lang.String.valueOf(exp);
			}
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APEXP", "valToString(long)", result);
			}
			return result;
		}
		
		/// <summary> Sets an attribute of an MQDestination administered object from a
		/// Hashtable by reading the appropriate value(s) from the
		/// Hashtable
		/// </summary>
		public override void  setObjectFromProperty(System.Object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", new System.Object[]{obj, props});
			}
			try
			{
				// When the map holds no entry, nothing below runs and obj is left unchanged; the
				// method still reaches its normal exit trace.
				System.Object value = AP.getProperty(SHORTNAME, props);
				if (value != null)
				{
					long exp;
					// A Long is used exactly as given, so a Long of -2 or 0 acts like "APP" or
					// "UNLIM" without any text lookup.
					if (value is java.lang.Long)
					{
						exp = ((java.lang.Long) value).longValue();
					}
					else
					{
						// Upper-casing first lets "app", "App" and "unlim" match the constants.
						// Anything else is parsed as a decimal long, so "-2" also gives -2, while
						// "1.5" or " 10" fails.
						System.String s = java.lang.String.instancehelper_toUpperCase((System.String) value);
						if (java.lang.String.instancehelper_equals(s, EXP_APP))
						{
							exp = - 2;
						}
						else if (java.lang.String.instancehelper_equals(s, EXP_UNLIMITED))
						{
							exp = 0;
						}
						else
						{
							try
							{
								exp = java.lang.Long.parseLong(s);
							}
							catch (java.lang.NumberFormatException nfe)
							{
								if (Trace.isOn)
								{
									Trace.catchBlock(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", nfe, 1);
								}
								// The exception carries the short name and the upper-cased text
								// that failed, so "abc" is reported as "ABC".
								BAOException e = new BAOException(4, SHORTNAME, s);
								if (Trace.isOn)
								{
									Trace.throwing(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", e, 1);
								}
								throw e;
							}
						}
					}
					
					// The type check comes only after parsing, so bad text is reported as a
					// BAOException even when obj is also the wrong type.
					if (obj is MQDestination)
					{
						try
						{
							((MQDestination) obj).setExpiry(exp);
						}
						catch (javax.jms.JMSException je)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", je, 2);
							}
							BAOException.qc();
							// The JMSException from setExpiry is replaced by a BAOException that
							// holds the rejected number as decimal text; the original exception is
							// not attached to it.
							BAOException e = new BAOException(4, SHORTNAME, java.lang.Long.toString(exp));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", e, 3);
							}
							throw e;
						}
					}
					else
					{
						System.String s = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						System.String key = "JMSADM1016";
						System.String msg = ConfigEnvironment.getErrorMessage(key, s);
						javax.jms.JMSException exception = new javax.jms.JMSException(msg, key);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", exception, 4);
						}
						throw exception;
					}
				}
			}
			catch (BAOException exception)
			{
				// Both catch blocks only add trace records and rethrow the same exception, so
				// callers see the BAOException or JMSException from the try block unchanged.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", exception, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", exception, 5);
				}
				throw;
			}
			catch (javax.jms.JMSException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", exception, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)", exception, 6);
				}
				throw;
			}
			finally
			{
				// Runs on every exit from the try block, whether it returns normally or throws.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APEXP", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		/// <summary> Sets an attribute of a Hashtable object from the corresponding
		/// attribute in an MQDestination administered object
		/// </summary>
		public override void  setPropertyFromObject(java.util.Map props, System.Object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APEXP", "setPropertyFromObject(Hashtable,Object)", new System.Object[]{props, obj});
			}
			try
			{
				long exp;
				// Any object that is not an MQDestination is rejected before the map is touched,
				// so props is left unchanged on that path.
				if (obj is MQDestination)
				{
					exp = ((MQDestination) obj).getExpiry();
				}
				else
				{
					System.String excMessage = "object is an unexpected type";
					System.String key = "JMSADM1016";
					System.String msg = ConfigEnvironment.getErrorMessage(key, excMessage);
					javax.jms.JMSException exception = new javax.jms.JMSException(msg, key);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APEXP", "setPropertyFromObject(Hashtable,Object)", exception);
					}
					throw exception;
				}
				
				// For example, an expiry of 0 is stored as "UNLIM" and 60000 as "60000".
				System.String v = valToString(exp);
				// Stored under the long name rather than the short name that setObjectFromProperty
				// passes to the lookup; any earlier entry under that key is replaced.
				props.put(LONGNAME, v);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APEXP", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APEXP", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		/// <summary> Returns the long name for the attribute. This is the key in the
		/// Hashtable 
		/// </summary>
		public override System.String longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APEXP", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APEXP", "longName()", LONGNAME);
			}
			return LONGNAME;
		}
		
		/// <summary> Returns the short name for the attribute. This is the key in the
		/// admin form, and the form of the name understood by the config
		/// utility  
		/// </summary>
		public override System.String shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APEXP", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APEXP", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}
		
		/// <summary> Convert a string to a value suitable for config file use.
		/// </summary>
		public static long stringToVal(System.String s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APEXP", "stringToVal(String)", new System.Object[]{s});
			}
			
			long result;
			// Uses the same rules as setObjectFromProperty but returns the number instead of
			// applying it: "app" gives -2, "Unlim" gives 0, "500" gives 500.
			System.String temp = java.lang.String.instancehelper_toUpperCase(s);
            if (java.lang.String.instancehelper_equals(temp, EXP_APP))
            {
                result = -2;
            }
            else if (java.lang.String.instancehelper_equals(temp, EXP_UNLIMITED))
            {
                result = 0;
            }
            else
            {
                try
                {
                    result = java.lang.Long.parseLong(temp);
                }
                catch (java.lang.NumberFormatException nfe)
                {
                    if(Trace.isOn)
                    {
                      Trace.catchBlock("com.ibm.mq.jms.admin.APEXP",
                        "stringToVal(String)", nfe);
                    }
                    // Only a parse failure raises an exception here; the number is returned
                    // without any range check, so "-7" comes back as -7.
                    BAOException e = new BAOException(4, SHORTNAME, temp);
                    if(Trace.isOn)
                    {
                       Trace.throwing("com.ibm.mq.jms.admin.APEXP", "stringToVal(String)", 
                                      e);
                    }
                    throw e;
                }
            }
			
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APEXP", "stringToVal(String)", java.lang.Long.valueOf(result));
			}
			return result;
		}
		/// <summary>
		/// Runs once before the class is first used. It calls AP.lo and then, only when tracing is
		/// on, records the sccsid string.
		/// </summary>
		static APEXP()
		{
			AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APEXP", "static", "SCCS id", sccsid);
			}
		}
	}
}
