/*
 * Maps a cleanup-interval setting between an admin property map and a connection factory object.
 * setObjectFromProperty reads the value under the short name, accepts either a Long or a decimal
 * string, and passes it to the factory's setCleanupInterval. setPropertyFromObject reads
 * getCleanupInterval back and stores it as a decimal string under the long name. Both methods
 * reject objects that are not connection factories with a JMSException keyed JMSADM1016, and bad
 * values come out as BAOException code 4 naming the short name. Each method wraps its work in
 * trace entry, exit and throw records guarded by Trace.isOn.
 */
using System;

namespace com.ibm.mq.jms.admin
{
	using Trace = com.ibm.msg.client.commonservices.trace.Trace;

	using IKVM.Attributes;

	/*
	 * Class which defines the PropertyAccessor for a Cleanup interval.
	 */
	public class APCLINT : AP
	{
		internal const string copyright_notice = "Licensed Materials - Property of Example Vendor. All Rights Reserved.";

		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APCLINT.java";

		/// <summary>
		/// Key under which setPropertyFromObject writes the interval into the property map.
		/// </summary>
		public const string LONGNAME = "CLEANUPINT";
		/// <summary>
		/// Key that setObjectFromProperty looks up, also passed into each BAOException it raises.
		/// </summary>
		public const string SHORTNAME = "CLINT";

		static APCLINT()
		{
			lo();

			if (Trace.isOn)
			{
				// Records the build identifier once per class load, and only when tracing is
				// enabled.
				Trace.data("com.ibm.mq.jms.admin.APCLINT", "static", "SCCS id", sccsid);
			}

		}

