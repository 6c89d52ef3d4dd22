using System;

namespace com.ibm.mq.jms.admin
{
	using MQConnectionFactory = com.ibm.mq.jms.MQConnectionFactory;
	using MQTopic = com.ibm.mq.jms.MQTopic;
	using MQTopicConnectionFactory = com.ibm.mq.jms.MQTopicConnectionFactory;
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;
	using JMSException = javax.jms.JMSException;


	//-----------------------------------------------------------------------
	// AP is an abstract class which wraps a reference to an AdminProperty.
	// It extends the amount of information available from an AdminProperty.
	//
	//
	//-----------------------------------------------------------------------
	public class APBVER : AP
	{
		/// <summary>
		/// @(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APBVER.java
		/// </summary>
		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		//-----------------------------------------------------------------------
		// Version information about this code module.
		//   This statement defines a symbol in the object code that can be
		//   found by the 'strings' command. This allows someone to find the
		//   version of the code in a module on, eg SHARE.MODLIB.
		//
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APBVER.java";

		//-----------------------------------------------------------------------
		// The addressing properties of an administered object are defined in the
		// plain English version by their long and short names. These are the
		// long and short names of this one.
		public const string LONGNAME = "BROKERVER";
		public const string SHORTNAME = "BVER";

		// possible string values
		public const string BROKER_V1 = "V1";
		public const string BROKER_V2 = "V2";
		public const string BROKER_UNSPECIFIED = "UNSPECIFIED";


		// constructor
		public APBVER() : base()
		{
		}

