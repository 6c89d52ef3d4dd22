/*
 * Builds localized text, exceptions and log entries from message keys by passing each request to
 * NLSServices or to the Log service, with trace entry and exit records around the call when
 * tracing is on. The static constructor registers the resource bundle for the JMSCC prefix through
 * NLSServices.addCatalogue. Because it runs before any static member is first used, the
 * registration precedes the first lookup made through this class. createException and log take
 * inserts as a HashMap, while getMessage builds an object array.
 */
using System;
using System.Runtime.CompilerServices;

namespace com.ibm.msg.client.jms.@internal
{
	public class JmsErrorUtils : java.lang.Object
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.jms.internal/src/com/ibm/msg/client/jms/internal/JmsErrorUtils.java";

		/// <summary>
		/// Returns the exception that NLSServices.createException builds for messageId and the
		/// inserts map; it is returned, not thrown, so the caller decides whether to throw it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static java.lang.Exception createException(string messageId, java.util.HashMap inserts)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsErrorUtils", "createException(String,HashMap)", new object[]
				{
					messageId,
					inserts
				});
			}
			java.lang.Exception result = com.ibm.msg.client.commonservices.nls.NLSServices.createException(messageId, inserts);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsErrorUtils", "createException(String,HashMap)", result);
			}
			return result;
		}

		/// <summary>
		/// Forwards all four arguments unchanged to Log.log and returns nothing, so the exit trace
		/// record carries no result value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void log(object parentClass, string methodSignature, string key, java.util.HashMap inserts)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsErrorUtils", "log(Object,String,String,HashMap)", new object[]
				{
					parentClass,
					methodSignature,
					key,
					inserts
				});
			}
			com.ibm.msg.client.commonservices.Log.Log.log(parentClass, methodSignature, key, inserts);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsErrorUtils", "log(Object,String,String,HashMap)");
			}
		}

		/// <summary>
		/// Wraps the single insert in a one-element array before the lookup, so a null insert1
		/// yields an array that holds null, not a null array. For example, getMessage("JMSCC0002",
		/// "abc") asks NLSServices for JMSCC0002 with the inserts { "abc" }.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string getMessage(string key, string insert1)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsErrorUtils", "getMessage(String,String)", new object[]
				{
					key,
					insert1
				});
			}
			string result = com.ibm.msg.client.commonservices.nls.NLSServices.getMessage(key, new object[]
			{
				insert1
			});
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsErrorUtils", "getMessage(String,String)", result);
			}
			return result;
		}

		static JmsErrorUtils()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.msg.client.jms.internal.JmsErrorUtils", "static", "SCCS id", JmsErrorUtils.sccsid);
			}
			// The sccsid record is written before this entry record, so in trace it sits outside
			// the static() bracket.
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.msg.client.jms.internal.JmsErrorUtils", "static()");
			}
			// The JMSCC prefix here equals JmsErrorMessages.NAMESPACE and the prefix of its keys;
			// the class literal of JmsErrorUtils is passed along with the bundle name.
			com.ibm.msg.client.commonservices.nls.NLSServices.addCatalogue("com.ibm.msg.client.jms.internal.resources.JMSCC_MessageResourceBundle", "JMSCC", ikvm.@internal.ClassLiteral<JmsErrorUtils>.Value);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.msg.client.jms.internal.JmsErrorUtils", "static()");
			}
		}

		/// <summary>
		/// Empty; every method of the class is static.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public JmsErrorUtils()
		{
		}
	}
}
