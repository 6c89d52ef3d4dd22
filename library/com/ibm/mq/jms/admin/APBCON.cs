/*
 * Maps the broker control queue property between a string-keyed property map and a connection
 * factory. setObjectFromProperty reads the value under the short key BCON and passes it to
 * setBrokerControlQueue. setPropertyFromObject reads it back with getBrokerControlQueue and stores
 * it under BROKERCONQ. Unlike the application-name handler, it makes no length check, so any
 * non-null string, even an empty one, reaches the factory. Tracing runs only while Trace.isOn is
 * set.
 */
namespace com.ibm.mq.jms.admin
{
	using System;
	using System.Runtime.CompilerServices;
	using global::com.ibm.msg.client.commonservices.trace;
	using global::com.ibm.msg.client.commonservices.j2se;
	using global::System.Collections;
	using global::IKVM.Attributes;
	using global::IKVM.Runtime;
	using global::java.io;
	using global::java.lang;
	using global::java.util;
	using global::javax.jms;
	using global::javax.naming;
	using global::javax.naming.directory;
	using global::javax.naming.spi;

	/// <summary>
	/// Handler for the broker control queue property; it adds no instance fields beyond the
	/// constants at the end.
	/// </summary>
	public class APBCON : AP
	{
        /// <summary>
        /// Empty body; calling it forces the static constructor to run first, as C# does before any
        /// static member of a type with an explicit static constructor is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void staticInit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(46)]
        public APBCON() : base()
		{
		}

        [LineNumberTable(new byte[]
		{
			37, 103, 254, 70, 145, 166, 112, 140, 162, 127, 1, 102, 104, 105, 103, 179, 244, 82, 103, 176,
			231, 60, 106, 144, 230, 48, 98, 103, 178, 103, 179, 200, 103, 176, 97, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		}), Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBCON", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// A null result means the key is absent; the method then leaves obj unchanged and
				// raises no error.
				string text = (string)AP.getProperty("BCON", props);
				if (text != null)
				{
					// Either type test admits obj, which is then used as an MQConnectionFactory;
					// any other type falls through to error JMSADM1016, whose detail names the
					// runtime class.
					if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setBrokerControlQueue(text);
					}
					else
					{
						string moreInfo = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						string errorId = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(errorId, moreInfo);
						JMSException ex = new JMSException(errorMessage, errorId);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APBCON", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
				}
			}
			catch (JMSException ex2)
			{
				// A JMSException from the type check or from setBrokerControlQueue is traced, then
				// rethrown unchanged with a bare throw.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APBCON", "setObjectFromProperty(Object,Hashtable)", ex2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APBCON", "setObjectFromProperty(Object,Hashtable)", ex2, 3);
				}
				throw;
			}
			finally
			{
				// Traced on every exit path; the exit trace after it is reached only when no
				// exception escaped.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBCON", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBCON", "setObjectFromProperty(Object,Hashtable)");
			}
		}

        [LineNumberTable(new byte[]
		{
			100, 103, 254, 71, 112, 140, 162, 102, 102, 104, 105, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBCON", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				string value;
				// Accepts the same two types as the setter, so any object that can be written can
				// also be read back.
				if (obj is MQTopicConnectionFactory || obj is MQConnectionFactory)
				{
					value = ((MQConnectionFactory)obj).getBrokerControlQueue();
				}
				else
				{
					string moreInfo = "object is an unexpected type";
					string errorId = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(errorId, moreInfo);
					JMSException ex = new JMSException(errorMessage, errorId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APBCON", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A null queue name adds nothing, so an earlier entry under the long key is left
				// as it was.
				if (value != null)
				{
					// Stored under BROKERCONQ, not under the BCON key the setter reads.
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				// No catch block here, so the type error passes to the caller right after this
				// trace.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APBCON", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBCON", "setPropertyFromObject(Hashtable,Object)");
			}
		}

        [LineNumberTable(new byte[]
		{
			160,
			87,
			103,
			144,
			103,
			149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			// Returns the same text as LONGNAME and records it in the exit trace.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBCON", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBCON", "longName()", "BROKERCONQ");
			}
			return "BROKERCONQ";
		}

        [LineNumberTable(new byte[]
		{
			160,
			101,
			103,
			144,
			103,
			149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			// Returns the same text as SHORTNAME, matching the literal key setObjectFromProperty
			// looks up.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APBCON", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APBCON", "shortName()", "BCON");
			}
			return "BCON";
		}

		[LineNumberTable(new byte[]
		{
			159,
			130,
			101,
			103,
			155
		})]
		static APBCON()
		{
            // Runs once before the type is first used; it calls AP.lo() and then, only if tracing
            // is on, records the identifier string.
            AP.lo();
            if (Trace.isOn)
            {
				Trace.data("com.ibm.mq.jms.admin.APBCON", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APBCON.java");
			}
        }

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
		private new const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APBCON.java";

        /// <summary>
        /// Key written by setPropertyFromObject; it must stay equal to what longName returns.
        /// </summary>
        public const string LONGNAME = "BROKERCONQ";

        /// <summary>
        /// Equal to the literal key read in setObjectFromProperty, which does not reference this
        /// constant.
        /// </summary>
        public const string SHORTNAME = "BCON";
    }
}
