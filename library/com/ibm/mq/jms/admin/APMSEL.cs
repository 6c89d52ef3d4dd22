/*
 * Converts a message-selection setting between the two words CLIENT and BROKER and the integers 0
 * and 1, and copies it between a property map and a connection factory. setObjectFromProperty
 * reads the value under MSEL, turns it into a number through objToInt and stringToVal, and passes
 * it to setMessageSelection. setPropertyFromObject goes the other way: it reads
 * getMessageSelection, turns the number into a word with valToString, and stores it under
 * MSGSELECTION. Bad text fails with a BAOException, and other bad input fails with a JMSException
 * using code JMSADM1016. No instance state is kept, and every trace call is guarded by Trace.isOn.
 */
using System;
namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// The two overrides that take a map and an object do the conversion work, and they rely on the
	/// static helpers below for the value mapping. The name methods report the keys these overrides
	/// use.
	/// </summary>
	public class APMSEL : global::com.ibm.mq.jms.admin.AP
	{
		/// <summary>
		/// Instances hold no fields, so one instance can serve any number of factories and maps.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public APMSEL()
		{
		}

		/// <summary>
		/// Upper-cases the text and then compares it with the two words, so "broker" gives 1 and
		/// "Client" gives 0. Callers reach it through objToInt when the stored value is a string.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int stringToVal(string s)
		{
			// Each trace call sits behind Trace.isOn, so when tracing is off no argument arrays or
			// trace strings are built.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMSEL", "stringToVal(String)", new global::System.Object[]
				{
					s
				});
			}
			// Matching ignores case, so "client", "Client" and "CLIENT" all map to 0. A null
			// argument is not checked before this call.
			string text = global::java.lang.String.instancehelper_toUpperCase(s);
			// Each branch below either assigns num or throws, so num is always set when the exit
			// trace runs.
			int num;
			if (global::java.lang.String.instancehelper_equals(text, "CLIENT"))
			{
				num = 0;
			}
			else
			{
				if (global::java.lang.String.instancehelper_equals(text, "BROKER"))
				{
					num = 1;
				}
				else
				{
					// Any other text, including an empty string, fails with a BAOException that
					// names the short key and carries the upper-cased text.
					global::com.ibm.mq.jms.admin.BAOException ex = new global::com.ibm.mq.jms.admin.BAOException(4, "MSEL", text);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMSEL", "stringToVal(String)", ex);
					}
					throw ex;
				}
			}
			// The exit record is written only on success. A throw leaves after the throwing record
			// instead.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMSEL", "stringToVal(String)", global::java.lang.Integer.valueOf(num));
			}
			return num;
		}

		/// <summary>
		/// Accepts either a boxed Integer or a string and returns the selection number, so a map
		/// may hold the setting in either form.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int objToInt(global::System.Object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMSEL", "objToInt(Object)", new global::System.Object[]
				{
					value
				});
			}
			// The finally block writes its trace record on both the return path and the throw
			// path.
			try
			{
				int num;
				if (value is global::java.lang.Integer)
				{
					// An Integer is passed through unchecked, so a value such as 7 reaches the
					// factory, which may reject it there.
					num = ((global::java.lang.Integer)value).intValue();
				}
				else
				{
					// A string is handed to stringToVal. A BAOException for unknown text passes up
					// unwrapped, so the caller still sees the MSEL key in it.
					if (value is string)
					{
						string text = (string)value;
						num = global::com.ibm.mq.jms.admin.APMSEL.stringToVal(text);
					}
					else
					{
						// A null value fails both type tests and ends here, as does a boxed Long
						// holding 1, because only the Integer type is accepted.
						string text = "value supplied as an unexpected object type";
						string text2 = "JMSADM1016";
						// The message text is looked up by the code JMSADM1016 with the
						// description as its insert, and the same code is then attached to the
						// exception. The other JMSException paths in this class follow the same
						// pattern.
						string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text2, text);
						global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text2);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMSEL", "objToInt(Object)", ex);
						}
						throw ex;
					}
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMSEL", "objToInt(Object)", global::java.lang.Integer.valueOf(num));
				}
				return num;
			}
			finally
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock("com.ibm.mq.jms.admin.APMSEL", "objToInt(Object)");
				}
			}
		}

		/// <summary>
		/// Reverse of stringToVal: only 0 and 1 have words, and any other number raises a
		/// JMSException rather than a BAOException.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string valToString(int iVal)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMSEL", "valToString(int)", new global::System.Object[]
				{
					global::java.lang.Integer.valueOf(iVal)
				});
			}
			string text;
			// For example, a factory holding 1 fails this test, matches the next one, and yields
			// "BROKER".
			if (iVal == 0)
			{
				text = "CLIENT";
			}
			else
			{
				if (iVal == 1)
				{
					text = "BROKER";
				}
				else
				{
					// For iVal 2 the insert reads "message selection unexpected value 2".
					string text2 = new global::java.lang.StringBuilder().append("message selection unexpected value ").append(iVal).toString();
					string text3 = "JMSADM1016";
					string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text3, text2);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text3);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMSEL", "valToString(int)", ex);
					}
					throw ex;
				}
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMSEL", "valToString(int)", text);
			}
			return text;
		}

		/// <summary>
		/// Applies the map's MSEL setting to a factory. The value is converted before the target
		/// type is checked.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(global::System.Object obj, global::java.util.Map props)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", new global::System.Object[]
				{
					obj,
					props
				});
			}
			try
			{
				// The setting is looked up under the short name "MSEL". When it is absent (null),
				// the method returns without touching the factory and without raising an error.
				global::System.Object @object = global::com.ibm.mq.jms.admin.AP.getProperty("MSEL", props);
				if (@object != null)
				{
					// Because conversion runs first, bad text such as "SERVER" raises the
					// BAOException even when obj is of the wrong type too.
					int num = global::com.ibm.mq.jms.admin.APMSEL.objToInt(@object);
					// Only objects of type MQConnectionFactory are accepted as the target here.
					// Any other object takes the else branch and fails.
					if (obj is global::com.ibm.mq.jms.MQConnectionFactory)
					{
						try
						{
							((global::com.ibm.mq.jms.MQConnectionFactory)obj).setMessageSelection(num);
						}
						catch (global::javax.jms.JMSException ex)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							// A factory rejecting the number is reported as a BAOException
							// carrying the short name and the number as text, for example "1", so
							// callers see the same error kind as for bad input text.
							global::com.ibm.mq.jms.admin.BAOException ex2 = new global::com.ibm.mq.jms.admin.BAOException(4, "MSEL", global::java.lang.Integer.toString(num));
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex2, 1);
							}
							throw ex2;
						}
					}
					else
					{
						// The message includes the runtime class of obj. A null obj would fail
						// inside getClass before this error is built.
						string text = new global::java.lang.StringBuilder().append("object supplied as an unexpected type ").append(global::java.lang.Object.instancehelper_getClass(obj)).toString();
						string text2 = "JMSADM1016";
						string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text2, text);
						global::javax.jms.JMSException ex3 = new global::javax.jms.JMSException(errorMessage, text2);
						if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex3, 2);
						}
						throw ex3;
					}
				}
			}
			catch (global::com.ibm.mq.jms.admin.BAOException ex4)
			{
				// Both outer handlers only add trace records and then rethrow with a bare throw,
				// so callers get the original exception object with its original stack.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex4, 2);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex4, 3);
				}
				throw;
			}
			catch (global::javax.jms.JMSException ex5)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex5, 3);
				}
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)", ex5, 4);
				}
				throw;
			}
			finally
			{
				// The finally record is written whether the body returns normally or throws.
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only when no exception escaped, including the case where the setting was
			// absent.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMSEL", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Copies the factory's selection into the map as a word. When the factory holds something
		/// other than 0 or 1, valToString throws and the map is left unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::IKVM.Attributes.Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(global::java.util.Map props, global::System.Object obj)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMSEL", "setPropertyFromObject(Hashtable,Object)", new global::System.Object[]
				{
					props,
					obj
				});
			}
			// Set only after the try body completes, so the finally block traces a finally record
			// only on the exception path. The normal path records its own just below.
			bool flag = false;
			try
			{
				// A topic factory is accepted by name as well as the general factory type, and the
				// cast on the next line treats both as MQConnectionFactory, so getMessageSelection
				// is read through that type.
				if (obj is global::com.ibm.mq.jms.MQTopicConnectionFactory || obj is global::com.ibm.mq.jms.MQConnectionFactory)
				{
					// Any JMSException from the getter or from valToString is not caught here. It
					// leaves through the finally block, which traces because flag is still false.
					int messageSelection = ((global::com.ibm.mq.jms.MQConnectionFactory)obj).getMessageSelection();
					string value = global::com.ibm.mq.jms.admin.APMSEL.valToString(messageSelection);
					// The value is written under the long name "MSGSELECTION" and always holds one
					// of the two upper-case words, never the number.
					props.put("MSGSELECTION", value);
				}
				else
				{
					string text = "object is an unexpected type";
					string text2 = "JMSADM1016";
					string errorMessage = global::com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text2, text);
					global::javax.jms.JMSException ex = new global::javax.jms.JMSException(errorMessage, text2);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMSEL", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				flag = true;
			}
			finally
			{
				if (!flag)
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMSEL", "setPropertyFromObject(Hashtable,Object)");
					}
				}
			}
			// On the normal path this record stands in for the finally record that the finally
			// block skipped, so each call logs exactly one finally record.
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMSEL", "setPropertyFromObject(Hashtable,Object)");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMSEL", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Reports the key that setPropertyFromObject writes into the map.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMSEL", "longName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMSEL", "longName()", "MSGSELECTION");
			}
			// Must match LONGNAME, the key that setPropertyFromObject writes.
			return "MSGSELECTION";
		}

		/// <summary>
		/// Reports the key that setObjectFromProperty reads from the map.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMSEL", "shortName()");
			}
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMSEL", "shortName()", "MSEL");
			}
			// Must match SHORTNAME, the key that setObjectFromProperty reads and puts into its
			// error reports.
			return "MSEL";
		}

		/// <summary>
		/// Runs once, when the type is first initialised. If tracing is on at that moment, it
		/// records the identifier text through Trace.data.
		/// </summary>
		static APMSEL()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APMSEL", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMSEL.java");
			}
		}

		/// <summary>
		/// This long key is used only when writing a map. Reading uses SHORTNAME, so a map filled
		/// by setPropertyFromObject is read back only if getProperty also matches this key.
		/// </summary>
		public const string LONGNAME = "MSGSELECTION";

		/// <summary>
		/// Used as the lookup key and as the property name inside every BAOException this class
		/// raises.
		/// </summary>
		public const string SHORTNAME = "MSEL";

		/// <summary>
		/// This word maps to 0 in stringToVal and valToString.
		/// </summary>
		public const string MSEL_CLIENT = "CLIENT";

		/// <summary>
		/// This word maps to 1 in stringToVal and valToString.
		/// </summary>
		public const string MSEL_BROKER = "BROKER";

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		/// <summary>
		/// This is the same text that the static constructor passes to Trace.data. Nothing in this
		/// class reads this constant, because the constructor repeats the literal instead.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMSEL.java";
	}
}
