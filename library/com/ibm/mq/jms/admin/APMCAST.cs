/*
 * Converts the multicast setting of connection factories and topics between a property map and the
 * objects themselves, as one AP property handler. The names DISABLED, NOTR, RELIABLE, ENABLED and
 * ASCF map to 0, 3, 5, 7 and -1 through stringToVal, and back through valToString.
 * setObjectFromProperty reads the map entry, normalises it with objToInt and passes it to the
 * object's setMulticast. setPropertyFromObject reads getMulticast and stores the matching name.
 * Every method wraps its work in trace calls that run only while Trace.isOn is set, and the class
 * keeps no instance state.
 */
#define No_Inlining
#define TRACE
using System;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.mq.jms.admin;
using System.Runtime.CompilerServices;
using java.lang;
using javax.jms;
using java.util;
using IKVM.Attributes;
namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Supplies the multicast-specific overrides of the AP hooks; all conversion helpers are
	/// static, so an instance only carries the overridden methods.
	/// </summary>
	public class APMCAST : com.ibm.mq.jms.admin.AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, " + "5724-L26, 5655-L82                " + "(c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government " + "Users Restricted Rights - Use, duplication or disclosure restricted " + "by GSA ADP Schedule Contract with IBM Corp.";
		/// <summary>
		/// Read only by the static constructor, which writes it to trace when tracing is on.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMCAST.java";
		/// <summary>
		/// LONGNAME is the key setPropertyFromObject writes into the map and the value longName
		/// returns; SHORTNAME is what shortName returns, and the literal "MCAST" used for the
		/// lookup and in BAOException matches it.
		/// </summary>
		public const string LONGNAME = "MULTICAST";
		public const string SHORTNAME = "MCAST";
		/// <summary>
		/// These five spellings are the only ones stringToVal accepts after upper-casing and the
		/// only ones valToString produces, so renaming one changes both directions and any maps
		/// already written.
		/// </summary>
		public const string MCAST_DISABLED = "DISABLED";
		public const string MCAST_ENABLED = "ENABLED";
		public const string MCAST_RELIABLE = "RELIABLE";
		public const string MCAST_NOT_RELIABLE = "NOTR";
		public const string MCAST_ASCF = "ASCF";
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APMCAST()
		{
		}

		/// <summary>
		/// Normalises a property value to its integer form, accepting either a boxed Integer or one
		/// of the five names; any other type raises JMSException code JMSADM1016.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[]
			{
				"com.ibm.mq.jms.admin.BAOException",
				"javax.jms.JMSException"
			})]
		public static int objToInt(object value)
		{
			// Trace calls are guarded by Trace.isOn so argument arrays and boxed values are built
			// only when tracing is active.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMCAST", "objToInt(Object)", new object[] { value });
			}
			try
			{
				int result;
				// An Integer is returned unchanged with no range check, so Integer 9 yields 9 here
				// and is rejected only later, by setMulticast or valToString.
				if (value is java.lang.Integer)
				{
					result = ((java.lang.Integer)value).intValue();
				}
				else
				{
					// Strings go through stringToVal, so "reliable" becomes 5 and an unknown name
					// raises BAOException rather than JMSException.
					if (value is string)
					{
						string text = (string)value;
						result = com.ibm.mq.jms.admin.APMCAST.stringToVal(text);
					}
					else
					{
						// A wrong type, including a null value, gives JMSException while a wrong
						// name gives BAOException, so callers see different exception types for
						// the two failures.
						string text = "value supplied as an unexpected object type";
						string errorCode = "JMSADM1016";
						string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(errorCode, text);
						javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, errorCode);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMCAST", "objToInt(Object)", ex);
						}
						throw ex;
					}
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "objToInt(Object)", java.lang.Integer.valueOf(result));
				}
				return result;
			}
			finally
			{
				// Runs on both the normal return and the thrown paths, so the trace always records
				// leaving the method.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock("com.ibm.mq.jms.admin.APMCAST", "objToInt(Object)");
				}
			}
		}

		/// <summary>
		/// Maps a stored multicast integer back to its name; only 0, 5, 3, 7 and -1 are accepted,
		/// and the trailing number in each exit trace identifies which branch returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public static string valToString(int iVal)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", new object[] { java.lang.Integer.valueOf(iVal) });
			}
			// The tested values are distinct, so the order of these checks does not change the
			// result, only which exit index is traced.
			if (iVal == 0)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", com.ibm.mq.jms.admin.APMCAST.MCAST_DISABLED, 1);
				}
				return com.ibm.mq.jms.admin.APMCAST.MCAST_DISABLED;
			}
			else
			{
				if (iVal == 5)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", com.ibm.mq.jms.admin.APMCAST.MCAST_RELIABLE, 2);
					}
					return com.ibm.mq.jms.admin.APMCAST.MCAST_RELIABLE;
				}
				else
				{
					if (iVal == 3)
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", com.ibm.mq.jms.admin.APMCAST.MCAST_NOT_RELIABLE, 3);
						}
						return com.ibm.mq.jms.admin.APMCAST.MCAST_NOT_RELIABLE;
					}
					else
					{
						if (iVal == 7)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", com.ibm.mq.jms.admin.APMCAST.MCAST_ENABLED, 4);
							}
							return com.ibm.mq.jms.admin.APMCAST.MCAST_ENABLED;
						}
						else
						{
							if (iVal == -1)
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", com.ibm.mq.jms.admin.APMCAST.MCAST_ASCF, 5);
								}
								return com.ibm.mq.jms.admin.APMCAST.MCAST_ASCF;
							}
							else
							{
								// Any other integer fails: for example valToString(4) throws
								// JMSException JMSADM1016 with the detail "Unexpected value: 4".
								string errorCode = "JMSADM1016";
								string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(errorCode, "Unexpected value: " + iVal);
								javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, errorCode);
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMCAST", "valToString(int)", ex);
								}
								throw ex;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Parses a multicast name case-insensitively into its integer, the inverse of valToString
		/// for the five known names.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException" })]
		public static int stringToVal(string s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", new object[] { s });
			}
			// Upper-casing first lets "Enabled" or "notr" match; the upper-cased text, not the
			// caller's original, is what the exception reports.
			string text = java.lang.String.instancehelper_toUpperCase(s);
			if (java.lang.String.instancehelper_equals(text, com.ibm.mq.jms.admin.APMCAST.MCAST_DISABLED))
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", java.lang.Integer.valueOf(0), 1);
				}
				return 0;
			}
			else
			{
				if (java.lang.String.instancehelper_equals(text, com.ibm.mq.jms.admin.APMCAST.MCAST_RELIABLE))
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", java.lang.Integer.valueOf(5), 2);
					}
					return 5;
				}
				else
				{
					if (java.lang.String.instancehelper_equals(text, com.ibm.mq.jms.admin.APMCAST.MCAST_NOT_RELIABLE))
					{
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", java.lang.Integer.valueOf(3), 3);
						}
						return 3;
					}
					else
					{
						if (java.lang.String.instancehelper_equals(text, com.ibm.mq.jms.admin.APMCAST.MCAST_ENABLED))
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", java.lang.Integer.valueOf(7), 4);
							}
							return 7;
						}
						else
						{
							if (java.lang.String.instancehelper_equals(text, com.ibm.mq.jms.admin.APMCAST.MCAST_ASCF))
							{
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", java.lang.Integer.valueOf(-1), 5);
								}
								return -1;
							}
							else
							{
								// For example "maybe" is reported as BAOException(4, "MCAST",
								// "MAYBE").
								com.ibm.mq.jms.admin.BAOException ex = new com.ibm.mq.jms.admin.BAOException(4, "MCAST", text);
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMCAST", "stringToVal(String)", ex);
								}
								throw ex;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Applies the map's multicast entry to a connection factory or topic; when the entry is
		/// absent, the object is left unchanged and the method returns normally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[Throws(new string[]
			{
				"com.ibm.mq.jms.admin.BAOException",
				"javax.jms.JMSException"
			})]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}
			try
			{
				object property = com.ibm.mq.jms.admin.AP.getProperty("MCAST", props);
				// A null lookup result means no entry, so nothing is converted or set.
				if (property != null)
				{
					// Conversion happens before the object type is checked, so an invalid value
					// fails with its own exception even when the target object is also
					// unsupported.
					int num = com.ibm.mq.jms.admin.APMCAST.objToInt(property);
					// Both factory types are set through the MQConnectionFactory setter, so this
					// cast must stay valid for MQTopicConnectionFactory instances too.
					if (obj is com.ibm.mq.jms.MQTopicConnectionFactory || obj is com.ibm.mq.jms.MQConnectionFactory)
					{
						try
						{
							((com.ibm.mq.jms.MQConnectionFactory)obj).setMulticast(num);
						}
						catch (javax.jms.JMSException ex)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							// A setter rejection is rethrown as BAOException carrying the integer
							// as text; for example an Integer 9 entry reaching the setter and
							// being refused is reported as "9". The original JMSException is not
							// attached.
							com.ibm.mq.jms.admin.BAOException ex2 = new com.ibm.mq.jms.admin.BAOException(4, "MCAST", java.lang.Integer.toString(num));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					else if (obj is com.ibm.mq.jms.MQTopic)
					{
						try
						{
							((com.ibm.mq.jms.MQTopic)obj).setMulticast(num);
						}
						catch (javax.jms.JMSException ex)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex, 2);
							}
							// Same wrapping as for factories, with a distinct trace index so the
							// log shows which branch failed.
							com.ibm.mq.jms.admin.BAOException ex2 = new com.ibm.mq.jms.admin.BAOException(4, "MCAST", java.lang.Integer.toString(num));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex2, 2);
							}
							throw ex2;
						}
					}
					else
					{
						// The message includes the runtime class of the target, which helps
						// identify what the caller passed.
						string s = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj).ToString();
						string errorCode = "JMSADM1016";
						string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(errorCode, s);
						javax.jms.JMSException ex3 = new javax.jms.JMSException(errorMessage, errorCode);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex3, 3);
						}
						throw ex3;
					}
				}
			}
			catch (com.ibm.mq.jms.admin.BAOException ex4)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex4, 4);
				}
				throw ex4;
			}
			catch (javax.jms.JMSException ex5)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex5, 4);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)", ex5, 5);
				}
				throw ex5;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// The exit trace is reached only when no exception escaped the try block.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMCAST", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Reads the multicast setting from a factory or topic and writes its name into the map
		/// under "MULTICAST".
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMCAST", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			// Records whether the try block completed, so the finally trace below is emitted only
			// on the failure path and the success path traces it afterwards instead.
			bool flag = false;
			try
			{
				int num;
				// Factory types share the MQConnectionFactory getter, mirroring the setter branch
				// in setObjectFromProperty.
				if (obj is com.ibm.mq.jms.MQTopicConnectionFactory || obj is com.ibm.mq.jms.MQConnectionFactory)
				{
					num = ((com.ibm.mq.jms.MQConnectionFactory)obj).getMulticast();
				}
				else
				{
					// Unsupported objects fail before anything is read or written, leaving the map
					// untouched.
					if (!(obj is com.ibm.mq.jms.MQTopic))
					{
						string errorCode = "JMSADM1016";
						string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(errorCode, "object is an unexpected type");
						javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, errorCode);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMCAST", "setPropertyFromObject(Hashtable,Object)", ex);
						}
						throw ex;
					}
					num = ((com.ibm.mq.jms.MQTopic)obj).getMulticast();
				}
				// valToString runs before put, so a stored value outside the five known integers
				// throws and leaves any existing "MULTICAST" entry in place; otherwise put
				// replaces it.
				props.put("MULTICAST", com.ibm.mq.jms.admin.APMCAST.valToString(num));
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setPropertyFromObject(Hashtable,Object)");
					}
				}
			}
			// On success the finally trace is written here, after the flag has suppressed it
			// inside the finally block.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMCAST", "setPropertyFromObject(Hashtable,Object)");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMCAST", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the long property name, which is also the key setPropertyFromObject writes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMCAST", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMCAST", "longName()", com.ibm.mq.jms.admin.APMCAST.LONGNAME);
			}
			return com.ibm.mq.jms.admin.APMCAST.LONGNAME;
		}

		/// <summary>
		/// Returns the short property name, matching the key setObjectFromProperty looks up and the
		/// name BAOException reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMCAST", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMCAST", "shortName()", com.ibm.mq.jms.admin.APMCAST.SHORTNAME);
			}
			return com.ibm.mq.jms.admin.APMCAST.SHORTNAME;
		}

		/// <summary>
		/// Writes the source identifier to trace once, when the class is first initialised.
		/// </summary>
		static APMCAST()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APMCAST", "static", "SCCS id", sccsid);
			}
		}
	}
}