		[Throws(new string[] {
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		}), Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V"), LineNumberTable(new byte[] {
			37, 103, 254, 70, 172, 99, 104, 108,
			162, 251, 77, 249, 160, 64, 103, 176,
			255, 8, 159, 177, 98, 103, 179, 110,
			103, 179, 252, 160, 65, 103, 176, 239,
			0, 200, 255, 2, 78, 250, 106, 103,
			176, 255, 10, 6, 98, 103, 211, 120,
			103, 179, 252, 107, 103, 176, 239, 22,
			127, 2, 103, 107, 107, 103, 179, 252,
			94, 103, 176, 236, 60, 106, 144, 233,
			36, 98, 103, 179, 103, 179, 232, 80,
			103, 176, 229, 47, 98, 103, 179, 103,
			179, 200, 103, 176, 97, 103, 144
		})]
		public override void setObjectFromProperty(object obj, java.util.Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", new object[] {
					obj,
					props
				});
			}

			try
			{
				// A null result means the property is absent; the method then skips all work and
				// returns normally without touching obj.
				object oo = getProperty(SHORTNAME, props);
				long @long;

				if (oo != null)
				{
					// A Long is taken as it is; any other value is cast to string and parsed, so
					// "3600" yields 3600, while "1h" or "" throws NumberFormatException and
					// becomes BAOException code 4 carrying CLINT and the original value.
					if (oo is java.lang.Long)
					{
						@long = ((java.lang.Long) oo).longValue();
					}
					else
					{
						try
						{
							@long = java.lang.Long.parseLong((string) oo);
						}
						catch (java.lang.NumberFormatException e)
						{
							java.lang.NumberFormatException n = e;

							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", n, 1);
							}

							BAOException e1 = new BAOException(4, APCLINT.SHORTNAME, oo);
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", e1, 1);
							}
							throw e1;
						} // end of catch
					}

					// The type check comes after parsing, so a value that fails to parse is
					// reported as BAOException even when obj is also of the wrong type.
					if (obj is MQConnectionFactory)
					{
						try
						{
							((MQConnectionFactory) obj).setCleanupInterval(@long);
						}
						catch (Exception ex)
						{
							// Converts the caught exception to its Java form; a null result means
							// it is not a java.lang.Exception, and it is rethrown untouched
							// instead of being wrapped.
							java.lang.Exception e = IKVM.Runtime.ByteCodeHelper.MapException<java.lang.Exception>(ex, IKVM.Runtime.ByteCodeHelper.MapFlags.None);
							if (e == null)
							{
								throw;
							}
							java.lang.Exception n = e;

							if (Trace.isOn)
							{
								Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", n, 2);
							}

							BAOException.qc();
							// A failure from the setter is reported with the parsed number as
							// text, so an interval of -5 appears as "-5" rather than as the
							// original property value.
							BAOException e2 = new BAOException(4, APCLINT.SHORTNAME, java.lang.Long.toString(@long));
							if (Trace.isOn)
							{
								Trace.throwing(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", e2, 3);
							}

							throw e2;
						} // end of catch
					}
					else
					{
						// The message names obj's runtime class so the trace and error text show
						// what was actually passed in.
						string s = "object supplied as an unexpected type " + java.lang.Object.instancehelper_getClass(obj);
						string msgKey = "JMSADM1016";
						string text = ConfigEnvironment.getErrorMessage(msgKey, s);
						javax.jms.JMSException jMSException = new javax.jms.JMSException(text, msgKey);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", jMSException, 4);
						}

						throw jMSException;
					}
				}
			} // end of try
			catch (BAOException baoe)
			{
				// The BAOExceptions raised above pass through here and are rethrown unchanged
				// after a catch record and a throw record; the distinct probe numbers tell the
				// throw sites apart in trace output.
				BAOException baoe2 = baoe;

				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", baoe2, 3);
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", baoe2, 5);
				}

				throw baoe2;
			} // end of catch
			catch (javax.jms.JMSException jmse)
			{
				// JMSExceptions, including the wrong-type error built above, are traced the same
				// way and rethrown as they are.
				javax.jms.JMSException jmse2 = jmse;

				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", jmse2, 4);
				}

				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)", jmse2, 6);
				}

				throw jmse2;
			} // end of catch
			finally
			{
				// Runs on success and on failure, so a finally record appears in the trace even
				// when an exception leaves the method.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)");
				}

			} // end of finally
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLINT", "setObjectFromProperty(Object,Hashtable)");
			}

			return;
		} // end of method setObjectFromProperty(Object, Hashtable)

		[Throws(new string[] {
			"javax.jms.JMSException"
		}), Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V"), LineNumberTable(new byte[] {
			160, 88, 103, 254, 71, 112, 108, 162,
			102, 102, 104, 105, 103, 178, 200, 214,
			103, 176, 227, 60, 103, 144, 162, 103,
			144
		})]
		public override void setPropertyFromObject(java.util.Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLINT", "setPropertyFromObject(Hashtable,Object)", new object[] {
					props,
					obj
				});
			}

			try
			{
				long li;

				// Both accepted types are read through MQConnectionFactory's getCleanupInterval.
				if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
				{
					li = ((MQConnectionFactory) obj).getCleanupInterval();
				}
				else
				{
					// Unlike the error in setObjectFromProperty, this message does not include
					// obj's class.
					string s = "object is an unexpected type";
					string msgKey = "JMSADM1016";
					string text = ConfigEnvironment.getErrorMessage(msgKey, s);
					javax.jms.JMSException jMSException = new javax.jms.JMSException(text, msgKey);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APCLINT", "setPropertyFromObject(Hashtable,Object)", jMSException);
					}

					throw jMSException;
				}

				// Stores the interval as a decimal string under the long name, so 3600 becomes
				// "3600"; as with Map.put, any earlier entry for that key is replaced.
				props.put(LONGNAME, java.lang.String.valueOf(li));

			} // end of try
			finally
			{
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APCLINT", "setPropertyFromObject(Hashtable,Object)");
				}

			} // end of finally

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLINT", "setPropertyFromObject(Hashtable,Object)");
			}

			return;
		} // end of method setPropertyFromObject(Hashtable, Object)

		/*
		 * NAME          : longName()
		 *
		 * DESCRIPTION   : Returns the Long name of the PropertyAccessor
		 *
		 * ARGUMENTS     : None
		 *
		 * RETURNS       : the Long name of the PropertyAccessor
		 *
		 * RESTRICTIONS  : None
		 */
		[LineNumberTable(new byte[] {
			160, 136, 103, 144, 103, 149
		})]
		public override string longName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLINT", "longName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLINT", "longName()", LONGNAME);
			}

			// Always returns the fixed CLEANUPINT key; the exit trace records the returned value.
			return LONGNAME;
		} // end of method longName()

		/*
		 * NAME          : shortName()
		 *
		 * DESCRIPTION   : Returns the Short name of the PropertyAccessor
		 *
		 * ARGUMENTS     : None
		 *
		 * RETURNS       : the Short name of the PropertyAccessor
		 *
		 * RESTRICTIONS  : None
		 */
		[LineNumberTable(new byte[] {
			160, 150, 103, 144, 103, 149
		})]
		public override string shortName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APCLINT", "shortName()");
			}

			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APCLINT", "shortName()", SHORTNAME);
			}

			// Always returns the fixed CLINT key, the same one setObjectFromProperty uses for its
			// lookup.
			return SHORTNAME;
		} // end of method shortName()

		public static void mk()
		{
		}
	} // end of class APCLINT

} // end of namespace com.ibm.mq.jms.admin
