/*
 * Maps one administration property, the application name, between a string-keyed property map and
 * an MQConnectionFactory, in both directions. setObjectFromProperty looks the value up under the
 * short key APPNAME, checks its length and writes it into the factory. setPropertyFromObject reads
 * it back from the factory and stores it under the long key APPLICATIONNAME. longName and
 * shortName report those two keys. Each method wraps its work in entry, exit and finally trace
 * calls that run only while Trace.isOn is set.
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
	/// Handler for the application-name property; it adds no instance fields of its own, only the
	/// constants at the end of the class.
	/// </summary>
	public class APAPPNAME : AP
	{
        /// <summary>
        /// Empty body; calling it still makes the static constructor below run first, because C#
        /// runs an explicit static constructor before any static member is first used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public static void staticInit()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [LineNumberTable(45)]
        public APAPPNAME() : base()
		{
		}

        [LineNumberTable(new byte[]
		{
			37, 103, 254, 70, 145, 134, 136, 102, 102, 104, 105, 103, 179, 168, 138, 102, 102, 104, 105, 103, 179, 168, 104, 140, 162, 127, 1,
			102, 104, 105, 103, 179, 244, 82, 103, 176, 231, 60, 106, 144, 230, 48, 98, 103, 178, 103, 179, 200, 103, 176, 97, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"com.ibm.mq.jms.admin.BAOException",
			"javax.jms.JMSException"
		}), Signature("(Ljava/lang/Object;Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;)V")]
		public override void setObjectFromProperty(object obj, Map props)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)", new object[]
				{
					obj,
					props
				});
			}
			try
			{
				// The lookup uses the literal short key; a null result means the property is
				// absent, and the method then returns without touching obj or raising an error.
				string text = (string)AP.getProperty("APPNAME", props);
				if (text != null)
				{
					// An empty string is rejected rather than treated as absent, so a caller that
					// wants no name must leave the key out of the map.
					if (text.Length == 0)
					{
						string moreInfo = "value supplied is too short";
						string errorId = "JMSADM1016";
						string errorMessage = ConfigEnvironment.getErrorMessage(errorId, moreInfo);
						JMSException ex = new JMSException(errorMessage, errorId);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)", ex, 2);
						}
						throw ex;
					}
					// The limit allows exactly 28 characters: a 28-character name passes, while a
					// 29-character one fails with the same error id as the empty case, differing
					// only in the detail text.
					if (text.Length > 28)
					{
						string moreInfo2 = "value supplied is too long";
						string errorId2 = "JMSADM1016";
						string errorMessage2 = ConfigEnvironment.getErrorMessage(errorId2, moreInfo2);
						JMSException ex = new JMSException(errorMessage2, errorId2);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)", ex, 3);
						}
						throw ex;
					}
					// The type test comes after both length checks, so a bad length is reported
					// even when obj is also the wrong type; a subclass of MQConnectionFactory
					// passes this test.
					if (obj is MQConnectionFactory)
					{
						((MQConnectionFactory)obj).setAppName(text);
					}
					else
					{
						string moreInfo3 = "object supplied as an unexpected type " + global::java.lang.Object.instancehelper_getClass(obj);
						string errorId3 = "JMSADM1016";
						string errorMessage3 = ConfigEnvironment.getErrorMessage(errorId3, moreInfo3);
						JMSException ex = new JMSException(errorMessage3, errorId3);
						if (Trace.isOn)
						{
							Trace.throwing(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)", ex, 4);
						}
						throw ex;
					}
				}
			}
			catch (JMSException ex2)
			{
				// Any JMSException raised inside the try, including the three built above, is
				// traced and then rethrown with a bare throw, so the caller gets the same
				// exception object and stack trace.
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)", ex2);
				}
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)", ex2, 3);
				}
				throw;
			}
			finally
			{
				// Runs on both normal and exceptional exit, before the exit trace below, which is
				// reached only on success.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAPPNAME", "setObjectFromProperty(Object,Hashtable)");
			}
		}

        [LineNumberTable(new byte[]
		{
			125, 103, 254, 71, 104, 108, 162, 102, 102, 104, 105, 103, 178, 168, 131, 241, 69, 103, 176, 227, 60, 103, 144, 162, 103, 144
		}), MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"javax.jms.JMSException"
		}), Signature("(Ljava/util/Map<Ljava/lang/String;Ljava/lang/Object;>;Ljava/lang/Object;)V")]
		public override void setPropertyFromObject(Map props, object obj)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAPPNAME", "setPropertyFromObject(Hashtable,Object)", new object[]
				{
					props,
					obj
				});
			}
			try
			{
				string value;
				// Only an MQConnectionFactory or a subclass can be read; any other obj gets error
				// JMSADM1016 with a fixed detail that does not name its class.
				if (obj is MQConnectionFactory)
				{
					value = ((MQConnectionFactory)obj).getAppName();
				}
				else
				{
					string moreInfo = "object is an unexpected type";
					string errorId = "JMSADM1016";
					string errorMessage = ConfigEnvironment.getErrorMessage(errorId, moreInfo);
					JMSException ex = new JMSException(errorMessage, errorId);
					if (Trace.isOn)
					{
						Trace.throwing(this, "com.ibm.mq.jms.admin.APAPPNAME", "setPropertyFromObject(Hashtable,Object)", ex);
					}
					throw ex;
				}
				// A null name from the factory leaves props untouched, so an existing entry under
				// the long key keeps its old value.
				if (value != null)
				{
					// Writes under APPLICATIONNAME, while setObjectFromProperty looks up the
					// literal APPNAME, so the two directions do not use the same key.
					props.put(LONGNAME, value);
				}
			}
			finally
			{
				// There is no catch here, so an exception from the type check or getAppName passes
				// straight to the caller after this trace.
				if (Trace.isOn)
				{
					Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APAPPNAME", "setPropertyFromObject(Hashtable,Object)");
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAPPNAME", "setPropertyFromObject(Hashtable,Object)");
			}
		}

        [LineNumberTable(new byte[]
		{
			160,
			111,
			103,
			144,
			103,
			149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string longName()
		{
			// Returns the same text as LONGNAME; the exit trace also records that returned value.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAPPNAME", "longName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAPPNAME", "longName()", "APPLICATIONNAME");
			}
			return "APPLICATIONNAME";
		}

        [LineNumberTable(new byte[]
		{
			160,
			125,
			103,
			144,
			103,
			149
		}), MethodImpl(MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			// Returns the same text as SHORTNAME, which is also the literal key
			// setObjectFromProperty reads.
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.mq.jms.admin.APAPPNAME", "shortName()");
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.mq.jms.admin.APAPPNAME", "shortName()", "APPNAME");
			}
			return "APPNAME";
		}

        [LineNumberTable(new byte[]
		{
			159,
			130,
			69,
			103,
			187
		})]
		static APAPPNAME()
		{
            // Runs once per type before first use; after AP.lo() it writes this class's identifier
            // string to the trace, but only when tracing is on.
            AP.lo();
            if (Trace.isOn)
            {
				Trace.data("com.ibm.mq.jms.admin.APAPPNAME", "static", "SCCS id", "@(#) com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APAPPNAME.java, jmscc.admin, k000, k000-L111005.1  1.14 08/11/25 22:06:05");
			}
        }

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
        
		private new const string sccsid = "@(#) com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APAPPNAME.java, jmscc.admin, k000, k000-L111005.1  1.14 08/11/25 22:06:05";

        /// <summary>
        /// Key that setPropertyFromObject writes to; it must stay equal to the string longName
        /// returns.
        /// </summary>
        public const string LONGNAME = "APPLICATIONNAME";

        /// <summary>
        /// Equal to the key setObjectFromProperty reads, although that method uses its own literal
        /// rather than this constant.
        /// </summary>
        public const string SHORTNAME = "APPNAME";
    }

	[Modifiers(Modifiers.Super), SourceFile("APAPPNAME.java")]
	internal sealed class APAPPNAME_dummy : global::java.lang.Object
	{
        [LineNumberTable(250), MethodImpl(MethodImplOptions.NoInlining)]
		internal APAPPNAME_dummy()
		{
		}

		private const string tail = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APAPPNAME.java";
	}
}
