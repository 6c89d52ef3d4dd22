/*
 * Converts a multicast setting between its text form in an administration property map and the
 * integer held by an MQTopic. setObjectFromProperty reads the value under the "MCAST" key, turns
 * it into an integer through objToInt and stringToVal, and passes it to setMulticast.
 * setPropertyFromObject goes the other way: it reads getMulticast and stores the valToString
 * result under "MULTICAST". The lookup tables in stringToVal and valToString must be kept in step.
 * Unknown text raises a BAOException, while unknown integers and wrong object types raise a
 * JMSException with code JMSADM1016.
 */
using System;
using System.Runtime.CompilerServices;

using com.ibm.msg.client.commonservices.trace;

using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APTMCAST : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTMCAST.java";

		/// <summary>
		/// Key under which setPropertyFromObject writes the value, and the name returned by
		/// longName.
		/// </summary>
		public const string LONGNAME = "MULTICAST";

		/// <summary>
		/// Key passed to getProperty when reading, the name returned by shortName, and the property
		/// name carried by each BAOException raised here.
		/// </summary>
		public const string SHORTNAME = "MCAST";

		/// <summary>
		/// Accepted text values; each maps to one integer in stringToVal and back again in
		/// valToString.
		/// </summary>
		public const string MCAST_DISABLED = "DISABLED";

		public const string MCAST_ASCF = "ASCF";

		public const string MCAST_ENABLED = "ENABLED";

		public const string MCAST_RELIABLE = "RELIABLE";

		public const string MCAST_NOT_RELIABLE = "NOTR";

		/// <summary>
		/// Alternate spelling accepted only on input. stringToVal maps it to -1 like ASCF, but
		/// valToString returns ASCF for -1, so a round trip turns "as_cf" into "ASCF".
		/// </summary>
		public const string MCAST_AS_CF = "AS_CF";

		/// <summary>
		/// Accepts either a boxed java.lang.Integer, unwrapped as is, or a string parsed by
		/// stringToVal. Any other type, null included, fails with JMSADM1016.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int objToInt(object value)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APTMCAST", "objToInt(Object)", new object[] { value });
			}
			
			int result;
			
			try
			{
				// Integers are not checked against the known values here.
				if (value is java.lang.Integer)
				{
					result = ((java.lang.Integer)value).intValue();
				}
				else
				{
					if (!(value is string))
					{
						var msg = "value supplied as an unexpected object type";
						var str = "JMSADM1016";
						msg = ConfigEnvironment.getErrorMessage(str, msg);
						var ex = new JMSException(msg, str);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.mq.jms.admin.APTMCAST", "objToInt(Object)", ex);
						}
						throw ex;
					}
					
					// A string such as "reliable" yields 5. Text that matches no value propagates
					// the BAOException from stringToVal.
					var val = (string)value;
					result = stringToVal(val);
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "objToInt(Object)", java.lang.Integer.valueOf(result));
				}
			}
			finally
			{
				// Runs on success and on either exception, so the trace records leaving the method
				// in every case; Trace.exit above is reached only on success.
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APTMCAST", "objToInt(Object)");
				}
			}
			
			return result;
		}

		/// <summary>
		/// Inverse of stringToVal for the five known integers: 0, -1, 5, 3 and 7 give DISABLED,
		/// ASCF, RELIABLE, NOTR and ENABLED.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string valToString(int iVal)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", new object[] { java.lang.Integer.valueOf(iVal) });
			}

			if (iVal == 0)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", MCAST_DISABLED, 1);
				}
				return MCAST_DISABLED;
			}
			if (iVal == -1)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", MCAST_ASCF, 2);
				}
				return MCAST_ASCF;
			}
			if (iVal == 5)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", MCAST_RELIABLE, 3);
				}
				return MCAST_RELIABLE;
			}
			if (iVal == 3)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", MCAST_NOT_RELIABLE, 4);
				}
				return MCAST_NOT_RELIABLE;
			}
			if (iVal == 7)
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", MCAST_ENABLED, 5);
				}
				return MCAST_ENABLED;
			}
			// Any other integer ends here. For example, 4 produces "Unexpected value: 4", which is
			// passed to getErrorMessage under code JMSADM1016.
			var msg = new java.lang.StringBuilder().append("Unexpected value: ").append(iVal).toString();
			var str = "JMSADM1016";
			msg = ConfigEnvironment.getErrorMessage(str, msg);
			var ex = new JMSException(msg, str);
			if (Trace.isOn)
			{
				Trace.throwing("com.ibm.mq.jms.admin.APTMCAST", "valToString(int)", ex);
			}
			throw ex;
		}

		/// <summary>
		/// Checks the upper-cased text against each accepted value in turn and returns the first
		/// match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", new object[] { s });
			}
			// Matching is case-insensitive because the input is upper-cased first, so "Enabled"
			// and "ENABLED" both give 7.
			var text = java.lang.String.instancehelper_toUpperCase(s);
			if (java.lang.String.instancehelper_equals((object)text, MCAST_DISABLED))
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", java.lang.Integer.valueOf(0), 1);
				}
				return 0;
			}
			// Two spellings share -1, but only ASCF comes back out of valToString.
			if (java.lang.String.instancehelper_equals((object)text, MCAST_ASCF) || java.lang.String.instancehelper_equals((object)text, MCAST_AS_CF))
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", java.lang.Integer.valueOf(-1), 2);
				}
				return -1;
			}
			if (java.lang.String.instancehelper_equals((object)text, MCAST_RELIABLE))
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", java.lang.Integer.valueOf(5), 3);
				}
				return 5;
			}
			if (java.lang.String.instancehelper_equals((object)text, MCAST_NOT_RELIABLE))
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", java.lang.Integer.valueOf(3), 4);
				}
				return 3;
			}
			if (java.lang.String.instancehelper_equals((object)text, MCAST_ENABLED))
			{
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", java.lang.Integer.valueOf(7), 5);
				}
				return 7;
			}
			
			// Indicate the value could not be mapped.
			var ex2 = new BAOException(4, SHORTNAME, text);
			
			// Unlike the other failures in this class, unmatched text raises a BAOException
			// carrying the short name and the upper-cased text rather than a JMSException.
			if (Trace.isOn)
			{
				Trace.throwing("com.ibm.mq.jms.admin.APTMCAST", "stringToVal(String)", ex2);
			}
			
			throw ex2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public APTMCAST()
		{
		}

		/// <summary>
		/// A missing property leaves obj untouched; only an MQTopic target is accepted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				// Reads under the short name key, whereas setPropertyFromObject writes under the
				// long name.
				var property = getProperty("MCAST", props);
				if (property != null)
				{
					int num = objToInt(property);
					// The type check comes after conversion, so a bad value is reported before a
					// wrong target type.
					if (obj is MQTopic)
					{
						try
						{
							((MQTopic)obj).setMulticast(num);
						}
						catch (javax.jms.JMSException ex2)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							// A rejection from setMulticast is reported as a BAOException naming
							// the integer, for example "5". Callers therefore see the same
							// exception type as for unmatched text.
							var ex3 = new BAOException(4, SHORTNAME, java.lang.Integer.toString(num));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex3, 1);
							}
							throw ex3;
						}
					}
					else
					{
						var msg = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						var str = "JMSADM1016";
						msg = ConfigEnvironment.getErrorMessage(str, msg);
						var ex = new JMSException(msg, str);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (BAOException ex7)
			{
				// Both catch clauses only trace and then rethrow with throw;, which keeps the
				// original exception and its stack trace.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex7, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex7, 3);
				}
				throw;
			}
			catch (javax.jms.JMSException ex9)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex9, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)", ex9, 4);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTMCAST", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Only an MQTopic source is accepted; any other object fails with JMSADM1016 before props
		/// is touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTMCAST", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			try
			{
				int num;
				if (obj is MQTopic)
				{
					num = ((MQTopic)obj).getMulticast();
				}
				else
				{
					var msg = "object is an unexpected type";
					var str = "JMSADM1016";
					msg = ConfigEnvironment.getErrorMessage(str, msg);
					var ex = new JMSException(msg, str);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APTMCAST", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				
				// valToString throws for integers outside the five known values, and in that case
				// nothing is written to props.
				props.put("MULTICAST", valToString(num));
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APTMCAST", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTMCAST", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTMCAST", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTMCAST", "longName()", "MULTICAST");
			}
			return LONGNAME;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APTMCAST", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APTMCAST", "shortName()", "MCAST");
			}
			return SHORTNAME;
		}

		/// <summary>
		/// Records the identification string in the trace once, when the type is first used, and
		/// only if tracing is on.
		/// </summary>
		static APTMCAST()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APTMCAST", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APTMCAST.java");
			}
		}
	}
}
