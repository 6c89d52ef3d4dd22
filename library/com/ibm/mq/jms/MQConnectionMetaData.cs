/*
 * Answers JMS connection-metadata queries by forwarding each one to a wrapped common-layer
 * metadata object held in commonMetaData, which the protected constructor installs through
 * setDelegate. Every getter has the same shape: trace entry, start from a hard-coded fallback,
 * replace it with the delegate's answer, then trace exit with the value actually returned. When no
 * delegate is set, as after either deprecated constructor, the getter logs message JMSMQ1121 and
 * returns the fallback. When the delegate throws a JMSException, the getter records a trace catch
 * and a failure data capture tagged with its own probe id, and still returns the fallback instead
 * of propagating the error.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using IKVM.Attributes;

namespace com.ibm.mq.jms
{
	[Implements(new string[] {
        "javax.jms.ConnectionMetaData",
        "com.ibm.msg.client.jms.JmsConnectionMetaData"
    })]
	[Serializable]
	public class MQConnectionMetaData : MQRoot, javax.jms.ConnectionMetaData, com.ibm.msg.client.jms.JmsConnectionMetaData, com.ibm.msg.client.jms.JmsPropertyContext, com.ibm.msg.client.jms.JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		// The wrapped metadata source; null means every query falls back to its hard-coded
		// default, so callers never see a null-reference failure from this field.
		protected internal com.ibm.msg.client.jms.JmsConnectionMetaData commonMetaData;

		// Starts by clearing the field, then routes the assignment through setDelegate so both
		// references held by the object are set together rather than only commonMetaData.
		protected internal MQConnectionMetaData(com.ibm.msg.client.jms.JmsConnectionMetaData metaData)
		{
			commonMetaData = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "<init>(JmsConnectionMetaData)", new object[] {metaData
					});
			}
			setDelegate(metaData);
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "<init>(JmsConnectionMetaData)");
			}
		}

		// Stores the same object both in commonMetaData, which the getters here read, and in the
		// inherited @delegate reference; changing one without the other would leave the two views
		// of the delegate out of step.
		internal virtual void setDelegate(com.ibm.msg.client.jms.JmsConnectionMetaData jmsMetaData)
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "setDelegate(JmsConnectionMetaData)", new object[] {jmsMetaData
					});
			}
			commonMetaData = jmsMetaData;
			// Assigned after commonMetaData, so both point at the identical instance, including
			// when jmsMetaData is null.
			@delegate = commonMetaData;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "setDelegate(JmsConnectionMetaData)");
			}
		}

		// Never sets a delegate, so an instance built this way answers every getter with its
		// fallback and logs JMSMQ1121 on each call.
		[Obsolete]
		[global::java.lang.Deprecated]
		public MQConnectionMetaData()
		{
			commonMetaData = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "<init>()");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "<init>()");
			}
		}

		// Behaves like the no-argument form: commonMetaData stays null, so all queries return
		// fallbacks.
		[Obsolete]
		[global::java.lang.Deprecated]
		public MQConnectionMetaData(int conntype)
		{
			commonMetaData = null;
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "<init>(int)", new object[] {global::java.lang.Integer.valueOf(conntype)
					});
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "<init>(int)");
			}
		}

		public virtual int getJMSMajorVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSMajorVersion()");
			}
			// Fallback returned both when no delegate exists and when the delegate throws; for
			// example, with commonMetaData null the trace exit records 1 and the caller gets 1.
			int result = 1;
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getJMSMajorVersion();
				}
				else
				{
					// Logged rather than thrown, so a missing delegate never fails the call; the
					// same message id is used by every getter and by toString.
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getJMSMajorVersion()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				// The exception is swallowed after reporting; result keeps whatever it held before
				// the failing call, which is the fallback because the assignment never completed.
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSMajorVersion()", @throw);
				}
				// The failure data capture receives a map with the caught exception under the key
				// "exception"; each getter builds a fresh map per failure.
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				// Each getter uses a distinct probe id, running XF00A001 through XF00A008 in
				// declaration order, so a capture can be traced back to the method that produced
				// it.
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getJMSMajorVersion()", "XF00A001", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSMajorVersion()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		public virtual int getJMSMinorVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSMinorVersion()");
			}
			// Same fallback pattern as the major version; with no delegate the caller gets 1.
			int result = 1;
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getJMSMinorVersion();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getJMSMinorVersion()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSMinorVersion()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getJMSMinorVersion()", "XF00A002", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSMinorVersion()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		public virtual string getJMSProviderName()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSProviderName()");
			}
			// Default name returned when there is no delegate or the delegate throws; the trace
			// exit logs the string itself rather than a boxed number.
			string result = "IBM WebSphere MQ";
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getJMSProviderName();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getJMSProviderName()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSProviderName()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getJMSProviderName()", "XF00A003", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSProviderName()", result);
			}
			return result;
		}

		public virtual string getJMSVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSVersion()");
			}
			// Fallback version string, used under the same two conditions as the numeric fallbacks
			// above.
			string result = "1.1";
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getJMSVersion();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getJMSVersion()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSVersion()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getJMSVersion()", "XF00A004", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSVersion()", result);
			}
			return result;
		}

		// The attribute declares JMSException, yet the body catches it, so a delegate failure
		// shows up to callers as a null return rather than an exception.
		[Signature("()Ljava/util/Enumeration<*>;")]
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Throws(new string[] {
			"javax.jms.JMSException"
		})]
		public virtual global::java.util.Enumeration getJMSXPropertyNames()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSXPropertyNames()");
			}
			// Unlike the other getters there is no non-null fallback: the caller receives null
			// both when no delegate is set and when the delegate throws, and must check for it
			// before enumerating.
			global::java.util.Enumeration enumeration = null;
			try
			{
				if (commonMetaData != null)
				{
					enumeration = commonMetaData.getJMSXPropertyNames();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getJMSXPropertyNames()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSXPropertyNames()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getJMSXPropertyNames()", "XF00A005", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getJMSXPropertyNames()", enumeration);
			}
			return enumeration;
		}

		public virtual int getProviderMajorVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderMajorVersion()");
			}
			// Fallback major version; a caller comparing it with getProviderMinorVersion without a
			// delegate sees 7 and 0.
			int result = 7;
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getProviderMajorVersion();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getProviderMajorVersion()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderMajorVersion()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getProviderMajorVersion()", "XF00A006", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderMajorVersion()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		public virtual int getProviderMinorVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderMinorVersion()");
			}
			// Zero is the fallback here, so a zero result cannot by itself tell a real minor
			// version from a missing or failing delegate.
			int result = 0;
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getProviderMinorVersion();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getProviderMinorVersion()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderMinorVersion()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getProviderMinorVersion()", "XF00A007", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderMinorVersion()", global::java.lang.Integer.valueOf(result));
			}
			return result;
		}

		public virtual string getProviderVersion()
		{
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderVersion()");
			}
			// Fallback string, consistent with the numeric fallbacks 7 and 0 returned by the two
			// methods above.
			string result = "7.0";
			try
			{
				if (commonMetaData != null)
				{
					result = commonMetaData.getProviderVersion();
				}
				else
				{
					com.ibm.msg.client.commonservices.Log.Log.log(this, "getProviderVersion()", "JMSMQ1121", null);
				}
			}
			catch (global::javax.jms.JMSException ex)
			{
				global::javax.jms.JMSException @throw = ex;
				if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderVersion()", @throw);
				}
				global::java.util.HashMap hashMap = new global::java.util.HashMap();
				((global::java.util.Map)hashMap).put("exception", @throw);
				com.ibm.msg.client.commonservices.trace.Trace.ffst(this, "getProviderVersion()", "XF00A008", hashMap, null);
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.mq.jms.MQConnectionMetaData", "getProviderVersion()", result);
			}
			return result;
		}

		// Skips entry and exit tracing, unlike the getters, and does not catch exceptions; it only
		// logs JMSMQ1121 when no delegate is present.
		public override string toString()
		{
			// Returned unchanged when commonMetaData is null; otherwise replaced by the delegate's
			// own string form.
			string text = "IBM WebSphere MQ 7.0";
			if (commonMetaData != null)
			{
				// Calls the Java-object toString helper on the delegate, so the text comes
				// entirely from the wrapped object.
				text = global::java.lang.Object.instancehelper_toString(commonMetaData);
			}
			else
			{
				com.ibm.msg.client.commonservices.Log.Log.log(this, "toString()", "JMSMQ1121", null);
			}
			return text;
		}

		// Runs once before first use of the class; the catalogue registration must happen before
		// any instance can log JMSMQ1121.
		static MQConnectionMetaData()
		{
			MQRoot.kg();
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.data("com.ibm.mq.jms.MQConnectionMetaData", "static", "SCCS id", "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.mq.jms/src/com/ibm/mq/jms/MQConnectionMetaData.java");
			}
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.entry("com.ibm.mq.jms.MQConnectionMetaData", "static()");
			}
			// Registers the message resource bundle under the JMSMQ prefix, the same prefix as the
			// message id logged by the getters.
			com.ibm.msg.client.commonservices.nls.NLSServices.addCatalogue("com.ibm.mq.jms.resources.JMSMQ_MessageResourceBundle", "JMSMQ");
			if (com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				com.ibm.msg.client.commonservices.trace.Trace.exit("com.ibm.mq.jms.MQConnectionMetaData", "static()");
			}
		}

		// Fixed identifier for Java-style serialization; changing it makes previously serialized
		// instances fail to deserialize against this class.
		private const global::System.Int64 serialVersionUID = -2654952703987040469L;

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static void hs() { }

		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		// Deserialization path used by .NET serialization; it only passes state to the base
		// constructor and does not itself restore commonMetaData.
		[HideFromJava]
		protected MQConnectionMetaData(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
	}
}
