/*
 * Copies a description between an admin property map and an MQ destination or connection factory.
 * setObjectFromProperty reads the value stored under the short key and applies it to the object.
 * setPropertyFromObject reads the object's description and stores it under the long key, so the
 * two directions use different map keys. Both methods accept only MQDestination or
 * MQConnectionFactory targets and report any other type as a JMSException with code JMSADM1016.
 * Every method wraps its work in trace calls that run only while Trace.isOn is true, and that flag
 * is checked afresh at each call.
 */
namespace com.ibm.mq.jms.admin
{
	using System.Runtime.CompilerServices;
	using global::IKVM.Attributes;

	public class APDESC : AP
	{
		/// <summary>
		/// Key under which setPropertyFromObject stores the description, and the value that
		/// longName returns.
		/// </summary>
		public const string LONGNAME = "DESCRIPTION";

		/// <summary>
		/// Key that setObjectFromProperty looks up in the map, and the value that shortName
		/// returns.
		/// </summary>
		public const string SHORTNAME = "DESC";

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void na()
		{
		}

		[LineNumberTable(46)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public APDESC()
		{
		}

		[Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		})]
		[LineNumberTable(new byte[]
		{
			37, 103, 254, 70, 145, 134, 104, 140, 101, 104, 140, 162, 127, 1, 102, 104,
			105, 103, 179, 244, 82, 103, 176, 231, 60, 106, 144, 230, 48, 98, 103, 178,
			103, 179, 200, 103, 176, 97, 103, 144
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, global::java.util.Map props)
		{
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APDESC", "setObjectFromProperty(Object,Hashtable)", new object[2]
                {
                    obj,
                    props
                });
            }

            try
            {
                // The looked-up value is cast straight to string, so a non-string object stored
                // under the key fails the cast rather than being converted.
                string text = (string)AP.getProperty("DESC", props);
                // When the key yields null, nothing is set and the type of obj is never checked,
                // so an object of any type passes without error in that case.
                if (text != null)
                {
                    if (obj is MQDestination)
                    {
                        ((MQDestination)obj).setDescription(text);
                    }
                    else if (obj is MQConnectionFactory)
                    {
                        ((MQConnectionFactory)obj).setDescription(text);
                    }
                    else
                    {
                        // This message includes the runtime class of obj, which the matching
                        // message in setPropertyFromObject does not.
                        string reason = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
                        string text2 = "JMSADM1016";
                        string message = ConfigEnvironment.getErrorMessage(text2, reason);
                        // The same code is used both to build the message text and as the
                        // exception's error code.
                        global::javax.jms.JMSException ex = new global::javax.jms.JMSException(message, text2);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APDESC", "setObjectFromProperty(Object,Hashtable)", ex, 2);
                        }
                        // This throw is caught by the catch block below. A wrong-type failure is
                        // therefore traced once here with probe 2, and again as caught and
                        // rethrown with probe 3.
                        throw ex;
                    }
                }
            }
            catch (global::javax.jms.JMSException jmsException)
            {
                // Only JMSException is caught here, so any other exception type leaves the method
                // without these catch traces and still passes through finally.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APDESC", "setObjectFromProperty(Object,Hashtable)", jmsException);
                }
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APDESC", "setObjectFromProperty(Object,Hashtable)", jmsException, 3);
                }
                // The bare throw rethrows the same exception object with its original stack trace.
                throw;
            }
            finally
            {
                // Runs on both success and failure, so a normal return logs the finally trace
                // before the exit trace, and an escaping exception logs the finally trace with no
                // exit trace.
                if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APDESC", "setObjectFromProperty(Object,Hashtable)");
                }
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APDESC", "setObjectFromProperty(Object,Hashtable)");
            }
        }

		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		[Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			104, 103, 254, 71, 104, 140, 98, 104, 140, 162, 102, 102, 104, 105, 103, 178,
			168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144
		})]
        public override void setPropertyFromObject(global::java.util.Map props, object obj)
		{
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APDESC", "setPropertyFromObject(Hashtable,Object)", new object[2]
                {
                    props,
                    obj
                });
            }

            // flag is set only when the try body completes, so the finally block traces only when
            // an exception is leaving.
            bool flag = false;
            try
            {
                string text;
                if (obj is MQDestination)
                {
                    text = ((MQDestination)obj).getDescription();
                }
                else
                {
                    // Anything that is neither a destination nor a connection factory is rejected
                    // before the cast below, so that cast cannot fail.
                    if (!(obj is MQConnectionFactory))
                    {
                        string reason = "object is an unexpected type";
                        string text2 = "JMSADM1016";
                        string message = ConfigEnvironment.getErrorMessage(text2, reason);
                        global::javax.jms.JMSException ex = new global::javax.jms.JMSException(message, text2);
                        if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
                        {
                            com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APDESC", "setPropertyFromObject(Hashtable,Object)", ex);
                        }
                        throw ex;
                    }

                    text = ((MQConnectionFactory)obj).getDescription();
                }

                // A null description leaves the map untouched instead of storing null, so any
                // existing DESCRIPTION entry keeps its value.
                if (text != null)
                {
                    props.put(LONGNAME, text);
                }

                flag = true;
            }
            finally
            {
                if (!flag && com.ibm.msg.client.commonservices.trace.Trace.isOn)
                {
                    com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APDESC", "setPropertyFromObject(Hashtable,Object)");
                }
            }
            // On a normal return the finally trace is logged here instead. Each call therefore
            // yields exactly one finally trace, followed by the exit trace only when no exception
            // escaped.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APDESC", "setPropertyFromObject(Hashtable,Object)");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APDESC", "setPropertyFromObject(Hashtable,Object)");
            }
        }

		[LineNumberTable(new byte[]
		{
			160, 95, 103, 144, 103, 149
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
        public override string longName()
		{
            // Returns a constant and reads no instance state; the trace calls only mark entry and
            // exit.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APDESC", "longName()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                // The result is passed to the exit trace so that the trace records what was
                // returned.
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APDESC", "longName()", LONGNAME);
            }
            return APDESC.LONGNAME;
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTable(new byte[]
		{
			160, 109, 103, 144, 103, 149
		})]
        public override string shortName()
		{
            // Same shape as longName, returning the key that setObjectFromProperty reads.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APDESC", "shortName()");
            }
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APDESC", "shortName()", SHORTNAME);
            }
            return APDESC.SHORTNAME;
        }

		[LineNumberTable(new byte[]
		{
			159, 130, 101, 103, 155
		})]
		static APDESC()
		{
			// Runs once, before APDESC is first used, and calls AP.lo before the optional trace of
			// this class's identifier string.
			AP.lo();
            // The identifier string is logged only if tracing is already on when the type is
            // initialised.
            if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
            {
                com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APDESC", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APDESC.java");
            }
        }
    }
}
