/*
 * Moves the async-exceptions setting between an admin property map and an MQConnectionFactory. On
 * the read side, setObjectFromProperty takes the value stored under the short name AEX and
 * converts it through the nested APAEXEnum: an Integer passes through and a string is upper-cased
 * and looked up by name. The result goes to setAsyncExceptions. On the write side,
 * setPropertyFromObject turns getAsyncExceptions back into an enum name and stores it under the
 * long name ASYNCEXCEPTION. Bad values raise BAOException, and objects of any other type raise
 * JMSException with code JMSADM1016.
 */
using System;
namespace com.ibm.mq.jms.admin
{
	using global::com.ibm.msg.client.commonservices.trace;
	
	public class APAEX : AP
	{
		public APAEX()
		{
			
		}
		
		/// <summary>
		/// Maps a numeric setting to its enum name by delegating to APAEXEnum.valToString. For
		/// example, -1 gives "ALL" and 1 gives "CONNECTIONBROKEN". Any other number, such as 0,
		/// gives null.
		/// </summary>
		public static string valToString(int mret)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APAEX", "valToString(int)", new object[]
				{
					java.lang.Integer.valueOf(mret)
				});
			}
			string text = APAEX.APAEXEnum.valToString(mret);
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APAEX", "valToString(int)", text);
			}
			return text;
		}
		
		/// <summary>
		/// Name lookup is exact and case-sensitive, so "all" fails here. objectToVal upper-cases
		/// strings before calling this method.
		/// </summary>
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APAEX", "stringToVal(String)", new object[]
				{
					s
				});
			}
			try
			{
				int num = APAEX.APAEXEnum.stringToVal(s);
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APAEX", "stringToVal(String)", java.lang.Integer.valueOf(num));
				}
				return num;
			}
			catch (java.lang.IllegalArgumentException ex)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock("com.ibm.mq.jms.admin.APAEX", "stringToVal(String)", ex);
				}
				// The IllegalArgumentException from the enum lookup of an unknown name is replaced
				// by a BAOException carrying code 4, the short name and the rejected string.
				BAOException ex2 = new BAOException(4, APAEX.SHORTNAME, s);
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APAEX", "stringToVal(String)", ex2);
				}
				throw ex2;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APAEX", "stringToVal(String)");
				}
			}
		}
		
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// The property is looked up by SHORTNAME, while setPropertyFromObject writes under
				// LONGNAME. A null result means the setting is absent, and the factory is then
				// left unchanged.
				object property = AP.getProperty(APAEX.SHORTNAME, props);
				if (property != null)
				{
					// The conversion runs before the type check on obj. An unconvertible string
					// therefore raises BAOException even when obj is not a connection factory.
					int num = APAEX.APAEXEnum.objectToVal(property);
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setAsyncExceptions(num);
						}
						catch (java.lang.Exception ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							BAOException ex2 = new BAOException(4, APAEX.SHORTNAME, java.lang.Integer.toString(num));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					else
					{
						string text = "object supplied as an unexpected type ";
						text = text + global::java.lang.Object.instancehelper_getClass(obj);
						string text2 = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
						global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text2);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (BAOException ex3)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex3, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex3, 3);
				}
				throw ex3;
			}
			catch (global::javax.jms.JMSException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)", ex4, 4);
				}
				throw ex4;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAEX", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		/// <summary>
		/// Reverse of setObjectFromProperty. The stored value is the enum name, so a factory
		/// holding -1 writes "ALL" under "ASYNCEXCEPTION".
		/// </summary>
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAEX", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			string s;
			if (obj is MQConnectionFactory)
			{
				// When the factory holds a number that matches no enum constant, valToString
				// returns null here.
				s = APAEX.valToString(((MQConnectionFactory)obj).getAsyncExceptions());
			}
			else
			{
				string text = "object is an unexpected type";
				string text2 = "JMSADM1016";
				string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
				global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text2);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APAEX", "setPropertyFromObject(Hashtable,Object)", ex);
				}
				throw ex;
			}
			props.put(APAEX.LONGNAME, global::java.lang.String.valueOf(s));
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAEX", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAEX", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAEX", "longName()", APAEX.LONGNAME);
			}
			return APAEX.LONGNAME;
		}
		
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAEX", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAEX", "shortName()", APAEX.SHORTNAME);
			}
			return APAEX.SHORTNAME;
		}
		
		/// <summary>
		/// Traces the source id once, when the class is first initialised.
		/// </summary>
		static APAEX()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APAEX", "static", "SCCS id", APAEX.sccsid);
			}
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APAEX.java";
		
		public const string LONGNAME = "ASYNCEXCEPTION";
		
		public const string SHORTNAME = "AEX";
		
		/// <summary>
		/// Enum-style class pairing each name with the numeric constant the factory uses. The
		/// ordinal (0, 1) is separate from that constant (-1, 1), and only the constant is ever
		/// exchanged with the factory.
		/// </summary>
		[Serializable]
		public sealed class APAEXEnum : global::java.lang.Enum
		{
			public static APAEX.APAEXEnum ALL
			{
				get
				{
					return APAEX.APAEXEnum.allValue;
				}
			}
			
			public static APAEX.APAEXEnum CONNECTIONBROKEN
			{
				get
				{
					return APAEX.APAEXEnum.connectionBrokenValue;
				}
			}
			
			public static APAEX.APAEXEnum valueOf(string name)
			{
				return (APAEX.APAEXEnum)global::java.lang.Enum.valueOf(global::ikvm.@internal.ClassLiteral<APAEX.APAEXEnum>.Value, name);
			}
			
			public static APAEX.APAEXEnum[] values()
			{
				// Returns a copy, so a caller that changes the array cannot change the order or
				// contents seen by valToString.
				return (APAEX.APAEXEnum[])APAEX.APAEXEnum.valuesArray.Clone();
			}
			
			public static int stringToVal(string s)
			{
				if (Trace.isOn)
				{
					Trace.entry("com.ibm.mq.jms.admin.APAEXEnum", "stringToVal(String)", new object[]
					{
						s
					});
				}
				// valueOf throws IllegalArgumentException for an unknown name. It is not caught
				// here, so APAEX.stringToVal is the place where it becomes a BAOException.
				int num = APAEX.APAEXEnum.valueOf(s).jmsConstant;
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APAEXEnum", "stringToVal(String)", java.lang.Integer.valueOf(num));
				}
				return num;
			}
			
			APAEXEnum(string name, int ordinal, int jmsConstant) : base(name, ordinal)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.mq.jms.admin.APAEXEnum", "<init>(int)", new object[]
					{
						java.lang.Integer.valueOf(jmsConstant)
					});
				}
				this.jmsConstant = jmsConstant;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.mq.jms.admin.APAEXEnum", "<init>(int)");
				}
			}
			
			public static string valToString(int i)
			{
				if (Trace.isOn)
				{
					Trace.entry("com.ibm.mq.jms.admin.APAEXEnum", "valToString(int)", new object[]
					{
						java.lang.Integer.valueOf(i)
					});
				}
				string text = null;
				// Linear scan in declaration order that stops at the first match. If two constants
				// ever shared a number, only the earlier name would be returned.
				foreach (APAEX.APAEXEnum value in APAEX.APAEXEnum.values())
				{
					if (value.jmsConstant == i)
					{
						text = value.name();
						break;
					}
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APAEXEnum", "valToString(int)", text);
				}
				return text;
			}
			
			public static int objectToVal(object value)
			{
				if (Trace.isOn)
				{
					Trace.entry("com.ibm.mq.jms.admin.APAEXEnum", "objectToVal(Object)", new object[]
					{
						value
					});
				}
				int result;
				// An Integer is returned unchanged, without being checked against the enum
				// constants. Only strings are validated, through the name lookup.
				if (value is global::java.lang.Integer)
				{
					result = ((global::java.lang.Integer)value).intValue();
				}
				else if (value is string)
				{
					// Upper-casing makes string input case-insensitive, so "connectionbroken"
					// resolves to 1 through APAEX.stringToVal. An unknown name then surfaces as
					// BAOException.
					string text = global::java.lang.String.instancehelper_toUpperCase((string)value);
					result = APAEX.stringToVal(text);
				}
				else
				{
					// Any other type, including null, reaches this branch and raises JMSException
					// with code JMSADM1016.
					string text2 = "value supplied as an unexpected object type ";
					text2 = text2 + global::java.lang.Object.instancehelper_getClass(value);
					string text3 = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text3, text2);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text3);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APAEXEnum", "objectToVal(Object)", ex);
					}
					throw ex;
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APAEXEnum", "objectToVal(Object)", java.lang.Integer.valueOf(result));
				}
				return result;
			}
			
			/// <summary>
			/// Builds both constants and then the values array from them. The array order must
			/// match the ordinals passed to the constructor, because values() and valToString rely
			/// on it.
			/// </summary>
			static APAEXEnum()
			{
				// ALL is stored as -1 and CONNECTIONBROKEN as 1. These are the only two numbers
				// valToString can turn back into names.
				APAEX.APAEXEnum.allValue = new APAEX.APAEXEnum("ALL", 0, -1);
				APAEX.APAEXEnum.connectionBrokenValue = new APAEX.APAEXEnum("CONNECTIONBROKEN", 1, 1);
				APAEX.APAEXEnum.valuesArray = new APAEX.APAEXEnum[]
				{
					APAEX.APAEXEnum.allValue,
					APAEX.APAEXEnum.connectionBrokenValue
				};
			}
			
			internal static APAEX.APAEXEnum allValue;
			
			internal static APAEX.APAEXEnum connectionBrokenValue;
			
			/// <summary>
			/// Numeric value exchanged with MQConnectionFactory. It is set once in the constructor.
			/// </summary>
			private int jmsConstant;
			
			private static APAEX.APAEXEnum[] valuesArray;
		}
	}
}
