/*
 * Converts the clone-support setting of a connection factory between its admin property form and
 * the factory's integer field, in both directions. The property text "ENABLED" or "DISABLED" maps
 * to 1 or 0 through stringToVal, and valToString maps it back. objToInt also accepts a value that
 * is already an Integer. setObjectFromProperty reads the setting under the short name from a
 * property map and applies it to the factory. setPropertyFromObject reads the factory's value and
 * stores it as text under the long name.
 */
using System;
using com.ibm.msg.client.commonservices.trace;
using ikvm.runtime;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Admin property handler for clone support, with short name CLS and long name CLONESUPP,
	/// plugged into the AP base through the overrides below.
	/// </summary>
	public class APCLS : AP
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ml()
		{
		}

		/// <summary>
		/// Runs once before first use of the type; the SCCS id is traced only when tracing is on.
		/// </summary>
		static APCLS()
		{
			com.ibm.mq.jms.admin.AP.lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APCLS", "static", "SCCS id", sccsid);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APCLS()
		{
		}

		/// <summary>
		/// Normalises a raw property value to an int. The value may already be an Integer or may be
		/// text that goes through stringToVal. Any other type, including null, fails with
		/// JMSADM1016.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int objToInt(object value)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APCLS", "objToInt(Object)", new object[]
				{
					value
				});
			}
			int result;
			try
			{
				// An Integer is passed through unchecked, so 5 returns 5 here; range checking is
				// left to the factory setter that later receives it.
				if (value is java.lang.Integer)
				{
					result = ((java.lang.Integer)value).intValue();
				}
				else if (value is string)
				{
					// Text follows the keyword rules, so "Enabled" gives 1 and "no" throws
					// BAOException from stringToVal.
					string s = (string)value;
					result = com.ibm.mq.jms.admin.APCLS.stringToVal(s);
				}
				else
				{
					string text = "value supplied as an unexpected object type";
					string errorCode = "JMSADM1016";
					string text2 = ConfigEnvironment.getErrorMessage(errorCode, text);
					javax.jms.JMSException ex = new javax.jms.JMSException(text2, errorCode);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APCLS", "objToInt(Object)", ex);
					}
					throw ex;
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APCLS", "objToInt(Object)", java.lang.Integer.valueOf(result));
				}
				return result;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APCLS", "objToInt(Object)");
				}
			}
		}

		/// <summary>
		/// Inverse of stringToVal. It accepts only 0 and 1 and throws JMSADM1016 for anything else,
		/// so a factory holding an unexpected value cannot be written out.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string valToString(int i)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APCLS", "valToString(int)", new object[]
				{
					java.lang.Integer.valueOf(i)
				});
			}
			string result;
			if (i == 1)
			{
				result = "ENABLED";
			}
			else if (i == 0)
			{
				result = "DISABLED";
			}
			else
			{
				string errorHint = "broker version unexpected value " + i;
				string errorCode = "JMSADM1016";
				string text = ConfigEnvironment.getErrorMessage(errorCode, errorHint);
				javax.jms.JMSException ex = new javax.jms.JMSException(text, errorCode);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APCLS", "valToString(int)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APCLS", "valToString(int)", (object)result);
			}
			return result;
		}

		/// <summary>
		/// Parses clone-support text case-insensitively: "enabled" becomes "ENABLED", which gives
		/// 1. "DISABLED" gives 0, and any other word raises BAOException with reason 4 naming CLS
		/// and the upper-cased text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APCLS", "stringToVal(String)", new object[]
				{
					s
				});
			}
			// Upper-casing first makes the comparisons case-insensitive; a null argument fails
			// here with NullReferenceException before any check.
			string text = s.ToUpper();
			int result;
			if (text.Equals("ENABLED"))
			{
				result = 1;
			}
			else
			{
				if (!text.Equals("DISABLED"))
				{
					BAOException ex = new BAOException(4, "CLS", text);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APCLS", "stringToVal(String)", ex);
					}
					throw ex;
				}
				result = 0;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APCLS", "stringToVal(String)", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		/// <summary>
		/// Applies the map's CLS entry to a connection factory. It does nothing when the entry is
		/// absent. Conversion or setter failures surface as BAOException, and a non-factory target
		/// raises JMSException.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				object obj2 = AP.getProperty("CLS", props);
				// A missing property leaves the factory unchanged instead of resetting it to a
				// default.
				if (obj2 != null)
				{
					// Conversion happens before the type check on obj, so a bad value is reported
					// even when the target is also of the wrong type.
					int num = com.ibm.mq.jms.admin.APCLS.objToInt(obj2);
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setCloneSupport(num);
						}
						catch (javax.jms.JMSException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							BAOException.qc();
							// A setter rejection is reported with the numeric value that was
							// refused, e.g. "5", not with the setter's own message.
							BAOException ex2 = new BAOException(4, "CLS", java.lang.Integer.toString(num));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					else
					{
						// The message names the actual class received, which helps trace a
						// mismatched factory type.
						string text = "object supplied as an unexpected type " + Util.getClassFromObject(obj);
						string errorCode = "JMSADM1016";
						string text2 = ConfigEnvironment.getErrorMessage(errorCode, text);
						javax.jms.JMSException ex3 = new javax.jms.JMSException(text2, errorCode);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex3, 2);
						}
						throw ex3;
					}
				}
			}
			catch (BAOException ex4)
			{
				// Both catch blocks only add trace records and rethrow with throw, which keeps the
				// original stack trace.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex4, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
				}
				throw;
			}
			catch (javax.jms.JMSException ex5)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex5, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)", ex5, 4);
				}
				throw;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLS", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Writes the factory's clone support into the map as "ENABLED" or "DISABLED" under the
		/// long name CLONESUPP, so an int of 1 becomes "ENABLED".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLS", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				int cloneSupport;
				// Either factory type passes this check; everything else is rejected with
				// JMSADM1016 before any cast.
				if (!(obj is MQTopicConnectionFactory) && !(obj is MQConnectionFactory))
				{
					string text = "object is an unexpected type";
					string errorCode = "JMSADM1016";
					string text2 = ConfigEnvironment.getErrorMessage(errorCode, text);
					javax.jms.JMSException ex = new javax.jms.JMSException(text2, errorCode);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APCLS", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				cloneSupport = ((MQConnectionFactory)obj).getCloneSupport();
				// valToString may throw here, and the map is then left without the entry.
				props.put("CLONESUPP", com.ibm.mq.jms.admin.APCLS.valToString(cloneSupport));
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCLS", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLS", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Long form of the property name; it matches LONGNAME and is the key setPropertyFromObject
		/// writes.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLS", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLS", "longName()", "CLONESUPP");
			}
			return "CLONESUPP";
		}

		/// <summary>
		/// Short form of the property name; it matches SHORTNAME and is the key used for lookup and
		/// in error reports.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLS", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLS", "shortName()", "CLS");
			}
			return "CLS";
		}

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCLS.java";

		public const string LONGNAME = "CLONESUPP";

		public const string SHORTNAME = "CLS";

		/// <summary>
		/// Property text that stringToVal maps to 1, compared after upper-casing.
		/// </summary>
		public const string CLONE_ENABLED = "ENABLED";

		/// <summary>
		/// Property text that stringToVal maps to 0.
		/// </summary>
		public const string CLONE_DISABLED = "DISABLED";
	}
}
