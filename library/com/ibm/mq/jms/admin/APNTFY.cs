/*
 * Converts one yes/no admin property between a property map and an MQConnectionFactory's
 * outcome-notification flag. setObjectFromProperty looks the value up with AP's getProperty under
 * NOTIFY, reduces an Integer, a java.lang.Boolean or a YES/NO string to one flag, and hands it to
 * setOutcomeNotification. setPropertyFromObject goes the other way, reading getOutcomeNotification
 * and storing AP.YES or AP.NO under OUTCOMENOTIFICATION. longName and shortName report those two
 * keys. A target that is not an MQConnectionFactory raises a JMSException with code JMSADM1016,
 * and entry, exit and throws are traced only while Trace.isOn is set.
 */
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using ikvm.extensions;
using java.lang;
using java.util;
using javax.jms;
using System.Runtime.CompilerServices;

namespace com.ibm.mq.jms.admin
{
	public class APNTFY : AP
	{
		/// <summary>
		/// Identifier string that the static constructor writes to trace once; no method reads it
		/// otherwise.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APNTFY.java";

		/// <summary>
		/// Key used when writing the map, and the value longName returns.
		/// </summary>
		public const string LONGNAME = "OUTCOMENOTIFICATION";

		/// <summary>
		/// Key used when reading the map, and the value shortName returns.
		/// </summary>
		public const string SHORTNAME = "NOTIFY";

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APNTFY()
		{
		}

		/// <summary>
		/// Applies the map's value to the factory. An absent key changes nothing, an unrecognised
		/// string raises BAOException, and a wrong target type raises JMSException.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			27, 103, 254, 70, 172, 134, 104, 108, 101, 101,
			104, 108, 165, 108, 109, 98, 98, 109, 98, 130,
			110, 103, 179, 200, 104, 140, 162, 127, 1, 103,
			106, 107, 103, 179, 244, 82, 103, 176, 231, 60,
			106, 144, 230, 48, 98, 103, 178, 103, 179, 200,
			103, 176, 97, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}
			try
			{
				// A null result means the property is absent, so the method returns normally
				// without touching obj or checking its type.
				object property = getProperty("NOTIFY", props);
				if (property != null)
				{
					int enabled;
					if (property is Integer)
					{
						int intValue = ((Integer)property).intValue();
						// Only exactly 1 enables the flag. Any other integer, such as 0, 2 or -1,
						// gives 0 and raises no error.
						enabled = ((intValue == 1) ? 1 : 0);
					}
					else if (property is java.lang.Boolean)
					{
						enabled = (((java.lang.Boolean)property).booleanValue() ? 1 : 0);
					}
					else
					{
						// Anything that is neither Integer nor Boolean is treated as a string.
						// Upper-casing lets lower- or mixed-case input match the AP constants.
						string text = ((string)property).ToUpper();
						if (text.Equals(AP.NO))
						{
							enabled = 0;
						}
						else
						{
							// Text that matches neither AP.NO nor AP.YES is rejected with
							// BAOException code 4, which carries the key and the upper-cased text.
							if (!text.Equals(AP.YES))
							{
								BAOException ex = new BAOException(4, "NOTIFY", text);
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)", ex, 1);
								}
								throw ex;
							}
							enabled = 1;
						}
					}
					// The type check runs only after parsing, so an invalid value on a wrong
					// target reports the BAOException first.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setOutcomeNotification(enabled != 0);
					}
					else
					{
						// The message includes obj's runtime class to show what was passed instead
						// of a connection factory.
						string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", "object supplied as an unexpected type " + obj.getClass());
						JMSException ex2 = new JMSException(errorMessage, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)", ex2, 3);
						}
						throw ex2;
					}
				}
			}
			catch (JMSException jmsEx)
			{
				// JMSExceptions, including the JMSADM1016 one above, are traced as caught and then
				// rethrown by the bare throw, which keeps the original stack.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)", jmsEx);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)", jmsEx, 4);
				}
				throw;
			}
			finally
			{
				// Runs on every exit path, including thrown exceptions. The exit trace below is
				// reached only on normal completion.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APNTFY", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Writes the factory's flag into props in place as AP.YES or AP.NO under
		/// OUTCOMENOTIFICATION, replacing any earlier entry for that key. There is no catch block,
		/// so the JMSADM1016 exception passes straight out after the finally trace.
		/// </summary>
		[LineNumberTable(new byte[] { 114, 103, 254, 71, 104, 108, 99, 102, 130, 134, 162, 102, 102, 105, 106, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APNTFY", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			try
			{
				string value;
				if (obj is MQConnectionFactory)
				{
					// The bool is turned into 1 or 0 and tested again, so true gives AP.YES and
					// false gives AP.NO.
					value = ((((MQConnectionFactory)obj).getOutcomeNotification() ? 1 : 0) != 0) ? AP.YES : AP.NO;
				}
				else
				{
					string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", "object is an unexpected type");
					JMSException ex = new JMSException(errorMessage, "JMSADM1016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APNTFY", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// value is assigned on the only path that reaches this check.
				if (value != null)
				{
					props.put("OUTCOMENOTIFICATION", value);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APNTFY", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APNTFY", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Trace-wrapped getter that always returns the same constant key as LONGNAME.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 104, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APNTFY", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APNTFY", "longName()", "OUTCOMENOTIFICATION");
			}
			return "OUTCOMENOTIFICATION";
		}

		[LineNumberTable(new byte[] { 160, 118, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APNTFY", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APNTFY", "shortName()", "NOTIFY");
			}
			return "NOTIFY";
		}

		/// <summary>
		/// Runs once before the type is first used and logs the identifier only if tracing is
		/// already on at that moment.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 131, 101, 103, 155 })]
		static APNTFY()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APNTFY", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APNTFY.java");
			}
		}
	}
}