		//-----------------------------------------------------------------------
		// This method transforms an object into an INT (ie the required
		// format) from either of the supported object types.
		//
		public static int objToInt(object value)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APBVER", "objToInt(Object)", new object[]{value});
			}
			try
			{
				int val;
				// A Java Integer is passed through without a range check, so 7 is accepted here
				// and only fails later if the object's setter or valToString rejects it.
				if (value is java.lang.Integer)
					val = ((java.lang.Integer) value).intValue();
				else if (value is string)
				{
					string str = (string) value;
					val = stringToVal(str);
				}
				else
				{
					// Anything other than an Integer or a string, null included, ends up here.
					string errorString = "value supplied as an unexpected object type";
					string key = ConfigEnvironment.getErrorMessage("JMSADM1016", errorString);
					JMSException je = new JMSException(key, "JMSADM1016");
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APBVER", "objToInt(Object)", je);
					}
					throw je;
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APBVER", "objToInt(Object)", val);
				}
				return val;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APBVER", "objToInt(Object)");
				}
			}
		}

		//-----------------------------------------------------------------------
		// This method transforms a string into (ie the internal required
		// format).
		//
		public static int stringToVal(string value)
		{
			int val;
			// The match is exact and ordinal, so "v1" or " V1" is rejected. A null value matches
			// none of the constants and ends in a BAOException.
			if (String.Equals(value, BROKER_V1))
			{
				// V1 maps to 0, V2 to 1 and UNSPECIFIED to -1. valToString has to keep the same
				// three pairs, or a setting would not read back as it was written.
				val = 0;
			}
			else if (String.Equals(value, BROKER_V2))
			{
				val = 1;
			}
			else if (String.Equals(value, BROKER_UNSPECIFIED))
			{
				val = -1;
			}
			else
			{
				// we've been given an unexpected value
				BAOException baoe = new BAOException(4, SHORTNAME, value);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APBVER", "stringToVal(String)", baoe);
				}
				throw baoe;
			}
			return val;
		}

		//-----------------------------------------------------------------------
		// This method converts an integer to a String
		//
		public static string valToString(int i)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APBVER", "valToString(int)", new object[]{i});
			}
			string s;
			// Convert the attribute into an expected format string
			if (i == 0)
			{
				s = BROKER_V1;
			}
			else if (i == 1)
			{
				s = BROKER_V2;
			}
			else if (i == -1)
			{
				s = BROKER_UNSPECIFIED;
			}
			else
			{
				// We've been sent a value that we don't recognise.
				string errorString = "broker version unexpected value " + i;
				string key = ConfigEnvironment.getErrorMessage("JMSADM1016", errorString);
				JMSException je = new JMSException(key, "JMSADM1016");
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APBVER", "valToString(int)", je);
				}
				throw je;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APBVER", "valToString(int)", s);
			}
			return s;
		}

		//-----------------------------------------------------------------------
		// This method sets a property of an object
		//
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", new object[]{obj, props});
			}
			try
			{
				// Get the attr and transform it into the required form
				object attr = getProperty(SHORTNAME, props);
				// If the map has no BVER entry, the object is left untouched and no exception is
				// raised, so an absent setting keeps whatever broker version the object already
				// had.
				if (attr != null)
				{
					// Conversion happens before the object type is checked, so a bad value is
					// reported even when the object type would also have been rejected.
					int val = objToInt(attr);
					// Depending on the object type ...
					if (obj is com.ibm.mq.jms.MQConnectionFactory)
					{
						//set broker version - if its applicable
						try
						{
							((MQConnectionFactory) obj).setBrokerVersion(val);
						}
						catch (JMSException jmse)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", jmse, 1);
							}
							// The setter's JMSException is replaced by a BAOException built from
							// the numeric value, so the caller sees "BVER" and, say, "0" rather
							// than the text "V1" that was supplied.
							BAOException BAOe = new BAOException(4, SHORTNAME, System.Convert.ToString(val));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", BAOe, 1);
							}
							throw BAOe;
						}
					}
					else if (obj is com.ibm.mq.jms.MQTopic)
					{
						try
						{
							((MQTopic) obj).setBrokerVersion(val);
						}
						catch (JMSException je)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", je, 2);
							}
							BAOException BAOe = new BAOException(4, SHORTNAME, System.Convert.ToString(val));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", BAOe, 2);
							}
							throw BAOe;
						}
					}
					else
					{
						// Unsupported object type.
						string errorString = "object supplied as an unexpected type " + obj.GetType();
						string key = ConfigEnvironment.getErrorMessage("JMSADM1016", errorString);
						JMSException je = new JMSException(key, "JMSADM1016");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", je, 3);
						}
						throw je;
					}
				}
			}
			catch (BAOException baoe)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", baoe, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", baoe, 4);
				}
				throw;
			}
			catch (JMSException jmse)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", jmse, 4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)", jmse, 5);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBVER", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		//-----------------------------------------------------------------------
		// This method sets a property from an objects value
		//
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBVER", "setPropertyFromObject(Hashtable,Object)", new object[]{props, obj});
			}
			try
			{
				int val;
				string attr;
				// Depending on the attr stored within the object it will need to 
				// be 'pulled out' and changed into the expected string format.
				if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
				{
					// MQTopicConnectionFactory is tested beside MQConnectionFactory, yet both take
					// this cast, so the first test has to be a subtype of the second or the cast
					// would throw.
					val = ((MQConnectionFactory) obj).getBrokerVersion();
					attr = valToString(val);
				}
				else if (obj is MQTopic)
				{
					val = ((MQTopic) obj).getBrokerVersion();
					attr = valToString(val);
				}
				else
				{
					// We've been sent a value that we don't recognise.
					string errorString = "object is an unexpected type";
					string key = ConfigEnvironment.getErrorMessage("JMSADM1016", errorString);
					JMSException je = new JMSException(key, "JMSADM1016");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APBVER", "setPropertyFromObject(Hashtable,Object)", je);
					}
					throw je;
				}
				// Only LONGNAME is written here, while setObjectFromProperty reads the value
				// through SHORTNAME, so what the property map holds on the way in and on the way
				// out is keyed differently.
				props.put(LONGNAME, attr);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBVER", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBVER", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		//-----------------------------------------------------------------------
		// This method returns the long name
		//
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBVER", "longName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBVER", "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		//-----------------------------------------------------------------------
		// This method returns the short name
		//
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBVER", "shortName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBVER", "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		/// <summary>
		/// This runs once, when the type is first used, and records the module identifier only if
		/// tracing is already on at that moment.
		/// </summary>
		static APBVER()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APBVER", "static", "SCCS id", sccsid);
			}
		}
	}


}
