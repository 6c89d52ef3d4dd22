/*
 * Maps one yes/no admin property to and from the optimistic-publication flag of an
 * MQConnectionFactory. setObjectFromProperty fetches the entry under OPTPUB through AP's
 * getProperty, accepts an Integer, a java.lang.Boolean or a YES/NO string, and calls
 * setOptimisticPublication with the result. setPropertyFromObject reads getOptimisticPublication
 * and puts AP.YES or AP.NO under OPTIMISTICPUBLICATION. longName and shortName return those keys.
 * Targets that are not an MQConnectionFactory are refused with a JMSException coded JMSADM1016,
 * and tracing calls happen only while Trace.isOn is true.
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
	public class APOPPUB : AP
	{
		/// <summary>
		/// Identifier text that the static constructor sends to trace; nothing else reads it.
		/// </summary>
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APOPPUB.java";

		/// <summary>
		/// Key under which setPropertyFromObject stores the value; longName returns it.
		/// </summary>
		public const string LONGNAME = "OPTIMISTICPUBLICATION";

		/// <summary>
		/// Key used to look the value up in setObjectFromProperty; shortName returns it.
		/// </summary>
		public const string SHORTNAME = "OPTPUB";

		[LineNumberTable(42)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APOPPUB()
		{
		}

		/// <summary>
		/// Sets the factory's optimistic-publication flag from the map. A missing entry is a no-op,
		/// a bad string raises BAOException, and a non-factory target raises JMSException.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			27, 103, 254, 70, 172, 134, 104, 108, 101, 101,
			104, 108, 133, 108, 109, 98, 98, 109, 98, 130,
			110, 103, 179, 232, 69, 104, 140, 162, 127, 1,
			103, 106, 107, 103, 179, 244, 82, 103, 176, 231,
			60, 106, 144, 230, 48, 98, 103, 178, 103, 179,
			200, 103, 176, 97, 103, 144
		})]
		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}
			try
			{
				// Null means no such entry, so the method ends quietly and obj's type is never
				// examined.
				object property = getProperty("OPTPUB", props);
				if (property != null)
				{
					int enabled;
					if (property is Integer)
					{
						int intValue = ((Integer)property).intValue();
						// The flag is on only for the integer 1. For example, 5 or -1 turn it off
						// rather than raising an error.
						enabled = ((intValue == 1) ? 1 : 0);
					}
					else if (property is java.lang.Boolean)
					{
						enabled = (((java.lang.Boolean)property).booleanValue() ? 1 : 0);
					}
					else
					{
						// The remaining case is read as a string and upper-cased, so case does not
						// matter when comparing with AP.NO and AP.YES.
						string text = ((string)property).ToUpper();
						if (text.Equals(AP.NO))
						{
							enabled = 0;
						}
						else
						{
							// A string equal to neither constant produces BAOException code 4,
							// carrying the key and the offending upper-cased text.
							if (!text.Equals(AP.YES))
							{
								BAOException ex = new BAOException(4, "OPTPUB", text);
								if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								{
									com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)", ex, 1);
								}
								throw ex;
							}
							enabled = 1;
						}
					}
					// The value is validated before the target type, so a bad value is reported
					// even when obj is also the wrong type.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setOptimisticPublication(enabled != 0);
					}
					else
					{
						// The runtime class of obj goes into the message text to identify the
						// rejected target.
						string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", "object supplied as an unexpected type " + obj.getClass());
						JMSException ex2 = new JMSException(errorMessage, "JMSADM1016");
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)", ex2, 3);
						}
						throw ex2;
					}
				}
			}
			catch (JMSException jmsEx)
			{
				// Any JMSException from the block, such as the JMSADM1016 one, is logged as caught
				// and as thrown, then rethrown unchanged by the bare throw.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)", jmsEx);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)", jmsEx, 4);
				}
				throw;
			}
			finally
			{
				// The finally trace fires whether the block returns or throws, whereas the exit
				// trace after it fires only on success.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APOPPUB", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Copies the factory's flag into props as AP.YES or AP.NO under OPTIMISTICPUBLICATION,
		/// overwriting any existing entry. It has only a finally clause, so errors leave without a
		/// catch trace.
		/// </summary>
		[LineNumberTable(new byte[] { 114, 103, 254, 71, 104, 108, 99, 102, 130, 134, 162, 102, 102, 105, 106, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144 })]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APOPPUB", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			try
			{
				string value;
				if (obj is MQConnectionFactory)
				{
					// The bool is converted to 1 or 0 and compared back, so true maps to AP.YES
					// and false maps to AP.NO.
					value = ((((MQConnectionFactory)obj).getOptimisticPublication() ? 1 : 0) != 0) ? AP.YES : AP.NO;
				}
				else
				{
					string errorMessage = ConfigEnvironment.getErrorMessage("JMSADM1016", "object is an unexpected type");
					JMSException ex = new JMSException(errorMessage, "JMSADM1016");
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APOPPUB", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// Reached only after value has been assigned from one of the two AP constants.
				if (value != null)
				{
					props.put("OPTIMISTICPUBLICATION", value);
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APOPPUB", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APOPPUB", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Traces entry and exit and returns the same key as LONGNAME.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 104, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APOPPUB", "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APOPPUB", "longName()", "OPTIMISTICPUBLICATION");
			}
			return "OPTIMISTICPUBLICATION";
		}

		/// <summary>
		/// Traces entry and exit and returns the same key as SHORTNAME.
		/// </summary>
		[LineNumberTable(new byte[] { 160, 118, 103, 144, 103, 149 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APOPPUB", "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APOPPUB", "shortName()", "OPTPUB");
			}
			return "OPTPUB";
		}

		/// <summary>
		/// Runs once before first use of the type; the identifier is logged only if tracing is
		/// enabled at that point.
		/// </summary>
		[LineNumberTable(new byte[] { 159, 131, 101, 103, 155 })]
		static APOPPUB()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APOPPUB", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APOPPUB.java");
			}
		}
	}
}
