/*
 * Converts the message-retention setting of a connection factory between an administration
 * property map and the factory object. The map holds it as text, either YES or NO (or an Integer
 * when read), and the factory holds it as 1 or 0. stringToVal and valToString do the two-way
 * mapping and reject any other value. setObjectFromProperty reads the entry and applies it to the
 * factory, while setPropertyFromObject reads the factory and writes the text form back to the map.
 */
using System;
using CompilerServices = System.Runtime.CompilerServices;
using ikvm.extensions;
using com.ibm.mq.jms;
using com.ibm.mq.jms.admin;
using com.ibm.msg.client.commonservices.trace;
using javax.jms;
using java.util;

#pragma warning disable 1591

namespace com.ibm.mq.jms.admin
{
	
	public class APMRET : com.ibm.mq.jms.admin.AP
	{
		
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public static void  nm()
		{
		}
		
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";
		
		private const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms.admin/src/com/ibm/mq/jms/admin/APMRET.java";
		
		/// <summary>
		/// Key that setPropertyFromObject writes under; longName returns it.
		/// </summary>
		public const string LONGNAME = "MSGRETENTION";
		
		/// <summary>
		/// Key that setObjectFromProperty looks up through AP.getProperty, and the name put into
		/// BAOException when a value is rejected; shortName returns it.
		/// </summary>
		public const string SHORTNAME = "MRET";
		
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public APMRET() : base()
		{
		}
		
