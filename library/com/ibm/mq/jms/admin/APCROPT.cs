/*
 * Translates the client reconnect options setting between a property map and an
 * MQConnectionFactory, in both directions. Reading from the map goes through AP.getProperty with
 * the short key, then through APCROPTEnum.objectToVal, and then into setClientReconnectOptions.
 * Writing to the map reads getClientReconnectOptions, turns the number into a name with
 * valToString and stores it under the long key. The nested APCROPTEnum holds the only
 * name-to-number table, with four entries, and every conversion in the class goes through it.
 */
using System;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APCROPT : AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCROPT.java";

		public const string LONGNAME = "CLIENTRECONNECTOPTIONS";

		public const string SHORTNAME = "CROPT";

		/// <summary>
		/// Looks up the value stored under "CROPT" and applies it to a connection factory. If the
		/// key gives null, the method only traces and returns, and the factory is left unchanged.
		/// </summary>
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", new object[2] { obj, props });
			}
			try
			{
				object property = AP.getProperty("CROPT", props);
				if (property != null)
				{
					// An Integer is passed through without checking it against the table. A string
					// is upper-cased and matched by name, so "any" becomes 16777216. An unknown
					// name raises IllegalArgumentException from valueOf, which neither catch
					// clause below handles.
					int num = global::com.ibm.mq.jms.admin.APCROPT.APCROPTEnum.objectToVal(property);
					if (obj is global::com.ibm.mq.jms.MQConnectionFactory)
					{
						// A JMSException from the setter is replaced by a BAOException that
						// carries the short name and the value's name. If the number matches no
						// entry, valToString gives null for that name.
						try
						{
							((global::com.ibm.mq.jms.MQConnectionFactory)obj).setClientReconnectOptions(num);
						}
						catch (JMSException e)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e, 1);
							}
							global::com.ibm.mq.jms.admin.BAOException.qc();
							global::com.ibm.mq.jms.admin.BAOException e2 = new global::com.ibm.mq.jms.admin.BAOException(4, "CROPT", valToString(num));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e2, 1);
							}
							throw e2;
						}
					}
					else
					{
						// Any object that is not an MQConnectionFactory is rejected, but only when
						// a value was found in the map.
						JMSException e6 = new global::javax.jms.JMSException(global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage("JMSADM1016", "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj)), "JMSADM1016");
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e6, 2);
						}
						throw e6;
					}
				}
			}
			catch (BAOException e4)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e4, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e4, 3);
				}
				throw e4;
			}
			catch (JMSException e5)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e5, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)", e5, 4);
				}
				throw e5;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCROPT", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Reverse of setObjectFromProperty: it writes the factory's current option under
		/// "CLIENTRECONNECTOPTIONS", not under the "CROPT" key that the read side looks up. For
		/// example, 33554432 is stored as "DISABLED" and 0 is stored as "ASDEF".
		/// </summary>
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCROPT", "setPropertyFromObject(Hashtable,Object)", new object[2] { props, obj });
			}
			int clientReconnectOptions;
			string text;
			if (obj is global::com.ibm.mq.jms.MQConnectionFactory)
			{
				clientReconnectOptions = ((global::com.ibm.mq.jms.MQConnectionFactory)obj).getClientReconnectOptions();
				text = valToString(clientReconnectOptions);
			}
			else
			{
				JMSException exc = new global::javax.jms.JMSException(global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage("JMSADM1016", "object is an unexpected type"), "JMSADM1016");
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APCROPT", "setPropertyFromObject(Hashtable,Object)", exc);
				}
				throw exc;
			}
			// A number that matches no entry makes valToString return null. In that case nothing
			// is put, and any earlier value under the key stays as it was.
			if (text != null && text != "")
			{
				props.put("CLIENTRECONNECTOPTIONS", text);
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCROPT", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Class-level wrapper that adds tracing around APCROPTEnum.valToString. It returns null
		/// when no constant matches the number.
		/// </summary>
		public static string valToString(int mret)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APCROPT", "valToString(int)", new object[1]
				{
					global::java.lang.Integer.valueOf(mret)
				});
			}
			string result = global::com.ibm.mq.jms.admin.APCROPT.APCROPTEnum.valToString(mret);
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APCROPT", "valToString(int)", result);
			}
			return result;
		}

		/// <summary>
		/// Same lookup as the enum's stringToVal, but an unknown name is turned into a BAOException
		/// with the short name and the rejected string. The match is case-sensitive, so "qmgr"
		/// fails here even though objectToVal would accept it after upper-casing.
		/// </summary>
		public static int stringToVal(string s)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APCROPT", "stringToVal(String)", new object[1] { s });
			}
			int num;
			try
			{
				num = global::com.ibm.mq.jms.admin.APCROPT.APCROPTEnum.stringToVal(s);
			}
			catch (global::java.lang.IllegalArgumentException exc)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock("com.ibm.mq.jms.admin.APCROPT", "stringToVal(String)", exc);
				}
				global::com.ibm.mq.jms.admin.BAOException exc2 = new global::com.ibm.mq.jms.admin.BAOException(4, "CROPT", s);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APCROPT", "stringToVal(String)", exc2);
				}
				throw exc2;
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APCROPT", "stringToVal(String)", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// The long name is the key that setPropertyFromObject writes.
		/// </summary>
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCROPT", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCROPT", "longName()", "CLIENTRECONNECTOPTIONS");
			}
			return "CLIENTRECONNECTOPTIONS";
		}

		/// <summary>
		/// The short name is the key that setObjectFromProperty reads.
		/// </summary>
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCROPT", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCROPT", "shortName()", "CROPT");
			}
			return "CROPT";
		}

		static APCROPT()
		{
			AP.lo();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APCROPT", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCROPT.java");
			}
		}

		/// <summary>
		/// Hand-built enum holding four instances, each pairing a name with an integer constant.
		/// The static constructor fills allValues in ordinal order, 0 to 3, so position in the
		/// array and ordinal match.
		/// </summary>
		public sealed class APCROPTEnum : global::java.lang.Enum
		{
			internal static APCROPTEnum qmgrValue;

			internal static APCROPTEnum anyValue;

			internal static APCROPTEnum disabledValue;

			internal static APCROPTEnum asdefValue;

			/// <summary>
			/// The number sent to and read from the connection factory. The constructor sets it
			/// once, and no member changes it afterwards.
			/// </summary>
			private int jmsConstant;

			private static APCROPTEnum[] allValues;

			public static APCROPTEnum QMGR
			{
				get
				{
					return qmgrValue;
				}
			}

			public static APCROPTEnum ANY
			{
				get
				{
					return anyValue;
				}
			}

			public static APCROPTEnum DISABLED
			{
				get
				{
					return disabledValue;
				}
			}

			public static APCROPTEnum ASDEF
			{
				get
				{
					return asdefValue;
				}
			}

			private APCROPTEnum(string name, int ordinal, int constant)
				: base(name, ordinal)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APCROPTEnum", "<init>(int)", new object[1]
					{
						global::java.lang.Integer.valueOf(constant)
					});
				}
				jmsConstant = constant;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APCROPTEnum", "<init>(int)");
				}
			}

			/// <summary>
			/// Looks up the instance whose name matches exactly and returns its number. For
			/// example, "ANY" gives 16777216. A null name throws NullPointerException, and an
			/// unknown name throws IllegalArgumentException.
			/// </summary>
			public static int stringToVal(string s)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APCROPTEnum", "stringToVal(String)", new object[1] { s });
				}
				int result = valueOf(s).jmsConstant;
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APCROPTEnum", "stringToVal(String)", global::java.lang.Integer.valueOf(result));
				}
				return result;
			}

			/// <summary>
			/// Linear, case-sensitive scan of allValues comparing against name(). The exception
			/// text follows the usual enum wording so that callers see the standard failure
			/// message.
			/// </summary>
			public static APCROPTEnum valueOf(string name)
			{
				if (name == null)
				{
					throw new global::java.lang.NullPointerException("Name is null");
				}
				foreach (APCROPTEnum value in allValues)
				{
					if (value.name() == name)
					{
						return value;
					}
				}
				throw new global::java.lang.IllegalArgumentException("No enum constant com.ibm.mq.jms.admin.APCROPT.APCROPTEnum." + name);
			}

			/// <summary>
			/// Returns a copy, so a caller that changes the array cannot change the lookup table
			/// shared by valueOf and valToString.
			/// </summary>
			public static APCROPTEnum[] values()
			{
				return (APCROPTEnum[])allValues.Clone();
			}

			/// <summary>
			/// Scans the values in order and returns the name of the first one whose number equals
			/// i. For example, 67108864 gives "QMGR". If nothing matches, the method returns null
			/// instead of throwing.
			/// </summary>
			public static string valToString(int i)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APCROPTEnum", "valToString(int)", new object[1]
					{
						global::java.lang.Integer.valueOf(i)
					});
				}
				string result = null;
				foreach (APCROPTEnum value in values())
				{
					if (value.jmsConstant == i)
					{
						result = value.name();
						break;
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APCROPTEnum", "valToString(int)", result);
				}
				return result;
			}

			/// <summary>
			/// Accepts either an Integer, used as it is, or a string, which is upper-cased before
			/// the name lookup. Any other type fails the string cast.
			/// </summary>
			public static int objectToVal(object value)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APCROPTEnum", "objectToVal(Object)", new object[1] { value });
				}
				int result;
				if (value is global::java.lang.Integer)
				{
					result = ((global::java.lang.Integer)value).intValue();
				}
				else
				{
					string upper = global::java.lang.String.instancehelper_toUpperCase((string)value);
					result = stringToVal(upper);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APCROPTEnum", "objectToVal(Object)", global::java.lang.Integer.valueOf(result));
				}
				return result;
			}

			/// <summary>
			/// The instances must exist before allValues is built from them. Until this runs, every
			/// lookup would see a null table. The numbers are 67108864, 16777216, 33554432 and 0,
			/// for QMGR, ANY, DISABLED and ASDEF in that order.
			/// </summary>
			static APCROPTEnum()
			{
				qmgrValue = new APCROPTEnum("QMGR", 0, 67108864);
				anyValue = new APCROPTEnum("ANY", 1, 16777216);
				disabledValue = new APCROPTEnum("DISABLED", 2, 33554432);
				asdefValue = new APCROPTEnum("ASDEF", 3, 0);
				allValues = new APCROPTEnum[4] { qmgrValue, anyValue, disabledValue, asdefValue };
			}
		}
	}
}
