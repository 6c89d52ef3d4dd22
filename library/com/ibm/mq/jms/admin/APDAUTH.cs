/*
 * Converts a connection factory's direct-authentication setting between its administrative text
 * form and its integer code. Reading goes from setObjectFromProperty to a lookup of the short
 * name, then to objToInt (which passes strings to stringToVal), then to setDirectAuth on the
 * factory. Writing goes from getDirectAuth to valToString and then to a put under the long name.
 * The two accepted words map to 0 and 1; they are matched regardless of case on input and written
 * back uppercase.
 */
using System;
using System.Runtime.CompilerServices;
using com.ibm.msg.client.commonservices.j2se;
using com.ibm.msg.client.commonservices.trace;
using IKVM.Attributes;
using IKVM.Runtime;
using javax.jms;
using java.lang;
using java.util;


namespace com.ibm.mq.jms.admin
{
	/// <summary>
	/// Property handler for the AP framework that answers to DAUTH and DIRECTAUTH. It declares no
	/// instance fields, so its methods keep no state between calls.
	/// </summary>
	public class APDAUTH : AP
	{
		[LineNumberTable(48)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APDAUTH()
		{
		}

		/// <summary>
		/// Accepts either a boxed Integer, passed through without any range check, or a string,
		/// resolved by stringToVal. So Integer 5 comes back as 5, while "basic" comes back as 0.
		/// Anything else raises JMSException JMSADM1016, and so does null, because both is tests
		/// are false for null.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 223, 103, 249, 71, 104, 140, 101, 104, 103,
			135, 162, 102, 102, 104, 105, 103, 145, 168, 103,
			149, 199, 103, 143, 227, 61, 162
		})]
		[Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int objToInt(object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APDAUTH", "objToInt(Object)", new object[] { obj });
			}
			try
			{
				int num;
				if (obj is Integer)
				{
					num = (obj as Integer).intValue();
				}
				else if (obj is string)
				{
					string text = obj as string;
					// An unknown word comes out of here as a BAOException from stringToVal, not as
					// a JMSException.
					num = APDAUTH.stringToVal(text);
				}
				else
				{
					string text = "value supplied as an unexpected object type";
					string text2 = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
					JMSException ex = new JMSException(errorMessage, text2);
					if (Trace.isOn)
					{
						Trace.throwing("com.ibm.mq.jms.admin.APDAUTH", "objToInt(Object)", ex);
					}
					throw ex;
				}
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APDAUTH", "objToInt(Object)", Integer.valueOf(num));
				}
				return num;
			}
			finally
			{
				// Runs on both the return and the throw paths, so the trace shows the method was
				// left even when it failed.
				if (Trace.isOn)
				{
					Trace.finallyBlock("com.ibm.mq.jms.admin.APDAUTH", "objToInt(Object)");
				}
			}
		}

		/// <summary>
		/// Inverse of stringToVal for the two known codes: 0 gives "BASIC" and 1 gives
		/// "CERTIFICATE". Any other value, such as 2 or -1, raises JMSException JMSADM1016 with the
		/// number in its message.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 151, 103, 190, 99, 103, 149, 134, 100, 103,
			181, 166, 102, 127, 2, 104, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string valToString(int iVal)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APDAUTH", "valToString(int)", new object[] { Integer.valueOf(iVal) });
			}
			if (iVal == 0)
			{
				object result = "BASIC";
				if (Trace.isOn)
				{
					// The trailing 1 and 2 given to Trace.exit tell the two return points apart in
					// trace output.
					Trace.exit("com.ibm.mq.jms.admin.APDAUTH", "valToString(int)", result, 1);
				}
				return (string)result;
			}
			if (iVal == 1)
			{
				object result = "CERTIFICATE";
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APDAUTH", "valToString(int)", result, 2);
				}
				return (string)result;
			}
			string text = "JMSADM1016";
			string text2 = ConfigEnvironment.getErrorMessage(text, "Unexpected value: " + iVal);
			JMSException ex = new JMSException(text2, text);
			if (Trace.isOn)
			{
				Trace.throwing("com.ibm.mq.jms.admin.APDAUTH", "valToString(int)", ex);
			}
			throw ex;
		}

		/// <summary>
		/// Uppercases the input before comparing, so "Certificate" and "CERTIFICATE" both yield 1.
		/// </summary>
		[Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException"
		})]
		[LineNumberTable(new byte[]
		{
			160, 185, 103, 153, 103, 109, 103, 182, 130, 109,
			103, 182, 162, 109, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int stringToVal(string s)
		{
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.mq.jms.admin.APDAUTH", "stringToVal(String)", new object[] { s });
			}
			// Calling ToUpper on a null string throws NullReferenceException before any match is
			// tried.
			string text = s.ToUpper();
			if (text.Equals("BASIC"))
			{
				object result = Integer.valueOf(0);
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APDAUTH", "stringToVal(String)", result, 1);
				}
				return ((Integer)result).intValue();
			}
			if (text.Equals("CERTIFICATE"))
			{
				object result = Integer.valueOf(1);
				if (Trace.isOn)
				{
					Trace.exit("com.ibm.mq.jms.admin.APDAUTH", "stringToVal(String)", result, 2);
				}
				return ((Integer)result).intValue();
			}
			// The exception carries the uppercased text rather than the caller's spelling,
			// together with code 4 and the short property name.
			BAOException ex = new BAOException(4, "DAUTH", text);
			if (Trace.isOn)
			{
				Trace.throwing("com.ibm.mq.jms.admin.APDAUTH", "stringToVal(String)", ex);
			}
			throw ex;
		}

		/// <summary>
		/// Copies the DAUTH setting from props onto a connection factory. If the property is absent
		/// (null), the factory is left untouched and the method returns normally.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			45, 103, 254, 70, 140, 131, 167, 144, 251, 78,
			249, 106, 103, 176, 255, 8, 6, 98, 103, 211,
			120, 103, 179, 252, 107, 103, 176, 239, 22, 127,
			2, 103, 107, 107, 103, 179, 252, 94, 103, 176,
			236, 60, 106, 144, 233, 36, 98, 103, 179, 103,
			179, 232, 80, 103, 176, 229, 47, 98, 103, 179,
			103, 179, 200, 103, 176, 97, 103, 144
		})]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		[Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			}
			try
			{
				object property = AP.getProperty("DAUTH", props);
				if (property != null)
				{
					int num = APDAUTH.objToInt(property);
					// Only the two connection factory types are accepted. Any other target gets
					// JMSADM1016 with its class in the message.
					if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
					{
						// If setDirectAuth rejects the value, this is reported as a BAOException
						// holding the number as text, for example "7" for 7. Callers therefore see
						// a bad-value error instead of the factory's own JMSException.
						try
						{
							((MQConnectionFactory)obj).setDirectAuth(num);
						}
						catch (JMSException ex)
						{
							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", ex, 1);
							}
							BAOException innerException = new BAOException(4, "DAUTH", "" + num);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", innerException, 1);
							}
							throw innerException;
						}
					}
					else
					{
						string str = "object supplied as an unexpected type ";
						string text = str + java.lang.Object.instancehelper_getClass(obj);
						string text2 = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
						JMSException ex4 = new JMSException(errorMessage, text2);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", ex4, 2);
						}
						throw ex4;
					}
				}
			}
			catch (BAOException ex6)
			{
				// Both outer handlers only trace and rethrow the same exception object, so callers
				// receive exactly what was raised inside the try.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", ex6, 2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", ex6, 3);
				}
				throw ex6;
			}
			catch (JMSException ex7)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", ex7, 3);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)", ex7, 4);
				}
				throw ex7;
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			// Reached only when no exception escaped, so this exit trace is skipped on failure
			// while the finally trace still runs.
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APDAUTH", "setObjectFromProperty(Object,Hashtable)");
			}
		}

		/// <summary>
		/// Reads the factory's direct-authentication code and stores its text form in props.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 72, 103, 254, 71, 112, 108, 162, 102, 102,
			104, 105, 103, 178, 200, 214, 103, 176, 227, 60,
			103, 144, 162, 103, 144
		})]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APDAUTH", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			}
			try
			{
				int val;
				if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
				{
					val = ((MQConnectionFactory)obj).getDirectAuth();
				}
				else
				{
					string text = "object is an unexpected type";
					string text2 = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(text2, text);
					JMSException ex = new JMSException(errorMessage, text2);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APDAUTH", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// The value is stored under DIRECTAUTH, the long name, whereas
				// setObjectFromProperty looks up DAUTH. valToString runs before put, so an unknown
				// code throws and props stays unchanged.
				props.put("DIRECTAUTH", APDAUTH.valToString(val));
			}
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APDAUTH", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APDAUTH", "setPropertyFromObject(Hashtable,Object)");
			}
		}

		/// <summary>
		/// Returns the same text as LONGNAME.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 120, 103, 144, 103, 149
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APDAUTH", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APDAUTH", "longName()", "DIRECTAUTH");
			}
			return "DIRECTAUTH";
		}

		/// <summary>
		/// Returns the same text as SHORTNAME.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			160, 134, 103, 144, 103, 149
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APDAUTH", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APDAUTH", "shortName()", "DAUTH");
			}
			return "DAUTH";
		}

		/// <summary>
		/// Runs once, when the type is first used, and records the sccsid text in the trace only if
		/// tracing is already on at that moment.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159, 130, 165, 103, 155
		})]
		static APDAUTH()
		{
			if (Trace.isOn)
			{
				Trace.data("com.ibm.mq.jms.admin.APDAUTH", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APDAUTH.java");
			}
		}

		internal const string copyright_notice = "Licensed Materials - Property of Example Corp. (c) Copyright Example Corp. 2008, 2011 All Rights Reserved.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APDAUTH.java";

		/// <summary>
		/// LONGNAME and SHORTNAME are the two names this handler answers to.
		/// </summary>
		public const string LONGNAME = "DIRECTAUTH";

		public const string SHORTNAME = "DAUTH";

		/// <summary>
		/// The only two text values accepted on input and produced on output; they map to 0 and 1
		/// respectively.
		/// </summary>
		public const string DAUTH_BASIC = "BASIC";

		public const string DAUTH_CERTIFICATE = "CERTIFICATE";
	}
}
