/*
 * Moves the connection-pooling flag between a property map and a connection factory.
 * setObjectFromProperty accepts an Integer, a Boolean or a YES/NO string under "UCP", turns it
 * into a bool and sets it on the factory. setPropertyFromObject reads the flag back and stores YES
 * or NO under "USECONNPOOLING". A string other than YES or NO is rejected with a BAOException. An
 * object that is not an MQConnectionFactory is rejected with a JMSException built from message id
 * JMSADM1016. longName and shortName return the two keys.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using javax.jms;

namespace com.ibm.mq.jms.admin
{
	public class APUCP : AP
	{
		static APUCP()
		{
			lo();
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APUCP", "static", "SCCS id", sccsid);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public APUCP() : base()
		{
		}

		[Throws(new string[] { "com.ibm.mq.jms.admin.BAOException", "javax.jms.JMSException" })]
		[SignatureAttribute("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
			// The default applies only while the parsed value is being built; when the property is
			// absent it is never used.
			bool value = false;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				object property = getProperty("UCP", props);
				bool flag2 = property != null;
				bool flag3 = flag2;
				// A null property skips the whole block, so the factory keeps its current setting
				// and the object's type is not even checked.
				if (flag3)
				{
					// Only the integer 1 means true; 0, 2 or -1 all give false.
					if (property is global::java.lang.Integer)
					{
						int num = ((global::java.lang.Integer)property).intValue();
						value = num == 1;
					}
					else
					{
						if (property is global::java.lang.Boolean)
						{
							value = ((global::java.lang.Boolean)property).booleanValue();
						}
						else
						{
							// Any other value is cast to string and upper-cased, so "yes", "Yes"
							// and "YES" all match the YES value inherited from the base class.
							string text = global::java.lang.String.instancehelper_toUpperCase((string)property);
							if (global::java.lang.String.instancehelper_equals(text, NO))
							{
								value = false;
							}
							else
							{
								bool flag10 = global::java.lang.String.instancehelper_equals(text, YES);
								bool flag11 = flag10;
								// A string matching neither NO nor YES is rejected, and the
								// exception carries the upper-cased text rather than the raw
								// input.
								if (!flag11)
								{
									BAOException ex = new BAOException(4, "UCP", text);
									if (Trace.isOn)
									{
										Trace.throwing(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)", ex, 1);
									}
									throw ex;
								}
								value = true;
							}
						}
					}
					// The type check comes after parsing. A bad value therefore raises
					// BAOException even when the object is also the wrong type.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setUseConnectionPooling(value);
					}
					else
					{
						string reason = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						string messageId = "JMSADM1016";
						string text2 = ConfigEnvironment.getErrorMessage(messageId, reason);
						JMSException ex3 = new JMSException(text2, messageId);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)", ex3, 3);
						}
						throw ex3;
					}
				}
			}
			catch (JMSException ex4)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)", ex4);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)", ex4, 4);
				}
				throw;
			}
			finally
			{
				// Traced on every exit from the try block, whether normal or by exception.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APUCP", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		[SignatureAttribute("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new string[] { "javax.jms.JMSException" })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APUCP", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				String value;
				if (obj is MQConnectionFactory)
				{
					// The boolean is mapped to the base class's YES or NO strings, the same values
					// setObjectFromProperty accepts back.
					int num = ((MQConnectionFactory)obj).getUseConnectionPooling() ? 1 : 0;
					if (num != 0)
					{
						value = YES;
					}
					else
					{
						value = NO;
					}
				}
				else
				{
					string reason = "object is an unexpected type";
					string messageId = "JMSADM1016";
					string text = ConfigEnvironment.getErrorMessage(messageId, reason);
					JMSException ex2 = new JMSException(text, messageId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APUCP", "setPropertyFromObject(Hashtable,Object)", ex2);
					}
					throw ex2;
				}
				if (value != null)
				{
					// Stored under the long name, while setObjectFromProperty reads by the short
					// name "UCP".
					props.put("USECONNPOOLING", value);
				}
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APUCP", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APUCP", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APUCP", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APUCP", "longName()", "USECONNPOOLING");
			}
			return "USECONNPOOLING";
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APUCP", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APUCP", "shortName()", "UCP");
			}
			return "UCP";
		}

		internal new const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APUCP.java";

		public new const string LONGNAME = "USECONNPOOLING";

		public new const string SHORTNAME = "UCP";
	}
}