		/// <summary>
		/// Maps the text form to its numeric form: YES gives 1 and NO gives 0; anything else throws
		/// a BAOException with code 4.
		/// </summary>
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public static int stringToVal(string s)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMRET", "stringToVal(String)", new object[] { s });
			}
			// The input is uppercased before it is compared, so only its uppercase form has to
			// equal YES or NO; a null argument fails here before any check.
			string str = s.ToUpper();
			int n2;
			if (str.Equals(YES))
				n2 = 1;
			else if (str.Equals(NO))
				n2 = 0;
			else
			{
				// The uppercased text, not the original argument, is recorded in the exception.
				com.ibm.mq.jms.admin.BAOException bAOException = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, str);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMRET", "stringToVal(String)", bAOException);
				throw bAOException;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMRET", "stringToVal(String)", java.lang.Integer.valueOf(n2));
			return n2;
		}
		
		/// <summary>
		/// The reverse of stringToVal: 1 gives YES and 0 gives NO.
		/// </summary>
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public static string valToString(int mret)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.admin.APMRET", "valToString(int)", new object[] { java.lang.Integer.valueOf(mret) });
			string n;
			if (mret == 1)
				n = YES;
			else if (mret == 0)
				n = NO;
			else
			{
				// Any other number is an error; for example, 2 throws a JMSException with code
				// JMSADM1016 whose detail reads "mret unexpected value 2".
				string stringBuilder = new java.lang.StringBuilder().append("mret unexpected value ").append(mret).toString();
				string text = "JMSADM1016";
				string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text, stringBuilder);
				javax.jms.JMSException jMSException = new javax.jms.JMSException(errorMessage, text);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing("com.ibm.mq.jms.admin.APMRET", "valToString(int)", jMSException);
				throw jMSException;
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.admin.APMRET", "valToString(int)", (object) n);
			return n;
		}
		
		/// <summary>
		/// Applies the map entry to obj; if the map has no entry under SHORTNAME, the method
		/// returns without touching obj.
		/// </summary>
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setObjectFromProperty(object obj, java.util.Map props)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", new object[] { obj, props });
			try
			{
				object prop = AP.getProperty(SHORTNAME, props);
				if (prop != null)
				{
					int msgRet;
					// An Integer is used as it is, with no 0/1 check here, so any range check is
					// left to setMessageRetention; any other value is cast to string and parsed,
					// and a value that is neither type fails at the cast.
					if (prop is java.lang.Integer)
					{
						msgRet = ((java.lang.Integer) prop).intValue();
					}
					else
					{
						msgRet = stringToVal((string) prop);
					}
					// The target type is checked only after the value has been parsed, so a bad
					// string is reported before a wrong target type.
					if (obj is com.ibm.mq.jms.MQConnectionFactory)
					{
						try
						{
							((com.ibm.mq.jms.MQConnectionFactory) obj).setMessageRetention(msgRet);
						}
						catch (javax.jms.JMSException jmse)
						{
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", jmse, 1);
							// A JMSException from the setter is turned into a BAOException that
							// carries the numeric value as text, so callers see the same exception
							// type as for an unparseable string.
							com.ibm.mq.jms.admin.BAOException.qc();
							com.ibm.mq.jms.admin.BAOException baoe = new com.ibm.mq.jms.admin.BAOException(4, SHORTNAME, java.lang.Integer.toString(msgRet));
							if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
								com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", baoe, 2);
							throw baoe;
						}
					}
					else
					{
						// Any object other than MQConnectionFactory is rejected, and the detail
						// text names its class.
						string text15 = new java.lang.StringBuilder().append("object supplied as an unexpected type ").append(obj.getClass()).toString();
						string text16 = "JMSADM1016";
						string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text16, text15);
						javax.jms.JMSException jMSException = new javax.jms.JMSException(errorMessage, text16);
						if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
							com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", jMSException, 3);
						throw jMSException;
					}
				}
			}
			catch (com.ibm.mq.jms.admin.BAOException baoe)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", baoe, 2);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", baoe, 4);
				throw baoe;
			}
			catch (javax.jms.JMSException jmse)
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", jmse, 3);
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)", jmse, 5);
				throw jmse;
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMRET", "setObjectFromProperty(Object,Hashtable)");
		}
		
		/// <summary>
		/// Writes the factory's retention as YES or NO into props under LONGNAME; this key differs
		/// from the SHORTNAME key that setObjectFromProperty reads.
		/// </summary>
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public override void  setPropertyFromObject(java.util.Map props, object obj)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMRET", "setPropertyFromObject(Hashtable,Object)", new object[] { props, obj });
			try
			{
				int msgRet;
				string val;
				// Either type is accepted, and both are read through an MQConnectionFactory cast.
				if (obj is com.ibm.mq.jms.MQQueueConnectionFactory || obj is com.ibm.mq.jms.MQConnectionFactory)
				{
					msgRet = ((com.ibm.mq.jms.MQConnectionFactory) obj).getMessageRetention();
					// A stored retention other than 0 or 1 makes valToString throw, so props is
					// left unchanged in that case.
					val = valToString(msgRet);
				}
				else
				{
					string stringBuilder = "object is an unexpected type";
					string text = "JMSADM1016";
					string errorMessage = com.ibm.msg.client.wmq.v6.jms.@internal.ConfigEnvironment.getErrorMessage(text, stringBuilder);
					javax.jms.JMSException jMSException = new javax.jms.JMSException(errorMessage, text);
					if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
						com.ibm.msg.client.commonservices.trace.Trace.throwing(this, "com.ibm.mq.jms.admin.APMRET", "setPropertyFromObject(Hashtable,Object)", jMSException);
					throw jMSException;
				}
				// put replaces any earlier entry under the same key.
				props.put(LONGNAME, val);
			}
			finally
			{
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
					com.ibm.msg.client.commonservices.trace.Trace.finallyBlock(this, "com.ibm.mq.jms.admin.APMRET", "setPropertyFromObject(Hashtable,Object)");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMRET", "setPropertyFromObject(Hashtable,Object)");
		}
		
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public override string longName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMRET", "longName()");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMRET", "longName()", LONGNAME);
			return LONGNAME;
		}
		
		[CompilerServices.MethodImpl(CompilerServices.MethodImplOptions.NoInlining)]
		public override string shortName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.admin.APMRET", "shortName()");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.admin.APMRET", "shortName()", SHORTNAME);
			return SHORTNAME;
		}
		
		/// <summary>
		/// When tracing is on, the class initializer also traces the sccsid string.
		/// </summary>
		static APMRET()
		{
			AP.lo();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.admin.APMRET", "static", "SCCS id", sccsid);
		}
	}
}
