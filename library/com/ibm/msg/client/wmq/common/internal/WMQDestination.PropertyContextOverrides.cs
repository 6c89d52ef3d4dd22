/*
 * Keeps a destination's property cache, its URI text and its property validators working together.
 * Every cache accessor first installs the default cache properties if that has not happened yet,
 * then finds a CacheProperty by key. Writes and clears set destBaseChanged or destPropsChanged,
 * and toURI reads those flags. It pushes the queue manager and destination name, or the extra
 * props map, into uriParser only when the matching flag is set, then clears that flag, so the URI
 * is rebuilt only after a change. Key and value mapping, single-property validation and
 * cross-property validation all look up the shared propertyValidators table, and most methods are
 * wrapped in trace entry and exit calls.
 */
using System;
using System.Runtime.CompilerServices;
using IKVM.Attributes;

namespace com.ibm.msg.client.wmq.common.@internal
{
	public partial class WMQDestination : WMQPropertyContext, com.ibm.msg.client.provider.ProviderDestination, global::com.ibm.msg.client.jms.JmsPropertyContext, global::com.ibm.msg.client.jms.JmsReadablePropertyContext, global::java.io.Serializable.__Interface, global::java.util.Map
	{
		/// <summary>
		/// Gets the URI from uriParser after bringing it up to date. Base fields go in only when
		/// destBaseChanged is set, and the props map only when destPropsChanged is set. Each flag
		/// is reset right after its push, so repeated calls with no change in between reuse the
		/// state uriParser already holds. Setters here only raise flags, so a caller must go
		/// through toURI to see their effect on the URI text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTableAttribute(new byte[] { 173, 56, 103, 208, 235, 69, 104, 127,
			6, 204, 127, 6, 140, 199, 104, 145,
			167, 140, 103, 145 })]
		public virtual string toURI()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "toURI()");
			}
			if (this.destBaseChanged)
			{
				// Only queues write a queue manager into the URI; for any other destination,
				// whatever queue manager uriParser already holds is left as it is.
				if (this.isQueue())
				{
					// A null cached value is passed as the empty string rather than skipped. For
					// example, a queue with no remote queue manager gets setQmName("").
					string str = (this.cachedRemoteQueueManager.value != null) ? global::java.lang.Object.instancehelper_toString(this.cachedRemoteQueueManager.value) : "";
					this.uriParser.setQmName(str);
				}
				// The destination name gets the same null-to-empty-string handling, and it applies
				// to queues and non-queues alike.
				string str2 = (this.cachedDestinationName.value != null) ? global::java.lang.Object.instancehelper_toString(this.cachedDestinationName.value) : "";
				this.uriParser.setDestinationName(str2);
				this.destBaseChanged = false;
			}
			if (this.destPropsChanged)
			{
				// destProps may still be null here when setCachedValue has never stored a key from
				// outside the cache.
				this.uriParser.setProps(this.destProps);
				this.destPropsChanged = false;
			}
			string str3 = this.uriParser.getURI();
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "toURI()", str3);
			}
			return str3;
		}

		/// <summary>
		/// Asks uriParser whether the URI holds any wildcard, passing the broker version so the
		/// check can depend on it. If reading brokerVersion throws JMSException, the exception is
		/// traced and swallowed, and the check still runs with version 0 instead of failing.
		/// </summary>
		[LineNumberTableAttribute(new byte[] { 173, 99, 103, 208, 98, 162, 254, 72,
			226, 58, 97, 103, 241, 70, 141, 103,
			182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool containsAnyWildcard()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "containsAnyWildcard()");
			}
			int num = 0;
			try
			{
				num = this.getIntProperty("brokerVersion");
			}
			catch (global::javax.jms.JMSException ex)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "containsAnyWildcard()", ex);
				}
			}
			// num still holds 0 here whenever getIntProperty threw.
			int num2 = this.uriParser.containsAnyWildcard(num) ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "containsAnyWildcard()", global::java.lang.Boolean.valueOf(num2 != 0));
			}
			return num2 != 0;
		}

		/// <summary>
		/// Like containsAnyWildcard, it delegates to uriParser, but it passes no broker version and
		/// has no failure path of its own.
		/// </summary>
		[LineNumberTableAttribute(new byte[] { 173, 135, 103, 208, 130, 140, 103, 182 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool containsWildcard()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "containsWildcard()");
			}
			int num = this.uriParser.containsWildcard() ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "containsWildcard()", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}

		/// <summary>
		/// Returns the value of a known cache property only while its exists flag is set. An
		/// unknown key and a known but absent property both give null. A stored null also gives
		/// null, so callers must use containsCachedValue to tell these cases apart.
		/// </summary>
		[LineNumberTableAttribute(new byte[] { 173, 161, 104, 102, 167, 104, 107, 167 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override object getCachedValue(string key)
		{
			// Each cache accessor in this file starts with this same lazy step. The defaults are
			// therefore in place whichever accessor runs first. cacheInitialised is set only after
			// the call returns, so if initialisation throws, the next access tries again.
			if (!this.cacheInitialised)
			{
				this.initialiseDefaultCacheProperties();
				this.cacheInitialised = true;
			}
			WMQDestination.CacheProperty cacheProperty = this.findCacheProperty(key);
			bool flag2 = cacheProperty != null && cacheProperty.exists;
			object result;
			if (flag2)
			{
				result = cacheProperty.value;
			}
			else
			{
				result = null;
			}
			return result;
		}

		/// <summary>
		/// Returns true only when key names a cache property. A base property only marks
		/// destBaseChanged. Any other cache property is first run through checkForURIChange with
		/// its URI name, the new value and its default as text, then marks destPropsChanged. Keys
		/// outside the cache are stored as text in destProps and return false, except three type
		/// keys that are dropped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 173, 186, 104, 102, 167, 104, 99, 103, 104, 103,
			130, 103, 121, 135, 130, 159, 8, 194, 104, 139,
			121, 103 })]
		public override bool setCachedValue(string key, object value)
		{
			if (!this.cacheInitialised)
			{
				this.initialiseDefaultCacheProperties();
				this.cacheInitialised = true;
			}
			WMQDestination.CacheProperty cacheProperty = this.findCacheProperty(key);
			bool flag2 = cacheProperty != null;
			bool result;
			if (flag2)
			{
				cacheProperty.setValue(value);
				// Base properties are the ones toURI copies through setQmName and
				// setDestinationName, so they need the base flag rather than the props flag.
				if (cacheProperty.baseProperty)
				{
					this.destBaseChanged = true;
				}
				else
				{
					object defaultValue = cacheProperty.defaultValue;
					// The default is turned into a string for the comparison, or passed as null
					// when the property has none.
					this.checkForURIChange(cacheProperty.uriName, value, (defaultValue != null) ? global::java.lang.Object.instancehelper_toString(defaultValue) : null);
					this.destPropsChanged = true;
				}
				result = true;
			}
			else
			{
				// These three keys are neither cached nor added to destProps, so they never reach
				// the URI. The result is false, just as for other keys outside the cache.
				if (global::java.lang.String.instancehelper_equals(key, "XMSC_CONNECTION_TYPE_NAME") || global::java.lang.String.instancehelper_equals(key, "XMSC_CONNECTION_TYPE") || global::java.lang.String.instancehelper_equals(key, "XMSC_ADMIN_OBJECT_TYPE"))
				{
					result = false;
				}
				else
				{
					// destProps is created on first need and stays null until a key outside the
					// cache is set.
					if (this.destProps == null)
					{
						this.destProps = new global::java.util.HashMap();
					}
					// Values are kept as their toString() text, so an Integer 5 is stored as "5";
					// a null value is stored as null under the key.
					this.destProps.put(key, (value != null) ? global::java.lang.Object.instancehelper_toString(value) : null);
					this.destPropsChanged = true;
					// false tells the caller the key is not held in the cache, even though it was
					// recorded for the URI.
					result = false;
				}
			}
			return result;
		}

		/// <summary>
		/// Resets a known cache property and marks destBaseChanged when that property is a base
		/// one. destPropsChanged is set on every call, even for an unknown key or a base property,
		/// so the next toURI always pushes destProps again. A key outside the cache leaves
		/// destProps as it is, and only the flag changes.
		/// </summary>
		[LineNumberTableAttribute(new byte[] { 173, 229, 104, 102, 167, 104, 99, 102,
			104, 231, 69, 103 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void clearCachedValue(string key)
		{
			if (!this.cacheInitialised)
			{
				this.initialiseDefaultCacheProperties();
				this.cacheInitialised = true;
			}
			WMQDestination.CacheProperty cacheProperty = this.findCacheProperty(key);
			if (cacheProperty != null)
			{
				cacheProperty.clear();
				if (cacheProperty.baseProperty)
				{
					this.destBaseChanged = true;
				}
			}
			this.destPropsChanged = true;
		}

		/// <summary>
		/// Copies into props each of the 26 cache properties whose exists flag is set, under that
		/// property's own name. props is not cleared first, so earlier entries stay unless a cached
		/// name overwrites them. Entries held only in destProps are not included. A new cache
		/// property must be added here and in clearCachedValueAll to be reported and reset.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 173, 252, 104, 102, 167, 109, 157, 109,
			157, 109, 157, 109, 157, 109,
			157, 109, 157, 109, 157, 109,
			157, 109, 157, 109, 157, 109,
			157, 109, 157, 109, 157, 109,
			157, 109, 157, 109, 157, 109,
			157, 109, 157, 109, 221, 109,
			221, 109, 157, 109, 157, 109,
			157, 109, 157, 109, 157, 109,
			189, 109, 157 })]
		public override void getCachedValueAll(global::java.util.Map props)
		{
			if (!this.cacheInitialised)
			{
				this.initialiseDefaultCacheProperties();
				this.cacheInitialised = true;
			}
			// Absent properties are skipped entirely rather than written with a null value, so
			// props.containsKey matches containsCachedValue for these names.
			if (this.cachedDestinationName.exists)
			{
				props.put(this.cachedDestinationName.name, this.cachedDestinationName.value);
			}
			if (this.cachedPriority.exists)
			{
				props.put(this.cachedPriority.name, this.cachedPriority.value);
			}
			if (this.cachedDeliveryMode.exists)
			{
				props.put(this.cachedDeliveryMode.name, this.cachedDeliveryMode.value);
			}
			if (this.cachedTimeToLive.exists)
			{
				props.put(this.cachedTimeToLive.name, this.cachedTimeToLive.value);
			}
			if (this.cachedCCSID.exists)
			{
				props.put(this.cachedCCSID.name, this.cachedCCSID.value);
			}
			if (this.cachedDestDescription.exists)
			{
				props.put(this.cachedDestDescription.name, this.cachedDestDescription.value);
			}
			if (this.cachedEncoding.exists)
			{
				props.put(this.cachedEncoding.name, this.cachedEncoding.value);
			}
			if (this.cachedFailIfQuiesce.exists)
			{
				props.put(this.cachedFailIfQuiesce.name, this.cachedFailIfQuiesce.value);
			}
			if (this.cachedMessageContext.exists)
			{
				props.put(this.cachedMessageContext.name, this.cachedMessageContext.value);
			}
			if (this.cachedMdWriteEnabled.exists)
			{
				props.put(this.cachedMdWriteEnabled.name, this.cachedMdWriteEnabled.value);
			}
			if (this.cachedMdReadEnabled.exists)
			{
				props.put(this.cachedMdReadEnabled.name, this.cachedMdReadEnabled.value);
			}
			if (this.cachedMessageBodyStyle.exists)
			{
				props.put(this.cachedMessageBodyStyle.name, this.cachedMessageBodyStyle.value);
			}
			if (this.cachedPutAsyncAllowed.exists)
			{
				props.put(this.cachedPutAsyncAllowed.name, this.cachedPutAsyncAllowed.value);
			}
			if (this.cachedReadAheadAllowed.exists)
			{
				props.put(this.cachedReadAheadAllowed.name, this.cachedReadAheadAllowed.value);
			}
			if (this.cachedReadAheadClosePolicy.exists)
			{
				props.put(this.cachedReadAheadClosePolicy.name, this.cachedReadAheadClosePolicy.value);
			}
			if (this.cachedTargetClient.exists)
			{
				props.put(this.cachedTargetClient.name, this.cachedTargetClient.value);
			}
			if (this.cachedWildcardFormat.exists)
			{
				props.put(this.cachedWildcardFormat.name, this.cachedWildcardFormat.value);
			}
			if (this.cachedVersion.exists)
			{
				props.put(this.cachedVersion.name, this.cachedVersion.value);
			}
			if (this.cachedRemoteQueueManager.exists)
			{
				props.put(this.cachedRemoteQueueManager.name, this.cachedRemoteQueueManager.value);
			}
			if (this.cachedBrokerCCDurSubQ.exists)
			{
				props.put(this.cachedBrokerCCDurSubQ.name, this.cachedBrokerCCDurSubQ.value);
			}
			if (this.cachedBrokerDurSubQ.exists)
			{
				props.put(this.cachedBrokerDurSubQ.name, this.cachedBrokerDurSubQ.value);
			}
			if (this.cachedBrokerPubQ.exists)
			{
				props.put(this.cachedBrokerPubQ.name, this.cachedBrokerPubQ.value);
			}
			if (this.cachedBrokerPubQQMgr.exists)
			{
				props.put(this.cachedBrokerPubQQMgr.name, this.cachedBrokerPubQQMgr.value);
			}
			if (this.cachedBrokerVersion.exists)
			{
				props.put(this.cachedBrokerVersion.name, this.cachedBrokerVersion.value);
			}
			if (this.cachedMulticast.exists)
			{
				props.put(this.cachedMulticast.name, this.cachedMulticast.value);
			}
			if (this.cachedReplyToStyle.exists)
			{
				props.put(this.cachedReplyToStyle.name, this.cachedReplyToStyle.value);
			}
		}

		/// <summary>
		/// Resets the same 26 cache properties that getCachedValueAll reports, in a different order
		/// with no effect on the outcome. Unlike clearCachedValue, it sets neither destBaseChanged
		/// nor destPropsChanged and leaves destProps as it is. A later toURI therefore keeps
		/// whatever uriParser last received until some other change raises a flag.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 174, 92, 104, 102, 167, 107, 107, 107,
			107, 107, 107, 107, 107, 107, 107,
			107, 107, 107, 107, 107, 107, 107,
			107, 107, 107, 107, 107, 107, 107,
			141 })]
		public override void clearCachedValueAll()
		{
			if (!this.cacheInitialised)
			{
				this.initialiseDefaultCacheProperties();
				this.cacheInitialised = true;
			}
			this.cachedDestinationName.clear();
			this.cachedDeliveryMode.clear();
			this.cachedEncoding.clear();
			this.cachedCCSID.clear();
			this.cachedTargetClient.clear();
			this.cachedPriority.clear();
			this.cachedDestDescription.clear();
			this.cachedFailIfQuiesce.clear();
			this.cachedPutAsyncAllowed.clear();
			this.cachedReadAheadAllowed.clear();
			this.cachedReadAheadClosePolicy.clear();
			this.cachedWildcardFormat.clear();
			this.cachedTimeToLive.clear();
			this.cachedMessageContext.clear();
			this.cachedMdWriteEnabled.clear();
			this.cachedMdReadEnabled.clear();
			this.cachedMessageBodyStyle.clear();
			this.cachedRemoteQueueManager.clear();
			this.cachedBrokerCCDurSubQ.clear();
			this.cachedBrokerDurSubQ.clear();
			this.cachedBrokerPubQ.clear();
			this.cachedBrokerPubQQMgr.clear();
			this.cachedBrokerVersion.clear();
			this.cachedMulticast.clear();
			this.cachedVersion.clear();
			this.cachedReplyToStyle.clear();
		}

		/// <summary>
		/// True only for a key that findCacheProperty knows and whose exists flag is set. A key
		/// stored only in destProps by setCachedValue gives false, as does any unknown key.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 174, 132, 104, 102, 167, 130, 104, 107,
			162 })]
		public override bool containsCachedValue(string key)
		{
			if (!this.cacheInitialised)
			{
				this.initialiseDefaultCacheProperties();
				this.cacheInitialised = true;
			}
			int result = 0;
			WMQDestination.CacheProperty cacheProperty = this.findCacheProperty(key);
			if (cacheProperty != null && cacheProperty.exists)
			{
				result = 1;
			}
			return result != 0;
		}

		/// <summary>
		/// Converts a canonical value with the validator registered for keyIn and returns only its
		/// value; the datatype's name is not used. This lookup uses the exact key with no
		/// upper-case retry, unlike getCanonicalKey and mapToCanonical. With an empty table or no
		/// match, valueIn comes back unchanged. The numbers 1 to 3 in the trace exits mark which
		/// branch returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 175, 49, 103, 190, 141, 113, 195, 169,
			103, 103, 178, 194, 103, 178, 226, 69,
			103, 178 })]
		public override object mapFromCanonical(string keyIn, object valueIn)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapFromCanonical(String,Object)", new object[]
				{
					keyIn,
					valueIn
				});
			}
			// An empty validator table short-circuits every mapping and validation method here to
			// pass input through or accept it.
			bool flag2 = propertyValidators.size() > 0;
			object result;
			if (flag2)
			{
				global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator wmqpropertyValidator = (global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)propertyValidators.@get(keyIn);
				if (wmqpropertyValidator != null)
				{
					global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype wmqpropertyValidatorDatatype = wmqpropertyValidator.fromCanonical(keyIn, valueIn);
					object value = wmqpropertyValidatorDatatype.getValue();
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapFromCanonical(String,Object)", value, 1);
					}
					result = value;
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapFromCanonical(String,Object)", valueIn, 2);
					}
					result = valueIn;
				}
			}
			else
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapFromCanonical(String,Object)", valueIn, 3);
				}
				result = valueIn;
			}
			return result;
		}

		/// <summary>
		/// Maps a key to the name its validator reports for domain 4. The exact key is tried first,
		/// then its upper-case form, so "abc" with no entry of its own can match a validator stored
		/// under "ABC". If neither is found, or the table is empty, keyIn is returned as given.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 175, 97, 103, 186, 112, 113, 163, 182,
			163, 104, 103, 178, 194, 103, 178, 226,
			69, 103, 178 })]
		public override string getCanonicalKey(string keyIn)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getCanonicalKey(String)", new object[]
				{
					keyIn
				});
			}
			bool flag2 = propertyValidators.size() > 0;
			string result;
			if (flag2)
			{
				global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator wmqpropertyValidator = (global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)propertyValidators.@get(keyIn);
				// The upper-case retry runs only after an exact miss, so an exact entry always
				// wins over an upper-case one.
				if (wmqpropertyValidator == null)
				{
					wmqpropertyValidator = (global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)propertyValidators.@get(global::java.lang.String.instancehelper_toUpperCase(keyIn));
				}
				if (wmqpropertyValidator != null)
				{
					string domainName = wmqpropertyValidator.getDomainName(4);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getCanonicalKey(String)", domainName, 1);
					}
					result = domainName;
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getCanonicalKey(String)", keyIn, 2);
					}
					result = keyIn;
				}
			}
			else
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "getCanonicalKey(String)", keyIn, 3);
				}
				result = keyIn;
			}
			return result;
		}

		/// <summary>
		/// Returns a two-element Vector holding the key at index 0 and the value at index 1. With a
		/// validator, found by exact key or upper-case key, both come from its toCanonical result,
		/// so the key may change as well as the value. Otherwise keyIn and valueIn are returned as
		/// they are. The Vector is built fresh on each call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 175, 147, 103, 190, 134, 144, 113, 163,
			182, 195, 137, 109, 109, 103, 178, 226,
			70, 104, 104, 103, 178, 226, 69, 104,
			104, 103, 178 })]
		public override global::java.util.Vector mapToCanonical(string keyIn, object valueIn)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapToCanonical(String,Object)", new object[]
				{
					keyIn,
					valueIn
				});
			}
			global::java.util.Vector vector = new global::java.util.Vector();
			bool flag2 = propertyValidators.size() > 0;
			global::java.util.Vector result;
			if (flag2)
			{
				global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator wmqpropertyValidator = (global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)propertyValidators.@get(keyIn);
				if (wmqpropertyValidator == null)
				{
					wmqpropertyValidator = (global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)propertyValidators.@get(global::java.lang.String.instancehelper_toUpperCase(keyIn));
				}
				if (wmqpropertyValidator != null)
				{
					global::com.ibm.msg.client.wmq.common.@internal.WMQValidationInterface.WMQPropertyValidatorDatatype wmqpropertyValidatorDatatype = wmqpropertyValidator.toCanonical(keyIn, valueIn);
					// Name must go in before value; callers read the pair by position.
					vector.@add(wmqpropertyValidatorDatatype.getName());
					vector.@add(wmqpropertyValidatorDatatype.getValue());
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapToCanonical(String,Object)", vector, 1);
					}
					result = vector;
				}
				else
				{
					vector.@add(keyIn);
					vector.@add(valueIn);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapToCanonical(String,Object)", vector, 2);
					}
					result = vector;
				}
			}
			else
			{
				vector.@add(keyIn);
				vector.@add(valueIn);
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "mapToCanonical(String,Object)", vector, 3);
				}
				result = vector;
			}
			return result;
		}

		/// <summary>
		/// Checks one property against its validator only when validationEnabled is set and the
		/// table is not empty; otherwise it returns true. The upper-case retry runs only when name
		/// is a string, because other key types cannot be upper-cased. The validator receives
		/// jmsPropertyContext, so its check can consult other properties.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[ThrowsAttribute(new string[] { "javax.jms.JMSException" })]
		[LineNumberTableAttribute(new byte[] { 175, 208, 103, 222, 235, 69, 112, 108,
			139, 182, 163, 115, 103, 183, 226, 71,
			103, 159, 12, 102, 109, 109, 145, 103,
			183, 226, 72, 103, 183 })]
		public override bool validate(object name, object value)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "validate(Object,Object)", new object[]
				{
					name,
					value
				});
			}
			bool flag2 = this.validationEnabled && propertyValidators.size() > 0;
			bool result;
			if (flag2)
			{
				object obj = propertyValidators.@get(name);
				if (obj == null && name is string)
				{
					obj = propertyValidators.@get(global::java.lang.String.instancehelper_toUpperCase((string)name));
				}
				if (obj != null)
				{
					bool flag5 = ((global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)obj).validate(value, this.jmsPropertyContext);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "validate(Object,Object)", global::java.lang.Boolean.valueOf(flag5), 1);
					}
					result = flag5;
				}
				else
				{
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.traceData(this, "Unable to find validator for property " + name + " - skipping validation", null);
					}
					global::java.util.HashMap map = new global::java.util.HashMap();
					map.put("XMSC_INSERT_KEY", name);
					map.put("XMSC_INSERT_VALUE", value);
					global::com.ibm.msg.client.commonservices.Log.Log.log(this, "validate(Object name, Object value)", "JMSCMQ0007", map);
					if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
					{
						global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 2);
					}
					result = true;
				}
			}
			else
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "validate(Object,Object)", global::java.lang.Boolean.valueOf(true), 3);
				}
				result = true;
			}
			return result;
		}

		/// <summary>
		/// Runs each registered validator's cross-property check against jmsPropertyContext and
		/// collects the keys of the ones that fail. Returns null when all pass or the table is
		/// empty, or else the failing keys joined by ", ", such as "A, B". Unlike validate, it runs
		/// whether or not validationEnabled is set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 176, 12, 103, 240, 69, 98, 134, 112,
			112, 107, 103, 109, 103, 131, 255, 9,
			74, 226, 56, 98, 103, 178, 103, 178,
			100, 98, 105, 140, 173, 165, 100, 103,
			178, 162, 104, 103, 179 })]
		public override string crossPropertyValidate()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "crossPropertyValidate()");
			}
			int num = 1;
			global::java.lang.StringBuilder stringBuilder = new global::java.lang.StringBuilder();
			if (propertyValidators.size() > 0)
			{
				global::java.util.Iterator iterator = propertyValidators.keySet().iterator();
				while (iterator.hasNext())
				{
					object obj = iterator.next();
					object obj2 = propertyValidators.@get(obj);
					// Keys mapped to null are skipped, so they can neither fail nor appear in the
					// result.
					if (obj2 != null)
					{
						// num2 starts at 1, so a validator that throws JMSException is traced and
						// counted as a pass, not a failure.
						int num2 = 1;
						try
						{
							num2 = (((global::com.ibm.msg.client.wmq.common.@internal.WMQStandardValidators.WMQPropertyValidator)obj2).crossPropertyValidate(this.jmsPropertyContext) ? 1 : 0);
						}
						catch (global::javax.jms.JMSException jmsExcp)
						{
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.catchBlock(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "crossPropertyValidate()", jmsExcp);
							}
							if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
							{
								global::com.ibm.msg.client.commonservices.trace.Trace.traceWarning(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "crossPropertyValidate()", jmsExcp);
							}
						}
						if (num2 == 0)
						{
							num = 0;
							// The separator is added only before the second and later names, so
							// one failing key gives just that key with no comma.
							if (stringBuilder.length() > 0)
							{
								stringBuilder.append(", ");
							}
							stringBuilder.append(global::java.lang.Object.instancehelper_toString(obj));
						}
					}
				}
			}
			// num drops to 0 on the first failure and never returns to 1, so this branch means no
			// validator returned false.
			bool flag8 = num == 1;
			string result;
			if (flag8)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "crossPropertyValidate()", null, 1);
				}
				result = null;
			}
			else
			{
				string text = stringBuilder.toString();
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "crossPropertyValidate()", text, 2);
				}
				result = text;
			}
			return result;
		}

		/// <summary>
		/// Reports deletion only when temporary is set; in every other case the destination never reads as
		/// deleted, whatever hasBeenDeleted holds.
		/// </summary>
		[LineNumberTableAttribute(new byte[] { 176, 69, 103, 144, 104, 103, 188, 167,
			103, 183 })]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool isDeleted()
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isDeleted()");
			}
			bool result;
			if (this.temporary)
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isDeleted()", global::java.lang.Boolean.valueOf(this.hasBeenDeleted), 1);
				}
				result = this.hasBeenDeleted;
			}
			else
			{
				if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
				{
					global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isDeleted()", global::java.lang.Boolean.valueOf(false), 2);
				}
				result = false;
			}
			return result;
		}

		/// <summary>
		/// True when the given connection is equal to the one this destination holds. The
		/// comparison uses the Java equals method, not reference identity, so a connection type
		/// that overrides equals decides what counts as the same scope.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[LineNumberTableAttribute(new byte[] { 176, 89, 103, 186, 109, 103, 182 })]
		public virtual bool isScopedBy(global::com.ibm.msg.client.wmq.common.@internal.WMQCommonConnection conn)
		{
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.entry(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isScopedBy(WMQCommonConnection)", new object[]
				{
					conn
				});
			}
			int num = global::java.lang.Object.instancehelper_equals(conn, this.connection) ? 1 : 0;
			if (global::com.ibm.msg.client.commonservices.trace.Trace.isOn)
			{
				global::com.ibm.msg.client.commonservices.trace.Trace.exit(this, "com.ibm.msg.client.wmq.common.internal.WMQDestination", "isScopedBy(WMQCommonConnection)", global::java.lang.Boolean.valueOf(num != 0));
			}
			return num != 0;
		}
	}
}
