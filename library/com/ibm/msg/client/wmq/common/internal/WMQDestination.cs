/*
 * Represents a messaging destination: a queue, managed queue or topic, chosen by a type code. The
 * name, queue manager and other properties come from constructor arguments or from a URI that
 * WMQDestinationURIParser parses, and they are stored through the inherited property context.
 * Getters such as getName and getFailIfQuiesce catch JMSException and fall back to null or 0. A
 * fixed set of CacheProperty entries holds defaults and is searched by name, while
 * checkForURIChange keeps a side map of only the values that differ from their defaults. Temporary
 * destinations are deleted through their owning connection, and a tri-state flag records whether
 * NPHigh support has been checked.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;
using IKVM.Runtime;
using com.ibm.msg.client.commonservices.nls;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using javax.jms;

namespace com.ibm.msg.client.wmq.common.@internal
{
	[Implements(new string[] { "com.ibm.msg.client.provider.ProviderDestination" })]
	[Serializable]
	public partial class WMQDestination : WMQPropertyContext, ProviderDestination, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, java.util.Map
	{
		internal const string copyright_notice = "Licensed Materials - Property of IBM 5724-H72, 5655-R36, 5724-L26, 5655-L82                (c) Copyright IBM Corp. 2008, 2011 All Rights Reserved. US Government Users Restricted Rights - Use, duplication or disclosure restricted by GSA ADP Schedule Contract with IBM Corp.";

		public const string sccsid = "@(#) MQMBID sn=p750-006-160226 su=_TugkMNyhEeWwq9y6KvwQ0Q pn=com.ibm.msg.client.wmq.common/src/com/ibm/msg/client/wmq/common/internal/WMQDestination.java";

		// Fixed serialization identifier; under Java serialization rules, changing it makes
		// instances serialized earlier fail to deserialize into this class.
		private const long serialVersionUID = -3208663426915897132L;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.regex.Pattern validNamePattern;

		// False at construction and set true once delete has run for a temporary destination;
		// delete itself never reads it.
		private bool hasBeenDeleted;

		private bool temporary;

		// Owning connection, obtained by casting the constructor's ProviderConnection. A non-null
		// argument of any other type makes that cast throw InvalidCastException, while null is
		// kept and makes delete skip the connection call.
		protected internal WMQCommonConnection connection;

		// Type code read by isQueue, isManagedQueue and isTopic: 1 is a queue, 3 is a managed
		// queue (also counted as a queue) and 2 is a topic. The URI parser's domain overrides the
		// constructor argument.
		private int destType;

		// The same context that is handed to the base constructor, also kept here.
		private JmsPropertyContext properties;

		private bool validationEnabled;

		private int useageCount;

		[Modifiers(Modifiers.Private | Modifiers.Static | Modifiers.Final)]
		private static java.util.Map propertyValidators;

		// One parser per instance; its domain is seeded from the type argument and later read back
		// to settle destType.
		private WMQDestinationURIParser uriParser;

		// Both change flags are cleared once a URI has been loaded in the constructor.
		private bool destBaseChanged;

		private bool destPropsChanged;

		// Created lazily by checkForURIChange; it holds only properties whose values differ from
		// the default passed to that method.
		private java.util.HashMap destProps;

		private bool cacheInitialised;

		// These CacheProperty fields are built by initialiseDefaultCacheProperties and stay null
		// until it runs; findCacheProperty dereferences every one of them, so that method must
		// have been called first.
		private CacheProperty cachedDestinationName;

		private CacheProperty cachedDeliveryMode;

		private CacheProperty cachedEncoding;

		private CacheProperty cachedCCSID;

		private CacheProperty cachedTargetClient;

		private CacheProperty cachedPriority;

		private CacheProperty cachedDestDescription;

		private CacheProperty cachedFailIfQuiesce;

		private CacheProperty cachedPutAsyncAllowed;

		private CacheProperty cachedReadAheadAllowed;

		private CacheProperty cachedReadAheadClosePolicy;

		private CacheProperty cachedWildcardFormat;

		private CacheProperty cachedTimeToLive;

		private CacheProperty cachedMessageContext;

		private CacheProperty cachedMdWriteEnabled;

		private CacheProperty cachedMdReadEnabled;

		private CacheProperty cachedMessageBodyStyle;

		private CacheProperty cachedRemoteQueueManager;

		private CacheProperty cachedBrokerCCDurSubQ;

		private CacheProperty cachedBrokerDurSubQ;

		private CacheProperty cachedBrokerPubQ;

		private CacheProperty cachedBrokerPubQQMgr;

		private CacheProperty cachedBrokerVersion;

		private CacheProperty cachedMulticast;

		private CacheProperty cachedVersion;

		private CacheProperty cachedReplyToStyle;

		private CacheProperty cachedReceiveCCSID;

		private CacheProperty cachedReceiveConversion;

		// Tri-state: null means no NPHigh check has been recorded, and otherwise it holds the
		// recorded answer.
		private java.lang.Boolean supportsNPHigh;

		[LineNumberTable(new byte[]
		{
			156, 111, 66, 234, 159, 17, 231, 70, 231, 72,
			235, 161, 217, 231, 159, 9, 103, 255, 23, 70,
			103, 103, 109, 168, 135, 204, 99, 140, 118, 118,
			204, 103, 199, 108, 105, 167, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		internal WMQDestination(bool temporary, int type, string uri, ProviderConnection providerConnection, JmsPropertyContext props)
			: base(props)
		{
			// These assignments run after base(props) has returned, ahead of every other step in
			// the constructor.
			validationEnabled = true;
			useageCount = 0;
			uriParser = new WMQDestinationURIParser();
			supportsNPHigh = null;
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "<init>(boolean,int,String,ProviderConnection,JmsPropertyContext)", new object[] { java.lang.Boolean.valueOf(temporary), java.lang.Integer.valueOf(type), uri, providerConnection, props });
			}
			destType = type;
			this.temporary = temporary;
			connection = (WMQCommonConnection)providerConnection;
			properties = props;
			hasBeenDeleted = false;
			// The domain is seeded with the requested type before any URI is parsed, so the domain
			// read back below starts from that type.
			uriParser.setDomain(type);
			// With a null uri, no name or queue manager property is set here and the change flags
			// keep their default false.
			if (uri != null)
			{
				uriParser.setUri(uri);
				// Name and queue manager are taken from the parsed URI first, then the remaining
				// URI properties are copied into this context.
				setStringProperty("XMSC_DESTINATION_NAME", uriParser.getDestinationName());
				setStringProperty("XMSC_WMQ_QUEUE_MANAGER", uriParser.getQmName());
				uriParser.getPropsIntoPropertyContext(this);
				// Cleared after loading, so a newly built destination starts with both change
				// flags false, whatever the setters above did.
				destBaseChanged = false;
				destPropsChanged = false;
			}
			// The parser's domain wins over the argument. For example, type 1 with a URI the
			// parser reports as domain 2 leaves destType at 2, so isTopic is true and isQueue is
			// false.
			int domain = uriParser.getDomain();
			if (domain != destType)
			{
				destType = domain;
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "<init>(boolean,int,String,ProviderConnection,JmsPropertyContext)");
			}
		}

		[LineNumberTable(new byte[] { 172, 170, 151, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isQueue()
		{
			// Managed queues (3) count as queues too; a code other than 1, 2 or 3 is neither a
			// queue nor a topic.
			bool result = destType == 1 || destType == 3;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isQueue()", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			172, 62, 114, 120, 125, 125, 123, 123, 119, 114,
			123, 119, 119, 119, 119, 119, 119, 119, 119, 119,
			119, 183, 182, 118, 118, 118, 118, 119, 183, 119
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void initialiseDefaultCacheProperties()
		{
			// Each entry pairs a property name with its default. Only the destination-name and
			// queue-manager entries pass true as the last argument.
			cachedDestinationName = new CacheProperty("XMSC_DESTINATION_NAME", null, true);
			cachedPriority = new CacheProperty("priority", java.lang.Integer.valueOf(-2), false);
			// deliveryMode and timeToLive take an extra second string, so they use the
			// four-argument CacheProperty constructor.
			cachedDeliveryMode = new CacheProperty("deliveryMode", "persistence", java.lang.Integer.valueOf(-2), false);
			cachedTimeToLive = new CacheProperty("timeToLive", "expiry", java.lang.Integer.valueOf(-2), false);
			cachedCCSID = new CacheProperty("CCSID", java.lang.Integer.valueOf(1208), false);
			cachedReceiveCCSID = new CacheProperty("receiveCCSID", java.lang.Integer.valueOf(1208), false);
			cachedReceiveConversion = new CacheProperty("receiveConversion", java.lang.Integer.valueOf(1), false);
			cachedDestDescription = new CacheProperty("destDescription", null, false);
			cachedEncoding = new CacheProperty("encoding", java.lang.Integer.valueOf(273), false);
			cachedFailIfQuiesce = new CacheProperty("failIfQuiesce", java.lang.Integer.valueOf(1), false);
			cachedMessageContext = new CacheProperty("mdMessageContext", java.lang.Integer.valueOf(0), false);
			cachedMdWriteEnabled = new CacheProperty("mdWriteEnabled", java.lang.Boolean.valueOf(false), false);
			cachedMdReadEnabled = new CacheProperty("mdReadEnabled", java.lang.Boolean.valueOf(false), false);
			cachedMessageBodyStyle = new CacheProperty("messageBody", java.lang.Integer.valueOf(2), false);
			cachedPutAsyncAllowed = new CacheProperty("putAsyncAllowed", java.lang.Integer.valueOf(-1), false);
			cachedReadAheadAllowed = new CacheProperty("readAheadAllowed", java.lang.Integer.valueOf(-1), false);
			cachedReadAheadClosePolicy = new CacheProperty("readAheadClosePolicy", java.lang.Integer.valueOf(2), false);
			cachedTargetClient = new CacheProperty("targetClient", java.lang.Integer.valueOf(0), false);
			cachedWildcardFormat = new CacheProperty("wildcardFormat", java.lang.Integer.valueOf(0), false);
			cachedVersion = new CacheProperty("version", java.lang.Integer.valueOf(7), false);
			cachedRemoteQueueManager = new CacheProperty("XMSC_WMQ_QUEUE_MANAGER", "", true);
			cachedBrokerCCDurSubQ = new CacheProperty("brokerCCDurSubQueue", "SYSTEM.JMS.D.CC.SUBSCRIBER.QUEUE", false);
			cachedBrokerDurSubQ = new CacheProperty("brokerDurSubQueue", "SYSTEM.JMS.D.SUBSCRIBER.QUEUE", false);
			cachedBrokerPubQ = new CacheProperty("XMSC_WMQ_BROKER_PUBQ", "", false);
			cachedBrokerPubQQMgr = new CacheProperty("XMSC_WMQ_BROKER_PUBQ_QMGR", "", false);
			cachedBrokerVersion = new CacheProperty("brokerVersion", java.lang.Integer.valueOf(0), false);
			cachedMulticast = new CacheProperty("multicast", java.lang.Integer.valueOf(-1), false);
			cachedReplyToStyle = new CacheProperty("XMSC_WMQ_REPLYTO_STYLE", java.lang.Integer.valueOf(0), false);
		}

		[LineNumberTable(new byte[]
		{
			174, 165, 130, 115, 103, 101, 115, 103, 101, 115,
			103, 101, 115, 103, 101, 115, 103, 101, 115, 103,
			101, 115, 103, 101, 115, 103, 101, 115, 103, 101,
			115, 103, 101, 115, 103, 101, 115, 103, 101, 115,
			103, 101, 115, 103, 101, 115, 103, 101, 115, 103,
			101, 115, 103, 101, 115, 103, 101, 115, 103, 101,
			115, 103, 101, 115, 103, 101, 115, 103, 101, 115,
			103, 101, 115, 103, 101, 115, 103, 98, 115, 103,
			98, 115, 103, 98, 115, 167
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private CacheProperty findCacheProperty(string propertyName)
		{
			// Linear, case-sensitive scan that compares against each entry's name field, with the
			// first match winning. An unknown name matches nothing and returns null. Each
			// comparison reads a cached field, so a call before initialiseDefaultCacheProperties
			// throws NullReferenceException.
			CacheProperty result = null;
			if (java.lang.String.instancehelper_equals(propertyName, cachedDestinationName.name))
			{
				result = cachedDestinationName;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedPriority.name))
			{
				result = cachedPriority;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedDeliveryMode.name))
			{
				result = cachedDeliveryMode;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedTimeToLive.name))
			{
				result = cachedTimeToLive;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedTargetClient.name))
			{
				result = cachedTargetClient;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedEncoding.name))
			{
				result = cachedEncoding;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedCCSID.name))
			{
				result = cachedCCSID;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedReceiveCCSID.name))
			{
				result = cachedReceiveCCSID;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedReceiveConversion.name))
			{
				result = cachedReceiveConversion;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedDestDescription.name))
			{
				result = cachedDestDescription;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedFailIfQuiesce.name))
			{
				result = cachedFailIfQuiesce;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedPutAsyncAllowed.name))
			{
				result = cachedPutAsyncAllowed;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedReadAheadAllowed.name))
			{
				result = cachedReadAheadAllowed;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedReadAheadClosePolicy.name))
			{
				result = cachedReadAheadClosePolicy;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedWildcardFormat.name))
			{
				result = cachedWildcardFormat;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedMessageContext.name))
			{
				result = cachedMessageContext;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedMdWriteEnabled.name))
			{
				result = cachedMdWriteEnabled;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedMdReadEnabled.name))
			{
				result = cachedMdReadEnabled;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedMessageBodyStyle.name))
			{
				result = cachedMessageBodyStyle;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedRemoteQueueManager.name))
			{
				result = cachedRemoteQueueManager;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedBrokerCCDurSubQ.name))
			{
				result = cachedBrokerCCDurSubQ;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedBrokerDurSubQ.name))
			{
				result = cachedBrokerDurSubQ;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedBrokerPubQ.name))
			{
				result = cachedBrokerPubQ;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedBrokerPubQQMgr.name))
			{
				result = cachedBrokerPubQQMgr;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedBrokerVersion.name))
			{
				result = cachedBrokerVersion;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedMulticast.name))
			{
				result = cachedMulticast;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedVersion.name))
			{
				result = cachedVersion;
			}
			else if (java.lang.String.instancehelper_equals(propertyName, cachedReplyToStyle.name))
			{
				result = cachedReplyToStyle;
			}
			return result;
		}

		[LineNumberTable(new byte[]
		{
			175, 8, 103, 223, 3, 104, 171, 100, 113, 110,
			103, 179, 225, 70, 109, 103, 179
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void checkForURIChange(string propertyName, object value, string defaultValue)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "checkForURIChange(String,Object,String)", new object[] { propertyName, value, defaultValue });
			}
			// The map is created on first use.
			if (destProps == null)
			{
				destProps = new java.util.HashMap();
			}
			// A value counts as default when it is the same reference as defaultValue (which
			// covers both being null) or when its toString text equals it. For example, Integer
			// 1208 against "1208" is removed, while Integer 1208 against "819" is stored. A null
			// value with a non-null default is stored as null.
			if (object.ReferenceEquals(value, defaultValue) || (value != null && java.lang.String.instancehelper_equals(java.lang.Object.instancehelper_toString(value), defaultValue)))
			{
				destProps.remove(propertyName);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "checkForURIChange(String,Object,String)", 2);
				}
			}
			else
			{
				destProps.put(propertyName, value);
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "checkForURIChange(String,Object,String)", 1);
				}
			}
		}

		// Builds a non-temporary destination with no connection and passes name to the main
		// constructor as the URI, so a null name skips URI parsing.
		[LineNumberTable(new byte[] { 171, 248, 109 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public WMQDestination(int destType, string name, JmsPropertyContext props)
			: this(false, destType, name, null, props)
		{
		}

		[LineNumberTable(new byte[]
		{
			172, 105, 103, 208, 104, 146, 113, 103, 177, 167,
			104, 172, 135, 103, 146
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void delete()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "delete()");
			}
			// Only temporary destinations may be deleted. Any other destination records a failure
			// data capture under XM002001 and throws the JMSCMQ0003 exception.
			if (!temporary)
			{
				Trace.ffst(this, "delete()", "XM002001", null, null);
				JMSException ex = (JMSException)NLSServices.createException("JMSCMQ0003", null);
				if (Trace.isOn)
				{
					Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "delete()", ex);
				}
				throw ex;
			}
			// Without a connection, the destination is only marked as deleted locally.
			if (connection != null)
			{
				connection.deleteTemporaryDestination(this);
			}
			// Marked deleted only after the connection call returns; if that call throws, the flag
			// stays false.
			hasBeenDeleted = true;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "delete()");
			}
		}

		[LineNumberTable(new byte[]
		{
			172, 137, 103, 240, 69, 108, 103, 178, 151, 97,
			103, 241, 69, 103, 178
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string getName()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getName()");
			}
			// Read failures are traced and turned into a null return, so a null result can mean
			// either no name or a failed read.
			try
			{
				string text = getStringProperty("XMSC_DESTINATION_NAME");
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getName()", text, 1);
				}
				return text;
			}
			catch (JMSException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getName()", exception);
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getName()", null, 2);
				}
				return null;
			}
		}

		// temporary records whether the destination was built as temporary; nothing shown here changes it
		// after construction.
		[LineNumberTable(new byte[] { 172, 183, 103, 191, 1 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTemporary()
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isTemporary()", "getter", java.lang.Boolean.valueOf(temporary));
			}
			return temporary;
		}

		[LineNumberTable(new byte[] { 172, 194, 106, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isTopic()
		{
			bool result = destType == 2;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isTopic()", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[] { 172, 206, 106, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isManagedQueue()
		{
			// Only code 3 qualifies here, and isQueue also returns true for that code.
			bool result = destType == 3;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isManagedQueue()", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[] { 172, 221, 103, 187, 110 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual void setFailIfQuiesce(int fiq)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "setFailIfQuiesce(int)", "setter", java.lang.Integer.valueOf(fiq));
			}
			// No range check is made here; the value goes straight into the property context under
			// failIfQuiesce, where getFailIfQuiesce reads it back.
			setIntProperty("failIfQuiesce", fiq);
		}

		[LineNumberTable(new byte[]
		{
			172, 229, 103, 208, 130, 254, 74, 226, 56, 97,
			103, 177, 103, 209, 103, 182
		})]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Throws(new string[] { "javax.jms.JMSException" })]
		public virtual int getFailIfQuiesce()
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getFailIfQuiesce()");
			}
			// 0 is the result returned when reading the property throws, as the trace message
			// says.
			int result = 0;
			try
			{
				result = getIntProperty("failIfQuiesce");
			}
			catch (JMSException exception)
			{
				if (Trace.isOn)
				{
					Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getFailIfQuiesce()", exception);
				}
				if (Trace.isOn)
				{
					Trace.data(this, "public int getFailIfQuiesce()", "Exception thrown querying property. Assuming default", exception);
				}
			}
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getFailIfQuiesce()", java.lang.Integer.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[] { 173, 13, 109, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isNPHighCheckDone()
		{
			// True once setNPHighSupported has been called with either value, false before that.
			bool result = supportsNPHigh != null;
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isNPHighCheckDone()", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[] { 173, 29, 122, 103, 187 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool getNPHighSupported()
		{
			// Before any check is recorded this returns false, the same as an explicit false
			// answer; isNPHighCheckDone tells the two cases apart.
			bool result = supportsNPHigh != null && supportsNPHigh.booleanValue();
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getNPHighSupported()", "getter", java.lang.Boolean.valueOf(result));
			}
			return result;
		}

		[LineNumberTable(new byte[] { 156, 39, 162, 103, 187, 108 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void setNPHighSupported(bool value)
		{
			if (Trace.isOn)
			{
				Trace.data(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "setNPHighSupported(boolean)", "setter", java.lang.Boolean.valueOf(value));
			}
			// Nothing in this class resets the flag to null, so isNPHighCheckDone stays true from
			// this point on.
			supportsNPHigh = java.lang.Boolean.valueOf(value);
		}
	}
}
