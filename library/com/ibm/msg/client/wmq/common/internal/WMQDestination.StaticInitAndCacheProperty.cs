using System;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;
using com.ibm.msg.client.commonservices.trace;
using com.ibm.msg.client.jms;
using com.ibm.msg.client.provider;
using IKVM.Attributes;
using java.io;
using java.lang;
using java.util;
using java.util.regex;
namespace com.ibm.msg.client.wmq.common.@internal
{
	public partial class WMQDestination : WMQPropertyContext, ProviderDestination, JmsPropertyContext, JmsReadablePropertyContext, java.io.Serializable.__Interface, Map
	{
		/// <summary>
		/// Equality is left to the base class, and hashCode below delegates the same way, so the
		/// two stay consistent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			176,
			113,
			100,
			162,
			108,
			162,
			104
		})]
		public override bool @equals(object o)
		{
			return base.equals(o);
		}
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(4337)]
		public override int hashCode()
		{
			return base.hashCode();
		}
		/// <summary>
		/// Accepts every connection here. WMQTemporaryQueue overrides it to refuse any connection
		/// other than its own.
		/// </summary>
		[Throws(new string[]
		{
			"javax.jms.JMSException"
		})]
		public virtual void checkAccess(WMQCommonConnection connection)
		{
		}
		/// <summary>
		/// Java serialization finds this private hook by its exact name and signature. Renaming it
		/// or changing its parameters would stop the refusal from taking effect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"java.io.IOException",
			"java.lang.ClassNotFoundException"
		}), LineNumberTable(new byte[]
		{
			176,
			147,
			103,
			186,
			102,
			103,
			177
		})]
		private void readObject(ObjectInputStream ois)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "readObject(ObjectInputStream)", new object[]
				{
					ois
				});
			}
			// Thrown on every call, before any field is read, so nothing from the stream is ever
			// restored.
			NotSerializableException ex = new NotSerializableException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "readObject(ObjectInputStream)", ex);
			}
			throw ex;
		}
		/// <summary>
		/// Because this hook always throws, writing any WMQDestination to a Java object stream
		/// fails. That includes subclasses marked Serializable, such as WMQTemporaryQueue.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), Throws(new string[]
		{
			"java.io.IOException"
		}), LineNumberTable(new byte[]
		{
			176,
			165,
			103,
			186,
			102,
			103,
			177
		})]
		private void writeObject(ObjectOutputStream oos)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "writeObject(ObjectOutputStream)", new object[]
				{
					oos
				});
			}
			// Thrown unconditionally. No field is written before the failure.
			NotSerializableException ex = new NotSerializableException();
			if (Trace.isOn)
			{
				Trace.throwing(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "writeObject(ObjectOutputStream)", ex);
			}
			throw ex;
		}
		[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
		{
			176,
			183,
			103,
			191,
			0,
			103,
			103,
			146
		})]
		public virtual void setDestType(int destType)
		{
			if (Trace.isOn)
			{
				Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "setDestType(int)", new object[]
				{
					Integer.valueOf(destType)
				});
			}
			// Any int is stored without a range check.
			this.destType = destType;
			if (Trace.isOn)
			{
				Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "setDestType(int)");
			}
		}
		[Modifiers(Modifiers.Static | Modifiers.Synthetic)]
		internal static Pattern getValidNamePattern()
		{
			// Static accessor so the nested validators can reach the shared pattern compiled in
			// the static constructor.
			return WMQDestination.validNamePattern;
		}
		/// <summary>
		/// Builds the shared name pattern and the table that maps every accepted property name to a
		/// validator for that name.
		/// </summary>
		[LineNumberTable(new byte[]
		{
			159,
			126,
			69,
			103,
			249,
			160,
			76,
			239,
			171,
			11,
			234,
			120,
			103,
			239,
			70,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			150,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			150,
			118,
			118,
			118,
			150,
			118,
			118,
			118,
			150,
			150,
			118,
			118,
			214,
			150,
			150,
			150,
			150,
			150,
			103,
			145
		})]
		static WMQDestination()
		{
			WMQPropertyContext.wc();
			if (Trace.isOn)
			{
				// Logs the class identifier once, when the class is first initialised.
				Trace.data("com.ibm.msg.client.wmq.common.internal.WMQDestination", "static", "SCCS id", WMQDestination.sccsid);
			}
			// matches() must cover the whole string, so one character outside letters, digits,
			// '/', '.', '_', '%' and '*' rejects the name. For example, "SYSTEM.JMS.D SUB" fails
			// on the space.
			WMQDestination.validNamePattern = Pattern.compile("[A-Za-z0-9/._%*]*");
			// The pattern and the validator map are built before any registration below.
			// Validators read the pattern when they validate.
			WMQDestination.propertyValidators = new HashMap();
			if (Trace.isOn)
			{
				Trace.entry("com.ibm.msg.client.wmq.common.internal.WMQDestination", "static()");
			}
			// Each validator type is registered under each of its names. The integer picks which
			// of the validator's names it reports as applicable: in the validators shown, 1 is the
			// upper-case long name, 2 the short name and 4 the bean-style name.
			WMQDestination.propertyValidators.put("encoding", new WMQDestination.WMQEncodingPropertyValidator(4));
			WMQDestination.propertyValidators.put("ENCODING", new WMQDestination.WMQEncodingPropertyValidator(1));
			WMQDestination.propertyValidators.put("ENC", new WMQDestination.WMQEncodingPropertyValidator(2));
			// HashMap keeps one entry per key, so a later put for the same name replaces the
			// earlier one. For "CCSID", "receiveCCSID" and "receiveConversion" the last line here
			// decides which context is kept, so reordering these lines changes behaviour.
			WMQDestination.propertyValidators.put("CCSID", new WMQDestination.WMQCCSIDPropertyValidator(4));
			// This replaces the context-4 entry from the line above. "CCSID" therefore maps to a
			// context-1 validator, and no key keeps the context-4 CCSID validator.
			WMQDestination.propertyValidators.put("CCSID", new WMQDestination.WMQCCSIDPropertyValidator(1));
			WMQDestination.propertyValidators.put("CCS", new WMQDestination.WMQCCSIDPropertyValidator(2));
			WMQDestination.propertyValidators.put("targetClient", new WMQDestination.WMQTargetClientPropertyValidator(4));
			WMQDestination.propertyValidators.put("TARGCLIENT", new WMQDestination.WMQTargetClientPropertyValidator(1));
			WMQDestination.propertyValidators.put("TC", new WMQDestination.WMQTargetClientPropertyValidator(2));
			// deliveryMode also gets a fourth key, "persistence", registered with context 3.
			// timeToLive ("expiry") and replyToStyle ("replyToStyle") are registered the same way
			// below.
			WMQDestination.propertyValidators.put("deliveryMode", new WMQDestination.WMQDeliveryModePropertyValidator(4));
			WMQDestination.propertyValidators.put("PERSISTENCE", new WMQDestination.WMQDeliveryModePropertyValidator(1));
			WMQDestination.propertyValidators.put("PER", new WMQDestination.WMQDeliveryModePropertyValidator(2));
			WMQDestination.propertyValidators.put("persistence", new WMQDestination.WMQDeliveryModePropertyValidator(3));
			WMQDestination.propertyValidators.put("priority", new WMQDestination.WMQPriorityPropertyValidator(4));
			WMQDestination.propertyValidators.put("PRIORITY", new WMQDestination.WMQPriorityPropertyValidator(1));
			WMQDestination.propertyValidators.put("PRI", new WMQDestination.WMQPriorityPropertyValidator(2));
			WMQDestination.propertyValidators.put("destDescription", new WMQDestination.WMQDestDescriptionPropertyValidator(4));
			WMQDestination.propertyValidators.put("DESCRIPTION", new WMQDestination.WMQDestDescriptionPropertyValidator(1));
			WMQDestination.propertyValidators.put("DESC", new WMQDestination.WMQDestDescriptionPropertyValidator(2));
			WMQDestination.propertyValidators.put("failIfQuiesce", new WMQDestination.WMQFailIfQuiescePropertyValidator(4));
			WMQDestination.propertyValidators.put("FAILIFQUIESCE", new WMQDestination.WMQFailIfQuiescePropertyValidator(1));
			WMQDestination.propertyValidators.put("FIQ", new WMQDestination.WMQFailIfQuiescePropertyValidator(2));
			WMQDestination.propertyValidators.put("mdMessageContext", new WMQDestination.WMQMessageContextPropertyValidator(4));
			WMQDestination.propertyValidators.put("MDMSGCTX", new WMQDestination.WMQMessageContextPropertyValidator(1));
			WMQDestination.propertyValidators.put("MDCTX", new WMQDestination.WMQMessageContextPropertyValidator(2));
			WMQDestination.propertyValidators.put("mdWriteEnabled", new WMQDestination.WMQmdWriteEnabledPropertyValidator(4));
			WMQDestination.propertyValidators.put("MDWRITE", new WMQDestination.WMQmdWriteEnabledPropertyValidator(1));
			WMQDestination.propertyValidators.put("MDW", new WMQDestination.WMQmdWriteEnabledPropertyValidator(2));
			WMQDestination.propertyValidators.put("mdReadEnabled", new WMQDestination.WMQmdReadEnabledPropertyValidator(4));
			WMQDestination.propertyValidators.put("MDREAD", new WMQDestination.WMQmdReadEnabledPropertyValidator(1));
			WMQDestination.propertyValidators.put("MDR", new WMQDestination.WMQmdReadEnabledPropertyValidator(2));
			WMQDestination.propertyValidators.put("messageBody", new WMQDestination.WMQMessageBodyStylePropertyValidator(4));
			WMQDestination.propertyValidators.put("MSGBODY", new WMQDestination.WMQMessageBodyStylePropertyValidator(1));
			WMQDestination.propertyValidators.put("MBODY", new WMQDestination.WMQMessageBodyStylePropertyValidator(2));
			WMQDestination.propertyValidators.put("putAsyncAllowed", new WMQDestination.WMQPutAsyncAllowedPropertyValidator(4));
			WMQDestination.propertyValidators.put("PUTASYNCALLOWED", new WMQDestination.WMQPutAsyncAllowedPropertyValidator(1));
			WMQDestination.propertyValidators.put("PAALD", new WMQDestination.WMQPutAsyncAllowedPropertyValidator(2));
			WMQDestination.propertyValidators.put("readAheadAllowed", new WMQDestination.WMQReadAheadAllowedPropertyValidator(4));
			WMQDestination.propertyValidators.put("READAHEADALLOWED", new WMQDestination.WMQReadAheadAllowedPropertyValidator(1));
			WMQDestination.propertyValidators.put("RAALD", new WMQDestination.WMQReadAheadAllowedPropertyValidator(2));
			WMQDestination.propertyValidators.put("readAheadClosePolicy", new WMQDestination.WMQReadAheadClosePolicyPropertyValidator(4));
			WMQDestination.propertyValidators.put("READAHEADCLOSEPOLICY", new WMQDestination.WMQReadAheadClosePolicyPropertyValidator(1));
			WMQDestination.propertyValidators.put("RACP", new WMQDestination.WMQReadAheadClosePolicyPropertyValidator(2));
			WMQDestination.propertyValidators.put("wildcardFormat", new WMQDestination.WMQWildcardFormatPropertyValidator(4));
			WMQDestination.propertyValidators.put("WILDCARDFORMAT", new WMQDestination.WMQWildcardFormatPropertyValidator(1));
			WMQDestination.propertyValidators.put("WCFMT", new WMQDestination.WMQWildcardFormatPropertyValidator(2));
			WMQDestination.propertyValidators.put("timeToLive", new WMQDestination.WMQTimeToLivePropertyValidator(4));
			WMQDestination.propertyValidators.put("EXPIRY", new WMQDestination.WMQTimeToLivePropertyValidator(1));
			WMQDestination.propertyValidators.put("EXP", new WMQDestination.WMQTimeToLivePropertyValidator(2));
			WMQDestination.propertyValidators.put("expiry", new WMQDestination.WMQTimeToLivePropertyValidator(3));
			WMQDestination.propertyValidators.put("XMSC_WMQ_BROKER_PUBQ_QMGR", new WMQDestination.WMQBrokerPubQQMgrPropertyValidator(4));
			WMQDestination.propertyValidators.put("BROKERPUBQMGR", new WMQDestination.WMQBrokerPubQQMgrPropertyValidator(1));
			WMQDestination.propertyValidators.put("BPQM", new WMQDestination.WMQBrokerPubQQMgrPropertyValidator(2));
			WMQDestination.propertyValidators.put("XMSC_WMQ_BROKER_PUBQ", new WMQDestination.WMQBrokerPubQPropertyValidator(4));
			WMQDestination.propertyValidators.put("BROKERPUBQ", new WMQDestination.WMQBrokerPubQPropertyValidator(1));
			WMQDestination.propertyValidators.put("BPUB", new WMQDestination.WMQBrokerPubQPropertyValidator(2));
			WMQDestination.propertyValidators.put("brokerDurSubQueue", new WMQDestination.WMQBrokerDurSubQPropertyValidator(4));
			WMQDestination.propertyValidators.put("BROKERDURSUBQ", new WMQDestination.WMQBrokerDurSubQPropertyValidator(1));
			WMQDestination.propertyValidators.put("BDSUB", new WMQDestination.WMQBrokerDurSubQPropertyValidator(2));
			WMQDestination.propertyValidators.put("brokerCCDurSubQueue", new WMQDestination.WMQBrokerCCDurSubQPropertyValidator(4));
			WMQDestination.propertyValidators.put("BROKERCCDURSUBQ", new WMQDestination.WMQBrokerCCDurSubQPropertyValidator(1));
			WMQDestination.propertyValidators.put("CCDSUB", new WMQDestination.WMQBrokerCCDurSubQPropertyValidator(2));
			WMQDestination.propertyValidators.put("brokerVersion", new WMQDestination.WMQBrokerVersionPropertyValidator(4));
			WMQDestination.propertyValidators.put("BROKERVER", new WMQDestination.WMQBrokerVersionPropertyValidator(1));
			WMQDestination.propertyValidators.put("BVER", new WMQDestination.WMQBrokerVersionPropertyValidator(2));
			WMQDestination.propertyValidators.put("multicast", new WMQDestination.WMQMulticastPropertyValidator(4));
			WMQDestination.propertyValidators.put("MULTICAST", new WMQDestination.WMQMulticastPropertyValidator(1));
			WMQDestination.propertyValidators.put("MCAST", new WMQDestination.WMQMulticastPropertyValidator(2));
			WMQDestination.propertyValidators.put("XMSC_DESTINATION_NAME", new WMQDestination.WMQDestinationNamePropertyValidator(4));
			WMQDestination.propertyValidators.put("DESTNAME", new WMQDestination.WMQDestinationNamePropertyValidator(1));
			WMQDestination.propertyValidators.put("NAME", new WMQDestination.WMQDestinationNamePropertyValidator(2));
			WMQDestination.propertyValidators.put("XMSC_WMQ_QUEUE_MANAGER", new WMQDestination.WMQQueueManagerNamePropertyValidator(4));
			WMQDestination.propertyValidators.put("QMANAGER", new WMQDestination.WMQQueueManagerNamePropertyValidator(1));
			WMQDestination.propertyValidators.put("QMGR", new WMQDestination.WMQQueueManagerNamePropertyValidator(2));
			WMQDestination.propertyValidators.put("version", new WMQDestination.WMQVersionPropertyValidator(4));
			WMQDestination.propertyValidators.put("VERSION", new WMQDestination.WMQVersionPropertyValidator(1));
			WMQDestination.propertyValidators.put("VER", new WMQDestination.WMQVersionPropertyValidator(2));
			WMQDestination.propertyValidators.put("XMSC_WMQ_REPLYTO_STYLE", new WMQDestination.WMQReplyToStylePropertyValidator(4));
			WMQDestination.propertyValidators.put("REPLYTOSTYLE", new WMQDestination.WMQReplyToStylePropertyValidator(1));
			WMQDestination.propertyValidators.put("RTOST", new WMQDestination.WMQReplyToStylePropertyValidator(2));
			WMQDestination.propertyValidators.put("replyToStyle", new WMQDestination.WMQReplyToStylePropertyValidator(3));
			WMQDestination.propertyValidators.put("receiveCCSID", new WMQDestination.WMQReceiveCCSIDPropertyValidator(4));
			WMQDestination.propertyValidators.put("RECEIVECCSID", new WMQDestination.WMQReceiveCCSIDPropertyValidator(1));
			WMQDestination.propertyValidators.put("RCCS", new WMQDestination.WMQReceiveCCSIDPropertyValidator(2));
			// This replaces the context-4 validator put under the same key three lines above, so
			// "receiveCCSID" ends up with a context-3 validator.
			WMQDestination.propertyValidators.put("receiveCCSID", new WMQDestination.WMQReceiveCCSIDPropertyValidator(3));
			WMQDestination.propertyValidators.put("receiveConversion", new WMQDestination.WMQReceiveConversionPropertyValidator(4));
			WMQDestination.propertyValidators.put("RECEIVECONVERSION", new WMQDestination.WMQReceiveConversionPropertyValidator(1));
			WMQDestination.propertyValidators.put("RCNV", new WMQDestination.WMQReceiveConversionPropertyValidator(2));
			// As with receiveCCSID, this replaces the context-4 entry, so "receiveConversion"
			// keeps only the context-3 validator.
			WMQDestination.propertyValidators.put("receiveConversion", new WMQDestination.WMQReceiveConversionPropertyValidator(3));
			// Each of the three connection and admin keys here has one entry, with context 4 and
			// no alias.
			WMQDestination.propertyValidators.put("XMSC_CONNECTION_TYPE_NAME", new WMQDestination.WMQConnectionTypeNamePropertyValidator(4));
			WMQDestination.propertyValidators.put("XMSC_CONNECTION_TYPE", new WMQDestination.WMQConnectionTypePropertyValidator(4));
			WMQDestination.propertyValidators.put("XMSC_ADMIN_OBJECT_TYPE", new WMQDestination.WMQAdminObjectPropertyValidator(4));
			// These entries have only the bean-style name. No short or upper-case alias is
			// registered for them.
			WMQDestination.propertyValidators.put("userProperties", new WMQDestination.WMQUserPropsPropertyValidator(4));
			WMQDestination.propertyValidators.put("XMSC_OBJECT_IDENTITY", new WMQDestination.WMQObjectIdentityPropertyValidator(4));
			if (Trace.isOn)
			{
				Trace.exit("com.ibm.msg.client.wmq.common.internal.WMQDestination", "static()");
			}
		}
		/// <summary>
		/// .NET serialization constructor, which only passes through to the base. It is separate
		/// from the Java readObject path above, which always refuses.
		/// </summary>
		[HideFromJava]
		protected WMQDestination(SerializationInfo info, StreamingContext context) : base(info, context)
		{
		}
		/// <summary>
		/// One cached property. It holds the current value, the initial value kept as a default,
		/// and an exists flag that separates an absent property from one set to null.
		/// </summary>
		[InnerClass(null, Modifiers.Static | Modifiers.Final), SourceFile("WMQDestination.java")]
		internal sealed class CacheProperty : java.lang.Object
		{
			internal string name;
			internal string uriName;
			internal object value;
			internal object defaultValue;
			internal bool baseProperty;
			internal bool exists;
			/// <summary>A property whose URI parameter has the property's own name.</summary>
			internal CacheProperty(string name, object value, bool baseProperty) : this(name, null, value, baseProperty)
			{
			}
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				159,
				116,
				67,
				136,
				103,
				109,
				103,
				103,
				103,
				103
			})]
			internal CacheProperty(string name, string uriName, object value, bool baseProperty)
			{
				int isBase = baseProperty ? 1 : 0;
				this.name = name;
				// A null uriName falls back to the plain name, so uriName is never null once name
				// is not null.
				this.uriName = ((uriName != null) ? uriName : name);
				this.value = value;
				// The initial value is also kept as the default. clear() and setValue() never
				// touch defaultValue, so the default survives later changes.
				this.defaultValue = value;
				this.baseProperty = (isBase > 0);
				// A new property counts as present even when its initial value is null.
				this.exists = true;
			}
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				65,
				103,
				144,
				103,
				103,
				103,
				146
			})]
			internal void clear()
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.CacheProperty", "clear()");
				}
				// Both the value and the flag are reset, so after clear() the property reads as
				// absent rather than as present with null.
				this.value = null;
				this.exists = false;
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.CacheProperty", "clear()");
				}
			}
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				77,
				103,
				182,
				103,
				103
			})]
			internal void setValue(object value)
			{
				if (Trace.isOn)
				{
					Trace.data(this, "com.ibm.msg.client.wmq.common.internal.CacheProperty", "setValue(Object)", "setter", value);
				}
				// exists becomes true even for a null value, so setValue(null) differs from
				// clear().
				this.value = value;
				this.exists = true;
			}
		}
		[System.Serializable, InnerClass(null, Modifiers.Static), SourceFile("WMQDestination.java"), Modifiers(Modifiers.Super)]
		internal sealed class WMQAdminObjectPropertyValidator : WMQStandardValidators.WMQTrivialPropertyValidator
		{
			private const long serialVersionUID = 64038312559603860L;
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				102,
				105,
				119
			})]
			public WMQAdminObjectPropertyValidator(int validationContext) : base(validationContext)
			{
				// Only the bean-style name is registered, and applicablePropertyName is not set in
				// this constructor.
				this.domainNames.put(Integer.valueOf(4), "XMSC_ADMIN_OBJECT_TYPE");
			}
			[HideFromJava]
			protected WMQAdminObjectPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
		/// <summary>
		/// Accepts a queue name only if every character is allowed by the shared pattern, the name
		/// has at most 48 characters, and it starts with "SYSTEM.JMS.".
		/// </summary>
		[System.Serializable, InnerClass(null, Modifiers.Static), SourceFile("WMQDestination.java"), Modifiers(Modifiers.Super)]
		internal sealed class WMQBrokerCCDurSubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			private const long serialVersionUID = -1968710937199422796L;
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				167,
				214,
				105,
				119,
				119,
				119,
				124
			})]
			public WMQBrokerCCDurSubQPropertyValidator(int validationContext) : base(validationContext)
			{
				this.domainNames.put(Integer.valueOf(1), "BROKERCCDURSUBQ");
				this.domainNames.put(Integer.valueOf(2), "CCDSUB");
				this.domainNames.put(Integer.valueOf(4), "brokerCCDurSubQueue");
				// The validator reports the name that matches its context. A context with no entry
				// in domainNames, such as 3, makes get return null here.
				this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(validationContext));
			}
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				167,
				222,
				103,
				222,
				168,
				127,
				8,
				103,
				215,
				162,
				103,
				119,
				103,
				215,
				130,
				103,
				215
			}), Throws(new string[]
			{
				"javax.jms.JMSException"
			})]
			public override bool validate(object unknownForm, object context)
			{
				if (Trace.isOn)
				{
					Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerCCDurSubQPropertyValidator", "validate(Object,Object)", new object[]
					{
						unknownForm,
						context
					});
				}
				// An empty string passes the pattern, which allows zero characters. It then fails
				// the prefix check and returns false from the third exit.
				string property = convertToString(unknownForm);
				// The pattern check runs before the prefix and length check, so a name with a
				// disallowed character is refused even if it starts with the required prefix.
				if (!WMQDestination.getValidNamePattern().matcher(CharSequence.Cast(property)).matches())
				{
					if (Trace.isOn)
					{
						// The trailing 1, 2 and 3 on the exit traces tell apart the three return
						// points of this method.
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerCCDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 1);
					}
					return false;
				}
				// Both rules must hold: at most 48 characters, and a case-sensitive ordinal prefix
				// of "SYSTEM.JMS.". That 11-character prefix leaves at most 37 characters after
				// it. A 49-character name is refused, and so is "system.jms.X".
				if (property.Length <= 48 && property.StartsWith("SYSTEM.JMS.", StringComparison.Ordinal))
				{
					if (Trace.isOn)
					{
						Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerCCDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(true), 2);
					}
					return true;
				}
				if (Trace.isOn)
				{
					Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQBrokerCCDurSubQPropertyValidator", "validate(Object,Object)", java.lang.Boolean.valueOf(false), 3);
				}
				return false;
			}
			[HideFromJava]
			protected WMQBrokerCCDurSubQPropertyValidator(SerializationInfo info, StreamingContext context) : base(info, context)
			{
			}
		}
		[System.Serializable, InnerClass(null, Modifiers.Static), SourceFile("WMQDestination.java"), Modifiers(Modifiers.Super)]
		internal sealed partial class WMQBrokerDurSubQPropertyValidator : WMQStandardValidators.WMQQueueNamePropertyValidator
		{
			private const long serialVersionUID = 4010546703751946760L;
			[MethodImpl(MethodImplOptions.NoInlining), LineNumberTable(new byte[]
			{
				168,
				10,
				105,
				119,
				119,
				119,
				124
			})]
			public WMQBrokerDurSubQPropertyValidator(int validationContext) : base(validationContext)
			{
				this.domainNames.put(Integer.valueOf(1), "BROKERDURSUBQ");
				this.domainNames.put(Integer.valueOf(2), "BDSUB");
				this.domainNames.put(Integer.valueOf(4), "brokerDurSubQueue");
				// Same lookup as the other queue validators: contexts 1, 2 and 4 give the long,
				// short and bean-style names. Any other context leaves applicablePropertyName
				// null.
				this.applicablePropertyName = (string)this.domainNames.get(Integer.valueOf(validationContext));
			}
		}
	}
}
