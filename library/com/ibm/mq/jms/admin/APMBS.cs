/*
 * Maps an MQConnectionFactory's message batch size to and from a property table.
 * setObjectFromProperty looks up the value with the short name MBS, accepts either a
 * java.lang.Integer or a numeric string, and passes the number to setMsgBatchSize.
 * setPropertyFromObject reads getMsgBatchSize and stores it as a string under the long name
 * MSGBATCHSZ. Both methods reject an object that is not an MQConnectionFactory with a JMSException
 * coded JMSADM1016, and all tracing is gated by Trace.isOn.
 */
namespace com.ibm.mq.jms.admin
{
	public class APMBS : AP
	{
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMBS.java";

		/// <summary>
		/// Written back by setPropertyFromObject as the key, while setObjectFromProperty looks the
		/// value up with SHORTNAME.
		/// </summary>
		public const string LONGNAME = "MSGBATCHSZ";

		public const string SHORTNAME = "MBS";

		private const string CLASS_NAME = "com.ibm.mq.jms.admin.APMBS";

		private const string SET_OBJECT = "setObjectFromProperty(Object,Hashtable)";

		private const string SET_PROPERTY = "setPropertyFromObject(Hashtable,Object)";

		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASS_NAME, SET_OBJECT, new object[] { obj, props });
			}
			try
			{
				object text = getProperty(SHORTNAME, props);
				// A missing property leaves the method with no effect at all: obj is neither
				// changed nor type-checked.
				if (text != null)
				{
					// Filled either directly from an Integer or by parsing a string, so both "25"
					// and Integer 25 give 25.
					int num2;
					if (text is java.lang.Integer)
					{
						num2 = ((java.lang.Integer)text).intValue();
					}
					else
					{
						try
						{
							// A value that is neither an Integer nor a string fails this cast with
							// a runtime cast error, which the typed catches below do not handle.
							num2 = java.lang.Integer.parseInt((string)text);
						}
						catch (java.lang.NumberFormatException ex4)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASS_NAME, SET_OBJECT, ex4, 1);
							}
							// Non-numeric text such as "abc" becomes a BAOException with code 4
							// that carries the raw text. The NumberFormatException itself is not
							// attached.
							com.ibm.mq.jms.admin.BAOException ex = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, text);
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASS_NAME, SET_OBJECT, ex, 1);
							}
							throw ex;
						}
					}
					// The type check comes after parsing, so a bad value is reported before a
					// wrong object type.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory)obj).setMsgBatchSize(num2);
						}
						catch (java.lang.Exception ex3)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASS_NAME, SET_OBJECT, ex3, 2);
							}
							com.ibm.mq.jms.admin.BAOException.qc();
							// When the factory's setter rejects the number, the error carries the
							// number as text (25 gives "25") and the setter's own exception is
							// dropped.
							com.ibm.mq.jms.admin.BAOException ex = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, java.lang.Integer.toString(num2));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASS_NAME, SET_OBJECT, ex, 3);
							}
							throw ex;
						}
					}
					else
					{
						string text2 = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(java.lang.Object.instancehelper_getClass(obj)).toString();
						string text3 = "JMSADM1016";
						string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text3, text2);
						javax.jms.JMSException ex6 = new javax.jms.JMSException(errorMessage, text3);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						{
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASS_NAME, SET_OBJECT, ex6, 4);
						}
						throw ex6;
					}
				}
			}
			catch (com.ibm.mq.jms.admin.BAOException ex5)
			{
				// Both handlers only add trace records and rethrow with "throw;", so callers still
				// see the original exception and its stack.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASS_NAME, SET_OBJECT, ex5, 3);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASS_NAME, SET_OBJECT, ex5, 5);
				}
				throw;
			}
			catch (javax.jms.JMSException ex7)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, CLASS_NAME, SET_OBJECT, ex7, 4);
				}
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASS_NAME, SET_OBJECT, ex7, 6);
				}
				throw;
			}
			finally
			{
				// Runs on both normal and exceptional exit. The exit trace below is reached only
				// when no exception escaped.
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASS_NAME, SET_OBJECT);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASS_NAME, SET_OBJECT);
			}
		}

		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASS_NAME, SET_PROPERTY, new object[] { props, obj });
			}
			try
			{
				// Only MQConnectionFactory instances are supported here, and any other object
				// fails with JMSADM1016.
				if (obj is MQConnectionFactory)
				{
					int msgBatchSize = ((MQConnectionFactory)obj).getMsgBatchSize();
					// Stored as a decimal string, so 50 becomes "50". Feeding it back through
					// setObjectFromProperty therefore takes the parseInt branch.
					props.put(LONGNAME, java.lang.String.valueOf(msgBatchSize));
				}
				else
				{
					string text = "object is an unexpected type";
					string text2 = "JMSADM1016";
					string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text2, text);
					javax.jms.JMSException ex = new javax.jms.JMSException(errorMessage, text2);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, CLASS_NAME, SET_PROPERTY, ex);
					}
					throw ex;
				}
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, CLASS_NAME, SET_PROPERTY);
				}
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASS_NAME, SET_PROPERTY);
			}
		}

		/// <summary>
		/// Both name methods return the constants unchanged and only add entry and exit trace.
		/// </summary>
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASS_NAME, "longName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASS_NAME, "longName()", LONGNAME);
			}
			return LONGNAME;
		}

		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, CLASS_NAME, "shortName()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, CLASS_NAME, "shortName()", SHORTNAME);
			}
			return SHORTNAME;
		}

		public APMBS()
		{
		}

		static APMBS()
		{
			AP.lo();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				// The sccsid string is traced once, when the type is first initialized, and only
				// if tracing is on at that moment.
				com.ibm.msg.client.commonservices.trace.Trace.data(CLASS_NAME, "static", "SCCS id", sccsid);
			}
		}
	}
}
