/*
 * Converts the process-duration setting between an admin property map and an MQConnectionFactory.
 * The text "SHORT" maps to 1, while "UNKNOWN" and "DEFAULT" map to 0, and an Integer passes
 * through as it is. setObjectFromProperty reads the entry, turns it into an int with objToInt and
 * gives it to the factory's setter. setPropertyFromObject reads the int back from the factory,
 * turns it into text with valToString and stores it in the map. The two directions are not
 * symmetric: DEFAULT read in comes back out as "UNKNOWN", because 0 is always written as
 * "UNKNOWN".
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Handles a single admin property through the AP base class; the constants at the end supply
	/// the keys and the accepted words.
	/// </summary>
	public class APPRDUR : AP
	{
		
		[LineNumberTable(new byte[]
		{
			159, 131, 165, 103, 155
		})]
		static APPRDUR()
		{
			AP.lo();
			if (Trace.isOn)
			{
				// Writes the source id string to trace once, when the class loads.
				Trace.data("com.ibm.mq.jms.admin.APPRDUR", "static", "SCCS id", sccsid);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 142, 103, 249, 69, 104, 140, 101, 104, 103,
			135, 162, 102, 102, 104, 105, 103, 145, 168, 103,
			149, 199, 103, 143, 227, 61, 162
		})]
		public static int objToInt(object value)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APPRDUR", "objToInt(Object)", new object[]
				{
					value
				});
			}
			try
			{
				// An Integer is returned without any range check here, so Integer 7 gives 7; only
				// valToString limits values to 0 and 1.
				bool flag2 = value is java.lang.Integer;
				int num;
				if (flag2)
				{
					java.lang.Integer integer = (java.lang.Integer)value;
					num = integer.intValue();
				}
				else
				{
					if (value is string)
					{
						string text = (string)value;
						// Text goes through stringToVal, so a bad word fails with BAOException
						// rather than JMSException; for example, "short" gives 1.
						num = APPRDUR.stringToVal(text);
					}
					else
					{
						// Any other type reaches this branch, and so does null, because null
						// matches neither type test.
						string text = "value supplied as an unexpected object type";
						string message = ConfigEnvironment.getErrorMessage("JMSADM1016", text);
						JMSException ex = new JMSException(message, "JMSADM1016");
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.mq.jms.admin.APPRDUR", "objToInt(Object)", ex);
						}
						throw ex;
					}
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APPRDUR", "objToInt(Object)", java.lang.Integer.valueOf(num));
				}
				return num;
			}
			finally
			{
				// Runs on both the return and the throw paths, so every call leaves a finally
				// record in the trace.
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APPRDUR", "objToInt(Object)");
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			160, 223, 103, 254, 69, 99, 102, 101, 100, 102,
			101, 99, 102, 162, 123, 102, 104, 105, 103, 145,
			168, 103, 144
		})]
		public static string valToString(int i)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APPRDUR", "valToString(int)", new object[]
				{
					java.lang.Integer.valueOf(i)
				});
			}
			string text;
			bool flag2;
			// 0 is written as "UNKNOWN" and 1 as "SHORT".
			if (flag2 = i == 0)
			{
				text = APPRDUR.PROCESSING_UNKNOWN;
			}
			else if (flag2 = i == 1)
			{
				text = APPRDUR.PROCESSING_SHORT;
			}
			else if (flag2 = i == 0)
			{
				text = APPRDUR.PROCESSING_DEFAULT;
			}
			else
			{
				// Any value other than 0 or 1, such as 2 or -1, fails with a JMSADM1016
				// JMSException.
				string text2 = "broker version unexpected value " + i;
				string message = ConfigEnvironment.getErrorMessage("JMSADM1016", text2);
				JMSException ex = new JMSException(message, "JMSADM1016");
				if (Trace.isOn)
				{
					Trace.throwing("com.ibm.mq.jms.admin.APPRDUR", "valToString(int)", ex);
				}
				throw ex;
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APPRDUR", "valToString(int)", text);
			}
			return text;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException" })]
		[LineNumberTable(new byte[]
		{
			160, 188, 103, 185, 135, 109, 98, 98, 109, 98,
			98, 109, 98, 130, 109, 103, 144, 167, 103, 149
		})]
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APPRDUR", "stringToVal(String)", new object[]
				{
					s
				});
			}
			// Upper-casing first makes the match case-insensitive; for example, "Short" becomes
			// "SHORT" and gives 1.
			string text = java.lang.String.instancehelper_toUpperCase(s);
			bool flag2 = java.lang.String.instancehelper_equals(text, APPRDUR.PROCESSING_SHORT);
			int num;
			if (flag2)
			{
				num = 1;
			}
			else
			{
				if (java.lang.String.instancehelper_equals(text, APPRDUR.PROCESSING_UNKNOWN))
				{
					num = 0;
				}
				else
				{
					// DEFAULT gives the same 0 as UNKNOWN, so the two words cannot be told apart
					// once read.
					if (java.lang.String.instancehelper_equals(text, APPRDUR.PROCESSING_DEFAULT))
					{
						num = 0;
					}
					else
					{
						// A word that is not recognised is rejected with the short name and the
						// upper-cased text, so "long" is reported as "LONG".
						BAOException ex = new BAOException(4, APPRDUR.SHORTNAME, text);
						if (Trace.isOn)
						{
							Trace.throwing("com.ibm.mq.jms.admin.APPRDUR", "stringToVal(String)", ex);
						}
						throw ex;
					}
				}
			}
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.mq.jms.admin.APPRDUR", "stringToVal(String)", java.lang.Integer.valueOf(num));
			}
			return num;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			35, 103, 254, 70, 204, 131, 167, 136, 251, 78,
			249, 106, 103, 176, 255, 8, 6, 98, 103, 211,
			120, 103, 179, 252, 107, 103, 176, 239, 22, 127,
			2, 103, 107, 107, 103, 179, 252, 94, 103, 176,
			236, 60, 106, 144, 233, 36, 98, 103, 179, 103,
			179, 232, 80, 103, 176, 229, 47, 98, 103, 179,
			103, 179, 200, 103, 176, 129, 103, 144
		})]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// The map is asked with the short name; when that gives null, the object is left
				// untouched and the method returns normally.
				object property = AP.getProperty(APPRDUR.SHORTNAME, props);
				if (property != null)
				{
					// The value is converted before obj's type is checked, so a bad value fails
					// even when obj is the wrong type.
					int value = APPRDUR.objToInt(property);
					if (obj is MQConnectionFactory)
					{
						try
						{
							MQConnectionFactory mqconnectionFactory = (MQConnectionFactory)obj;
							mqconnectionFactory.setProcessDuration(value);
						}
						catch (JMSException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							// The setter's JMSException is re-raised as a BAOException that names
							// the int value, so callers see the same exception kind as for bad
							// text; the original exception only goes to trace.
							BAOException ex2 = new BAOException(4, APPRDUR.SHORTNAME, java.lang.Integer.toString(value));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					else
					{
						// Any object that is not an MQConnectionFactory fails here, and the outer
						// JMSException handler traces the exception and rethrows it unchanged.
						string text = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string message = ConfigEnvironment.getErrorMessage("JMSADM1016", text);
						JMSException ex3 = new JMSException(message, "JMSADM1016");
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex3, 2);
						}
						throw ex3;
					}
				}
			}
			catch (BAOException ex4)
			{
				// Both outer handlers only add trace records and rethrow the same exception
				// object.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex4, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
				}
				throw ex4;
			}
			catch (JMSException ex6)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex6, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)", ex6, 4);
				}
				throw ex6;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// The exit record is written only when the method completes without an exception.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRDUR", "setObjectFromProperty(Object,Hashtable)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[LineNumberTable(new byte[]
		{
			126, 103, 254, 71, 104, 108, 162, 102, 102, 104,
			105, 103, 178, 232, 69, 167, 209, 103, 176, 227,
			60, 103, 144, 162, 103, 144
		})]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRDUR", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				bool flag2 = obj is MQConnectionFactory;
				int num;
				if (flag2)
				{
					MQConnectionFactory mqconnectionFactory = (MQConnectionFactory)obj;
					// The current value is taken from the factory's getter.
					num = mqconnectionFactory.getProcessDuration();
				}
				else
				{
					string text = "object is an unexpected type";
					string message = ConfigEnvironment.getErrorMessage("JMSADM1016", text);
					JMSException ex = new JMSException(message, "JMSADM1016");
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APPRDUR", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// The conversion runs before put, so a value outside 0 and 1 throws and leaves
				// props unchanged.
				string value = APPRDUR.valToString(num);
				// The entry is stored under the long name, although setObjectFromProperty reads it
				// with the short name.
				props.put(APPRDUR.LONGNAME, value);
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APPRDUR", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRDUR", "setPropertyFromObject(Hashtable,Object)");
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 112, 103, 144, 103, 149
		})]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRDUR", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRDUR", "longName()", APPRDUR.LONGNAME);
			}
			// This is the same key that setPropertyFromObject uses when writing.
			return APPRDUR.LONGNAME;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 126, 103, 144, 103, 149
		})]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APPRDUR", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APPRDUR", "shortName()", APPRDUR.SHORTNAME);
			}
			// This is the key that setObjectFromProperty reads with and that BAOException messages
			// name.
			return APPRDUR.SHORTNAME;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(44)]
		public APPRDUR()
		{
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public new static void nx()
		{
		}
		
		/// <summary>
		/// The map key used when writing the value back.
		/// </summary>
		public const string LONGNAME = "PROCESSDURATION";
		
		/// <summary>
		/// The key used when reading, and the name reported in BAOException.
		/// </summary>
		public const string SHORTNAME = "PROCDUR";
		
		/// <summary>
		/// The only accepted word that maps to 1.
		/// </summary>
		public const string PROCESSING_SHORT = "SHORT";
		
		public const string PROCESSING_UNKNOWN = "UNKNOWN";
		
		/// <summary>
		/// Accepted on input as 0, but never produced on output.
		/// </summary>
		public const string PROCESSING_DEFAULT = "DEFAULT";
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APPRDUR.java";
	}
}
